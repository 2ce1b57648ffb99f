/*
 * Friend profile popup from a ranking list. SetData must be called before the popup is shown,
 * because OnIn reads m_data in four update steps that fill the profile, stats, 1on1 score and
 * match button. The profile picture starts as the default texture and is replaced when the
 * Facebook texture arrives through the callback. Pressing the match button readies a friend
 * battle, closes the popups and switches UI and game modes.
 */
using UnityEngine;

using BKNetworkFrameworkCS;

public class PanelPopupRankFriendProfile : UIPopupPanel {

	#region Variable
	public UITexture texFlag;
	public UITexture texProfile;
	public UILabel labelLevel;
	public UISprite spriteExp;
	public UILabel labelGameId;
	public UILabel labelFacebookId;
	public UISprite spriteTier;
	public UILabel labelRankNumber;
	public UILabel labelPlayerStat;
	public UILabel labelWinStreak;
	public UILabel label1on1Stat;
	public GameObject btnGameMatch;

	CRankingUserData m_data;
	#endregion

	#region UnityFunction
	void Awake()
	{
		UIEventListener.Get(btnGameMatch).onClick = OnClickFunction;
	}

	protected override void OnIn(bool isFirstCall)
	{
		UpdateProfile();
		UpdatePlayerStat();
		Update1on1Stat();
		UpdateGameMatch();
	}
	#endregion

	/// <summary>
	/// On failure the default texture set in UpdateProfile stays in place.
	/// </summary>
	void OnUserProfileTextureDelegate(bool success, Texture2D texture)
	{
		if (success && texProfile != null)
			texProfile.mainTexture = texture;
	}
	public void SetData(CRankingUserData data)
	{
		m_data = data;
	}

	void UpdateProfile()
	{
		texProfile.mainTexture = AccountInfoManager.Instance.DefaultProfileTexture;
		if (!string.IsNullOrEmpty(m_data.FacebookUID))
			FacebookManager.Instance.GetUserProfileTexture(m_data.FacebookUID, OnUserProfileTextureDelegate);

		labelLevel.text = m_data.Level.ToString();
		// Fill is Exp divided by the level's max Exp, clamped to 0..1. For example, 150 of 300
		// gives 0.5.
		spriteExp.fillAmount = Mathf.Clamp01((float)m_data.Exp / AccountInfoManager.Instance.GetLevelMaxExp(m_data.Level));

		labelGameId.text = Localization.Get("PopupFriendProfile_GameID", UIUtility.SetLabelTextPossible(labelGameId, m_data.Nick, m_data.UserUID));

        texFlag.mainTexture = AccountInfoManager.LoadFlagTexture(m_data.CountryCode);
		
		spriteTier.gameObject.SetActive(true);

        // The rank number is visible only for tier 1, but its text is set in every case.
        labelRankNumber.gameObject.SetActive(m_data.Tier == 1);
		labelRankNumber.text = CommonDefine.NumberToRankString(m_data.Ranking);
	}

	void UpdatePlayerStat()
	{
		// Win rate is truncated to an integer; for example, 7 wins in 9 games gives 77. It stays 0
		// when no games were played, which avoids dividing by zero.
		int winRate = 0;
		if (m_data.TotalGame != 0)
			winRate = (int)((float)m_data.TotalWin / (float)m_data.TotalGame * 100f);
		labelPlayerStat.text = Localization.Get("PopupFriendProfile_PlayerStat", m_data.TotalWin, m_data.TotalGame, winRate);
		labelWinStreak.text = m_data.TopWinStreak.ToString();
	}
	void Update1on1Stat()
	{
		label1on1Stat.text = Localization.Get("PopupFriendProfile_1on1Stat", m_data.Score);
	}

	void UpdateGameMatch()
	{
		// The match button is hidden when the profile is the player's own UID.
		btnGameMatch.SetActive(m_data.UserUID != AccountManager.Instance.UID);
	}
	/// <summary>
	/// Readies the friend battle with the friend's identity, then closes this popup and the league
	/// rank popup before changing modes. When both the trickshot A/B flag and the shard
	/// friend-match setting are on, it goes to the friend menu; otherwise it goes straight to stage
	/// select.
	/// </summary>
	void PlayGameMatch()
	{
		PlayWithFriendManager.Instance.ReadyFriendBattle(
			m_data.UserUID,
			m_data.UserPID,
			m_data.Nick,
			m_data.FacebookUID,
			m_data.CountryCode,
			false
			);
		Out();
		PopupUI.Instance.CloseLeagueRank();
		GameManager.Instance.ChangeUIMode(CommonDefine.UIMode.PlayWithFriends);
        if ( ABTestManager.Instance.GetTrickshotEnable && ShardConfigInfo.Instance.TrickShotFriendMatch )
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
	void OnClickFunction(GameObject go)
	{
		if(go == btnGameMatch)
		{
			PlayGameMatch();
		}
	}
}
