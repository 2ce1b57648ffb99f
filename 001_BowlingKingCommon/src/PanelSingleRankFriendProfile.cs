/*
 * Shows a ranked friend's profile popup: the data passed to SetData is drawn into level,
 * experience bar, nickname, flag, photo, medal or rank label, and season stats each time the panel
 * comes in. SetData must run before the panel opens, since every update reads m_data. The match
 * button readies a friend battle against that user and moves the game into friend play.
 */
using UnityEngine;
using BKNetworkFrameworkCS;

public class PanelSingleRankFriendProfile : UIPopupPanel
{
	// Profile
	public UITexture texFlag;
	public UITexture texProfile;
	public UILabel labelLevel;
	public UISprite spriteExp;
	public UILabel labelGameId;
	public UILabel labelFacebookId;

	// Medal
	public UnityEngine.GameObject spriteGoldMedal;
	public UnityEngine.GameObject spriteSilverMedal;
	public UnityEngine.GameObject spriteBronzeMedal;

	public UILabel labelRankNumber;
	public UILabel labelNoRankNumber;

	public UILabel labelPlayerStat;

	public UnityEngine.GameObject btnGameMatch;

	private CRankingUserData m_data;

	void Awake()
	{
		UIEventListener.Get(btnGameMatch).onClick = OnClickFunction;
	}

	protected override void OnIn(bool isFirstCall)
	{
		UpdateProfile();
		UpdateRanking();
		UpdateSeasonStats();
	}

	void OnUserProfileTextureDelegate(bool success, Texture2D texture)
	{
		if( true == success && null != texProfile )
			texProfile.mainTexture = texture;
	}

	public void SetData(CRankingUserData data)
	{
		m_data = data;
	}

	void UpdateProfile()
	{
		// The default picture goes in first; when the friend has a Facebook UID, the callback
		// swaps in the fetched photo only if the fetch succeeds.
		texProfile.mainTexture = AccountInfoManager.Instance.DefaultProfileTexture;

		if( false == string.IsNullOrEmpty(m_data.FacebookUID) )
			FacebookManager.Instance.GetUserProfileTexture( m_data.FacebookUID, OnUserProfileTextureDelegate );

		labelLevel.text = m_data.Level.ToString();
		// The bar shows the share of this level's experience already earned, e.g. 50 of 200 gives
		// 0.25; Clamp01 keeps the fill within 0 to 1.
		spriteExp.fillAmount = Mathf.Clamp01( (float)m_data.Exp / (float)AccountInfoManager.Instance.GetLevelMaxExp( m_data.Level ) );

		labelGameId.text = Localization.Get("PopupFriendProfile_GameID", m_data.Nick);

		texFlag.mainTexture = AccountInfoManager.LoadFlagTexture(m_data.CountryCode);
	}

	void UpdateRanking()
	{
		// Medal
		spriteGoldMedal.SetActive(m_data.Ranking == 1);
		spriteSilverMedal.SetActive(m_data.Ranking == 2);
		spriteBronzeMedal.SetActive(m_data.Ranking == 3);
		bool hasMeadal = (m_data.Ranking == 1 || m_data.Ranking == 2 || m_data.Ranking == 3);

		// Rank
		labelRankNumber.gameObject.SetActive(hasMeadal);
		labelRankNumber.text = CommonDefine.NumberToRankString(m_data.Ranking);
		labelNoRankNumber.gameObject.SetActive(!hasMeadal);
		labelNoRankNumber.text = CommonDefine.NumberToRankString(m_data.Ranking);
	}

	void UpdateSeasonStats()
	{
		labelPlayerStat.text = Localization.Get( "PopupFriendProfile_SingleRank_SeasonStat", m_data.Score, m_data.TotalGame );
	}

	void PlayGameMatch()
	{
		PlayWithFriendManager.Instance.ReadyFriendBattle(m_data.UserUID, m_data.UserPID, m_data.Nick, m_data.FacebookUID, m_data.CountryCode, false);

		Out();
		PopupUI.Instance.CloseLeagueRank();

		GameManager.Instance.ChangeUIMode ( CommonDefine.UIMode.PlayWithFriends );
		
		// With both trick-shot flags on, the flow lands on the friend-play menu; otherwise it goes
		// straight to stage selection.
		if(ABTestManager.Instance.GetTrickshotEnable == true && ShardConfigInfo.Instance.TrickShotFriendMatch)
		{
			GameManager.Instance.ChangeGameMode ( CommonDefine.GameMode.PlayWithFriendMenu );
			PhaseMainmenu.SetState(PhaseMainmenu.State.Menu);
		}
		else
		{
			GameManager.Instance.ChangeGameMode ( CommonDefine.GameMode.PlayWithFriends );
			PhaseMainmenu.SetState ( PhaseMainmenu.State.StageSelect );	
		}
	}

	void OnClickFunction(GameObject go)
	{
		if( go == btnGameMatch )
		{
			PlayGameMatch();
		}
	}
}
