/*
 * Fills the player's profile popup when it opens: level and experience, Facebook login state,
 * league rank, per-mode win statistics, equipped ball, lane, pin and interior icons, and the
 * latest completed achievements. OnIn runs each refresh step in turn. OnUpdate then polls the
 * Facebook and game-center login flags on each update, and redraws only when a cached flag differs
 * from the live one. The A/B flag from ABTestManager picks between two widget sets through the
 * private properties, so every refresh writes to the layout that UpdateEquipment shows.
 * Achievement slots are cloned from a hidden template, and before each rebuild they are destroyed
 * together with their pending icon downloads.
 */
using UnityEngine;
using System.Collections.Generic;
using static CommonDefine;
using BKNetworkFrameworkCS;

public class PanelPopupMyProfile : UIPopupPanel
{
	public UIButton imgBtnGameCenter;
	public UILabel labelLatestAchievements;
	public GameObject achievementOriginalSlot;
	public UIGrid achievementUiGrid;

	public GameObject btnMore;
	public GameObject btnAchievement;

	public GameObject m_CenterA;
	public GameObject m_CenterB;

	public UITexture texProfile;
	public UILabel labelLevel;
	public UISprite spriteExp;
	public UITexture texFlag;
	public UILabel labelGameID;
	public UILabel labelFacebookID;

	public UISprite m_SpriteTierA;
	public UISprite m_SpriteTierB;

	public UILabel label1on1Stat;
	public UILabel m_labelTrickshoStat;
	public UILabel label1on1StatWinStreak;
	public UILabel label1on1StatTotalWinning;
	public UILabel label1on1StatTotalStrike;
	public UILabel label1on1StatTotalSpare;
	public UILabel labelTournament;
	public UILabel labelPin100;
	public UILabel labelQuickFire;
	public GameObject btnLogin;
	public GameObject loginRewardObject;
	public UILabel labelLoginChip;
	public GameObject m_imgLoginGameCenter;
	public GameObject btnGameCenter;
	public GameObject m_bgLogin;
	public GameObject m_bgLogOut;

	public GameObject m_goNoRankA;
	public GameObject m_goNoRankB;

	public UILabel m_labelRankNumberA;
	public UILabel m_labelRankNumberB;

	//equipment
	public UITexture m_texBallA;
	public UITexture m_texBallB;
	public UITexture m_texLaneA;
	public UITexture m_texLaneB;
	public UITexture m_texPinA;
	public UITexture m_texPinB;
	public UITexture m_texInterior;
	public UILabel labelWeeklyClear;
	public GameObject m_btnTextureChange;

	private BallInfo m_ballInfo;
	private LaneInfo m_laneInfo;
	private PinInfo m_pinInfo;
	private bool m_bIsGpgLogin;

	/// <summary>
	/// Keys of icon downloads started for the current slots; StopAllAchievementIconWWW stops each
	/// one and then empties the list.
	/// </summary>
	private List<string> m_listAchievementIconKey = new List<string>();
	/// <summary>
	/// Slots cloned from achievementOriginalSlot for the current view; ClearSlot destroys them
	/// before a rebuild.
	/// </summary>
	private List<GameObject> m_listSlots = new List<GameObject>();
	/// <summary>
	/// Static, so IsPopup describes the class as a whole: an instance sets it to true in OnEnable
	/// and false in OnDisable.
	/// </summary>
	private static bool m_bIsPopup = false;

	/// <summary>
	/// Facebook login state seen at the last UpdateProfile; OnUpdate compares it with the live
	/// value to detect a change.
	/// </summary>
	private bool m_isFacebookLogin;

    public static bool IsPopup
    {
        get { return m_bIsPopup; }
    }

	/// <summary>
	/// Each of these properties returns the B widget when IsNewPinLane is set and the A widget
	/// otherwise, matching which of m_CenterA and m_CenterB UpdateEquipment activates.
	/// </summary>
	private UITexture texBall { get { return ABTestManager.Instance.IsNewPinLane ? m_texBallB : m_texBallA; } }
	private UITexture texLane { get { return ABTestManager.Instance.IsNewPinLane ? m_texLaneB : m_texLaneA; } }
	private UITexture texPin { get { return ABTestManager.Instance.IsNewPinLane ? m_texPinB : m_texPinA; } }

	private UILabel labelRankNumber { get { return ABTestManager.Instance.IsNewPinLane ? m_labelRankNumberB : m_labelRankNumberA; } }
	private GameObject goNoRank { get { return ABTestManager.Instance.IsNewPinLane ? m_goNoRankB : m_goNoRankA; } }
	private UISprite spriteTier { get { return ABTestManager.Instance.IsNewPinLane ? m_SpriteTierB : m_SpriteTierA; } }

	void Awake()
	{
		// All four buttons share one handler, which tells them apart by the GameObject passed in.
		UIEventListener.Get(btnLogin).onClick = OnClickFunction;
		UIEventListener.Get(btnGameCenter).onClick = OnClickFunction;
		UIEventListener.Get(btnMore).onClick = OnClickFunction;
		UIEventListener.Get(btnAchievement).onClick = OnClickFunction;

		if (m_btnTextureChange != null)
			m_btnTextureChange.SetActive(false);
	}

	protected override void OnIn(bool isFirstCall)
	{
		// UpdateProfile runs first because it caches m_isFacebookLogin, which OnUpdate compares
		// against. The game-center flag is cached just before SetGameCenterBg so the backgrounds
		// match it.
		UpdateProfile();
		UpdateGameCenterIcon();
		Update1on1Stat();
		UpdateEquipment();
		UpdateAchievement(isFirstCall);
		m_bIsGpgLogin = GameCenterManager.Instance.IsLogin;
		SetGameCenterBg();
	}

	private void SetGameCenterBg()
	{
		if (m_bgLogin != null)
        {
			m_bgLogin.SetActive(m_bIsGpgLogin);
		}
		if (m_bgLogOut != null)
        {
			m_bgLogOut.SetActive(!m_bIsGpgLogin);
		}
	}

	protected override void OnUpdate()
	{
		// UpdateProfile re-reads the flag, so this fires once per change rather than on every
		// update.
		if (m_isFacebookLogin != AccountManager.Instance.IsFacebookLogin)
		{
			UpdateProfile();
		}
		if (m_bIsGpgLogin != GameCenterManager.Instance.IsLogin)
		{
			// A change to logged-out is passed to GameCenterManager before the cache and the
			// backgrounds follow the new state.
			if (!GameCenterManager.Instance.IsLogin)
			{
				GameCenterManager.Instance.OnGpgLogout();
			}
			m_bIsGpgLogin = GameCenterManager.Instance.IsLogin;
			SetGameCenterBg();
		}
	}

	void OnEnable()
	{
        m_bIsPopup = true;
	}

    void OnDisable()
    {
        m_bIsPopup = false;
    }

	public void ChangeProfileTexture()
	{
		texProfile.mainTexture = AccountManager.Instance.ProfileTexture;
	}

	private void UpdateProfile()
	{
		ChangeProfileTexture();

		m_isFacebookLogin = AccountManager.Instance.IsFacebookLogin;

		labelLevel.text = AccountManager.Instance.Level.ToString();
		// Fraction of the bar, clamped to 0..1; e.g. Exp 150 of MaxExp 200 fills 0.75, and any Exp
		// above MaxExp fills 1.
		spriteExp.fillAmount = Mathf.Clamp01((float)AccountManager.Instance.Exp / (float)AccountManager.Instance.MaxExp);
		labelGameID.text = Localization.Get("PopupMyProfile_GameID", AccountManager.Instance.UID);
		texFlag.mainTexture = AccountInfoManager.LoadFlagTexture(AccountManager.Instance.CountryCode);

		if (m_isFacebookLogin) // facebook login
		{
			btnLogin.SetActive(false);
			loginRewardObject.SetActive(false);
            labelFacebookID.text = Localization.Get("PopupMyProfile_FacebookID", UIUtility.SetLabelTextPossible(labelFacebookID, AccountManager.Instance.Name, AccountManager.Instance.UID)); 
		}
		else if (CheckSkipFBLogin())
		{
			// In the phase that CheckSkipFBLogin detects, the login button and reward are hidden
			// even without a Facebook login.
			btnLogin.SetActive(false);
			loginRewardObject.SetActive(false);
            labelFacebookID.text = AccountManager.Instance.FacebookID;
        }
		else									// not facebook login
		{
			btnLogin.SetActive(true);

            // The login reward marker shows only when the shard allows the reward and the account
            // is not already a Facebook account.
            if (ShardConfigInfo.Instance.CanRecvFacebookLoginReward)
                loginRewardObject.SetActive(!AccountManager.Instance.IsFacebookAccount);
            else
                loginRewardObject.SetActive(false);

            labelFacebookID.text = AccountManager.Instance.FacebookID;
			AccountRewardInfo info = AccountRewardManager.Instance.GetRewardInfo(CommonDefine.RewardType.FacebookLogin);
			// With no reward info the label shows 0 chips.
			int rewardChip = info != null ? info.rewardCost : 0;
			labelLoginChip.text = Localization.Get("Number", rewardChip);
        }

		UpdateRank();
	}

	/// <summary>
	/// True only when PhaseManager reports the in-game phase for the argument combination true,
	/// false, false.
	/// </summary>
	bool CheckSkipFBLogin()
	{
		if (PhaseManager.Instance.IsInGamePhase(true, false, false))
			return true;

		return false;
	}

	private void UpdateGameCenterIcon()
	{
		btnGameCenter.SetActive(true);
        btnAchievement.SetActive(true);
	}

	private void Update1on1Stat()
	{
		// One-on-one figures exclude tournaments. E.g. 30 total wins and 50 plays, with 5
		// tournament wins and 10 tournament plays, give 25 of 40 at a rate of 62.5. Zero plays
		// give a rate of 0 instead of a division by zero.
		int winCnt = AccountStatisticsManager.Instance.TotalWinCount - AccountStatisticsManager.Instance.TournamentWonCnt;
		int playCnt = AccountStatisticsManager.Instance.TotalPlayCount - AccountStatisticsManager.Instance.TournamentPlayCnt;
		float winRate = playCnt == 0 ? 0 : (float)winCnt / (float)playCnt * 100f;
		label1on1Stat.text = Localization.Get("PanelPopupMyProfile_Win", winCnt, playCnt, winRate);

		m_labelTrickshoStat.text = Localization.Get("PanelPopupMyProfile_Win",
													AccountStatisticsManager.Instance.TrickShotWonCnt,
													AccountStatisticsManager.Instance.TrickShotPlayCnt,
													AccountStatisticsManager.Instance.TrickShotWinPercent);

		label1on1StatWinStreak.text = AccountStatisticsManager.Instance.MaxWinStreak.ToString();
		label1on1StatTotalWinning.text = Localization.Get("PopupMyProfile_TotalWinning", AccountStatisticsManager.Instance.TotalWinningChip);
		label1on1StatTotalStrike.text = AccountStatisticsManager.Instance.StrikeCount.ToString();
		label1on1StatTotalSpare.text = AccountStatisticsManager.Instance.SpareCount.ToString();
		labelTournament.text = Localization.Get("PanelPopupMyProfile_Win", AccountStatisticsManager.Instance.TournamentWonCnt, AccountStatisticsManager.Instance.TournamentPlayCnt, AccountStatisticsManager.Instance.TournamentWinPercent);
		labelPin100.text = Localization.Get("PanelPopupMyProfile_Win", AccountStatisticsManager.Instance.Pin100WonCnt, AccountStatisticsManager.Instance.Pin100PlayCnt, AccountStatisticsManager.Instance.Pin100WinPercent);
		labelQuickFire.text = Localization.Get("PanelPopupMyProfile_Win", AccountStatisticsManager.Instance.QuickFireWonCnt, AccountStatisticsManager.Instance.QuickFirePlayCnt, AccountStatisticsManager.Instance.QuickFireWinPercent);
		// Shows the number of entries in the weekly challenge state dictionary.
		labelWeeklyClear.text = WeeklyChallengeInfo.Instance.DicWeeklyChallengeState.Count.ToString();
	}

	/// <summary>
	/// Treats time as seconds and builds a days/hours/minutes string. Hours are written once there
	/// are days, and minutes once there are hours or days. E.g. 90061 becomes "1d 1h 1m", 3700
	/// becomes " 1h 1m" with a leading space, and anything under 60 becomes an empty string.
	/// </summary>
	private string GetPlayTimeText(float time)
	{
		time = time / 60f;
		int min = (int)(time % 60);
		time = time / 60f;
		int hour = (int)(time % 24);
		time = time / 24f;
		int day = (int)(time);

		string text = string.Empty;
		if (day > 0)
		{
			text += string.Format("{0}d", day);
		}

		if (day > 0 || hour > 0)
		{
			text += string.Format(" {0}h", hour);
		}

		if (day > 0 || hour > 0 || min > 0)
		{
			text += string.Format(" {0}m", min);
		}
		return text;
	}

	void OnClickFunction(GameObject go)
	{
		if (go == btnLogin)
		{
			FacebookManager.Instance.Login(null, true);
		}
		else if (go == btnGameCenter)
		{
			GameCenterManager.Instance.OpenLeaderboardUI();
		}
		else if (go == btnMore)
		{
			AchievementUI.Instance.OepnAchievementListUI();
		}
		else if (go == btnAchievement)
		{
			GameCenterManager.Instance.OpenAchievementsUI();
		}
	}

	private void UpdateRank()
	{
		CRankingInfo tInfo = RankManager.Instance.MyInfo(BKNetworkFrameworkCS.RankingType.League, 2);

		// With no league ranking info, the tier and rank widgets keep whatever they last showed.
		if ( tInfo == null )
		{
			return;
		}

		// 리그 가입되지 않음
		if ( tInfo.i32MainLeagueID == 0 )
		{
			spriteTier.gameObject.SetActive(false);
			goNoRank.SetActive( true );
			labelRankNumber.text = Localization.Get( "RankT_NoRank" );
		}
		else
		{
			goNoRank.SetActive( false );
			spriteTier.gameObject.SetActive( true);
			SetMark(tInfo.i32MainLeagueID);
		}
	}

	/// <summary>
	/// The localization key and the sprite name are both built by appending the league's strName,
	/// so each league name needs matching entries in both. If the league lookup returns null,
	/// neither widget changes.
	/// </summary>
	private void SetMark(int nID)
	{
		MyLeagueInfo tInfo = RankManager.Instance.GetMyLeagueInfo( nID );

		if (tInfo != null)
		{
			labelRankNumber.text = Localization.Get( "PanelPopupLeagueRank_Label" + tInfo.strName );
			spriteTier.spriteName = "A_LeagueIcon" + tInfo.strName;
		}
	}

	private void UpdateBallInfo(BallInfo info)
	{
		m_ballInfo = info;
		// Reads assetId from the given info directly, so a ball must be supplied here. The icon
		// comes from downloaded assets under the bundle name built from that id.
		texBall.mainTexture = DownloadAssetManager.Instance.GetAsset<Texture>("Ball", AssetBundleDefine.BallIconAssetBundleName(m_ballInfo.assetId));
	}

	private void UpdateLaneInfo(LaneInfo info)
	{
		m_laneInfo = info;
		texLane.mainTexture = DownloadAssetManager.Instance.GetAsset<Texture>("Lane", AssetBundleDefine.LaneIconAssetBundleName(m_laneInfo.assetId));
	}

	private void UpdatePinInfo(PinInfo info)
	{
		m_pinInfo = info;
		texPin.mainTexture = DownloadAssetManager.Instance.GetAsset<Texture>("Pin", AssetBundleDefine.PinIconAssetBundleName(m_pinInfo.assetId));
	}

	private void UpdateInteriorInfo(InteriorInfo info)
	{
		// This updater tolerates a missing widget or info. A null info falls back to a bundled
		// no-icon texture from Resources.
		if (m_texInterior == null) return;

		if (info != null)
		{
			m_texInterior.mainTexture = DownloadAssetManager.Instance.GetAsset<Texture>(info.AssetID, "subcategory");
		}
		else
		{
			m_texInterior.mainTexture = (Texture)Resources.Load("OffLine/BowlingAlley_New/No_icon");
		}
	}

	private void UpdateEquipment()
	{
		m_CenterA.SetActive(!ABTestManager.Instance.IsNewPinLane);
		m_CenterB.SetActive(ABTestManager.Instance.IsNewPinLane);

		UpdateBallInfo(EquipmentManager.Instance.CurrentBallInfo);
		UpdateLaneInfo(EquipmentManager.Instance.CurrentLaneInfo);
		UpdatePinInfo(EquipmentManager.Instance.CurrentPinInfo);

        // The interior icon is updated only in the B layout.
        if(ABTestManager.Instance.IsNewPinLane)
        {
            UpdateInteriorInfo(EquipmentManager.Instance.CurrInteriorInfo);
        }
	}

    private void UpdateAchievement(bool isFirstCall)
    {
		labelLatestAchievements.text = Localization.Get("PopupMyProfile_Achievement", GALNEVEX.AchievementManager.Instance.ClearCount, AchievementInfoManager.Instance.AchievementCount);
        // The template is hidden on the first call, so clones made from it start inactive until
        // MakeAchievementSlot activates them.
        if (isFirstCall)
            achievementOriginalSlot.SetActive(false);

        // Old slots and their downloads are removed before new ones are made, so repeated opens do
        // not pile up slots.
        ClearSlot();
        
        AchievementInfo[] latestComplete = GALNEVEX.AchievementManager.Instance.GetLatestCompleteInfo();
        // With no recent achievements, the grid is left empty and is not repositioned.
        if (latestComplete.Length == 0)
            return;

        foreach(AchievementInfo info in latestComplete)
        {
            if (info != null)
                MakeAchievementSlot(info);
        }

        // Sorting None stops the grid from reordering children, so slots are laid out in the order
        // they were added.
        achievementUiGrid.sorting = UIGrid.Sorting.None;
        achievementUiGrid.Reposition();
    }

    private void ClearSlot()
    {
        StopAllAchievementIconWWW();
        foreach(var go in m_listSlots)
        {
            // DestroyImmediate removes the slot at once. A deferred Destroy would leave it as a
            // grid child until the end of the frame, after Reposition has already run.
            DestroyImmediate(go);
        }
        m_listSlots.Clear();
    }

    private void StopAllAchievementIconWWW()
    {
        foreach(string key in m_listAchievementIconKey)
        {
			WWWManager.Instance.StopWWW(key);
        }

        m_listAchievementIconKey.Clear();
    }

    private void MakeAchievementSlot(AchievementInfo info)
    {
        // The clone comes from the inactive template and is then activated and parented under the
        // grid before Play starts its icon load.
        GameObject slot = Instantiate<GameObject>(achievementOriginalSlot);
        slot.SetActive(true);

        PanelPopupMyProfileAchievementSlot component = slot.GetComponent<PanelPopupMyProfileAchievementSlot>();
        Utility.SetParentSaveChildLocalTranform(achievementUiGrid.transform, slot.transform);
        // The key is built from the same icon URL that Play loads, and it is kept so
        // StopAllAchievementIconWWW can stop that request on the next clear.
        m_listAchievementIconKey.Add( WWWManager.MakePrivateKey( info.iconUrl ) );
        component.Play(info);

        m_listSlots.Add(slot);
    }
}
