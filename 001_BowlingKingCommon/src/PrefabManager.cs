/*
 * Creates each UI panel, popup and in-game bowling object the first time it is asked for, and
 * hands back the cached component on every later request. Most getters pass a resource path, one
 * of the four anchor transforms and a position vector to Utility.InstantiatePanel, then store the
 * requested component from the returned GameObject in a private field. That field is returned
 * until Unity reports the object destroyed, after which the next access loads a fresh copy. A few
 * getters instead pick between cached objects by GameManager's current mode and switch which one
 * is active. The anchors must be assigned before any getter runs, and Awake registers the scene
 * instance as the static singleton.
 */
using UnityEngine;

public class PrefabManager : MonoBehaviour
{
    /// <summary>
    /// Shared singleton reference. Awake sets it, and the Instance getter sets it when nothing has
    /// registered yet. If a second PrefabManager wakes later, it overwrites the first.
    /// </summary>
    static PrefabManager s_instance = null;

    /// <summary>
    /// Parent passed by most popup and full-screen panel getters. The getters forward it unchecked,
    /// so if it is left unassigned in the Inspector, Utility.InstantiatePanel receives null as the
    /// parent.
    /// </summary>
    public Transform m_tfAnchorCenter;
    /// <summary>
    /// Parent passed by header-style panels such as panelTopMenu, panelShopTop, the game-top
    /// panels, the icon panels and panelNetworkUnstable.
    /// </summary>
    public Transform m_tfAnchorTop;
    /// <summary>
    /// Parent for the score boards, button bars, back buttons and the Bowling Rush tutorial hand,
    /// several of which add a vertical offset such as 85.
    /// </summary>
    public Transform m_tfAnchorBottom;
    /// <summary>
    /// Parent for the 3D game objects (rails, pins, ball controllers, camera, question box and
    /// caster) instead of UI panels.
    /// </summary>
    public Transform m_tfGame;

    public Camera UI2DCamera;

    /// <summary>
    /// Lazily resolves the singleton, so code that runs before Awake still gets a PrefabManager
    /// rather than null.
    /// </summary>
    public static PrefabManager Instance
    {
        get
        {
            // Unity's overloaded null comparison also treats a destroyed manager as missing. A
            // torn-down instance is therefore replaced on the next access instead of being
            // returned.
            if (null == s_instance)
            {
                // Creates a GameObject named PrefabManager through the helper and keeps the
                // returned component as the singleton. An object made this way has no
                // Inspector-assigned anchors unless the helper sets them.
                s_instance = Utility.EditmodeCreateGameObject<PrefabManager>("PrefabManager");
            }
            return s_instance;
        }
    }

    #region OutGame
    /// <summary>
    /// Cache for panelMainMenu. It starts null, is filled on first access, and reads as null again
    /// once Unity destroys the panel's GameObject.
    /// </summary>
    PanelMainMenu m_panelMainMenu = null;
    /// <summary>
    /// PanelMainMenu가 존재 하지 않을 때 Instantiate, 이미 존재하면 기존 Prefab 전달
    /// </summary>
    public PanelMainMenu panelMainMenu
    {
        get
        {
            if (null == m_panelMainMenu)
            {
                // Instantiates the main menu under the center anchor at a zero position. If the
                // helper returns null, the cache stays empty and the next access simply tries
                // again.
                GameObject prefab = Utility.InstantiatePanel("UI/OutGame/Prefabs/PanelMainMenu", m_tfAnchorCenter, Vector3.zero);
                if (null != prefab)
                {
                    // The prefab root must carry PanelMainMenu. If it does not, GetComponent
                    // yields null, the cache stays empty, and the next access instantiates the
                    // prefab again.
                    m_panelMainMenu = prefab.GetComponent<PanelMainMenu>();
                }
            }
            return m_panelMainMenu;
        }
    }

    private PanelPopupBallUnlocked m_panelBallUnlocked = null;
    /// <summary>
    /// Loads the PanelPopupLevelUp&amp;Unlock prefab and caches its PanelPopupBallUnlocked
    /// component. It is a different prefab from the PanelPopupLevelUp one behind panelLevelUp, so
    /// the two never share an instance.
    /// </summary>
    public PanelPopupBallUnlocked panelBallUnlocked
    {
        get
        {

            // Only the cached reference is tested, so hiding the popup with SetActive(false) keeps
            // it reusable. Only destroying it forces a reload.
            if (null == m_panelBallUnlocked)
            {
                GameObject prefab = Utility.InstantiatePanel("UI/Common/Prefabs/PanelPopupLevelUp&Unlock", m_tfAnchorCenter, Vector3.zero);
                if (null != prefab)
                {
                    m_panelBallUnlocked = prefab.GetComponent<PanelPopupBallUnlocked>();
                }
            }

            return m_panelBallUnlocked;
        }
    }

    private PanelPopupDiamondNeeded m_panelPopupDiamondNeeded = null;
    /// <summary>
    /// Built once under the center anchor and reused by every caller, so repeated showings share
    /// one object and whatever state it keeps.
    /// </summary>
    public PanelPopupDiamondNeeded panelPopupDiamondNeeded
    {
        get
        {
            if (null == m_panelPopupDiamondNeeded)
            {
                // Loaded from the Common prefab folder, at the same center anchor and zero
                // position as the other needed-currency popups.
                GameObject prefab = Utility.InstantiatePanel("UI/Common/Prefabs/PanelPopupDiamondNeeded", m_tfAnchorCenter, Vector3.zero);
                if (null != prefab)
                {
                    m_panelPopupDiamondNeeded = prefab.GetComponent<PanelPopupDiamondNeeded>();
                }
            }

            return m_panelPopupDiamondNeeded;
        }
    }

    private PanelPopupChipsNeeded m_panelPopupChipsNeeded = null;
    /// <summary>
    /// Same lazy pattern as panelPopupDiamondNeeded, with its own cache and its own prefab, so both
    /// popups can exist together.
    /// </summary>
    public PanelPopupChipsNeeded panelPopupChipsNeeded
    {
        get
        {
            if (null == m_panelPopupChipsNeeded)
            {
                GameObject prefab = Utility.InstantiatePanel("UI/Common/Prefabs/PanelPopupChipsNeeded", m_tfAnchorCenter, Vector3.zero);
                if (null != prefab)
                {
                    m_panelPopupChipsNeeded = prefab.GetComponent<PanelPopupChipsNeeded>();
                }
            }

            return m_panelPopupChipsNeeded;
        }
    }

    private PanelPopupNotEnter m_panelPopupNotEnter = null;
    /// <summary>
    /// Cached on first use. Destroying the popup makes the next access build a new copy from the
    /// Common folder.
    /// </summary>
    public PanelPopupNotEnter panelPopupNotEnter
    {
        get
        {
            if (null == m_panelPopupNotEnter)
            {
                // The path string is passed through unchanged, so it must match the asset name
                // exactly for the load to succeed.
                GameObject prefab = Utility.InstantiatePanel("UI/Common/Prefabs/PanelPopupNotEnter", m_tfAnchorCenter, Vector3.zero);
                if (null != prefab)
                {
                    m_panelPopupNotEnter = prefab.GetComponent<PanelPopupNotEnter>();
                }
            }

            return m_panelPopupNotEnter;
        }
    }

    private PanelPopupMyProfile m_panelPopupMyProfile = null;
    /// <summary>
    /// The player's own profile popup is cached separately from panelPopupFriendProfile, even
    /// though both come from the Common folder.
    /// </summary>
    public PanelPopupMyProfile panelPopupMyProfile
    {
        get
        {
            if (null == m_panelPopupMyProfile)
            {
                GameObject prefab = Utility.InstantiatePanel("UI/Common/Prefabs/PanelPopupMyProfile", m_tfAnchorCenter, Vector3.zero);
                if (null != prefab)
                {
                    m_panelPopupMyProfile = prefab.GetComponent<PanelPopupMyProfile>();
                }
            }

            return m_panelPopupMyProfile;
        }
    }

    PanelPopupInviteFriendsList m_panelInviteFriendsList = null;

    /// <summary>
    /// Loaded from the OutGame folder. The cache field is private, so all callers go through this
    /// getter and share one list instance.
    /// </summary>
    public PanelPopupInviteFriendsList panelInviteFriendsList
    {
        get
        {
            if (null == m_panelInviteFriendsList)
            {
                GameObject prefab = Utility.InstantiatePanel("UI/OutGame/Prefabs/PanelPopupInviteFriendsList", m_tfAnchorCenter, Vector3.zero);
                if (null != prefab)
                {
                    m_panelInviteFriendsList = prefab.GetComponent<PanelPopupInviteFriendsList>();
                }
            }
            return m_panelInviteFriendsList;
        }
    }

    PanelPopupAlreadyInvitedFriendsList m_panelPopupAlreadyInvitedFriendsList = null;

    /// <summary>
    /// A separate cache and prefab from panelInviteFriendsList, so both lists can be alive and
    /// shown independently.
    /// </summary>
    public PanelPopupAlreadyInvitedFriendsList panelPopupAlreadyInvitedFriendsList
    {
        get
        {
            if (null == m_panelPopupAlreadyInvitedFriendsList)
            {
                GameObject prefab = Utility.InstantiatePanel("UI/OutGame/Prefabs/PanelPopupAlreadyInvitedFriendsList", m_tfAnchorCenter, Vector3.zero);
                if (null != prefab)
                {
                    m_panelPopupAlreadyInvitedFriendsList = prefab.GetComponent<PanelPopupAlreadyInvitedFriendsList>();
                }
            }

            return m_panelPopupAlreadyInvitedFriendsList;
        }
    }

    private PanelCheckAge m_panelCheckAge = null;
    /// <summary>
    /// Created on demand under the center anchor. A null result from the helper is not cached, so a
    /// later access retries the load.
    /// </summary>
    public PanelCheckAge panelCheckAge
    {
        get
        {
            if (null == m_panelCheckAge)
            {
                GameObject prefab = Utility.InstantiatePanel("UI/Common/Prefabs/PanelCheckAge", m_tfAnchorCenter, Vector3.zero);
                if (null != prefab)
                {
                    m_panelCheckAge = prefab.GetComponent<PanelCheckAge>();
                }
            }

            return m_panelCheckAge;
        }
    }

    private PanelPopupConfirmation m_panelPopupConfirmation = null;
    /// <summary>
    /// Loaded from the Tournament prefab folder, though it lives in this out-game group. Every
    /// caller receives the same confirmation instance.
    /// </summary>
    public PanelPopupConfirmation panelPopupConfirmation
    {
        get
        {
            if (null == m_panelPopupConfirmation)
            {
                GameObject prefab = Utility.InstantiatePanel("UI/Tournament/Prefabs/PanelPopupConfirmation", m_tfAnchorCenter, Vector3.zero);
                if (null != prefab)
                {
                    m_panelPopupConfirmation = prefab.GetComponent<PanelPopupConfirmation>();
                }
            }

            return m_panelPopupConfirmation;
        }
    }

    private PanelPopupFriendProfile m_panelPopupFriendProfile = null;
    /// <summary>
    /// Separate from panelPopupMyProfile. Each getter owns its cache field and instantiates its own
    /// prefab.
    /// </summary>
    public PanelPopupFriendProfile panelPopupFriendProfile
    {
        get
        {
            if (null == m_panelPopupFriendProfile)
            {
                GameObject prefab = Utility.InstantiatePanel("UI/Common/Prefabs/PanelPopupFriendProfile", m_tfAnchorCenter, Vector3.zero);
                if (null != prefab)
                {
                    m_panelPopupFriendProfile = prefab.GetComponent<PanelPopupFriendProfile>();
                }
            }

            return m_panelPopupFriendProfile;
        }
    }


    private PanelPopupUpdate m_panelPopupUpdate = null;
    /// <summary>
    /// Loads PanelPopupUpdate from the OutGame folder. It is cached apart from panelPopupNewUpdate,
    /// which uses a different prefab.
    /// </summary>
    public PanelPopupUpdate panelPopupUpdate
    {
        get
        {
            if (null == m_panelPopupUpdate)
            {
                GameObject prefab = Utility.InstantiatePanel("UI/OutGame/Prefabs/PanelPopupUpdate", m_tfAnchorCenter, Vector3.zero);
                if (null != prefab)
                {
                    m_panelPopupUpdate = prefab.GetComponent<PanelPopupUpdate>();
                }
            }

            return m_panelPopupUpdate;
        }
    }

    private PanelPopupNewUpdate m_panelPopupNewUpdate = null;
    /// <summary>
    /// Loads the PanelPopupNewVersionAvailable prefab but caches its PanelPopupNewUpdate component,
    /// so the asset name and the component name differ here.
    /// </summary>
    public PanelPopupNewUpdate panelPopupNewUpdate
    {
        get
        {
            if (null == m_panelPopupNewUpdate)
            {
                GameObject prefab = Utility.InstantiatePanel("UI/Common/Prefabs/PanelPopupNewVersionAvailable", m_tfAnchorCenter, Vector3.zero);
                if (null != prefab)
                {
                    m_panelPopupNewUpdate = prefab.GetComponent<PanelPopupNewUpdate>();
                }
            }

            return m_panelPopupNewUpdate;
        }
    }

    private PanelPopupRate m_panelPopupRate = null;
    /// <summary>
    /// Lazily created under the center anchor and then reused until destroyed.
    /// </summary>
    public PanelPopupRate panelPopupRate
    {
        get
        {
            if (null == m_panelPopupRate)
            {
                GameObject prefab = Utility.InstantiatePanel("UI/OutGame/Prefabs/PanelPopupRate", m_tfAnchorCenter, Vector3.zero);
                if (null != prefab)
                {
                    m_panelPopupRate = prefab.GetComponent<PanelPopupRate>();
                }
            }

            return m_panelPopupRate;
        }
    }

    private PanelPopupHooray m_panelPopupHooray = null;
    /// <summary>
    /// Same lazy pattern. The first access pays the instantiation cost and later accesses only
    /// return the field.
    /// </summary>
    public PanelPopupHooray panelPopupHooray
    {
        get
        {
            if (null == m_panelPopupHooray)
            {
                GameObject prefab = Utility.InstantiatePanel("UI/OutGame/Prefabs/PanelPopupHooray", m_tfAnchorCenter, Vector3.zero);
                if (null != prefab)
                {
                    m_panelPopupHooray = prefab.GetComponent<PanelPopupHooray>();
                }
            }

            return m_panelPopupHooray;
        }
    }

    private PanelPopupWatchVideo m_panelPopupWatchVideo = null;
    /// <summary>
    /// Cached after the first successful load. A prefab missing the PanelPopupWatchVideo component
    /// leaves the field null, so every access retries.
    /// </summary>
    public PanelPopupWatchVideo panelPopupWatchVideo
    {
        get
        {
            if (null == m_panelPopupWatchVideo)
            {
                GameObject prefab = Utility.InstantiatePanel("UI/OutGame/Prefabs/PanelPopupWatchVideo", m_tfAnchorCenter, Vector3.zero);
                if (null != prefab)
                {
                    m_panelPopupWatchVideo = prefab.GetComponent<PanelPopupWatchVideo>();
                }
            }

            return m_panelPopupWatchVideo;
        }
    }

    private PanelCredits m_panelCredits = null;
    /// <summary>
    /// Loaded from the Common folder under the center anchor at a zero position.
    /// </summary>
    public PanelCredits panelCredits
    {
        get
        {
            if (null == m_panelCredits)
            {
                GameObject prefab = Utility.InstantiatePanel("UI/Common/Prefabs/PanelCredits", m_tfAnchorCenter, Vector3.zero);
                if (null != prefab)
                {
                    m_panelCredits = prefab.GetComponent<PanelCredits>();
                }
            }

            return m_panelCredits;
        }
    }

    private PanelPopupWebDownload m_panelPopupWebDownload = null;
    /// <summary>
    /// Created once and shared, so state one caller leaves on the popup is seen by the next caller.
    /// </summary>
    public PanelPopupWebDownload panelPopupWebDownload
    {
        get
        {
            if (null == m_panelPopupWebDownload)
            {
                GameObject prefab = Utility.InstantiatePanel("UI/OutGame/Prefabs/PanelPopupWebDownload", m_tfAnchorCenter, Vector3.zero);
                if (null != prefab)
                {
                    m_panelPopupWebDownload = prefab.GetComponent<PanelPopupWebDownload>();
                }
            }

            return m_panelPopupWebDownload;
        }
    }

    private PanelPopupGameGradeInfo m_panelPopupGameGreadeInfo = null;
    /// <summary>
    /// The cache and property keep the spelling Greade while the prefab and component use Grade.
    /// Callers must use the property name as written.
    /// </summary>
    public PanelPopupGameGradeInfo panelPopupGameGreadeInfo
    {
        get
        {
            if (null == m_panelPopupGameGreadeInfo)
            {
                GameObject prefab = Utility.InstantiatePanel("UI/Common/Prefabs/PanelPopupGameGradeInfo", m_tfAnchorCenter, Vector3.zero);
                if (null != prefab)
                {
                    m_panelPopupGameGreadeInfo = prefab.GetComponent<PanelPopupGameGradeInfo>();
                }
            }

            return m_panelPopupGameGreadeInfo;
        }
    }

    private PanelFacebookLoginAd m_panelFacebookLoginAd = null;
    /// <summary>
    /// Loaded from the Shop prefab folder even though it sits in the out-game group. It is placed
    /// under the center anchor.
    /// </summary>
    public PanelFacebookLoginAd panelFacebookLoginAd
    {
        get
        {
            if (null == m_panelFacebookLoginAd)
            {
                GameObject prefab = Utility.InstantiatePanel("UI/Shop/Prefabs/PanelFacebookLoginAd", m_tfAnchorCenter, Vector3.zero);
                if (null != prefab)
                {
                    m_panelFacebookLoginAd = prefab.GetComponent<PanelFacebookLoginAd>();
                }
            }

            return m_panelFacebookLoginAd;
        }
    }


    private PanelPopupInviteFriendsReward m_panelInviteFriendFacebookReward = null;
    /// <summary>
    /// Loads PanelPopupInviteFriendsReward from the Common folder into a cache whose name carries
    /// Facebook.
    /// </summary>
    public PanelPopupInviteFriendsReward panelInviteFriendFacebookReward
    {
        get
        {
            if (null == m_panelInviteFriendFacebookReward)
            {
                GameObject prefab = Utility.InstantiatePanel("UI/Common/Prefabs/PanelPopupInviteFriendsReward", m_tfAnchorCenter, Vector3.zero);
                if (null != prefab)
                {
                    m_panelInviteFriendFacebookReward = prefab.GetComponent<PanelPopupInviteFriendsReward>();
                }
            }

            return m_panelInviteFriendFacebookReward;
        }
    }

    private PanelPopupInviteFriendFacebook m_panelInviteFriendFacebook = null;
    /// <summary>
    /// Loaded from the OutGame folder and cached separately from the reward popup above.
    /// </summary>
    public PanelPopupInviteFriendFacebook panelInviteFriendFacebook
    {
        get
        {
            if (null == m_panelInviteFriendFacebook)
            {
                GameObject prefab = Utility.InstantiatePanel("UI/OutGame/Prefabs/PanelPopupInviteFriendFacebook", m_tfAnchorCenter, Vector3.zero);
                if (null != prefab)
                {
                    m_panelInviteFriendFacebook = prefab.GetComponent<PanelPopupInviteFriendFacebook>();
                }
            }

            return m_panelInviteFriendFacebook;
        }
    }

    private PanelPopupLeagueRank m_panelLeagueRank = null;
    /// <summary>
    /// Instantiates the same PanelPopupLeagueRanking prefab as panelPopupLeagueRankingInfo but
    /// caches a PanelPopupLeagueRank component. Each getter makes and keeps its own copy, so using
    /// both creates two instances of that prefab.
    /// </summary>
    public PanelPopupLeagueRank panelLeagueRank
    {
        get
        {
            if (null == m_panelLeagueRank)
            {
                GameObject prefab = Utility.InstantiatePanel("UI/Common/Prefabs/PanelPopupLeagueRanking", m_tfAnchorCenter, Vector3.zero);
                if (null != prefab)
                {
                    m_panelLeagueRank = prefab.GetComponent<PanelPopupLeagueRank>();
                }
            }

            return m_panelLeagueRank;
        }
    }
    #endregion OutGame

    #region Game
    #region UIPopupPanel
    /// <summary>
    /// Cache for the win popup, typed as the UIPopupPanel base so callers see only that interface.
    /// </summary>
    UIPopupPanel m_panelWin = null;
    /// <summary>
    /// PanelWin이 존재 하지 않을 때 Instantiate, 이미 존재하면 기존 Prefab 전달
    /// </summary>
    public UIPopupPanel panelWin
    {
        get
        {
            if (null == m_panelWin)
            {
                // Placed 134 units up from the center anchor rather than at zero, matching
                // panelLose. panelDraw uses 139.
                GameObject prefab = Utility.InstantiatePanel("UI/Game/Prefabs/PanelWin", m_tfAnchorCenter, new Vector3(0, 134.0f, 0));
                if (null != prefab)
                {
                    m_panelWin = prefab.GetComponent<UIPopupPanel>();
                }
            }
            return m_panelWin;
        }
    }

    /// <summary>
    /// Cached independently of panelWin, so the win and lose popups are two separate instances.
    /// </summary>
    UIPopupPanel m_panelLose = null;
    /// <summary>
    /// PanelLose가 존재 하지 않을 때 Instantiate, 이미 존재하면 기존 Prefab 전달
    /// </summary>
    public UIPopupPanel panelLose
    {
        get
        {
            if (null == m_panelLose)
            {
                // Uses the same 134 unit vertical offset as the win popup.
                GameObject prefab = Utility.InstantiatePanel("UI/Game/Prefabs/PanelLose", m_tfAnchorCenter, new Vector3(0, 134.0f, 0));
                if (null != prefab)
                {
                    m_panelLose = prefab.GetComponent<UIPopupPanel>();
                }
            }
            return m_panelLose;
        }
    }

    UIPopupPanel m_panelDraw = null;
    /// <summary>
    /// The draw popup sits at 139 units, 5 more than the win and lose popups. It is also cached as
    /// a bare UIPopupPanel.
    /// </summary>
    public UIPopupPanel panelDraw
    {
        get
        {
            if (null == m_panelDraw)
            {
                GameObject prefab = Utility.InstantiatePanel("UI/Game/Prefabs/PanelDraw", m_tfAnchorCenter, new Vector3(0, 139.0f, 0));
                if (null != prefab)
                {
                    m_panelDraw = prefab.GetComponent<UIPopupPanel>();
                }
            }
            return m_panelDraw;
        }
    }

    #endregion UIPopupPanel
    /// <summary>
    /// Chooses a score board on every access from GameManager's mode. Only the chosen board is
    /// evaluated, so the other is not created until it is needed.
    /// </summary>
    public PanelScore panelScore
    {
        get
        {
            // For example, while IsQuickfire() is true this returns the board from
            // PanelQuickFireScoreB. Once the mode changes, the same property returns the
            // PanelScoreB board instead.
            if (GameManager.Instance.IsQuickfire())
            {
                return panelQuickFireScore;
            }
            else
            {
                return panelScoreNormal;
            }
        }
    }

    /// <summary>
    /// Cache for the quick-fire board. It survives mode changes, so switching back to quick-fire
    /// reuses it.
    /// </summary>
    PanelScore m_panelQuickFireScore = null;

    public PanelScore panelQuickFireScore
    {
        get
        {
            if (null == m_panelQuickFireScore)
            {
                // Score boards hang from the bottom anchor, 85 units up.
                GameObject prefab = Utility.InstantiatePanel("UI/Game/Prefabs/PanelQuickFireScoreB", m_tfAnchorBottom, new Vector3(0f, 85f, 0f));
                if (null != prefab)
                {
                    m_panelQuickFireScore = prefab.GetComponent<PanelScore>();
                }
            }
            return m_panelQuickFireScore;
        }
    }


    PanelScore m_panelQuickFireScore2 = null;

    /// <summary>
    /// This second quick-fire board is not reachable through panelScore, so callers must ask for it
    /// by name. It shares the bottom anchor and 85 unit offset.
    /// </summary>
    public PanelScore panelQuickFireScore2
    {
        get
        {
            if (null == m_panelQuickFireScore2)
            {
                GameObject prefab = Utility.InstantiatePanel("UI/Game/Prefabs/PanelQuickFireScore2B", m_tfAnchorBottom, new Vector3(0f, 85f, 0f));
                if (null != prefab)
                {
                    m_panelQuickFireScore2 = prefab.GetComponent<PanelScore>();
                }
            }
            return m_panelQuickFireScore2;
        }
    }

    PanelScore m_panelScoreNormal = null;
    /// <summary>
    /// The board panelScore returns outside quick-fire mode, loaded from PanelScoreB.
    /// </summary>
    public PanelScore panelScoreNormal
    {
        get
        {
            if (null == m_panelScoreNormal)
            {
                GameObject prefab = Utility.InstantiatePanel("UI/Game/Prefabs/PanelScoreB", m_tfAnchorBottom, new Vector3(0f, 85f, 0f));
                if (null != prefab)
                {
                    m_panelScoreNormal = prefab.GetComponent<PanelScore>();
                }
            }
            return m_panelScoreNormal;
        }
    }

    PanelTournamentScore m_panelTournamentScore = null;
    /// <summary>
    /// A tournament score board on the bottom anchor at 85 units. It is not part of panelScore's
    /// mode choice.
    /// </summary>
    public PanelTournamentScore panelTournamentScore
    {
        get
        {
            if (null == m_panelTournamentScore)
            {
                GameObject prefab = Utility.InstantiatePanel("UI/Tournament/Prefabs/PanelTournamentResultScoreB", m_tfAnchorBottom, new Vector3(0f, 85f, 0f));
                if (null != prefab)
                {
                    m_panelTournamentScore = prefab.GetComponent<PanelTournamentScore>();
                }
            }
            return m_panelTournamentScore;
        }
    }

    /// <summary>
    /// Cache for the shared result panel loaded from the OutGame folder.
    /// </summary>
    PanelResult m_panelResult = null;
    /// <summary>
    /// PanelResult가 존재 하지 않을 때 Instantiate, 이미 존재하면 기존 Prefab 전달
    /// </summary>
    public PanelResult panelResult
    {
        get
        {
            if (null == m_panelResult)
            {
                GameObject prefab = Utility.InstantiatePanel("UI/OutGame/Prefabs/PanelResult", m_tfAnchorCenter, Vector3.zero);
                if (null != prefab)
                {
                    m_panelResult = prefab.GetComponent<PanelResult>();
                }
            }
            return m_panelResult;
        }
    }

    /// <summary>
    /// Cache for the tournament result panel, which is separate from panelResult.
    /// </summary>
    PanelTournamentResult m_panelTournamentResult = null;
    /// <summary>
    /// PanelTournamentResult가 존재 하지 않을 때 Instantiate, 이미 존재하면 기존 Prefab 전달
    /// </summary>
    public PanelTournamentResult panelTournamentResult
    {
        get
        {
            if (null == m_panelTournamentResult)
            {
                GameObject prefab = Utility.InstantiatePanel("UI/Tournament/Prefabs/PanelTournamentResult", m_tfAnchorCenter, Vector3.zero);
                if (null != prefab)
                {
                    m_panelTournamentResult = prefab.GetComponent<PanelTournamentResult>();
                }
            }
            return m_panelTournamentResult;
        }
    }

    PanelPopupSaveYourChips m_panelPopupSaveYourChips = null;
    /// <summary>
    /// Loaded from the Common folder under the center anchor and reused across games until
    /// destroyed.
    /// </summary>
    public PanelPopupSaveYourChips panelPopupSaveYourChips
    {
        get
        {
            if (null == m_panelPopupSaveYourChips)
            {
                GameObject prefab = Utility.InstantiatePanel("UI/Common/Prefabs/PanelPopupSaveYourChips", m_tfAnchorCenter, Vector3.zero);
                if (null != prefab)
                {
                    m_panelPopupSaveYourChips = prefab.GetComponent<PanelPopupSaveYourChips>();
                }
            }

            return m_panelPopupSaveYourChips;
        }
    }
    #endregion Game

    #region PanelPopup
    /// <summary>
    /// Cache for the language picker, created on the first request.
    /// </summary>
    PanelPopupLanguage m_panelPopupLanguage = null;
    public PanelPopupLanguage panelPopupLanguage
    {
        get
        {
            if (null == m_panelPopupLanguage)
            {
                GameObject prefab = Utility.InstantiatePanel("UI/OutGame/Prefabs/PanelPopupLanguage", m_tfAnchorCenter, Vector3.zero);
                if (null != prefab)
                {
                    m_panelPopupLanguage = prefab.GetComponent<PanelPopupLanguage>();
                }
            }
            return m_panelPopupLanguage;
        }
    }

    PanelPopupWebView m_panelPopupWebView = null;
    /// <summary>
    /// Loads the PanelPopupMoreGames prefab and caches its PanelPopupWebView component, so the
    /// asset and component names differ.
    /// </summary>
    public PanelPopupWebView panelPopupWebView
    {
        get
        {
            if (null == m_panelPopupWebView)
            {
                GameObject prefab = Utility.InstantiatePanel("UI/Common/Prefabs/PanelPopupMoreGames", m_tfAnchorCenter, Vector3.zero);
                if (null != prefab)
                {
                    m_panelPopupWebView = prefab.GetComponent<PanelPopupWebView>();
                }
            }

            return m_panelPopupWebView;
        }
    }

    PanelPopupSearchNew m_panelPopupSearchNew = null;
    /// <summary>
    /// Lazily created under the center anchor from the OutGame folder.
    /// </summary>
    public PanelPopupSearchNew panelPopupSearchNew
    {
        get
        {
            if (null == m_panelPopupSearchNew)
            {
                GameObject prefab = Utility.InstantiatePanel("UI/OutGame/Prefabs/PanelPopupSearchNew", m_tfAnchorCenter, Vector3.zero);
                if (null != prefab)
                {
                    m_panelPopupSearchNew = prefab.GetComponent<PanelPopupSearchNew>();
                }
            }
            return m_panelPopupSearchNew;
        }
    }

    PanelPopupRewardCenter m_panelPopupRewardCenter = null;
    /// <summary>
    /// The reward center popup is cached apart from its list variant below.
    /// </summary>
    public PanelPopupRewardCenter panelPopupRewardCenter
    {
        get
        {
            if (null == m_panelPopupRewardCenter)
            {
                GameObject prefab = Utility.InstantiatePanel("UI/OutGame/Prefabs/PanelPopupRewardCenter", m_tfAnchorCenter, Vector3.zero);
                if (null != prefab)
                {
                    m_panelPopupRewardCenter = prefab.GetComponent<PanelPopupRewardCenter>();
                }
            }
            return m_panelPopupRewardCenter;
        }
    }

    PanelPopupRewardCenterList m_panelPopupRewardCenterList = null;
    /// <summary>
    /// The prefab name ends in ListT, but it is still parented to the center anchor, not the top
    /// one.
    /// </summary>
    public PanelPopupRewardCenterList panelPopupRewardCenterList
    {
        get
        {
            if (null == m_panelPopupRewardCenterList)
            {
                GameObject prefab = Utility.InstantiatePanel("UI/OutGame/Prefabs/PanelPopupRewardCenterListT", m_tfAnchorCenter, Vector3.zero);
                if (null != prefab)
                {
                    m_panelPopupRewardCenterList = prefab.GetComponent<PanelPopupRewardCenterList>();
                }
            }
            return m_panelPopupRewardCenterList;
        }
    }

    PanelPopupADFree m_panelPopupADFree = null;
    /// <summary>
    /// Created on demand and reused. A failed load leaves the field null for a retry on the next
    /// access.
    /// </summary>
    public PanelPopupADFree panelPopupADFree
    {
        get
        {
            if (null == m_panelPopupADFree)
            {
                GameObject prefab = Utility.InstantiatePanel("UI/OutGame/Prefabs/PanelPopupADFree", m_tfAnchorCenter, Vector3.zero);
                if (null != prefab)
                {
                    m_panelPopupADFree = prefab.GetComponent<PanelPopupADFree>();
                }
            }
            return m_panelPopupADFree;
        }
    }

    PanelPopupCrossPromotion m_panelPopupCrossPromotion = null;
    /// <summary>
    /// The path uses the spelling PanelPopupClossPromotion. It is passed as is, so it must match
    /// the asset name as spelled.
    /// </summary>
    public PanelPopupCrossPromotion panelPopupCrossPromotion
    {
        get
        {
            if (null == m_panelPopupCrossPromotion)
            {
                GameObject prefab = Utility.InstantiatePanel("UI/OutGame/Prefabs/PanelPopupClossPromotion", m_tfAnchorCenter, Vector3.zero);
                if (null != prefab)
                {
                    m_panelPopupCrossPromotion = prefab.GetComponent<PanelPopupCrossPromotion>();
                }
            }
            return m_panelPopupCrossPromotion;
        }
    }

    PanelPopupSleepFriends m_panelPopupSleepFriends = null;
    /// <summary>
    /// Separate from panelSleepFriend further down, which loads a different prefab and caches a
    /// UIPopupPanel.
    /// </summary>
    public PanelPopupSleepFriends panelPopupSleepFriends
    {
        get
        {
            if (null == m_panelPopupSleepFriends)
            {
                GameObject prefab = Utility.InstantiatePanel("UI/OutGame/Prefabs/PanelPopupSleepFriends", m_tfAnchorCenter, Vector3.zero);
                if (null != prefab)
                {
                    m_panelPopupSleepFriends = prefab.GetComponent<PanelPopupSleepFriends>();
                }
            }
            return m_panelPopupSleepFriends;
        }
    }

    PanelMegaChance m_panelMegaChance = null;
    /// <summary>
    /// Loaded from the Common folder under the center anchor.
    /// </summary>
    public PanelMegaChance panelMegaChance
    {
        get
        {
            if (null == m_panelMegaChance)
            {
                GameObject prefab = Utility.InstantiatePanel("UI/Common/Prefabs/PanelMegaChance", m_tfAnchorCenter, Vector3.zero);
                if (null != prefab)
                {
                    m_panelMegaChance = prefab.GetComponent<PanelMegaChance>();
                }
            }

            return m_panelMegaChance;
        }
    }

    PanelPopupTierInstantCollect m_panelPopupTierInstantCollect = null;
    /// <summary>
    /// Cached after the first load and shared by every caller.
    /// </summary>
    public PanelPopupTierInstantCollect panelPopupTierInstantCollect
    {
        get
        {
            if (null == m_panelPopupTierInstantCollect)
            {
                GameObject prefab = Utility.InstantiatePanel("UI/Common/Prefabs/PanelPopupTierInstantCollect", m_tfAnchorCenter, Vector3.zero);
                if (null != prefab)
                {
                    m_panelPopupTierInstantCollect = prefab.GetComponent<PanelPopupTierInstantCollect>();
                }
            }
            return m_panelPopupTierInstantCollect;
        }
    }

    PanelPopupTierUnLock m_panelPopupTierUnLock = null;
    /// <summary>
    /// Lazily instantiated. The prefab root must carry PanelPopupTierUnLock for the cache to fill.
    /// </summary>
    public PanelPopupTierUnLock panelPopupTierUnLock
    {
        get
        {
            if (null == m_panelPopupTierUnLock)
            {
                GameObject prefab = Utility.InstantiatePanel("UI/Common/Prefabs/PanelPopupTierUnLock", m_tfAnchorCenter, Vector3.zero);
                if (null != prefab)
                {
                    m_panelPopupTierUnLock = prefab.GetComponent<PanelPopupTierUnLock>();
                }
            }
            return m_panelPopupTierUnLock;
        }
    }

    PanelGotapieceT m_panelGotapieceT = null;
    /// <summary>
    /// One of the few popups in this group parented to the top anchor rather than the center.
    /// </summary>
    public PanelGotapieceT panelGotapieceT
    {
        get
        {
            if (null == m_panelGotapieceT)
            {
                GameObject prefab = Utility.InstantiatePanel("UI/Common/Prefabs/PanelGotapieceT", m_tfAnchorTop, Vector3.zero);
                if (null != prefab)
                {
                    m_panelGotapieceT = prefab.GetComponent<PanelGotapieceT>();
                }
            }
            return m_panelGotapieceT;
        }
    }

    PanelPopupTierGetCongratulations m_panelPopupTierGetCongratulations = null;
    /// <summary>
    /// Created on demand from the Common folder and kept until destroyed.
    /// </summary>
    public PanelPopupTierGetCongratulations panelPopupTierGetCongratulations
    {
        get
        {
            if (null == m_panelPopupTierGetCongratulations)
            {
                GameObject prefab = Utility.InstantiatePanel("UI/Common/Prefabs/PanelPopupTierGetCongratulations", m_tfAnchorCenter, Vector3.zero);
                if (null != prefab)
                {
                    m_panelPopupTierGetCongratulations = prefab.GetComponent<PanelPopupTierGetCongratulations>();
                }
            }
            return m_panelPopupTierGetCongratulations;
        }
    }

    PanelNationalSelected m_panelNationalSelected = null;
    /// <summary>
    /// Same lazy pattern, under the center anchor at a zero position.
    /// </summary>
    public PanelNationalSelected panelNationalSelected
    {
        get
        {
            if (null == m_panelNationalSelected)
            {
                GameObject prefab = Utility.InstantiatePanel("UI/Common/Prefabs/PanelNationalSelected", m_tfAnchorCenter, Vector3.zero);
                if (null != prefab)
                {
                    m_panelNationalSelected = prefab.GetComponent<PanelNationalSelected>();
                }
            }

            return m_panelNationalSelected;
        }
    }

    PanelPopupGiftList m_panelPopupGiftList = null;
    /// <summary>
    /// Cached on first use. Hiding it keeps the reference valid.
    /// </summary>
    public PanelPopupGiftList panelPopupGiftList
    {
        get
        {
            if (null == m_panelPopupGiftList)
            {
                GameObject prefab = Utility.InstantiatePanel("UI/OutGame/Prefabs/PanelPopupGiftList", m_tfAnchorCenter, Vector3.zero);
                if (null != prefab)
                {
                    m_panelPopupGiftList = prefab.GetComponent<PanelPopupGiftList>();
                }
            }
            return m_panelPopupGiftList;
        }
    }

    PanelPopupSendReqChipList m_panelPopupSendReqChipList = null;
    /// <summary>
    /// The path contains an ampersand (PanelPopupSend&amp;RequestChipList), and it must match the
    /// asset name exactly.
    /// </summary>
    public PanelPopupSendReqChipList panelPopupSendReqChipList
    {
        get
        {
            if (null == m_panelPopupSendReqChipList)
            {
                GameObject prefab = Utility.InstantiatePanel("UI/OutGame/Prefabs/PanelPopupSend&RequestChipList", m_tfAnchorCenter, Vector3.zero);
                if (null != prefab)
                {
                    m_panelPopupSendReqChipList = prefab.GetComponent<PanelPopupSendReqChipList>();
                }
            }

            return m_panelPopupSendReqChipList;
        }
    }

    PanelPopupCongratulations m_panelPopupCongratulations = null;
    /// <summary>
    /// Cached separately from panelPopupUnlockCongratulations and panelPopupTierGetCongratulations,
    /// which use other prefabs.
    /// </summary>
    public PanelPopupCongratulations panelPopupCongratulations
    {
        get
        {
            if (null == m_panelPopupCongratulations)
            {
                GameObject prefab = Utility.InstantiatePanel("UI/OutGame/Prefabs/PanelPopupCongratulations", m_tfAnchorCenter, Vector3.zero);
                if (null != prefab)
                {
                    m_panelPopupCongratulations = prefab.GetComponent<PanelPopupCongratulations>();
                }
            }

            return m_panelPopupCongratulations;
        }
    }

    PanelPopupStaminaNotice m_panelPopupStaminaNotice = null;
    /// <summary>
    /// Shares its component type with panelPopupChipNotice but has its own prefab and cache field.
    /// </summary>
    public PanelPopupStaminaNotice panelPopupStaminaNotice
    {
        get
        {
            if (null == m_panelPopupStaminaNotice)
            {
                GameObject prefab = Utility.InstantiatePanel("UI/OutGame/Prefabs/PanelPopupStaminaNotice", m_tfAnchorCenter, Vector3.zero);
                if (null != prefab)
                {
                    m_panelPopupStaminaNotice = prefab.GetComponent<PanelPopupStaminaNotice>();
                }
            }

            return m_panelPopupStaminaNotice;
        }
    }

    PanelPopupStaminaNotice m_panelPopupChipNotice = null;
    /// <summary>
    /// Loads PanelPopupChipNotice from the Common folder yet caches a PanelPopupStaminaNotice
    /// component. The chip notice and stamina notice are two instances of one script type.
    /// </summary>
    public PanelPopupStaminaNotice panelPopupChipNotice
    {
        get
        {
            if (null == m_panelPopupChipNotice)
            {
                GameObject prefab = Utility.InstantiatePanel("UI/Common/Prefabs/PanelPopupChipNotice", m_tfAnchorCenter, Vector3.zero);
                if (null != prefab)
                {
                    m_panelPopupChipNotice = prefab.GetComponent<PanelPopupStaminaNotice>();
                }
            }

            return m_panelPopupChipNotice;
        }
    }


    PanelPopupTotalChallengeRanking m_panelPopupChallengeRanking = null;
    /// <summary>
    /// Placed 479 units up from the center anchor. The property name drops Total while the cached
    /// component type keeps it.
    /// </summary>
    public PanelPopupTotalChallengeRanking panelPopupChallengeRanking
    {
        get
        {
            if (null == m_panelPopupChallengeRanking)
            {
                GameObject prefab = Utility.InstantiatePanel("UI/OutGame/Prefabs/PanelPopupChallengeRanking", m_tfAnchorCenter, new Vector3(0f, 479f, 0f));
                if (null != prefab)
                {
                    m_panelPopupChallengeRanking = prefab.GetComponent<PanelPopupTotalChallengeRanking>();
                }
            }

            return m_panelPopupChallengeRanking;
        }
    }

    PanelPopupChallengeReward m_panelPopupChallengeReward = null;
    /// <summary>
    /// Loads the PanelPopupStageInfo prefab but caches its PanelPopupChallengeReward component.
    /// </summary>
    public PanelPopupChallengeReward panelPopupChallengeReward
    {
        get
        {
            if (null == m_panelPopupChallengeReward)
            {
                GameObject prefab = Utility.InstantiatePanel("UI/OutGame/Prefabs/PanelPopupStageInfo", m_tfAnchorCenter, Vector3.zero);
                if (null != prefab)
                {
                    m_panelPopupChallengeReward = prefab.GetComponent<PanelPopupChallengeReward>();
                }
            }

            return m_panelPopupChallengeReward;
        }
    }

    UIPopupPanel m_panelTouchDefence = null;
    /// <summary>
    /// Comes from the SlotMachine prefab folder and is cached as a plain UIPopupPanel.
    /// </summary>
    public UIPopupPanel panelTouchDefence
    {
        get
        {
            if (null == m_panelTouchDefence)
            {
                GameObject prefab = Utility.InstantiatePanel("UI/SlotMachine/Prefabs/PanelTouchDefence", m_tfAnchorCenter, Vector3.zero);
                if (null != prefab)
                {
                    m_panelTouchDefence = prefab.GetComponent<UIPopupPanel>();
                }
            }
            return m_panelTouchDefence;
        }
    }

    PanelPopupGiftbox m_panelPopupWeeklyChallengeAllClear = null;
    /// <summary>
    /// Caches a PanelPopupGiftbox from the weekly all-clear prefab. It is a separate instance from
    /// panelPopupGiftbox, which loads PanelPopupGiftbox.
    /// </summary>
    public PanelPopupGiftbox panelPopupWeeklyChallengeAllClear
    {
        get
        {
            if (null == m_panelPopupWeeklyChallengeAllClear)
            {
                GameObject prefab = Utility.InstantiatePanel("UI/OutGame/Prefabs/PanelPopupWeeklyChallengeAllClear", m_tfAnchorCenter, Vector3.zero);
                if (null != prefab)
                {
                    m_panelPopupWeeklyChallengeAllClear = prefab.GetComponent<PanelPopupGiftbox>();
                }
            }
            return m_panelPopupWeeklyChallengeAllClear;
        }
    }


    private PanelPopupLeagueRankTotalWinning m_panelPopupLeagueRankTotalWinning = null;
    /// <summary>
    /// Loads the PanelPopupMultyRanking prefab into a cache typed PanelPopupLeagueRankTotalWinning.
    /// </summary>
    public PanelPopupLeagueRankTotalWinning panelPopupLeagueRankTotalWinning
    {
        get
        {
            if (null == m_panelPopupLeagueRankTotalWinning)
            {
                GameObject prefab = Utility.InstantiatePanel("UI/Common/Prefabs/PanelPopupMultyRanking", m_tfAnchorCenter, Vector3.zero);
                if (null != prefab)
                {
                    m_panelPopupLeagueRankTotalWinning = prefab.GetComponent<PanelPopupLeagueRankTotalWinning>();
                }
            }

            return m_panelPopupLeagueRankTotalWinning;
        }
    }

    PanelPopupLeagueRankingInfo m_panelPopupLeagueRankingInfo = null;
    /// <summary>
    /// Instantiates the same prefab as panelLeagueRank but caches a PanelPopupLeagueRankingInfo
    /// component, giving a second independent copy.
    /// </summary>
    public PanelPopupLeagueRankingInfo panelPopupLeagueRankingInfo
    {
        get
        {
            if (null == m_panelPopupLeagueRankingInfo)
            {
                GameObject prefab = Utility.InstantiatePanel("UI/Common/Prefabs/PanelPopupLeagueRanking", m_tfAnchorCenter, Vector3.zero);
                if (null != prefab)
                {
                    m_panelPopupLeagueRankingInfo = prefab.GetComponent<PanelPopupLeagueRankingInfo>();
                }
            }

            return m_panelPopupLeagueRankingInfo;
        }
    }

    PanelPopupRankingInfo m_panelPopupRankingInfo = null;
    /// <summary>
    /// Lazily created under the center anchor from the Common folder.
    /// </summary>
    public PanelPopupRankingInfo panelPopupRankingInfo
    {
        get
        {
            if (null == m_panelPopupRankingInfo)
            {
                GameObject prefab = Utility.InstantiatePanel("UI/Common/Prefabs/PanelPopupRankingInfo", m_tfAnchorCenter, Vector3.zero);
                if (null != prefab)
                {
                    m_panelPopupRankingInfo = prefab.GetComponent<PanelPopupRankingInfo>();
                }
            }

            return m_panelPopupRankingInfo;
        }
    }

    PanelPopupLastTotalRanking m_panelPopupLastTotalRanking = null;
    /// <summary>
    /// Loads the PanelPopupLastWeekRanking prefab and caches it under the name LastTotalRanking.
    /// </summary>
    public PanelPopupLastTotalRanking panelPopupLastTotalRanking
    {
        get
        {
            if (null == m_panelPopupLastTotalRanking)
            {
                GameObject go = Utility.InstantiatePanel("UI/Common/Prefabs/PanelPopupLastWeekRanking", m_tfAnchorCenter, Vector3.zero);
                if (null != go)
                {
                    m_panelPopupLastTotalRanking = go.GetComponent<PanelPopupLastTotalRanking>();
                }
            }
            return m_panelPopupLastTotalRanking;
        }
    }

    #endregion PanelPopup

    #region Shop
    UIPopupPanel m_panelPlayWithFriendsTop = null;
    /// <summary>
    /// Parented to the top anchor and cached as a UIPopupPanel.
    /// </summary>
    public UIPopupPanel panelPlayWithFriendsTop
    {
        get
        {
            if (null == m_panelPlayWithFriendsTop)
            {
                GameObject prefab = Utility.InstantiatePanel("UI/OutGame/Prefabs/PanelPlaywithFriendsT", m_tfAnchorTop, Vector3.zero);
                if (null != prefab)
                {
                    m_panelPlayWithFriendsTop = prefab.GetComponent<UIPopupPanel>();
                }
            }
            return m_panelPlayWithFriendsTop;
        }
    }

    PanelPopupShopBack m_panelPlayWithFriendsBack = null;
    /// <summary>
    /// Instantiates the same PanelShopBack prefab as panelShopBack, at a small x offset, into its
    /// own cache. The two properties never return the same object.
    /// </summary>
    public PanelPopupShopBack panelPlayWithFriendsBack
    {
        get
        {
            if (null == m_panelPlayWithFriendsBack)
            {
                // The x offset of about 5.96 is the only difference in placement from
                // panelShopBack's zero position.
                GameObject prefab = Utility.InstantiatePanel("UI/Shop/Prefabs/PanelShopBack", m_tfAnchorCenter, new Vector3(5.960464f, 0f, 0f));
                if (null != prefab)
                {
                    m_panelPlayWithFriendsBack = prefab.GetComponent<PanelPopupShopBack>();
                }
            }
            return m_panelPlayWithFriendsBack;
        }
    }

    PanelShopBackBtn m_panelShopBackBtn = null;
    /// <summary>
    /// Hangs from the bottom anchor at a small fixed offset of about 9.16 units up.
    /// </summary>
    public PanelShopBackBtn panelShopBackBtn
    {
        get
        {
            if (null == m_panelShopBackBtn)
            {
                GameObject prefab = Utility.InstantiatePanel("UI/Shop/Prefabs/PanelShopBackBtnB", m_tfAnchorBottom, new Vector3(-0.0001237392f, 9.155273f, 0f));
                if (null != prefab)
                {
                    m_panelShopBackBtn = prefab.GetComponent<PanelShopBackBtn>();
                }
            }
            return m_panelShopBackBtn;
        }
    }

    PanelPopupShopBack m_panelShopBack = null;
    /// <summary>
    /// Cache for the plain shop backdrop, independent of panelPlayWithFriendsBack.
    /// </summary>
    public PanelPopupShopBack panelShopBack
    {
        get
        {
            if (null == m_panelShopBack)
            {
                GameObject prefab = Utility.InstantiatePanel("UI/Shop/Prefabs/PanelShopBack", m_tfAnchorCenter, Vector3.zero);
                if (null != prefab)
                {
                    m_panelShopBack = prefab.GetComponent<PanelPopupShopBack>();
                }
            }
            return m_panelShopBack;
        }
    }


    PanelShopMain m_panelShopMain = null;
    /// <summary>
    /// Main shop panel, created on first request under the center anchor.
    /// </summary>
    public PanelShopMain panelShopMain
    {
        get
        {
            if (null == m_panelShopMain)
            {
                GameObject prefab = Utility.InstantiatePanel("UI/Shop/Prefabs/PanelShopMain", m_tfAnchorCenter, Vector3.zero);
                if (null != prefab)
                {
                    m_panelShopMain = prefab.GetComponent<PanelShopMain>();
                }
            }
            return m_panelShopMain;
        }
    }

    Transform m_shopCameraTransform = null;
    /// <summary>
    /// Unlike the panel getters, this uses Resources.Load and Instantiate directly and keeps only
    /// the transform.
    /// </summary>
    public Transform shopCameraTransform
    {
        get
        {
            if (m_shopCameraTransform == null)
            {
                // Returns null when nothing exists at that Resources path, which leaves the cache
                // empty for a retry.
                UnityEngine.Object obj = Resources.Load("UI/Shop2/ShopCamera");
                if (obj != null)
                {
                    // Instantiate is given no parent here, so the camera starts at the scene root
                    // instead of under an anchor.
                    GameObject go = Instantiate(obj) as GameObject;
                    m_shopCameraTransform = go.transform;
                }
            }
            return m_shopCameraTransform;
        }
    }

    PanelShopEquipMent m_panelShopBallNew = null;
    /// <summary>
    /// Loads PanelShopEquipment from the Shop2 folder and caches its PanelShopEquipMent component
    /// (capital M as written).
    /// </summary>
    public PanelShopEquipMent panelShopBallNew
    {
        get
        {
            if (null == m_panelShopBallNew)
            {
                GameObject prefab = Utility.InstantiatePanel("UI/Shop2/PanelShopEquipment", m_tfAnchorCenter, Vector3.zero);
                if (null != prefab)
                {
                    m_panelShopBallNew = prefab.GetComponent<PanelShopEquipMent>();
                }
            }
            return m_panelShopBallNew;
        }
    }

    PanelShopBall m_panelShopBall = null;
    /// <summary>
    /// Older ball shop panel from the Shop folder, cached separately from panelShopBallNew.
    /// </summary>
    public PanelShopBall panelShopBall
    {
        get
        {
            if (null == m_panelShopBall)
            {
                GameObject prefab = Utility.InstantiatePanel("UI/Shop/Prefabs/PanelShopBall", m_tfAnchorCenter, Vector3.zero);
                if (null != prefab)
                {
                    m_panelShopBall = prefab.GetComponent<PanelShopBall>();
                }
            }
            return m_panelShopBall;
        }
    }

    PanelShopCategory m_panelShopCash = null;
    /// <summary>
    /// One of several getters that share the PanelShopCategory component type. Each has its own
    /// prefab and cache, so they are distinct objects.
    /// </summary>
    public PanelShopCategory panelShopCash
    {
        get
        {
            if (null == m_panelShopCash)
            {
                GameObject prefab = Utility.InstantiatePanel("UI/Shop/Prefabs/PanelShopCash", m_tfAnchorCenter, Vector3.zero);
                if (null != prefab)
                {
                    m_panelShopCash = prefab.GetComponent<PanelShopCategory>();
                }
            }
            return m_panelShopCash;
        }
    }

    PanelShopCategory m_panelShopChip = null;
    /// <summary>
    /// Loads PanelShopChips into its own PanelShopCategory cache.
    /// </summary>
    public PanelShopCategory panelShopChip
    {
        get
        {
            if (null == m_panelShopChip)
            {
                GameObject prefab = Utility.InstantiatePanel("UI/Shop/Prefabs/PanelShopChips", m_tfAnchorCenter, Vector3.zero);
                if (null != prefab)
                {
                    m_panelShopChip = prefab.GetComponent<PanelShopCategory>();
                }
            }
            return m_panelShopChip;
        }
    }

    PanelShopCategory m_panelShopPower = null;
    /// <summary>
    /// Loads PanelShopPowers into its own PanelShopCategory cache.
    /// </summary>
    public PanelShopCategory panelShopPower
    {
        get
        {
            if (null == m_panelShopPower)
            {
                GameObject prefab = Utility.InstantiatePanel("UI/Shop/Prefabs/PanelShopPowers", m_tfAnchorCenter, Vector3.zero);
                if (null != prefab)
                {
                    m_panelShopPower = prefab.GetComponent<PanelShopCategory>();
                }
            }
            return m_panelShopPower;
        }
    }

    PanelShopCategory m_panelShopTicket = null;
    /// <summary>
    /// Loads PanelShopTickets into its own PanelShopCategory cache.
    /// </summary>
    public PanelShopCategory panelShopTicket
    {
        get
        {
            if (null == m_panelShopTicket)
            {
                GameObject prefab = Utility.InstantiatePanel("UI/Shop/Prefabs/PanelShopTickets", m_tfAnchorCenter, Vector3.zero);
                if (null != prefab)
                {
                    m_panelShopTicket = prefab.GetComponent<PanelShopCategory>();
                }
            }
            return m_panelShopTicket;
        }
    }

    PanelShopLimitedEdition m_panelShopSpecial = null;
    /// <summary>
    /// Caches a PanelShopLimitedEdition under the property name panelShopSpecial.
    /// </summary>
    public PanelShopLimitedEdition panelShopSpecial
    {
        get
        {
            if (null == m_panelShopSpecial)
            {
                GameObject prefab = Utility.InstantiatePanel("UI/Shop/Prefabs/PanelShopLimitedEdition", m_tfAnchorCenter, Vector3.zero);
                if (null != prefab)
                {
                    m_panelShopSpecial = prefab.GetComponent<PanelShopLimitedEdition>();
                }
            }
            return m_panelShopSpecial;
        }
    }

    PanelShopCategory m_panelShopDiamond = null;
    /// <summary>
    /// Loads PanelShopDiamond into its own PanelShopCategory cache.
    /// </summary>
    public PanelShopCategory panelShopDiamond
    {
        get
        {
            if (null == m_panelShopDiamond)
            {
                GameObject prefab = Utility.InstantiatePanel("UI/Shop/Prefabs/PanelShopDiamond", m_tfAnchorCenter, Vector3.zero);
                if (null != prefab)
                {
                    m_panelShopDiamond = prefab.GetComponent<PanelShopCategory>();
                }
            }
            return m_panelShopDiamond;
        }
    }

    PanelShopCategory m_panelShopStamina = null;
    /// <summary>
    /// Loads PanelShopStamina into its own PanelShopCategory cache.
    /// </summary>
    public PanelShopCategory panelShopStamina
    {
        get
        {
            if (null == m_panelShopStamina)
            {
                GameObject prefab = Utility.InstantiatePanel("UI/Shop/Prefabs/PanelShopStamina", m_tfAnchorCenter, Vector3.zero);
                if (null != prefab)
                {
                    m_panelShopStamina = prefab.GetComponent<PanelShopCategory>();
                }
            }
            return m_panelShopStamina;
        }
    }


    PanelPopupIng m_panelPopupIng = null;
    /// <summary>
    /// Loads the PanelPopupPurchasing prefab and caches its PanelPopupIng component.
    /// </summary>
    public PanelPopupIng panelPopupIng
    {
        get
        {
            if (null == m_panelPopupIng)
            {
                GameObject prefab = Utility.InstantiatePanel("UI/OutGame/Prefabs/PanelPopupPurchasing", m_tfAnchorCenter, Vector3.zero);
                if (null != prefab)
                {
                    m_panelPopupIng = prefab.GetComponent<PanelPopupIng>();
                }
            }
            return m_panelPopupIng;
        }
    }

    PanelShopT m_panelShopTop = null;
    /// <summary>
    /// The shop header is parented to the top anchor.
    /// </summary>
    public PanelShopT panelShopTop
    {
        get
        {
            if (null == m_panelShopTop)
            {
                GameObject prefab = Utility.InstantiatePanel("UI/Shop/Prefabs/PanelShopT", m_tfAnchorTop, Vector3.zero);
                if (null != prefab)
                {
                    m_panelShopTop = prefab.GetComponent<PanelShopT>();
                }
            }
            return m_panelShopTop;
        }
    }
    #endregion Shop

    #region OutGame
    PanelPlayWithFriends m_panelMain = null;
    /// <summary>
    /// Loads the PanelPlaywithFriends prefab and caches its PanelPlayWithFriends component under
    /// the name panelMain.
    /// </summary>
    public PanelPlayWithFriends panelMain
    {
        get
        {
            if (null == m_panelMain)
            {
                GameObject prefab = Utility.InstantiatePanel("UI/OutGame/Prefabs/PanelPlaywithFriends", m_tfAnchorCenter, Vector3.zero);
                if (null != prefab)
                {
                    m_panelMain = prefab.GetComponent<PanelPlayWithFriends>();
                }
            }
            return m_panelMain;
        }
    }

    PanelSingleMap m_panelSingleMain = null;
    /// <summary>
    /// Caches a PanelSingleMap under the name panelSingleMain.
    /// </summary>
    public PanelSingleMap panelSingleMain
    {
        get
        {
            if (null == m_panelSingleMain)
            {
                GameObject prefab = Utility.InstantiatePanel("UI/OutGame/Prefabs/PanelSingleMap", m_tfAnchorCenter, Vector3.zero);
                if (null != prefab)
                {
                    m_panelSingleMain = prefab.GetComponent<PanelSingleMap>();
                }
            }

            return m_panelSingleMain;
        }
    }

    PanelMySingleInfo m_panelMySingleInfo = null;
    /// <summary>
    /// Parented to the top anchor at a zero position.
    /// </summary>
    public PanelMySingleInfo panelMySingleInfo
    {
        get
        {
            if (null == m_panelMySingleInfo)
            {
                GameObject prefab = Utility.InstantiatePanel("UI/OutGame/Prefabs/PanelMySingleInfo", m_tfAnchorTop, Vector3.zero);
                if (null != prefab)
                {
                    m_panelMySingleInfo = prefab.GetComponent<PanelMySingleInfo>();
                }
            }

            return m_panelMySingleInfo;
        }
    }


    /// <summary>
    /// Declared without an initializer, but as a reference field it still starts null, so the lazy
    /// check works the same way.
    /// </summary>
    PanelSkillEffect m_panelNewHurdleEffect;
    /// <summary>
    /// Loads the PanelSkillEffect prefab, which is the name behind this property.
    /// </summary>
    public PanelSkillEffect panelNewHurdleEffect
    {
        get
        {
            if (null == m_panelNewHurdleEffect)
            {
                GameObject prefab = Utility.InstantiatePanel("UI/Game/Prefabs/PanelSkillEffect", m_tfAnchorCenter, Vector3.zero);
                if (null != prefab)
                {
                    m_panelNewHurdleEffect = prefab.GetComponent<PanelSkillEffect>();
                }
            }
            return m_panelNewHurdleEffect;
        }
    }

    PanelFriendOnline m_panelFriendOnline = null;
    /// <summary>
    /// Prefab from the Common folder on the top anchor.
    /// </summary>
    public PanelFriendOnline panelFriendOnline
    {
        get
        {
            if (null == m_panelFriendOnline)
            {
                GameObject prefab = Utility.InstantiatePanel("UI/Common/Prefabs/PanelFriendOnlineT", m_tfAnchorTop, Vector3.zero);
                if (null != prefab)
                {
                    m_panelFriendOnline = prefab.GetComponent<PanelFriendOnline>();
                }
            }
            return m_panelFriendOnline;
        }
    }

    PanelGameMatch m_panelGameMatch = null;
    /// <summary>
    /// Loaded from the Game folder but parented to the top anchor.
    /// </summary>
    public PanelGameMatch panelGameMatch
    {
        get
        {
            if (null == m_panelGameMatch)
            {
                GameObject prefab = Utility.InstantiatePanel("UI/Game/Prefabs/PanelGameMatchT", m_tfAnchorTop, Vector3.zero);
                if (null != prefab)
                {
                    m_panelGameMatch = prefab.GetComponent<PanelGameMatch>();
                }
            }
            return m_panelGameMatch;
        }
    }

    PanelMyInfo m_panelTopMenu = null;
    /// <summary>
    /// Caches a PanelMyInfo from the PanelMyInfoT prefab under the name panelTopMenu.
    /// </summary>
    public PanelMyInfo panelTopMenu
    {
        get
        {
            if (null == m_panelTopMenu)
            {
                GameObject prefab = Utility.InstantiatePanel("UI/OutGame/Prefabs/PanelMyInfoT", m_tfAnchorTop, Vector3.zero);
                if (null != prefab)
                {
                    m_panelTopMenu = prefab.GetComponent<PanelMyInfo>();
                }
            }
            return m_panelTopMenu;
        }
    }

    // TotalWinning Info
    PanelPopupTotalWinning m_panelSlotMachineTotalWinning = null;
    /// <summary>
    /// Loaded from the SlotMachine folder under the center anchor.
    /// </summary>
    public PanelPopupTotalWinning panelSlotMachineTotalWinning
    {
        get
        {
            if (null == m_panelSlotMachineTotalWinning)
            {
                GameObject prefab = Utility.InstantiatePanel("UI/SlotMachine/Prefabs/PanelPopupTotalWinning", m_tfAnchorCenter, Vector3.zero);
                if (null != prefab)
                {
                    m_panelSlotMachineTotalWinning = prefab.GetComponent<PanelPopupTotalWinning>();
                }
            }
            return m_panelSlotMachineTotalWinning;
        }
    }

    PanelBtnOption m_panelBottomMenu = null;
    /// <summary>
    /// Caches a PanelBtnOption from the PanelBtnOptionB prefab on the bottom anchor.
    /// </summary>
    public PanelBtnOption panelBottomMenu
    {
        get
        {
            if (null == m_panelBottomMenu)
            {
                GameObject prefab = Utility.InstantiatePanel("UI/OutGame/Prefabs/PanelBtnOptionB", m_tfAnchorBottom, Vector3.zero);
                if (null != prefab)
                {
                    m_panelBottomMenu = prefab.GetComponent<PanelBtnOption>();
                }
            }
            return m_panelBottomMenu;
        }
    }

    PanelStageSelect m_panelStageSelect = null;
    /// <summary>
    /// Stage select panels are created separately per mode (this one, trick shot, tournament,
    /// quick-fire), each with its own cache.
    /// </summary>
    public PanelStageSelect panelStageSelect
    {
        get
        {
            if (null == m_panelStageSelect)
            {
                GameObject prefab = Utility.InstantiatePanel("UI/OutGame/Prefabs/PanelStageSelect", m_tfAnchorCenter, Vector3.zero);
                if (null != prefab)
                {
                    m_panelStageSelect = prefab.GetComponent<PanelStageSelect>();
                }
            }
            return m_panelStageSelect;
        }
    }

    PanelTrickShotStageSelect m_panelTrickShotStageSelect = null;
    /// <summary>
    /// Trick shot stage select, cached independently of panelStageSelect.
    /// </summary>
    public PanelTrickShotStageSelect panelTrickShotStageSelect
    {
        get
        {
            if (null == m_panelTrickShotStageSelect)
            {
                GameObject prefab = Utility.InstantiatePanel("UI/OutGame/Prefabs/PanelTrickShotStageSelect", m_tfAnchorCenter, Vector3.zero);
                if (null != prefab)
                {
                    m_panelTrickShotStageSelect = prefab.GetComponent<PanelTrickShotStageSelect>();
                }
            }
            return m_panelTrickShotStageSelect;
        }
    }

    PanelTournamentStageSelect m_panelTournamentStageSelect = null;
    /// <summary>
    /// Loaded from the Tournament folder under the center anchor.
    /// </summary>
    public PanelTournamentStageSelect panelTournamentStageSelect
    {
        get
        {
            if (null == m_panelTournamentStageSelect)
            {
                GameObject prefab = Utility.InstantiatePanel("UI/Tournament/Prefabs/PanelTournamentStageSelect", m_tfAnchorCenter, Vector3.zero);
                if (null != prefab)
                {
                    m_panelTournamentStageSelect = prefab.GetComponent<PanelTournamentStageSelect>();
                }
            }
            return m_panelTournamentStageSelect;
        }
    }

    PanelQuickFireStageSelect m_panelQuickFireStageSelect = null;
    /// <summary>
    /// Quick-fire stage select, created only when first requested.
    /// </summary>
    public PanelQuickFireStageSelect panelQuickFireStageSelect
    {
        get
        {
            if (null == m_panelQuickFireStageSelect)
            {
                GameObject prefab = Utility.InstantiatePanel("UI/OutGame/Prefabs/PanelQuickFireStageSelect", m_tfAnchorCenter, Vector3.zero);
                if (null != prefab)
                {
                    m_panelQuickFireStageSelect = prefab.GetComponent<PanelQuickFireStageSelect>();
                }
            }
            return m_panelQuickFireStageSelect;
        }
    }

    PanelStageSelectArrow m_panelStageSelectArrow = null;
    /// <summary>
    /// Separate arrow panel under the center anchor, not a child of any stage select panel.
    /// </summary>
    public PanelStageSelectArrow panelStageSelectArrow
    {
        get
        {
            if (null == m_panelStageSelectArrow)
            {
                GameObject prefab = Utility.InstantiatePanel("UI/OutGame/Prefabs/PanelStageSelectArrow", m_tfAnchorCenter, Vector3.zero);
                if (null != prefab)
                {
                    m_panelStageSelectArrow = prefab.GetComponent<PanelStageSelectArrow>();
                }
            }
            return m_panelStageSelectArrow;
        }
    }

    UIPopupPanel m_panelMiniGameIcon = null;
    /// <summary>
    /// The icon panels from here on are parented to the top anchor and cached as bare UIPopupPanel.
    /// </summary>
    public UIPopupPanel panelMiniGameIcon
    {
        get
        {
            if (null == m_panelMiniGameIcon)
            {
                GameObject prefab = Utility.InstantiatePanel("UI/OutGame/Prefabs/PanelMiniGameIconT", m_tfAnchorTop, Vector3.zero);
                if (null != prefab)
                {
                    m_panelMiniGameIcon = prefab.GetComponent<UIPopupPanel>();
                }
            }
            return m_panelMiniGameIcon;
        }
    }


    UIPopupPanel m_panelFacebookIcon = null;
    /// <summary>
    /// Loads PanelFacebookIconT onto the top anchor.
    /// </summary>
    public UIPopupPanel panelFacebookIcon
    {
        get
        {
            if (null == m_panelFacebookIcon)
            {
                GameObject prefab = Utility.InstantiatePanel("UI/OutGame/Prefabs/PanelFacebookIconT", m_tfAnchorTop, Vector3.zero);
                if (null != prefab)
                {
                    m_panelFacebookIcon = prefab.GetComponent<UIPopupPanel>();
                }
            }
            return m_panelFacebookIcon;
        }
    }


    UIPopupPanel m_panelFreePackIcon = null;
    /// <summary>
    /// Loads PanelFreePackT onto the top anchor. It is cached apart from panelPopupFreePack.
    /// </summary>
    public UIPopupPanel panelFreePackIcon
    {
        get
        {
            if (null == m_panelFreePackIcon)
            {
                GameObject prefab = Utility.InstantiatePanel("UI/OutGame/Prefabs/PanelFreePackT", m_tfAnchorTop, Vector3.zero);
                if (null != prefab)
                {
                    m_panelFreePackIcon = prefab.GetComponent<UIPopupPanel>();
                }
            }
            return m_panelFreePackIcon;
        }
    }

    UIPopupPanel m_panelMyRankStage = null;
    /// <summary>
    /// Loads PanelRankStageT. It is distinct from panelMyRank, which loads PanelRankT.
    /// </summary>
    public UIPopupPanel panelMyRankStage
    {
        get
        {
            if (null == m_panelMyRankStage)
            {
                GameObject prefab = Utility.InstantiatePanel("UI/Common/Prefabs/PanelRankStageT", m_tfAnchorTop, Vector3.zero);
                if (null != prefab)
                {
                    m_panelMyRankStage = prefab.GetComponent<UIPopupPanel>();
                }
            }
            return m_panelMyRankStage;
        }
    }


    UIPopupPanel m_panelMyRank = null;
    /// <summary>
    /// Loads PanelRankT onto the top anchor.
    /// </summary>
    public UIPopupPanel panelMyRank
    {
        get
        {
            if (null == m_panelMyRank)
            {
                GameObject prefab = Utility.InstantiatePanel("UI/Common/Prefabs/PanelRankT", m_tfAnchorTop, Vector3.zero);
                if (null != prefab)
                {
                    m_panelMyRank = prefab.GetComponent<UIPopupPanel>();
                }
            }
            return m_panelMyRank;
        }
    }

    UIPopupPanel m_panelEquipmentIcon = null;
    /// <summary>
    /// Loads PanelEquipmentIconT from the Common folder onto the top anchor.
    /// </summary>
    public UIPopupPanel panelEquipmentIcon
    {
        get
        {
            if (null == m_panelEquipmentIcon)
            {
                GameObject prefab = Utility.InstantiatePanel("UI/Common/Prefabs/PanelEquipmentIconT", m_tfAnchorTop, Vector3.zero);
                if (null != prefab)
                {
                    m_panelEquipmentIcon = prefab.GetComponent<UIPopupPanel>();
                }
            }
            return m_panelEquipmentIcon;
        }
    }

    UIPopupPanel m_panelNewUpdateIcon = null;
    /// <summary>
    /// Loads PanelNewVersion onto the top anchor. It is a separate object from the
    /// panelPopupNewUpdate popup.
    /// </summary>
    public UIPopupPanel panelNewUpdateIcon
    {
        get
        {
            if (null == m_panelNewUpdateIcon)
            {
                GameObject prefab = Utility.InstantiatePanel("UI/Common/Prefabs/PanelNewVersion", m_tfAnchorTop, Vector3.zero);
                if (null != prefab)
                {
                    m_panelNewUpdateIcon = prefab.GetComponent<UIPopupPanel>();
                }
            }
            return m_panelNewUpdateIcon;
        }
    }

    PanelMiniGamesMenu m_panelMiniGamesMenu = null;

    /// <summary>
    /// Loaded from the OutGame folder under the center anchor.
    /// </summary>
    public PanelMiniGamesMenu panelMiniGamesMenu
    {
        get
        {
            if (null == m_panelMiniGamesMenu)
            {
                GameObject prefab = Utility.InstantiatePanel("UI/OutGame/Prefabs/PanelMiniGamesMenu", m_tfAnchorCenter, Vector3.zero);
                if (null != prefab)
                {
                    m_panelMiniGamesMenu = prefab.GetComponent<PanelMiniGamesMenu>();
                }
            }
            return m_panelMiniGamesMenu;
        }
    }

    PanelPopupNotice m_panelPopupNotice = null;

    /// <summary>
    /// Cached after first load and shared by all callers.
    /// </summary>
    public PanelPopupNotice panelPopupNotice
    {
        get
        {
            if (null == m_panelPopupNotice)
            {
                GameObject prefab = Utility.InstantiatePanel("UI/OutGame/Prefabs/PanelPopupNotice", m_tfAnchorCenter, Vector3.zero);
                if (null != prefab)
                {
                    m_panelPopupNotice = prefab.GetComponent<PanelPopupNotice>();
                }
            }
            return m_panelPopupNotice;
        }
    }

    PanelPopupGiftbox m_panelPopupGiftbox = null;

    /// <summary>
    /// Separate instance from panelPopupWeeklyChallengeAllClear, although both cache a
    /// PanelPopupGiftbox.
    /// </summary>
    public PanelPopupGiftbox panelPopupGiftbox
    {
        get
        {
            if (null == m_panelPopupGiftbox)
            {
                GameObject prefab = Utility.InstantiatePanel("UI/OutGame/Prefabs/PanelPopupGiftbox", m_tfAnchorCenter, Vector3.zero);
                if (null != prefab)
                {
                    m_panelPopupGiftbox = prefab.GetComponent<PanelPopupGiftbox>();
                }
            }
            return m_panelPopupGiftbox;
        }
    }

    PanelStageTop m_panelStageTop = null;

    /// <summary>
    /// Caches a PanelStageTop from the PanelStageT prefab on the top anchor.
    /// </summary>
    public PanelStageTop panelStageTop
    {
        get
        {
            if (null == m_panelStageTop)
            {
                GameObject prefab = Utility.InstantiatePanel("UI/OutGame/Prefabs/PanelStageT", m_tfAnchorTop, Vector3.zero);
                if (null != prefab)
                {
                    m_panelStageTop = prefab.GetComponent<PanelStageTop>();
                }
            }
            return m_panelStageTop;
        }
    }

    PanelCachChip m_panelCashChip = null;
    /// <summary>
    /// The component type is spelled PanelCachChip while the prefab is PanelCashChipT. It goes on
    /// the top anchor.
    /// </summary>
    public PanelCachChip panelCashChip
    {
        get
        {
            if (null == m_panelCashChip)
            {
                GameObject go = Utility.InstantiatePanel("UI/OutGame/Prefabs/PanelCashChipT", m_tfAnchorTop, Vector3.zero);
                if (null != go)
                {
                    m_panelCashChip = go.GetComponent<PanelCachChip>();
                }
            }
            return m_panelCashChip;
        }
    }

    PanelChallengeAccept m_panelChallengeAccept = null;

    /// <summary>
    /// Lazily created under the center anchor from the OutGame folder.
    /// </summary>
    public PanelChallengeAccept panelChallengeAccept
    {
        get
        {
            if (null == m_panelChallengeAccept)
            {
                GameObject go = Utility.InstantiatePanel("UI/OutGame/Prefabs/PanelChallengeAccept", m_tfAnchorCenter, Vector3.zero);
                if (null != go)
                {
                    m_panelChallengeAccept = go.GetComponent<PanelChallengeAccept>();
                }
            }
            return m_panelChallengeAccept;
        }
    }

    PanelPopupFriendStamina m_panelPopupFriendStamina = null;

    /// <summary>
    /// Cached on first use. The helper's result is checked for null before GetComponent is called.
    /// </summary>
    public PanelPopupFriendStamina panelPopupFriendStamina
    {
        get
        {
            if (null == m_panelPopupFriendStamina)
            {
                GameObject go = Utility.InstantiatePanel("UI/OutGame/Prefabs/PanelPopupFriendStamina", m_tfAnchorCenter, Vector3.zero);
                if (null != go)
                {
                    m_panelPopupFriendStamina = go.GetComponent<PanelPopupFriendStamina>();
                }
            }

            return m_panelPopupFriendStamina;
        }
    }

    PanelPopupEvent m_panelPopupEvent = null;

    /// <summary>
    /// Loaded from the Common folder. It is distinct from panelPopupMainEvent.
    /// </summary>
    public PanelPopupEvent panelPopupEvent
    {
        get
        {
            if (null == m_panelPopupEvent)
            {
                GameObject go = Utility.InstantiatePanel("UI/Common/Prefabs/PanelPopupEvent", m_tfAnchorCenter, Vector3.zero);
                if (null != go)
                {
                    m_panelPopupEvent = go.GetComponent<PanelPopupEvent>();
                }
            }

            return m_panelPopupEvent;
        }
    }

    PanelPopupMainEvent m_panelPopupMainEvent = null;

    /// <summary>
    /// Separate prefab and cache from panelPopupEvent.
    /// </summary>
    public PanelPopupMainEvent panelPopupMainEvent
    {
        get
        {
            if (null == m_panelPopupMainEvent)
            {
                GameObject go = Utility.InstantiatePanel("UI/Common/Prefabs/PanelPopupMainEvent", m_tfAnchorCenter, Vector3.zero);
                if (null != go)
                {
                    m_panelPopupMainEvent = go.GetComponent<PanelPopupMainEvent>();
                }
            }

            return m_panelPopupMainEvent;
        }
    }

    PanelPopupFreePack m_panelPopupFreePack = null;

    /// <summary>
    /// Full free pack popup, separate from the top-anchored panelFreePackIcon.
    /// </summary>
    public PanelPopupFreePack panelPopupFreePack
    {
        get
        {
            if (null == m_panelPopupFreePack)
            {
                GameObject go = Utility.InstantiatePanel("UI/OutGame/Prefabs/PanelPopupFreePack", m_tfAnchorCenter, Vector3.zero);
                if (null != go)
                {
                    m_panelPopupFreePack = go.GetComponent<PanelPopupFreePack>();
                }
            }

            return m_panelPopupFreePack;
        }
    }

    PanelPopupSurveyEvent m_panelPopupSurveyEvent = null;

    /// <summary>
    /// Loaded from the Common folder under the center anchor.
    /// </summary>
    public PanelPopupSurveyEvent panelPopupSurveyEvent
    {
        get
        {
            if (null == m_panelPopupSurveyEvent)
            {
                GameObject go = Utility.InstantiatePanel("UI/Common/Prefabs/PanelPopupSurveyEvent", m_tfAnchorCenter, Vector3.zero);
                if (null != go)
                {
                    m_panelPopupSurveyEvent = go.GetComponent<PanelPopupSurveyEvent>();
                }
            }

            return m_panelPopupSurveyEvent;
        }
    }

    PanelPopupStaminaNeeded m_panelPopupStaminaNeeded = null;

    /// <summary>
    /// Cached on first use and reused until destroyed.
    /// </summary>
    public PanelPopupStaminaNeeded panelPopupStaminaNeeded
    {
        get
        {
            if (null == m_panelPopupStaminaNeeded)
            {
                GameObject go = Utility.InstantiatePanel("UI/Common/Prefabs/PanelPopupStaminaNeeded", m_tfAnchorCenter, Vector3.zero);
                if (null != go)
                {
                    m_panelPopupStaminaNeeded = go.GetComponent<PanelPopupStaminaNeeded>();
                }
            }

            return m_panelPopupStaminaNeeded;
        }
    }

    PanelPopupSingleReward m_panelPopupSingleReward = null;
    /// <summary>
    /// Lazily created from the OutGame folder.
    /// </summary>
    public PanelPopupSingleReward panelPopupSingleReward
    {
        get
        {
            if (null == m_panelPopupSingleReward)
            {
                GameObject go = Utility.InstantiatePanel("UI/OutGame/Prefabs/PanelPopupSingleReward", m_tfAnchorCenter, Vector3.zero);
                if (null != go)
                {
                    m_panelPopupSingleReward = go.GetComponent<PanelPopupSingleReward>();
                }
            }
            return m_panelPopupSingleReward;
        }
    }
    PanelPopupPurchasesSuccessItem m_panelPopupPurchasesSuccessItem = null;
    /// <summary>
    /// Same lazy pattern under the center anchor.
    /// </summary>
    public PanelPopupPurchasesSuccessItem panelPopupPurchasesSuccessItem
    {
        get
        {
            if (null == m_panelPopupPurchasesSuccessItem)
            {
                GameObject go = Utility.InstantiatePanel("UI/OutGame/Prefabs/PanelPopupPurchasesSuccessItem", m_tfAnchorCenter, Vector3.zero);
                if (null != go)
                {
                    m_panelPopupPurchasesSuccessItem = go.GetComponent<PanelPopupPurchasesSuccessItem>();
                }
            }
            return m_panelPopupPurchasesSuccessItem;
        }
    }

    PanelPopupRepurchase m_panelPopupRepurchase = null;
    /// <summary>
    /// Cached after first load. A null from the helper leaves it empty for a retry.
    /// </summary>
    public PanelPopupRepurchase panelPopupRepurchase
    {
        get
        {
            if (null == m_panelPopupRepurchase)
            {
                GameObject go = Utility.InstantiatePanel("UI/OutGame/Prefabs/PanelPopupRepurchase", m_tfAnchorCenter, Vector3.zero);
                if (null != go)
                {
                    m_panelPopupRepurchase = go.GetComponent<PanelPopupRepurchase>();
                }
            }
            return m_panelPopupRepurchase;
        }
    }

    PanelPopupWhyWait m_panelPopupWhyWait = null;
    /// <summary>
    /// Declares the local first and assigns it on the next line, with the same outcome as the other
    /// getters.
    /// </summary>
    public PanelPopupWhyWait panelPopupWhyWait
    {
        get
        {
            if (null == m_panelPopupWhyWait)
            {
                GameObject prefab = null;
                prefab = Utility.InstantiatePanel("UI/OutGame/Prefabs/PanelPopupWhyWait", m_tfAnchorCenter, Vector3.zero);
                if (null != prefab)
                {
                    m_panelPopupWhyWait = prefab.GetComponent<PanelPopupWhyWait>();
                }
            }
            return m_panelPopupWhyWait;
        }
    }

    PanelResultYouGotBonus m_panelResultYouGotBonus = null;
    /// <summary>
    /// PanelResultYouGotBonus가 존재 하지 않을 때 Instantiate, 이미 존재하면 기존 Prefab 전달
    /// </summary>
    public PanelResultYouGotBonus panelResultYouGotBonus
    {
        get
        {
            if(null == m_panelResultYouGotBonus)
            {
                // Unlike most result popups, this one is parented to the top anchor.
                GameObject go = Utility.InstantiatePanel("UI/OutGame/Prefabs/PanelResultYouGotBonusT", m_tfAnchorTop, Vector3.zero);
                if(null != go)
                {
                    m_panelResultYouGotBonus = go.GetComponent<PanelResultYouGotBonus>();
                }
            }
            return m_panelResultYouGotBonus;
        }    
    }
    #endregion OutGame

    UIPopupPanel m_panelLevelUp = null;
    /// <summary>
    /// PanelLevelUp가 존재 하지 않을 때 Instantiate, 이미 존재하면 기존 Prefab 전달
    /// </summary>
    public UIPopupPanel panelLevelUp {
        get {
            if (null == m_panelLevelUp) {
                // Loads PanelPopupLevelUp, a different prefab from the PanelPopupLevelUp&Unlock
                // one behind panelBallUnlocked.
                GameObject prefab = Utility.InstantiatePanel("UI/OutGame/Prefabs/PanelPopupLevelUp", m_tfAnchorCenter, Vector3.zero);
                if (null != prefab) {
                    m_panelLevelUp = prefab.GetComponent<UIPopupPanel>();
                }
            }
            return m_panelLevelUp;
        }
    }

    UIPopupPanel m_panelSettings = null;
    /// <summary>
    /// PanelSettings가 존재 하지 않을 때 Instantiate, 이미 존재하면 기존 Prefab 전달
    /// </summary>
    public UIPopupPanel panelSettings {
        get {
            if (null == m_panelSettings) {
                // Loaded from the Shop folder and cached as a UIPopupPanel.
                GameObject prefab = Utility.InstantiatePanel("UI/Shop/Prefabs/PanelSettings", m_tfAnchorCenter, Vector3.zero);
                if (null != prefab) {
                    m_panelSettings = prefab.GetComponent<UIPopupPanel>();
                }
            }
            return m_panelSettings;
        }
    }

    UIPopupPanel m_panelSettingT = null;
    /// <summary>
    /// PanelSettingsT가 존재 하지 않을 때 Instantiate, 이미 존재하면 기존 Prefab 전달
    /// </summary>
    public UIPopupPanel panelSettingT {
        get {
            if (null == m_panelSettingT) {
                // Top-anchored settings strip, cached separately from panelSettings.
                GameObject prefab = Utility.InstantiatePanel("UI/Shop/Prefabs/PanelSettingsT", m_tfAnchorTop, Vector3.zero);
                if (null != prefab) {
                    m_panelSettingT = prefab.GetComponent<UIPopupPanel>();
                }
            }
            return m_panelSettingT;
        }
    }

    #region TournamentPanelPopup
    PanelPopupGameMatchReception m_panelPopupGameMatchReception = null;
    /// <summary>
    /// Loaded from the Common folder under the center anchor.
    /// </summary>
    public PanelPopupGameMatchReception panelPopupGameMatchReception
    {
        get
        {
            if (null == m_panelPopupGameMatchReception)
            {
                GameObject prefab = Utility.InstantiatePanel("UI/Common/Prefabs/PanelPopupGameMatchReception", m_tfAnchorCenter, Vector3.zero);
                if (null != prefab)
                {
                    m_panelPopupGameMatchReception = prefab.GetComponent<PanelPopupGameMatchReception>();
                }
            }
            return m_panelPopupGameMatchReception;
        }
    }
    #endregion TournamentPanelPopup

    PanelBtnBack m_panelBtnBack = null;
    public PanelBtnBack panelBtnBack
    {
        get
        {
            if (null == m_panelBtnBack)
            {
                // Back button bar on the bottom anchor.
                GameObject prefab = Utility.InstantiatePanel("UI/OutGame/Prefabs/PanelBtnBackB", m_tfAnchorBottom, Vector3.zero);
                if (null != prefab)
                {
                    m_panelBtnBack = prefab.GetComponent<PanelBtnBack>();
                }
            }
            return m_panelBtnBack;
        }
    }

    #region PanelJackpotKing
    PanelJackpotResult m_panelPopupJackpotKingResult = null;
    /// <summary>
    /// Caches a PanelJackpotResult from the PanelJackpotKingResult prefab.
    /// </summary>
    public PanelJackpotResult panelPopupJackpotKingResult
    {
        get
        {
            if (null == m_panelPopupJackpotKingResult)
            {
                GameObject prefab = Utility.InstantiatePanel("UI/Game/Prefabs/PanelJackpotKingResult", m_tfAnchorCenter, Vector3.zero);
                if (null != prefab)
                {
                    m_panelPopupJackpotKingResult = prefab.GetComponent<PanelJackpotResult>();
                }
            }
            return m_panelPopupJackpotKingResult;
        }
    }

    PanelJackpotResultAd m_panelJackpotResultAd = null;
    public PanelJackpotResultAd panelJackpotResultAd
    {
        get
        {
            if (null == m_panelJackpotResultAd)
            {
                // Loads the PanelOnceMore prefab and caches its PanelJackpotResultAd component.
                GameObject prefab = Utility.InstantiatePanel("UI/Game/Prefabs/PanelOnceMore", m_tfAnchorCenter, Vector3.zero);
                if (null != prefab)
                {
                    m_panelJackpotResultAd = prefab.GetComponent<PanelJackpotResultAd>();
                }
            }
            return m_panelJackpotResultAd;
        }
    }

    PanelPopupSingleClear m_panelPopupSingleClear = null;
    /// <summary>
    /// Single clear popup, separate from panelPopupSingleFailed and panelPopupSingleStageSuccess.
    /// </summary>
    public PanelPopupSingleClear panelPopupSingleClear
    {
        get
        {
            if (null == m_panelPopupSingleClear)
            {
                GameObject prefab = Utility.InstantiatePanel("UI/OutGame/Prefabs/PanelPopupSingleClear", m_tfAnchorCenter, Vector3.zero);
                if (null != prefab)
                {
                    m_panelPopupSingleClear = prefab.GetComponent<PanelPopupSingleClear>();
                }
            }
            return m_panelPopupSingleClear;
        }
    }

    PanelPopupSingleFailed m_panelPopupSingleFailed = null;
    public PanelPopupSingleFailed panelPopupSingleFailed
    {
        get
        {
            if (null == m_panelPopupSingleFailed)
            {
                // Uses a small fixed offset of about (1.52, -0.76) from the center anchor instead
                // of zero.
                GameObject prefab = Utility.InstantiatePanel("UI/OutGame/Prefabs/PanelPopupSingleFailed", m_tfAnchorCenter, new Vector3(1.518987f, -0.7594936f, 0f));
                if (null != prefab)
                {
                    m_panelPopupSingleFailed = prefab.GetComponent<PanelPopupSingleFailed>();
                }
            }
            return m_panelPopupSingleFailed;
        }
    }
    #endregion PanelJackpotKing

    /// <summary>
    /// Public switch that makes panelNetworkUnstable return null while it is true.
    /// </summary>
    public bool bOnDestryNetworkUnstable = false;
    PanelNetworkUnstable m_panelNetworkUnstable = null;
    /// <summary>
    /// Network warning banner with an extra gate before the usual lazy creation.
    /// </summary>
    public PanelNetworkUnstable panelNetworkUnstable
    {
        get
        {
            // The flag is checked before the cache, so while it is set even an existing banner is
            // not returned. Callers must null-check the result. Clearing the flag returns the
            // cached banner again if it still exists.
            if (bOnDestryNetworkUnstable)
            {
                return null;
            }
            if (null == m_panelNetworkUnstable)
            {
                // Placed 150 units up from the top anchor.
                GameObject prefab = Utility.InstantiatePanel("UI/Common/Prefabs/PanelNetworkUnstableT", m_tfAnchorTop, new Vector3(0.0f, 150.0f, 0.0f));
                if (null != prefab)
                {
                    m_panelNetworkUnstable = prefab.GetComponent<PanelNetworkUnstable>();
                }
            }
            return m_panelNetworkUnstable;
        }
    }

    #region RouletteCoin
    PanelHiLo m_panelHiLo = null;

    /// <summary>
    /// Loaded from the HiLo folder under the center anchor.
    /// </summary>
    public PanelHiLo panelHiLo
    {
        get
        {
            if(null == m_panelHiLo)
            {
                GameObject prefab = Utility.InstantiatePanel("UI/HiLo/Prefabs/PanelHiLo", m_tfAnchorCenter, Vector3.zero);
                if(null != prefab)
                {
                    m_panelHiLo = prefab.GetComponent<PanelHiLo>();
                }
            }
            return m_panelHiLo;
        }
    }
    #endregion RouletteCoin


    PanelRoulette m_panelRoulette = null;
    /// <summary>
    /// Loads PanelRoulette directly. It is a different instance from the roulette variant that
    /// panelSlotMachine can load.
    /// </summary>
    public PanelRoulette panelRoulette
    {
        get
        {
            if(null == m_panelRoulette)
            {
                GameObject prefab = Utility.InstantiatePanel("UI/Roulette/Prefabs/PanelRoulette", m_tfAnchorCenter, Vector3.zero);
                if(null != prefab)
                {
                    m_panelRoulette = prefab.GetComponent<PanelRoulette>();
                }
            }
            return m_panelRoulette;
        }
    }

    // jackpotKingVS
    PanelVS m_panelVS = null;

    /// <summary>
    /// Loads the PanelVsC prefab and caches its PanelVS component.
    /// </summary>
    public PanelVS panelVS
    {
        get
        {
            if (null == m_panelVS)
            {
                GameObject prefab = Utility.InstantiatePanel("UI/OutGame/Prefabs/PanelVsC", m_tfAnchorCenter, Vector3.zero);
                if (null != prefab)
                {
                    m_panelVS = prefab.GetComponent<PanelVS>();
                }
            }
            return m_panelVS;
        }
    }

    // TournamentVS
    PanelTournamentVS m_panelTournamentVS = null;

    /// <summary>
    /// Loads the PanelTournament prefab and caches its PanelTournamentVS component.
    /// </summary>
    public PanelTournamentVS panelTournamentVS
    {
        get
        {
            if(null == m_panelTournamentVS)
            {
                GameObject prefab = Utility.InstantiatePanel("UI/Tournament/Prefabs/PanelTournament", m_tfAnchorCenter, Vector3.zero);
                if(null != prefab)
                {
                    m_panelTournamentVS = prefab.GetComponent<PanelTournamentVS>();
                }
            }
            return m_panelTournamentVS;
        }
    }

    BowlingQuestionBox m_bowlingQuestionBox = null;

    /// <summary>
    /// A game-world object parented to the game root rather than a UI anchor.
    /// </summary>
    public BowlingQuestionBox bowlingQuestionBox
    {
        get
        {
            if (null == m_bowlingQuestionBox)
            {
                // The path starts with Game rather than UI, like the other 3D objects in this
                // class.
                GameObject prefab = Utility.InstantiatePanel("Game/Prefabs/BowlingQuestionBox", m_tfGame, Vector3.zero);
                if (null != prefab)
                {
                    m_bowlingQuestionBox = prefab.GetComponent<BowlingQuestionBox>();
                }
            }

            return m_bowlingQuestionBox;
        }
    }

    BowlingCaster m_bowlingCaster = null;

    /// <summary>
    /// Also parented to the game root at a zero position.
    /// </summary>
    public BowlingCaster bowlingCaster
    {
        get
        {
            if (null == m_bowlingCaster)
            {
                GameObject prefab = Utility.InstantiatePanel("Game/Prefabs/BowlingCaster", m_tfGame, Vector3.zero);
                if (null != prefab)
                {
                    m_bowlingCaster = prefab.GetComponent<BowlingCaster>();
                }
            }

            return m_bowlingCaster;
        }
    }

    PanelPopupFail m_panelPopupFail = null;
    /// <summary>
    /// Cached on first use under the center anchor.
    /// </summary>
    public PanelPopupFail panelPopupFail
    {
        get
        {
            if (null == m_panelPopupFail)
            {
                GameObject prefab = Utility.InstantiatePanel("UI/OutGame/Prefabs/PanelPopupFail", m_tfAnchorCenter, Vector3.zero);
                if (null != prefab)
                {
                    m_panelPopupFail = prefab.GetComponent<PanelPopupFail>();
                }
            }
            return m_panelPopupFail;
        }
    }


    PanelPopupSpecialOfferPackage m_panelPopupSpecialOfferPackage = null;
    /// <summary>
    /// Lazily created from the OutGame folder.
    /// </summary>
    public PanelPopupSpecialOfferPackage panelPopupSpecialOfferPackage
    {
        get
        {
            if (null == m_panelPopupSpecialOfferPackage)
            {
                GameObject prefab = Utility.InstantiatePanel("UI/OutGame/Prefabs/PanelPopupSpecialOfferPackage", m_tfAnchorCenter, Vector3.zero);
                if (null != prefab)
                {
                    m_panelPopupSpecialOfferPackage = prefab.GetComponent<PanelPopupSpecialOfferPackage>();
                }
            }
            return m_panelPopupSpecialOfferPackage;
        }
    }

    PanelPopupSpecialOfferNew m_panelPopupSpecialOfferNew = null;
    /// <summary>
    /// Loads the PanelPopupSpecialOffer_New prefab, separate from the package offer.
    /// </summary>
    public PanelPopupSpecialOfferNew panelPopupSpecialOfferNew
    {
        get
        {
            if (null == m_panelPopupSpecialOfferNew)
            {
                GameObject prefab = Utility.InstantiatePanel("UI/OutGame/Prefabs/PanelPopupSpecialOffer_New", m_tfAnchorCenter, Vector3.zero);
                if (null != prefab)
                {
                    m_panelPopupSpecialOfferNew = prefab.GetComponent<PanelPopupSpecialOfferNew>();
                }
            }
            return m_panelPopupSpecialOfferNew;
        }
    }

    #region PanelAchievement
    PanelAchievement m_panelBannerAchievement = null;

    /// <summary>
    /// Achievement banner on the top anchor.
    /// </summary>
    public PanelAchievement panelBannerAchievement
    {
        get
        {
            if (null == m_panelBannerAchievement)
            {
                GameObject go = Utility.InstantiatePanel("UI/Common/Prefabs/PanelAchievementT", m_tfAnchorTop, Vector3.zero);
                if (null != go)
                {
                    m_panelBannerAchievement = go.GetComponent<PanelAchievement>();
                }
            }

            return m_panelBannerAchievement;
        }
    }    

    PanelPopupAchievementReward m_panelPopupAchievement = null;

    /// <summary>
    /// Loads PanelPopupAchievementReward under the center anchor. It shares its component type with
    /// panelAchievementRewardT, but the two are separate instances.
    /// </summary>
    public PanelPopupAchievementReward panelPopupAchievement
    {
        get
        {
            if (null == m_panelPopupAchievement)
            {
                GameObject go = Utility.InstantiatePanel("UI/OutGame/Prefabs/PanelPopupAchievementReward", m_tfAnchorCenter, Vector3.zero);
                if (null != go)
                {
                    m_panelPopupAchievement = go.GetComponent<PanelPopupAchievementReward>();
                }
            }

            return m_panelPopupAchievement;
        }
    }


    PanelPopupAchievementReward m_panelAchievementRewardT = null;
    /// <summary>
    /// Top-anchored variant from PanelAchievementRewardT with its own cache.
    /// </summary>
    public PanelPopupAchievementReward panelAchievementRewardT
    {
        get
        {
            if (null == m_panelAchievementRewardT)
            {
                GameObject go = Utility.InstantiatePanel("UI/OutGame/Prefabs/PanelAchievementRewardT", m_tfAnchorTop, Vector3.zero);
                if (null != go)
                {
                    m_panelAchievementRewardT = go.GetComponent<PanelPopupAchievementReward>();
                }
            }
            return m_panelAchievementRewardT;
        }
    }

    PanelPopupAchievementList m_panelPopupAchievementList = null;

    /// <summary>
    /// Loads the PanelPopupAchievement prefab and caches its PanelPopupAchievementList component,
    /// so the names cross over with panelPopupAchievement.
    /// </summary>
    public PanelPopupAchievementList panelPopupAchievementList
    {
        get
        {
            if (null == m_panelPopupAchievementList)
            {
                GameObject go = Utility.InstantiatePanel("UI/OutGame/Prefabs/PanelPopupAchievement", m_tfAnchorCenter, Vector3.zero);
                if (null != go)
                {
                    m_panelPopupAchievementList = go.GetComponent<PanelPopupAchievementList>();
                }
            }

            return m_panelPopupAchievementList;
        }
    }
    #endregion PanelAchievement
    #region SlotMachine
    PanelSlotMachine m_panelSlotMachine = null;

    /// <summary>
    /// Chooses the prefab by an A/B test flag only when the panel is first created. After that, the
    /// cached instance is returned even if the flag changes.
    /// </summary>
    public PanelSlotMachine panelSlotMachine
    {
        get
        {
            if (null == m_panelSlotMachine)
            {
                GameObject prefab = null;
                //Bowling Roulette
                if(ABTestManager.Instance.GetSlotToSpin)
                {
                    // Both prefabs must carry a PanelSlotMachine component on the root, because
                    // the same GetComponent call fills the cache for either branch.
                    prefab = Utility.InstantiatePanel("UI/Roulette/Prefabs/PanelRoulette_New", m_tfAnchorCenter, Vector3.zero);
                }
                else //Normal Roulette
                {
                    prefab = Utility.InstantiatePanel("UI/SlotMachine/Prefabs/PanelSlotMachine", m_tfAnchorCenter, Vector3.zero);
                }
                
                if (null != prefab)
                {
                    m_panelSlotMachine = prefab.GetComponent<PanelSlotMachine>();
                }
            }
            return m_panelSlotMachine;
        }
    }

    PanelSlotMachinePayTable m_panelSlotMachinePayTable = null;

    /// <summary>
    /// Pay table from the SlotMachine folder under the center anchor.
    /// </summary>
    public PanelSlotMachinePayTable panelSlotMachinePayTable
    {
        get
        {
            if (null == m_panelSlotMachinePayTable)
            {
                GameObject prefab = Utility.InstantiatePanel("UI/SlotMachine/Prefabs/PanelSlotMachinePayTable", m_tfAnchorCenter, Vector3.zero);
                if (null != prefab)
                {
                    m_panelSlotMachinePayTable = prefab.GetComponent<PanelSlotMachinePayTable>();
                }
            }
            return m_panelSlotMachinePayTable;
        }
    }
    #endregion SlotMachine


    /// <summary>
    /// Cache behind bowlingRail10. It is declared here, ahead of the selector that uses it.
    /// </summary>
    BowlingRail m_bowlingRail10 = null;

    /// <summary>
    /// Returns the rail for the current mode and switches active states on every access so only
    /// that rail is shown.
    /// </summary>
    public BowlingRail bowlingRail
    {
        get
        {
            BowlingRail result = null;

            // The 100-pin rail is chosen when either IsJackpotKing() or IsMatchingPin100() is
            // true.
            if (GameManager.Instance.IsJackpotKing() || GameManager.Instance.IsMatchingPin100())
            {
                // The null checks go through the properties, which instantiate the rail if
                // missing. The first call therefore creates both rails and then hides the one not
                // in use.
                if (null != bowlingRail10)
                {
                    bowlingRail10.gameObject.SetActive(false);
                }

                if (null != bowlingRail100)
                {
                    bowlingRail100.gameObject.SetActive(true);
                }

                result = bowlingRail100;
            }
            else
            {
                // In any other mode the 10-pin rail is activated and the 100-pin one hidden, which
                // reverses the branch above.
                if (null != bowlingRail100)
                {
                    bowlingRail100.gameObject.SetActive(false);
                }

                if (null != bowlingRail10)
                {
                    bowlingRail10.gameObject.SetActive(true);
                }

                result = bowlingRail10;
            }

            return result;
        }
    }

    /// <summary>
    /// Deactivates both rails. Because it reads through the lazy properties, calling it first also
    /// creates any rail not yet made.
    /// </summary>
    public void HideBowlingRail()
    {
        if(null != bowlingRail10)
        {
            bowlingRail10.gameObject.SetActive(false);
        }

        if(null != bowlingRail100)
        {
            bowlingRail100.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Ten-pin rail under the game root, kept across mode switches.
    /// </summary>
    public BowlingRail bowlingRail10
    {
        get
        {
            if (null == m_bowlingRail10)
            {
                var prefab = Utility.InstantiatePanel("Game/Prefabs/BowlingRail", m_tfGame, Vector3.zero);
                if (null != prefab)
                {
                    m_bowlingRail10 = prefab.GetComponent<BowlingRail>();
                }
            }
            return m_bowlingRail10;
        }
    }

    BowlingRail m_bowlingRail100 = null;
    /// <summary>
    /// Hundred-pin rail, cached separately so switching modes only toggles visibility.
    /// </summary>
    public BowlingRail bowlingRail100
    {
        get
        {
            if (null == m_bowlingRail100)
            {
                var prefab = Utility.InstantiatePanel("Game/Prefabs/BowlingRail100", m_tfGame, Vector3.zero);
                if (null != prefab)
                {
                    m_bowlingRail100 = prefab.GetComponent<BowlingRail>();
                }
            }
            return m_bowlingRail100;
        }
    }

    BowlingBallController m_bowlingBallController = null;

    /// <summary>
    /// Player ball controller, placed 1.4 units up from the game root.
    /// </summary>
    public BowlingBallController bowlingBallController
    {
        get
        {
            if (null == m_bowlingBallController)
            {
                var prefab = Utility.InstantiatePanel("Game/Prefabs/BowlingBallController", m_tfGame, new Vector3(0f, 1.4f, 0f));
                if (null != prefab)
                {
                    m_bowlingBallController = prefab.GetComponent<BowlingBallController>();
                }
            }
            return m_bowlingBallController;
        }
    }

    BowlingBallOpponentCtr m_bowlingBallOpponentCtr = null;

    /// <summary>
    /// Opponent ball controller, at the same 1.4 unit height as the player's.
    /// </summary>
    public BowlingBallOpponentCtr bowlingBallOpponentCtr
    {
        get
        {
            if (null == m_bowlingBallOpponentCtr)
            {
                var prefab = Utility.InstantiatePanel("Game/Prefabs/BowlingBallOpponentCtr", m_tfGame, new Vector3(0f, 1.4f, 0f));
                if (null != prefab)
                {
                    m_bowlingBallOpponentCtr = prefab.GetComponent<BowlingBallOpponentCtr>();
                }
            }
            return m_bowlingBallOpponentCtr;
        }
    }

    /// <summary>
    /// Forwards to the controller's ball. Reading it creates the controller on first use, and it
    /// depends on that creation succeeding.
    /// </summary>
    public BowlingBall bowlingBall
    {
        get
        {
            return bowlingBallController.m_bowlingBall;
        }
    }

    /// <summary>
    /// Same forwarding through bowlingBallController, so it also triggers creation of the
    /// controller.
    /// </summary>
    public BowlingNetworkObject ballNetworkObject
    {
        get
        {
            return bowlingBallController.ballNetworkObject;
        }
    }

    /// <summary>
    /// Returns the pin set for the current mode and toggles activity, much like bowlingRail, but
    /// with a third case.
    /// </summary>
    public BowlingPins bowlingPins
    {
        get
        {
            BowlingPins result = null;

            // Jackpot King or 100-pin matching shows the 100-pin set. Reaching either property
            // here also creates both pin sets on first use.
            if (GameManager.Instance.IsJackpotKing() || GameManager.Instance.IsMatchingPin100())
            {
                if (null != bowlingPins10)
                {
                    bowlingPins10.gameObject.SetActive(false);
                }

                if (null != bowlingPins100)
                {
                    bowlingPins100.gameObject.SetActive(true);
                }

                result = bowlingPins100;
            }
            else if(GameManager.Instance.CurrentGameMode == CommonDefine.GameMode.MinigameRolltheBall)
            {
                // In the roll-the-ball mini game both pin sets are hidden and the result stays
                // null, so callers in that mode receive null.
                if (null != bowlingPins10)
                {
                    bowlingPins10.gameObject.SetActive(false);
                }

                if (null != bowlingPins100)
                {
                    bowlingPins100.gameObject.SetActive(false);
                }
            }
            else
            {
                // Every other mode shows the 10-pin set and hides the 100-pin set.
                if (null != bowlingPins100)
                {
                    bowlingPins100.gameObject.SetActive(false);
                }

                if (null != bowlingPins10)
                {
                    bowlingPins10.gameObject.SetActive(true);
                }

                result = bowlingPins10;
            }

            return result;
        }
    }

    BowlingPins m_bowlingPins10 = null;
    /// <summary>
    /// Ten-pin set under the game root.
    /// </summary>
    public BowlingPins bowlingPins10
    {
        get
        {
            if (null == m_bowlingPins10)
            {
                var prefab = Utility.InstantiatePanel("Game/Prefabs/BowlingPins", m_tfGame, Vector3.zero);
                if (null != prefab)
                {
                    m_bowlingPins10 = prefab.GetComponent<BowlingPins>();
                }
            }
            return m_bowlingPins10;
        }
    }

    BowlingPins m_bowlingPins100 = null;
    /// <summary>
    /// Hundred-pin set, cached apart from the ten-pin set.
    /// </summary>
    public BowlingPins bowlingPins100
    {
        get
        {
            if (null == m_bowlingPins100)
            {
                var prefab = Utility.InstantiatePanel("Game/Prefabs/BowlingPins100", m_tfGame, Vector3.zero);
                if (null != prefab)
                {
                    m_bowlingPins100 = prefab.GetComponent<BowlingPins>();
                }
            }
            return m_bowlingPins100;
        }
    }

    BowlingPinsOpponent m_BowlingPinsOpponent = null;

    /// <summary>
    /// Opponent pins, created lazily under the game root.
    /// </summary>
    public BowlingPinsOpponent bowlingPinsOpponent
    {
        get
        {
            if (null == m_BowlingPinsOpponent)
            {
                var prefab = Utility.InstantiatePanel("Game/Prefabs/BowlingPinsOpponent", m_tfGame, Vector3.zero);
                if (null != prefab)
                {
                    m_BowlingPinsOpponent = prefab.GetComponent<BowlingPinsOpponent>();
                }
            }
            return m_BowlingPinsOpponent;
        }
    }

    /// <summary>
    /// Reads the network objects from the opponent pins, creating them first if needed.
    /// </summary>
    public BowlingNetworkObjectsOpponent bowlingNetworkObjectsOpponent
    {
        get
        {
            return bowlingPinsOpponent.bowlingNetworkObjects;
        }
    }

    BowlingNetworkObjects m_bowlingNetworkObjects = null;
    /// <summary>
    /// Reads from whichever set bowlingPins returns, so the result follows the current mode. In the
    /// roll-the-ball mode bowlingPins is null.
    /// </summary>
    public BowlingNetworkObjects bowlingNetworkObjects
    {
        get
        {
            return bowlingPins.bowlingNetworkObjects;
        }
    }

    BowlingCamera m_bowlingCamera = null;
    /// <summary>
    /// Game camera rig, placed 1.9 units up from the game root.
    /// </summary>
    public BowlingCamera bowlingCamera
    {
        get
        {
            if (null == m_bowlingCamera)
            {
                var prefab = Utility.InstantiatePanel("Game/Prefabs/BowlingCamera", m_tfGame, new Vector3(0f, 1.9f, 0f));
                if (null != prefab)
                {
                    m_bowlingCamera = prefab.GetComponent<BowlingCamera>();
                }
            }
            return m_bowlingCamera;
        }
    }

    Camera m_GameCamera = null;

    /// <summary>
    /// Caches the Camera found on the rig's cameraTransform, creating the rig first if needed.
    /// </summary>
    public Camera GameCamera
    {
        get
        {
            if (null == m_GameCamera)
            {
                // The Camera sits on the cameraTransform child reported by BowlingCamera, not on
                // the rig root.
                m_GameCamera = bowlingCamera.cameraTransform.GetComponent<Camera>();
            }

            return m_GameCamera;
        }
    }


    #region OutGame

    PanelPopupPause m_panelPopupPause = null;
    /// <summary>
    /// Pause popup under the center anchor.
    /// </summary>
    public PanelPopupPause panelPopupPause
    {
        get
        {
            if (null == m_panelPopupPause)
            {
                GameObject prefab = Utility.InstantiatePanel("UI/Game/Prefabs/PanelPopupPause", m_tfAnchorCenter, Vector3.zero);
                if (null != prefab)
                {
                    m_panelPopupPause = prefab.GetComponent<PanelPopupPause>();
                }
            }
            return m_panelPopupPause;
        }
    }

    PanelPopupPauseWarning m_panelPopupPauseWarning = null;
    /// <summary>
    /// Warning variant with its own prefab and cache.
    /// </summary>
    public PanelPopupPauseWarning panelPopupPauseWarning
    {
        get
        {
            if (null == m_panelPopupPauseWarning)
            {
                GameObject prefab = Utility.InstantiatePanel("UI/Game/Prefabs/PanelPopupPauseWarning", m_tfAnchorCenter, Vector3.zero);
                if (null != prefab)
                {
                    m_panelPopupPauseWarning = prefab.GetComponent<PanelPopupPauseWarning>();
                }
            }
            return m_panelPopupPauseWarning;
        }
    }

    PanelBtn m_panelBtn = null;
    /// <summary>
    /// In-game button bar from PanelBtnB on the bottom anchor.
    /// </summary>
    public PanelBtn panelBtn
    {
        get
        {
            if (null == m_panelBtn)
            {
                GameObject prefab = Utility.InstantiatePanel("UI/Game/Prefabs/PanelBtnB", m_tfAnchorBottom, Vector3.zero);
                if (null != prefab)
                {
                    m_panelBtn = prefab.GetComponent<PanelBtn>();
                }
            }
            return m_panelBtn;
        }
    }

    /// <summary>
    /// Returns the game header for the current mode. Only the chosen branch's getter runs, so other
    /// headers are not created.
    /// </summary>
    public PanelGameTopBase panelGameTop
    {
        get
        {
            PanelGameTopBase result = null;

            // Quick-fire is tested first, so it wins over the mode checks below.
            if (GameManager.Instance.IsQuickfire())
            {
                result = panelQuickFireGameTop;
            }
            else if (GameManager.Instance.CurrentGameMode == CommonDefine.GameMode.Single || GameManager.Instance.CurrentGameMode == CommonDefine.GameMode.OffLineGame)
            {
                // Single and OffLineGame share one header. For example, in OffLineGame mode this
                // returns the PanelSingleGameT panel.
                result = panelSingleGameTop;
            }
            else if (GameManager.Instance.CurrentGameMode == CommonDefine.GameMode.MinigameJackpotKing)
            {
                result = panelJackpoKingTop;
            }
            else
            {
                // Any mode not matched above falls back to the one-on-one header from PanelGameT.
                result = panelOneOnOneGameTop;
            }

            return result;
        }
    }

    PanelGameTopBase m_panelQuickFireGameTop = null;

    /// <summary>
    /// Quick-fire header on the top anchor.
    /// </summary>
    public PanelGameTopBase panelQuickFireGameTop
    {
        get
        {
            if (null == m_panelQuickFireGameTop)
            {
                GameObject prefab = Utility.InstantiatePanel("UI/Game/Prefabs/PanelQuickFireGameT", m_tfAnchorTop, Vector3.zero);
                if (null != prefab)
                {
                    m_panelQuickFireGameTop = prefab.GetComponent<PanelGameTopBase>();
                }
            }
            return m_panelQuickFireGameTop;
        }
    }

    PanelGameTopBase m_panelOneOnOneGameTop = null;

    /// <summary>
    /// Default header for modes not matched by panelGameTop's other branches.
    /// </summary>
    public PanelGameTopBase panelOneOnOneGameTop
    {
        get
        {
            if (null == m_panelOneOnOneGameTop)
            {
                GameObject prefab = Utility.InstantiatePanel("UI/Game/Prefabs/PanelGameT", m_tfAnchorTop, Vector3.zero);
                if (null != prefab)
                {
                    m_panelOneOnOneGameTop = prefab.GetComponent<PanelGameTopBase>();
                }
            }
            return m_panelOneOnOneGameTop;
        }
    }

    PanelGameTopSingle m_panelSingleGameTop = null;

    /// <summary>
    /// Single-mode header, typed as PanelGameTopSingle.
    /// </summary>
    public PanelGameTopSingle panelSingleGameTop
    {
        get
        {
            if (null == m_panelSingleGameTop)
            {
                GameObject prefab = Utility.InstantiatePanel("UI/Game/Prefabs/PanelSingleGameT", m_tfAnchorTop, Vector3.zero);
                if (null != prefab)
                {
                    m_panelSingleGameTop = prefab.GetComponent<PanelGameTopSingle>();
                }
            }
            return m_panelSingleGameTop;
        }
    }

    PanelGameTopJackpot m_panelJackpoKingTop = null;

    /// <summary>
    /// Jackpot King header from PanelJackpotKingGameT, cached as PanelGameTopJackpot.
    /// </summary>
    public PanelGameTopJackpot panelJackpoKingTop
    {
        get
        {
            if (null == m_panelJackpoKingTop)
            {
                GameObject prefab = Utility.InstantiatePanel("UI/Game/Prefabs/PanelJackpotKingGameT", m_tfAnchorTop, Vector3.zero);
                if (null != prefab)
                {
                    m_panelJackpoKingTop = prefab.GetComponent<PanelGameTopJackpot>();
                }
            }
            return m_panelJackpoKingTop;
        }
    }

	UIPopupPanel m_panelRivalTurn = null;
    /// <summary>
    /// PanelRivalTurn가 존재 하지 않을 때 Instantiate, 이미 존재하면 기존 Prefab 전달
    /// </summary>
    public UIPopupPanel panelRivalTurn {
        get {
            if (null == m_panelRivalTurn) {
                // Rival turn banner under the center anchor at a zero position.
                GameObject prefab = Utility.InstantiatePanel("UI/Game/Prefabs/PanelRivalTurn", m_tfAnchorCenter, Vector3.zero);
                if (null != prefab) {
                    m_panelRivalTurn = prefab.GetComponent<UIPopupPanel>();
                }
            }
            return m_panelRivalTurn;
        }
    }


    PanelBowlingRush m_panelBowlingRush = null;
    /// <summary>
    /// Loaded from the SlotMachine folder, unlike the other Bowling Rush panels, which come from
    /// Game.
    /// </summary>
    public PanelBowlingRush panelBowlingRush
    {
        get
        {
            if (null == m_panelBowlingRush)
            {
                GameObject go = Utility.InstantiatePanel("UI/SlotMachine/Prefabs/PanelBowlingRush", m_tfAnchorCenter, Vector3.zero);
                if (null != go)
                {
                    m_panelBowlingRush = go.GetComponent<PanelBowlingRush>();
                }
            }

            return m_panelBowlingRush;
        }
    }


    PanelJackpotKing m_panelJackpotKing = null;
    /// <summary>
    /// Jackpot King panel, cached separately from panelJackpotKingOld.
    /// </summary>
    public PanelJackpotKing panelJackpotKing
    {
        get
        {
            if (null == m_panelJackpotKing)
            {
                var prefab = Utility.InstantiatePanel("UI/SlotMachine/Prefabs/PanelJackpotKing", m_tfAnchorCenter, Vector3.zero);
                if (null != prefab)
                {
                    m_panelJackpotKing = prefab.GetComponent<PanelJackpotKing>();
                }
            }

            return m_panelJackpotKing;
        }
    }

    PanelJackpotKingOld m_panelJackpotKingOld = null;
    /// <summary>
    /// Older variant with its own prefab and cache, so both can exist at once.
    /// </summary>
    public PanelJackpotKingOld panelJackpotKingOld
    {
        get
        {
            if (null == m_panelJackpotKingOld)
            {
                var prefab = Utility.InstantiatePanel("UI/SlotMachine/Prefabs/PanelJackpotKingOld", m_tfAnchorCenter, Vector3.zero);
                if (null != prefab)
                {
                    m_panelJackpotKingOld = prefab.GetComponent<PanelJackpotKingOld>();
                }
            }

            return m_panelJackpotKingOld;
        }
    }


    PanelPopupJackpotKingInfo m_panelPopupJackpotKingInfo = null;
    /// <summary>
    /// The path is spelled PanelPopupJackpoKingInfo and must match the asset as written.
    /// </summary>
    public PanelPopupJackpotKingInfo panelPopupJackpotKingInfo
    {
        get
        {
            if (null == m_panelPopupJackpotKingInfo)
            {
                var prefab = Utility.InstantiatePanel("UI/SlotMachine/Prefabs/PanelPopupJackpoKingInfo", m_tfAnchorCenter, Vector3.zero);
                if (null != prefab)
                {
                    m_panelPopupJackpotKingInfo = prefab.GetComponent<PanelPopupJackpotKingInfo>();
                }
            }

            return m_panelPopupJackpotKingInfo;
        }
    }

    PanelPopupJackpotKingLastWeekResult m_panelPopupJackpotKingLastWeekResult = null;
    /// <summary>
    /// Last week result popup, separate from its Old variant below.
    /// </summary>
    public PanelPopupJackpotKingLastWeekResult panelPopupJackpotKingLastWeekResult
    {
        get
        {
            if (null == m_panelPopupJackpotKingLastWeekResult)
            {
                var prefab = Utility.InstantiatePanel("UI/SlotMachine/Prefabs/PanelPopupJackpotKingLastWeekResult", m_tfAnchorCenter, Vector3.zero);
                if (null != prefab)
                {
                    m_panelPopupJackpotKingLastWeekResult = prefab.GetComponent<PanelPopupJackpotKingLastWeekResult>();
                }
            }

            return m_panelPopupJackpotKingLastWeekResult;
        }
    }


    PanelPopupJackpotKingLastWeekResultOld m_panelPopupJackpotKingLastWeekResultOld = null;
    /// <summary>
    /// Old variant, kept in its own field.
    /// </summary>
    public PanelPopupJackpotKingLastWeekResultOld panelPopupJackpotKingLastWeekResultOld
    {
        get
        {
            if (null == m_panelPopupJackpotKingLastWeekResultOld)
            {
                var prefab = Utility.InstantiatePanel("UI/SlotMachine/Prefabs/PanelPopupJackpotKingLastWeekResultOld", m_tfAnchorCenter, Vector3.zero);
                if (null != prefab)
                {
                    m_panelPopupJackpotKingLastWeekResultOld = prefab.GetComponent<PanelPopupJackpotKingLastWeekResultOld>();
                }
            }

            return m_panelPopupJackpotKingLastWeekResultOld;
        }
    }

    Transform m_tfUIRoot3D = null;
    /// <summary>
    /// Root for the 3D UI. panelPlayingTutorial and UI3DCamera are looked up beneath it.
    /// </summary>
    public Transform tfUIRoot3D
    {
        get
        {
            if (null == m_tfUIRoot3D)
            {
                // Passes null as the parent and reads .transform from the helper's result
                // directly, with no null check.
                m_tfUIRoot3D = Utility.InstantiatePanel("Game/Prefabs/UIRoot(3D)", null, Vector3.zero).transform;
            }
            return m_tfUIRoot3D;
        }
    }

    Camera m_UI3DCamera = null;
    /// <summary>
    /// Camera found under the 3D UI root, creating that root first if needed.
    /// </summary>
    public Camera UI3DCamera
    {
        get
        {
            if (null == m_UI3DCamera)
            {
                // GetComponentInChildren also checks the root itself and returns the first Camera
                // it finds.
                m_UI3DCamera = tfUIRoot3D.GetComponentInChildren<Camera>();
            }

            return m_UI3DCamera;
        }
    }

    PanelPlayingTutorial m_panelPlayingTutorial = null;
    /// <summary>
    /// Found inside the 3D UI root rather than instantiated from its own prefab.
    /// </summary>
    public PanelPlayingTutorial panelPlayingTutorial
    {
        get
        {
            if (null == m_panelPlayingTutorial)
            {
                // With a plain name, Transform.Find checks only direct children. The child named
                // PanelPlayingTutorial3D must exist there for GetComponent to be reached.
                m_panelPlayingTutorial = tfUIRoot3D.Find("PanelPlayingTutorial3D").GetComponent<PanelPlayingTutorial>();
            }
            return m_panelPlayingTutorial;
        }
    }
    PanelSingleIntro m_panelSingleIntro = null;

    /// <summary>
    /// Single mode intro under the center anchor.
    /// </summary>
    public PanelSingleIntro panelSingleIntro
    {
        get
        {
            if (null == m_panelSingleIntro)
            {
                GameObject prefab = Utility.InstantiatePanel("UI/Game/Prefabs/PanelSingleIntro", m_tfAnchorCenter, Vector3.zero);
                if (null != prefab)
                {
                    m_panelSingleIntro = prefab.GetComponent<PanelSingleIntro>();
                }
            }
            return m_panelSingleIntro;
        }
    }

    PanelSingleTutorialIntro m_panelSingleTutorialIntro = null;

    /// <summary>
    /// Tutorial intro, separate from panelSingleIntro.
    /// </summary>
    public PanelSingleTutorialIntro panelSingleTutorialIntro
    {
        get
        {
            if (null == m_panelSingleTutorialIntro)
            {
                GameObject prefab = Utility.InstantiatePanel("UI/Game/Prefabs/PanelSingleTutorialIntro", m_tfAnchorCenter, Vector3.zero);
                if (null != prefab)
                {
                    m_panelSingleTutorialIntro = prefab.GetComponent<PanelSingleTutorialIntro>();
                }
            }
            return m_panelSingleTutorialIntro;
        }
    }

    PanelPopupUnlockCongratulations m_panelPopupUnlockCongratulations = null;
    /// <summary>
    /// Unlock congratulations popup from the OutGame folder.
    /// </summary>
    public PanelPopupUnlockCongratulations panelPopupUnlockCongratulations
    {
        get
        {
            if (null == m_panelPopupUnlockCongratulations)
            {
                GameObject prefab = Utility.InstantiatePanel("UI/OutGame/Prefabs/PanelPopupUnlockCongratulations", m_tfAnchorCenter, Vector3.zero);
                if (null != prefab)
                {
                    m_panelPopupUnlockCongratulations = prefab.GetComponent<PanelPopupUnlockCongratulations>();
                }
            }

            return m_panelPopupUnlockCongratulations;
        }
    }

    PanelJackpotIntro m_panelJackpoKingIntro = null;

    /// <summary>
    /// Jackpot King intro from PanelJackpotKingIntro, cached as PanelJackpotIntro.
    /// </summary>
    public PanelJackpotIntro panelJackpoKingIntro
    {
        get
        {
            if (null == m_panelJackpoKingIntro)
            {
                GameObject prefab = Utility.InstantiatePanel("UI/Game/Prefabs/PanelJackpotKingIntro", m_tfAnchorCenter, Vector3.zero);
                if (null != prefab)
                {
                    m_panelJackpoKingIntro = prefab.GetComponent<PanelJackpotIntro>();
                }
            }

            return m_panelJackpoKingIntro;
        }       
    }

    PanelQuickFireEnd m_panelQuickFireEnd = null;

    /// <summary>
    /// Quick-fire end panel under the center anchor.
    /// </summary>
    public PanelQuickFireEnd panelQuickFireEnd
    {
        get
        {
            if(null == m_panelQuickFireEnd)
            {
                GameObject prefab = Utility.InstantiatePanel("UI/Game/Prefabs/PanelQuickFireEnd", m_tfAnchorCenter, Vector3.zero);
                if (null != prefab)
                {
                    m_panelQuickFireEnd = prefab.GetComponent<PanelQuickFireEnd>();
                }
            }
            return m_panelQuickFireEnd;
        }
    }

    PanelTurnMarkQuickFire m_panelTurnMarkQuickFire = null;
    /// <summary>
    /// Quick-fire turn marker, separate from the other turn markers.
    /// </summary>
    public PanelTurnMarkQuickFire panelTurnMarkQuickFire
    {
        get
        {
            if (null == m_panelTurnMarkQuickFire)
            {
                GameObject prefab = Utility.InstantiatePanel("UI/Game/Prefabs/PanelTurnMarkQuickFire", m_tfAnchorCenter, Vector3.zero);
                if (null != prefab)
                {
                    m_panelTurnMarkQuickFire = prefab.GetComponent<PanelTurnMarkQuickFire>();
                }
            }

            return m_panelTurnMarkQuickFire;

        }
    }

    PanelStrike m_panelStrike = null;
    /// <summary>
    /// PanelStrike가 존재 하지 않을 때 Instantiate, 이미 존재하면 기존 Prefab 전달
    /// </summary>
    public PanelStrike panelStrike {
        get {
            if (null == m_panelStrike) {
                // Strike effect panel under the center anchor at a zero position.
                GameObject prefab = Utility.InstantiatePanel("UI/Game/Prefabs/PanelStrike", m_tfAnchorCenter, Vector3.zero);
                if (null != prefab) {
                    m_panelStrike = prefab.GetComponent<PanelStrike>();
                }
            }
            return m_panelStrike;
        }
    }


    #region  UIPopupPanel
    UIPopupPanel m_panelSpare = null;
    /// <summary>
    /// PanelSpare가 존재 하지 않을 때 Instantiate, 이미 존재하면 기존 Prefab 전달
    /// </summary>
    public UIPopupPanel panelSpare {
        get {
            if (null == m_panelSpare) {
                // Spare effect, cached as a UIPopupPanel.
                GameObject prefab = Utility.InstantiatePanel("UI/Game/Prefabs/PanelSpare", m_tfAnchorCenter, Vector3.zero);
                if (null != prefab) {
                    m_panelSpare = prefab.GetComponent<UIPopupPanel>();
                }
            }
            return m_panelSpare;
        }
    }

    UIPopupPanel m_panelPerfectGame = null;
    /// <summary>
    /// PanelPerfectGame가 존재 하지 않을 때 Instantiate, 이미 존재하면 기존 Prefab 전달
    /// </summary>
    public UIPopupPanel panelPerfectGame {
        get {
            if (null == m_panelPerfectGame) {
                // Loads PanelPerfectgame (lower-case g) into the panelPerfectGame cache.
                GameObject prefab = Utility.InstantiatePanel("UI/Game/Prefabs/PanelPerfectgame", m_tfAnchorCenter, Vector3.zero);
                if (null != prefab) {
                    m_panelPerfectGame = prefab.GetComponent<UIPopupPanel>();
                }
            }
            return m_panelPerfectGame;
        }
    }

    UIPopupPanel m_panelGutter = null;
    /// <summary>
    /// PanelGutter가 존재 하지 않을 때 Instantiate, 이미 존재하면 기존 Prefab 전달
    /// </summary>
    public UIPopupPanel panelGutter {
        get {
            if (null == m_panelGutter) {
                // Gutter effect panel under the center anchor.
                GameObject prefab = Utility.InstantiatePanel("UI/Game/Prefabs/PanelGutter", m_tfAnchorCenter, Vector3.zero);
                if (null != prefab) {
                    m_panelGutter = prefab.GetComponent<UIPopupPanel>();
                }
            }
            return m_panelGutter;
        }
    }

    UIPopupPanel m_panelTimeOut = null;
    /// <summary>
    /// PanelTimeOut가 존재 하지 않을 때 Instantiate, 이미 존재하면 기존 Prefab 전달
    /// </summary>
    public UIPopupPanel panelTimeOut {
        get {
            if (null == m_panelTimeOut) {
                // Time-out banner under the center anchor.
                GameObject prefab = Utility.InstantiatePanel("UI/Game/Prefabs/PanelTimeOut", m_tfAnchorCenter, Vector3.zero);
                if (null != prefab) {
                    m_panelTimeOut = prefab.GetComponent<UIPopupPanel>();
                }
            }
            return m_panelTimeOut;
        }
    }
    #endregion UIPopupPanel

    Panel100PinNumber m_panel100PinNumber = null;
    public Panel100PinNumber panel100PinNumber {
        get {
            if (null == m_panel100PinNumber) {
                // Number display for the 100-pin games under the center anchor.
                GameObject prefab = Utility.InstantiatePanel("UI/Game/Prefabs/Panel100PinNumber", m_tfAnchorCenter, Vector3.zero);
                if (null != prefab) {
                    m_panel100PinNumber = prefab.GetComponent<Panel100PinNumber>();
                }
            }
            return m_panel100PinNumber;
        }
    }

    PanelHitPinNumber m_panelHitPinNumber = null;
    public PanelHitPinNumber panelHitPinNumber
    {
        get
        {
            if (null == m_panelHitPinNumber)
            {
                // Hit pin number panel, separate from panel100PinNumber.
                GameObject prefab = Utility.InstantiatePanel("UI/Game/Prefabs/PanelHitPinNumber", m_tfAnchorCenter, Vector3.zero);
                if (null != prefab)
                {
                    m_panelHitPinNumber = prefab.GetComponent<PanelHitPinNumber>();
                }
            }
            return m_panelHitPinNumber;
        }
    }

    PanelTurn m_panelTurn = null;
    /// <summary>
    /// PanelTurn가 존재 하지 않을 때 Instantiate, 이미 존재하면 기존 Prefab 전달
    /// </summary>
    public PanelTurn panelTurn {
        get {
            if (null == m_panelTurn) {
                // The turn marker from PanelTurnMark sits 192 units up from the center anchor.
                GameObject prefab = Utility.InstantiatePanel("UI/Game/Prefabs/PanelTurnMark", m_tfAnchorCenter, new Vector3(0f, 192f, 0f));
                if (null != prefab) {
                    m_panelTurn = prefab.GetComponent<PanelTurn>();
                }
            }
            return m_panelTurn;
        }
    }

    PanelExtraRoundIntro m_panelExtraRoundIntro = null;
    /// <summary>
    /// PanelExtraRoundIntro가 존재 하지 않을 때 Instantiate, 이미 존재하면 기존 Prefab 전달
    /// </summary>
    public PanelExtraRoundIntro panelExtraRoundIntro {
        get {
            if (null == m_panelExtraRoundIntro) {
                // Loaded from the Tournament folder under the center anchor.
                GameObject prefab = Utility.InstantiatePanel("UI/Tournament/Prefabs/PanelExtraRoundIntro", m_tfAnchorCenter, Vector3.zero);
                if (null != prefab) {
                    m_panelExtraRoundIntro = prefab.GetComponent<PanelExtraRoundIntro>();
                }
            }
            return m_panelExtraRoundIntro;
        }
    }

    PanelPopupChangeEquipment m_panelPopupChangeBallNew = null;
    /// <summary>
    /// PanelPopupChangeBall가 존재 하지 않을 때 Instantiate, 이미 존재하면 기존 Prefab 전달
    /// </summary>
    public PanelPopupChangeEquipment panelPopupChangeBallNew {
        get {
            if (null == m_panelPopupChangeBallNew) {
                // Loads PanelPopupChangeEquipment from Shop2 into the panelPopupChangeBallNew
                // cache.
                GameObject prefab = Utility.InstantiatePanel("UI/Shop2/PanelPopupChangeEquipment", m_tfAnchorCenter, Vector3.zero);
                if (null != prefab) {
                    m_panelPopupChangeBallNew = prefab.GetComponent<PanelPopupChangeEquipment>();
                }
            }
            return m_panelPopupChangeBallNew;
        }
    }

    PanelPopupChangeBall m_panelPopupChangeBall = null;
    /// <summary>
    /// PanelPopupChangeBall가 존재 하지 않을 때 Instantiate, 이미 존재하면 기존 Prefab 전달
    /// </summary>
    public PanelPopupChangeBall panelPopupChangeBall
    {
        get {
            if (null == m_panelPopupChangeBall) {
                // Older change-ball popup from the Common folder, cached apart from the Shop2
                // variant.
                GameObject prefab = Utility.InstantiatePanel("UI/Common/Prefabs/PanelPopupChangeBall", m_tfAnchorCenter, Vector3.zero);
                if (null != prefab) {
                    m_panelPopupChangeBall = prefab.GetComponent<PanelPopupChangeBall>();
                }
            }
            return m_panelPopupChangeBall;
        }
    }


    PanelTurnMarkSingle m_panelTurnSingle = null;
    /// <summary>
    /// Single-mode turn marker at a zero position.
    /// </summary>
    public PanelTurnMarkSingle panelTurnSingle
    {
        get
        {
            if (null == m_panelTurnSingle)
            {
                GameObject prefab = Utility.InstantiatePanel("UI/Game/Prefabs/PanelTurnMarkSingle", m_tfAnchorCenter, Vector3.zero);
                if (null != prefab)
                {
                    m_panelTurnSingle = prefab.GetComponent<PanelTurnMarkSingle>();
                }
            }

            return m_panelTurnSingle;
        }
    }

    PanelTurnMarkJackpot m_panelTurnMarkJackpot = null;
    public PanelTurnMarkJackpot panelTurnMarkJackpot
    {
        get
        {
            if (null == m_panelTurnMarkJackpot)
            {
                // Jackpot turn marker at the same 192 unit height as panelTurn.
                GameObject prefab = Utility.InstantiatePanel("UI/Game/Prefabs/PanelJackpotKingTurnMark", m_tfAnchorCenter, new Vector3(0f, 192f, 0f));
                if (null != prefab)
                {
                    m_panelTurnMarkJackpot = prefab.GetComponent<PanelTurnMarkJackpot>();
                }
            }
            return m_panelTurnMarkJackpot;
        }
    }

    PanelTurnText m_panelTurnText = null;
    public PanelTurnText panelTurnText
    {
        get
        {
            if (null == m_panelTurnText)
            {
                // Placed 175 units below the top anchor.
                GameObject prefab = Utility.InstantiatePanel("UI/Common/Prefabs/PanelTurnText", m_tfAnchorTop, new Vector3(0f, -175f, 0f));
                if (null != prefab)
                {
                    m_panelTurnText = prefab.GetComponent<PanelTurnText>();
                }
            }
            return m_panelTurnText;
        }
    }

    #region UIPopupPanel
    UIPopupPanel m_panelMakeSpare = null;
    /// <summary>
    /// PanelMakeSpare가 존재 하지 않을 때 Instantiate, 이미 존재하면 기존 Prefab 전달
    /// </summary>
    public UIPopupPanel panelMakeSpare {
        get {
            if (null == m_panelMakeSpare) {
                // Loads PanelMakeSpares into the panelMakeSpare cache.
                GameObject prefab = Utility.InstantiatePanel("UI/Game/Prefabs/PanelMakeSpares", m_tfAnchorCenter, Vector3.zero);
                if (null != prefab) {
                    m_panelMakeSpare = prefab.GetComponent<UIPopupPanel>();
                }
            }
            return m_panelMakeSpare;
        }
    }

    #endregion UIPopupPanel

    #region 3Line base
    /// <summary>
    /// Picks the three-line score board by mode. Unlike panelScore, it does not check quick-fire.
    /// </summary>
    public PanelScore3LineBase panelScore3Line {
        get {
            PanelScore3LineBase result = null;

            // Single and OffLineGame return panelSingleScoreB. Jackpot King returns the board
            // loaded from PanelScore2LineB. Every other mode gets the one-on-one board.
            if (GameManager.Instance.CurrentGameMode == CommonDefine.GameMode.Single || GameManager.Instance.CurrentGameMode == CommonDefine.GameMode.OffLineGame) {
                result = panelSingleScoreB;
            } else if (GameManager.Instance.CurrentGameMode == CommonDefine.GameMode.MinigameJackpotKing) {
                result = panelJackpotKingScoreB;
            } else {
                result = panelOneOnOneScore3Line;
            }

            return result;
        }
    }

    /// <summary>
    /// Thin alias that returns panelOneOnOne, instantiating it if needed.
    /// </summary>
    public PanelScore3LineBase panelOneOnOneScore3Line {
        get {
            return panelOneOnOne;
        }
    }

    PanelScore3LineBase m_panelOneOnOne = null;
    /// <summary>
    /// One-on-one board from PanelScore3LineB on the bottom anchor at a zero position.
    /// </summary>
    public PanelScore3LineBase panelOneOnOne {
        get {
            if (null == m_panelOneOnOne) {
                GameObject prefab = Utility.InstantiatePanel("UI/Game/Prefabs/PanelScore3LineB", m_tfAnchorBottom, Vector3.zero);
                if (null != prefab) {
                    m_panelOneOnOne = prefab.GetComponent<PanelScore3LineBase>();
                }
            }
            return m_panelOneOnOne;
        }
    }

    PanelSingleScore m_panelSingleScoreB = null;
    /// <summary>
    /// Single board, typed PanelSingleScore, which panelScore3Line returns as its base type.
    /// </summary>
    public PanelSingleScore panelSingleScoreB
    {
        get
        {
            if (null == m_panelSingleScoreB)
            {
                GameObject prefab = Utility.InstantiatePanel("UI/Game/Prefabs/PanelSingleScoreB", m_tfAnchorBottom, Vector3.zero);
                if (null != prefab)
                {
                    m_panelSingleScoreB = prefab.GetComponent<PanelSingleScore>();
                }
            }
            return m_panelSingleScoreB;
        }
    }

    PanelExtraScore m_panelExtraScore = null;
    /// <summary>
    /// Extra-round board from the Tournament folder. panelScore3Line never returns it, so callers
    /// request it directly.
    /// </summary>
    public PanelExtraScore panelExtraScore
    {
        get
        {
            if (null == m_panelExtraScore)
            {
                GameObject prefab = Utility.InstantiatePanel("UI/Tournament/Prefabs/PanelScoreExtraRound", m_tfAnchorBottom, Vector3.zero);
                if (null != prefab)
                {
                    m_panelExtraScore = prefab.GetComponent<PanelExtraScore>();
                }
            }
            return m_panelExtraScore;
        }
    }

    PanelSingleScore m_panelJackpotKingScoreB = null;
    /// <summary>
    /// Loads the two-line board into a PanelSingleScore cache, so Jackpot King reuses the
    /// single-score component type.
    /// </summary>
    public PanelSingleScore panelJackpotKingScoreB
    {
        get
        {
            if (null == m_panelJackpotKingScoreB)
            {
                GameObject prefab = Utility.InstantiatePanel("UI/Game/Prefabs/PanelScore2LineB", m_tfAnchorBottom, Vector3.zero);
                if (null != prefab)
                {
                    m_panelJackpotKingScoreB = prefab.GetComponent<PanelSingleScore>();
                }
            }
            return m_panelJackpotKingScoreB;
        }
    }
    #endregion 3Line base


    PanelPopupAttend m_panelPopupAttend = null;
    /// <summary>
    /// Attendance popup under the center anchor.
    /// </summary>
    public PanelPopupAttend panelPopupAttend
    {
        get
        {
            if (null == m_panelPopupAttend)
            {
                GameObject prefab = Utility.InstantiatePanel("UI/OutGame/Prefabs/PanelPopupAttend", m_tfAnchorCenter, Vector3.zero);
                if (null != prefab)
                {
                    m_panelPopupAttend = prefab.GetComponent<PanelPopupAttend>();
                }
            }
            return m_panelPopupAttend;
        }
    }

    MinigameRolltheBallCamera m_minigameRolltheBallCamera = null;
    /// <summary>
    /// Passes null as the parent, so this camera is not placed under the game root, and sets its
    /// position to 1.9 units up.
    /// </summary>
    public MinigameRolltheBallCamera minigameRolltheBallCamera
    {
        get
        {
            if (null == m_minigameRolltheBallCamera)
            {
                var prefab = Utility.InstantiatePanel("Game/Prefabs/MinigameRolltheBallCamera", null, new Vector3(0f, 1.9f, 0f));
                if (null != prefab)
                {
                    m_minigameRolltheBallCamera = prefab.GetComponent<MinigameRolltheBallCamera>();
                }
            }
            return m_minigameRolltheBallCamera;
        }
    }

    MinigameRolltheBallLaneController m_minigameRolltheBallLaneController = null;

    /// <summary>
    /// Built from a downloaded asset instead of the prefab helper, and settable from outside.
    /// </summary>
    public MinigameRolltheBallLaneController minigameRolltheBallLaneController
    {
        get
        {
            if (null == m_minigameRolltheBallLaneController)
            {
                // Nothing is created until the Stage_BowlingRush asset is available. Until then
                // the getter returns null and retries on later accesses.
                if (DownloadAssetManager.Instance.IsAsset("Stage_BowlingRush"))
                {
                    GameObject assetObj = DownloadAssetManager.Instance.GetAsset<GameObject>("Stage_BowlingRush", "stage");
                    // Clones the asset with GameObject.Instantiate without a parent. The clone,
                    // not the loaded asset, is cached.
                    assetObj = GameObject.Instantiate<GameObject>(assetObj);
                    if (null != assetObj)
                    {
                        m_minigameRolltheBallLaneController = assetObj.GetComponent<MinigameRolltheBallLaneController>();
                    }
                }
           
            }
            return m_minigameRolltheBallLaneController;
        }
        // Lets other code replace or clear the cached controller. Setting null makes the next read
        // instantiate a fresh copy if the asset is present.
        set
        {
            m_minigameRolltheBallLaneController = value;
        }
    }

    MinigameBowlingRushIntro m_panelminiRolltheBalllStart = null;
    public MinigameBowlingRushIntro panelminigameRolltheBallStart
    {
        get
        {
            if (null == m_panelminiRolltheBalllStart)
            {
                // Bowling Rush intro at 139 units up from the center anchor, the same height as
                // panelDraw.
                GameObject prefab = Utility.InstantiatePanel("UI/Game/Prefabs/PanelBowlingRushIntro", m_tfAnchorCenter, new Vector3(0f, 139f, 0f));
                if (null != prefab)
                {
                    m_panelminiRolltheBalllStart = prefab.GetComponent<MinigameBowlingRushIntro>();
                }
            }
            return m_panelminiRolltheBalllStart;
        }
    }


    PanelGameTopBowlingRush m_panelBowlingRushTop = null;
    /// <summary>
    /// Bowling Rush header on the top anchor.
    /// </summary>
    public PanelGameTopBowlingRush panelBowlingRushTop
    {
        get
        {
            if (null == m_panelBowlingRushTop)
            {
                GameObject prefab = Utility.InstantiatePanel("UI/Game/Prefabs/PanelBowlingRushGameT", m_tfAnchorTop, Vector3.zero);
                if (null != prefab)
                {
                    m_panelBowlingRushTop = prefab.GetComponent<PanelGameTopBowlingRush>();
                }
            }
            return m_panelBowlingRushTop;
        }
    }

    PanelPopupBowlingRushContinue m_panelPopuplBowlingRushContinue = null;
    public PanelPopupBowlingRushContinue panelPopuplBowlingRushContinue
    {
        get
        {
            if (null == m_panelPopuplBowlingRushContinue)
            {
                // Loads the PanelPopupContinue prefab and caches its PanelPopupBowlingRushContinue
                // component.
                GameObject prefab = Utility.InstantiatePanel("UI/Game/Prefabs/PanelPopupContinue", m_tfAnchorCenter, Vector3.zero);
                if (null != prefab)
                {
                    m_panelPopuplBowlingRushContinue = prefab.GetComponent<PanelPopupBowlingRushContinue>();
                }
            }
            return m_panelPopuplBowlingRushContinue;
        }
    }

    PanelPopupBowlingRushContinueNumber m_panelPopuplBowlingRushContinueNumber = null;
    public PanelPopupBowlingRushContinueNumber panelPopuplBowlingRushContinueNumber
    {
        get
        {
            if (null == m_panelPopuplBowlingRushContinueNumber)
            {
                // Loads PanelBowlingRushNumber into the continue-number cache.
                GameObject prefab = Utility.InstantiatePanel("UI/Game/Prefabs/PanelBowlingRushNumber", m_tfAnchorCenter, Vector3.zero);
                if (null != prefab)
                {
                    m_panelPopuplBowlingRushContinueNumber = prefab.GetComponent<PanelPopupBowlingRushContinueNumber>();
                }
            }
            return m_panelPopuplBowlingRushContinueNumber;
        }
    }

    PanelBowlingRushResult m_panelBowlingRushResult = null;
    public PanelBowlingRushResult panelBowlingRushResult
    {
        get
        {
            if (null == m_panelBowlingRushResult)
            {
                // Result panel for Bowling Rush under the center anchor.
                GameObject prefab = Utility.InstantiatePanel("UI/Game/Prefabs/PanelBowlingRushResult", m_tfAnchorCenter, Vector3.zero);
                if (null != prefab)
                {
                    m_panelBowlingRushResult = prefab.GetComponent<PanelBowlingRushResult>();
                }
            }
            return m_panelBowlingRushResult;
        }
    }

    UIPanel m_panelBowlingRushTutorialHand = null;
    public UIPanel panelbowlingRushTutorialHand
    {
        get
        {
            if (null == m_panelBowlingRushTutorialHand)
            {
                // Caches only the UIPanel component of the tutorial hand, placed at (26, 302) from
                // the bottom anchor.
                GameObject prefab = Utility.InstantiatePanel("UI/Game/Prefabs/TutorialHand", m_tfAnchorBottom, new Vector3(26f, 302f, 0f));
                if (null != prefab)
                {
                    m_panelBowlingRushTutorialHand = prefab.GetComponent<UIPanel>();
                }
            }
            return m_panelBowlingRushTutorialHand;
        }
    }

    PanelPopupSingleStagePlay m_panelPopupSingleStagePlay = null;
    public PanelPopupSingleStagePlay panelPopupSingleStagePlay
    {
        get
        {
            if (null == m_panelPopupSingleStagePlay)
            {
                // Stage play popup for single mode.
                GameObject prefab = Utility.InstantiatePanel("UI/OutGame/Prefabs/PanelPopupSingleStagePlay", m_tfAnchorCenter, Vector3.zero);
                if (null != prefab)
                {
                    m_panelPopupSingleStagePlay = prefab.GetComponent<PanelPopupSingleStagePlay>();
                }
            }
            return m_panelPopupSingleStagePlay;
        }
    }

    PanelPopupSingleStageSuccess m_panelPopupSingleStageSuccess = null;
    public PanelPopupSingleStageSuccess panelPopupSingleStageSuccess
    {
        get
        {
            if (null == m_panelPopupSingleStageSuccess)
            {
                // Stage success popup, separate from panelPopupSingleClear.
                GameObject prefab = Utility.InstantiatePanel("UI/OutGame/Prefabs/PanelPopupSingleStageSuccess", m_tfAnchorCenter, Vector3.zero);
                if (null != prefab)
                {
                    m_panelPopupSingleStageSuccess = prefab.GetComponent<PanelPopupSingleStageSuccess>();
                }
            }
            return m_panelPopupSingleStageSuccess;
        }
    }

    PanelPopupHeartOffer m_panelPopupHeartOffer = null;
    public PanelPopupHeartOffer panelPopupHeartOffer
    {
        get
        {
            if (null == m_panelPopupHeartOffer)
            {
                // Heart offer popup from the OutGame folder.
                GameObject prefab = Utility.InstantiatePanel("UI/OutGame/Prefabs/PanelPopupHeartOffer", m_tfAnchorCenter, Vector3.zero);
                if (null != prefab)
                {
                    m_panelPopupHeartOffer = prefab.GetComponent<PanelPopupHeartOffer>();
                }
            }
            return m_panelPopupHeartOffer;
        }
    }

    PanelBowlingRushInfo m_panelBowlingRushInfo = null;
    public PanelBowlingRushInfo panelBowlingRushInfo
    {
        get
        {
            if (null == m_panelBowlingRushInfo)
            {
                // Bowling Rush info from the SlotMachine folder.
                GameObject prefab = Utility.InstantiatePanel("UI/SlotMachine/Prefabs/PanelBowlingRushInfo", m_tfAnchorCenter, Vector3.zero);
                if (null != prefab)
                {
                    m_panelBowlingRushInfo = prefab.GetComponent<PanelBowlingRushInfo>();
                }
            }
            return m_panelBowlingRushInfo;
        }
    }

    PanelBowlingRushLastWeekResult m_panelBowlingRushLastWeekResult = null;
    public PanelBowlingRushLastWeekResult panelBowlingRushLastWeekResult
    {
        get
        {
            if (null == m_panelBowlingRushLastWeekResult)
            {
                // Last week results for Bowling Rush, cached separately from the Jackpot King
                // ones.
                GameObject prefab = Utility.InstantiatePanel("UI/SlotMachine/Prefabs/PanelBowlingRushLastWeekResult", m_tfAnchorCenter, Vector3.zero);
                if (null != prefab)
                {
                    m_panelBowlingRushLastWeekResult = prefab.GetComponent<PanelBowlingRushLastWeekResult>();
                }
            }
            return m_panelBowlingRushLastWeekResult;
        }
    }

    UIPopupPanel m_panelSleepFriend = null;
    public UIPopupPanel panelSleepFriend
    {
        get
        {
            if (null == m_panelSleepFriend)
            {
                // The prefab name ends in T but it is parented to the center anchor. It is
                // separate from panelPopupSleepFriends.
                GameObject prefab = Utility.InstantiatePanel("UI/Common/Prefabs/PanelSleepFriendsT", m_tfAnchorCenter, Vector3.zero);
                if (null != prefab)
                {
                    m_panelSleepFriend = prefab.GetComponent<UIPopupPanel>();
                }
            }
            return m_panelSleepFriend;
        }
    }

    PanelPrivacyPolicy m_panelPrivacyPolicy = null;
    public PanelPrivacyPolicy panelPrivacyPolicy
    {
        get
        {
            if (null == m_panelPrivacyPolicy)
            {
                // Loads PanelPopupPrivacyPolicy into a cache typed PanelPrivacyPolicy.
                GameObject go = Utility.InstantiatePanel("UI/OutGame/Prefabs/PanelPopupPrivacyPolicy", m_tfAnchorCenter, Vector3.zero);
                if (go != null)
                {
                    m_panelPrivacyPolicy = go.GetComponent<PanelPrivacyPolicy>();
                }
            }
            return m_panelPrivacyPolicy;
        }
    }

    PanelPopupTargetedAd m_panelTargetedAds = null;
    public PanelPopupTargetedAd panelTargetedAds
    {
        get
        {
            if (null == m_panelTargetedAds)
            {
                // Targeted ad popup from the OutGame folder under the center anchor.
                GameObject prefab = Utility.InstantiatePanel("UI/OutGame/Prefabs/PanelPopupTargetedAd", m_tfAnchorCenter, Vector3.zero);
                if (null != prefab)
                {
                    m_panelTargetedAds = prefab.GetComponent<PanelPopupTargetedAd>();
                }
            }
            return m_panelTargetedAds;
        }
    }

    #endregion OutGame

    /// <summary>
    /// Registers this scene object as the singleton when Unity wakes it. Any instance the Instance
    /// getter created earlier is replaced in the static field.
    /// </summary>
    void Awake()
    {
        s_instance = this;
    }
}
