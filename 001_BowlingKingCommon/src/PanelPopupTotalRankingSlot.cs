/*
 * Fills one row of a ranking or friend list from one of three sources: a current ranking entry, a
 * friend, or a past ranking entry. Each Play method stores its source, clears the other two and
 * resets the picture flag. OnEnable then loads a Facebook profile picture at most once per fill,
 * and the challenge button starts a friend match with whichever source is set. Rows for the local
 * player, matched by PID, use the account's own texture and hide the challenge button.
 */
using UnityEngine;
using BKNetworkFrameworkCS;

public class PanelPopupTotalRankingSlot : MonoBehaviour
{
    public GameObject BtnChallenge;
    public GameObject goLevelStar;
    public UILabel labelLevel;
    public UILabel labelTotalWinning;
    public UITexture texPicture;
    public UILabel labelRankNumber;
    public UILabel labelName;
    public UISprite SpriteMedal;
    public UITexture texFlag;

    /// <summary>
    /// True once the picture is settled for the current data. OnEnable sets it on its first run, or
    /// a Play method sets it after using the account texture. Each Play method resets it first.
    /// </summary>
    bool m_isCallLoadPicture = false;

    CRankingUserData m_RankInfo = null;
    FriendInfo m_FriendInfo = null;
    CRankingUserHistory m_LastRankInfo = null;

    PanelSingleRankFriendProfile m_panelProfile = null;

    void Awake()
    {
        if( null != BtnChallenge)
        {
            UIEventListener.Get(BtnChallenge).onClick = OnClickFunction;
        }
    }

    void OnClickFunction(GameObject go)
    {
        if(BtnChallenge == go)
        {
            PlayGameMatch();
        }
    }

    void PlayGameMatch()
    {
        if(null != m_RankInfo)
        {
            // The sources are checked in this order, but each Play method keeps only one of them
            // non-null, so at most one call is made.
            PlayWithFriendManager.Instance.ReadyFriendBattle(m_RankInfo.UserUID, m_RankInfo.UserPID, m_RankInfo.Nick, m_RankInfo.FacebookUID, m_RankInfo.CountryCode);
        }
        else if(null != m_FriendInfo)
        {
            PlayWithFriendManager.Instance.ReadyFriendBattle(m_FriendInfo.uid, m_FriendInfo.pid, m_FriendInfo.name, m_FriendInfo.facebookId, m_FriendInfo.countryCode);
        }
        else if(null != m_LastRankInfo)
        {
            PlayWithFriendManager.Instance.ReadyFriendBattle(m_LastRankInfo.UserUID, m_LastRankInfo.UserPID, m_LastRankInfo.Nick, m_LastRankInfo.FacebookUID, m_LastRankInfo.CountryCode);
        }

        // These steps run whichever source was used.
        PopupUI.Instance.ClosTotalRanking();
        GameManager.Instance.ChangeUIMode(CommonDefine.UIMode.Ranking_PlayWithFriends);
        // When both the A/B trickshot flag and the shard's TrickShotFriendMatch are on, the game
        // goes to the friend menu, otherwise straight to stage select.
        if (ABTestManager.Instance.GetTrickshotEnable && ShardConfigInfo.Instance.TrickShotFriendMatch)
        {
            GameManager.Instance.ChangeGameMode(CommonDefine.GameMode.PlayWithFriendMenu);
            PhaseMainmenu.SetState(PhaseMainmenu.State.Menu);
        }
        else
        {
            GameManager.Instance.ChangeGameMode(CommonDefine.GameMode.PlayWithFriends);
            PhaseMainmenu.SetState(PhaseMainmenu.State.StageSelect);
        }
    }

    void OnEnable()
    {
        if(m_isCallLoadPicture)
        {
            return;
        }
        // Set before the empty-ID checks, so a row with no Facebook ID doesn't retry on later
        // enables until a Play call resets the flag.
        m_isCallLoadPicture = true;

        if( null != m_RankInfo )
        {
            if( string.IsNullOrEmpty(m_RankInfo.FacebookUID))
            {
                return;
            }

            // The reply arrives through OnUserProfileTextureDelegate.
            FacebookManager.Instance.GetUserProfileTexture(m_RankInfo.FacebookUID, OnUserProfileTextureDelegate);
        }
        else if( null != m_FriendInfo)
        {
            if(string.IsNullOrEmpty(m_FriendInfo.facebookId))
            {
                return;
            }
            FacebookManager.Instance.GetUserProfileTexture(m_FriendInfo.facebookId, OnUserProfileTextureDelegate);
        }
        else if(null != m_LastRankInfo )
        {
            if(string.IsNullOrEmpty(m_LastRankInfo.FacebookUID))
            {
                return;
            }
            FacebookManager.Instance.GetUserProfileTexture(m_LastRankInfo.FacebookUID, OnUserProfileTextureDelegate);
        }
    }

    public void PlayFriendInfo(FriendInfo info)
    {
        m_isCallLoadPicture = false;
        m_FriendInfo = info;
        m_RankInfo = null;
        m_LastRankInfo = null;

        if(null != m_FriendInfo )
        {
            if (null != goLevelStar)
            {
                goLevelStar.SetActive(false);
            }
            // Friend rows show the name and a dash for rank and winnings, with no level or medal.
            labelName.gameObject.SetActive(true);
            labelLevel.gameObject.SetActive(false);
            labelRankNumber.gameObject.SetActive(true);
            labelTotalWinning.gameObject.SetActive(true);
            SpriteMedal.gameObject.SetActive(false);

            labelName.text = m_FriendInfo.name;
            labelRankNumber.text = "-";
            labelTotalWinning.text = "-";

            if (null != BtnChallenge)
            {
                // The button is hidden when the friend's PID is the local player's.
                BtnChallenge.SetActive(m_FriendInfo.pid != AccountManager.Instance.PID);
            }

            if (null != texFlag)
            {
                texFlag.mainTexture = AccountInfoManager.LoadFlagTexture(info.countryCode);
            }

            if (m_FriendInfo.pid == AccountManager.Instance.PID)
            {
                // For the player's own row the account texture is used, and the picture is marked
                // done so OnEnable won't fetch it.
                m_isCallLoadPicture = true;
                texPicture.mainTexture = AccountManager.Instance.ProfileTexture;
            }
        }
    }

    public void PlayLastRankInfo(CRankingUserHistory info)
    {
        m_isCallLoadPicture = false;
        m_LastRankInfo = info;
        m_RankInfo = null;
        m_FriendInfo = null;

        if (null != info)
        {
            if (info.UserPID == AccountManager.Instance.PID)
            {
                if (null != BtnChallenge)
                {
                    BtnChallenge.SetActive(false);
                }

                m_isCallLoadPicture = true;
                texPicture.mainTexture = AccountManager.Instance.ProfileTexture;
            }
            else
            {
                if (null != BtnChallenge)
                {
                    BtnChallenge.SetActive(true);
                }
            }

            labelName.gameObject.SetActive(true);
            labelTotalWinning.gameObject.SetActive(true);

            if (null != texFlag)
            {
                texFlag.mainTexture = AccountInfoManager.LoadFlagTexture(info.CountryCode);
            }

            if (null != goLevelStar)
            {
                goLevelStar.SetActive(true);
            }
            labelLevel.gameObject.SetActive(true);

            labelName.text = UIUtility.SetLabelTextPossible(labelName, info.Nick, info.UserUID);

            // Ranks 1 to 3 swap the number for a gold, silver or bronze medal sprite. Other ranks
            // show as text.
            if (info.Ranking == 1)
            {
                labelRankNumber.gameObject.SetActive(false);
                SpriteMedal.gameObject.SetActive(true);
                SpriteMedal.spriteName = "MedalGold";
            }
            else if (info.Ranking == 2)
            {
                labelRankNumber.gameObject.SetActive(false);
                SpriteMedal.gameObject.SetActive(true);
                SpriteMedal.spriteName = "MedalSilver";
            }
            else if (info.Ranking == 3)
            {
                labelRankNumber.gameObject.SetActive(false);
                SpriteMedal.gameObject.SetActive(true);
                SpriteMedal.spriteName = "MedalBronze";
            }
            else
            {
                SpriteMedal.gameObject.SetActive(false);
                labelRankNumber.gameObject.SetActive(true);
                labelRankNumber.text = info.Ranking.ToString();
            }

            // Past-ranking rows show Score through NumberToString and take the level from
            // i16Level.
            labelTotalWinning.text = CommonDefine.NumberToString(info.Score);
            labelLevel.text = info.i16Level.ToString();
        }
    }

    public void Play(CRankingUserData info)
    {
        m_isCallLoadPicture = false;
        m_RankInfo = info;
        m_FriendInfo = null;
        m_LastRankInfo = null;

        // A null entry fills the row with the local account: its name, level, flag and picture,
        // with dashes for rank and winnings and no challenge button.
        if ( null == info)
        {
            if (null != goLevelStar)
            {
                goLevelStar.SetActive(true);
            }
            labelName.gameObject.SetActive(true);
            labelLevel.gameObject.SetActive(true);
            labelRankNumber.gameObject.SetActive(true);
            labelTotalWinning.gameObject.SetActive(true);
            SpriteMedal.gameObject.SetActive(false);

            m_isCallLoadPicture = true;
            texPicture.mainTexture = AccountManager.Instance.ProfileTexture;
            labelName.text = UIUtility.SetLabelTextPossible(labelName, AccountManager.Instance.Name, AccountManager.Instance.UID);
            labelLevel.text = AccountManager.Instance.Level.ToString();
            labelRankNumber.text = "-";
            labelTotalWinning.text = "-";

            if (null != BtnChallenge)
            {
                BtnChallenge.SetActive(false);
            }

            if( null != texFlag)
            {
                texFlag.mainTexture = AccountInfoManager.LoadFlagTexture(AccountManager.Instance.CountryCode);
            }
        }
        else
        {
            if (info.UserPID == AccountManager.Instance.PID)
            {
                if( null != BtnChallenge )
                {
                    BtnChallenge.SetActive(false);
                }

                m_isCallLoadPicture = true;
                texPicture.mainTexture = AccountManager.Instance.ProfileTexture;
            }
            else
            {
                if (null != BtnChallenge)
                {
                    BtnChallenge.SetActive(true);
                }
            }

            labelName.gameObject.SetActive(true);
            labelTotalWinning.gameObject.SetActive(true);

            if(null != texFlag)
            {
                texFlag.mainTexture = AccountInfoManager.LoadFlagTexture(info.CountryCode);
            }

            if (null != goLevelStar )
            {
                goLevelStar.SetActive(true);
            }
            labelLevel.gameObject.SetActive(true);

            labelName.text = UIUtility.SetLabelTextPossible(labelName, info.Nick, info.UserUID);

            if (info.Ranking == 1)
            {
                labelRankNumber.gameObject.SetActive(false);
                SpriteMedal.gameObject.SetActive(true);
                SpriteMedal.spriteName = "MedalGold";
            }
            else if(info.Ranking == 2)
            {
                labelRankNumber.gameObject.SetActive(false);
                SpriteMedal.gameObject.SetActive(true);
                SpriteMedal.spriteName = "MedalSilver";
            }
            else if(info.Ranking == 3)
            {
                labelRankNumber.gameObject.SetActive(false);
                SpriteMedal.gameObject.SetActive(true);
                SpriteMedal.spriteName = "MedalBronze";
            }
            else
            {
                SpriteMedal.gameObject.SetActive(false);
                labelRankNumber.gameObject.SetActive(true);
                // A rank of 0 or below shows a dash instead of a number.
                if (0 >= info.Ranking)
                {
                    labelRankNumber.text = "-";
                }
                else
                {
                    labelRankNumber.text = info.Ranking.ToString();
                }
            }

            // Scores of 0 or below also show a dash, while positive ones go through
            // NumberToString.
            if( 0 >= info.Score)
            {
                labelTotalWinning.text = "-";
            }
            else
            {
                labelTotalWinning.text = CommonDefine.NumberToString(info.Score);
            }
            labelLevel.text = info.Level.ToString();
        }
    }

    void OnUserProfileTextureDelegate(bool success, Texture2D texture)
    {
        // A failed load, or a row without a picture texture, keeps the current picture.
        if (success && null != texPicture)
        {
            texPicture.mainTexture = texture;
        }
    }
}
