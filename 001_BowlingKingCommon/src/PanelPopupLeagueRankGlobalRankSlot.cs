/*
 * Fills one row of the global league ranking from a CRankingUserData: rank number or medal, flag,
 * name, score, and a me/other highlight. The profile picture is requested at most once per Play,
 * when the row becomes visible, and a click opens the shared profile popup with this row's data.
 */
using UnityEngine;
using BKNetworkFrameworkCS;

public class PanelPopupLeagueRankGlobalRankSlot : MonoBehaviour
{
	// Rank number
	public UILabel labelRankNumber;
	// National flag
	public UITexture texFlag;
	// Profile picture
	public UITexture texPicture;
	// Player name
	public UILabel labelName;
	// Total winning
	public UILabel labelTotalWinning;
	
	public GameObject btnSlot;
	public GameObject goMe;
	public GameObject goOther;
	public GameObject goGold;
	public GameObject goSilver;
	public GameObject goBronze;
	
	// Whether picture's loaded or not
	bool m_isCallLoadPicture;
	
	CRankingUserData m_info;
	PanelPopupRankFriendProfile m_panelProfile;
	
	void Awake()
	{
		UIEventListener.Get(btnSlot).onClick = OnClickFunction;
	}
	
	#region MonoBehaviour
	void OnBecameVisible()
	{
		if (m_isCallLoadPicture)
		{
			return;
		}
			
		// The flag is set before the Facebook ID check, so a row without an ID makes no further
		// attempt until the next Play.
		m_isCallLoadPicture = true;
		if (string.IsNullOrEmpty(m_info.FacebookUID))
		{
			return;
		}
		
		// Call facebook profile picture
		FacebookManager.Instance.GetUserProfileTexture(m_info.FacebookUID, OnUserProfileTextureDelegate);
	}
	#endregion
	
	public void Play(CRankingUserData info, PanelPopupRankFriendProfile panelProfile)
	{		
		m_isCallLoadPicture = false;
		m_info = info;
		m_panelProfile = panelProfile;
		if (texPicture != null)
			texPicture.mainTexture = AccountInfoManager.Instance.DefaultProfileTexture;
		// Unity sends OnBecameVisible only when visibility changes, so a row that is already
		// visible when Play runs starts the picture load here.
		Renderer slotRenderer = GetComponent<Renderer>();
		if (slotRenderer != null && slotRenderer.isVisible)
			OnBecameVisible();
		
		// Rank 42 becomes "0042"; the zero-padded name keeps name order equal to rank order up to
		// 9999.
		gameObject.name = string.Format("{0:0000}", info.Ranking);
		
		// Ranks 1 to 3 show only the gold, silver or bronze mark set below, with no number.
		if (m_info.Ranking <= 3)
		{
			labelRankNumber.gameObject.SetActive(false);
		}
		else
		{
			labelRankNumber.gameObject.SetActive(true);
			labelRankNumber.text = m_info.Ranking.ToString();
		}
		texFlag.mainTexture =  AccountInfoManager.LoadFlagTexture(m_info.CountryCode);

		labelName.text = m_info.Nick;
		labelTotalWinning.text = CommonDefine.NumberToString(m_info.Score, true);
		
		goMe.SetActive(m_info.UserPID == AccountManager.Instance.PID);
		goOther.SetActive(!(m_info.UserPID == AccountManager.Instance.PID));
		
		goGold.SetActive(m_info.Ranking == 1);
		goSilver.SetActive(m_info.Ranking == 2);
		goBronze.SetActive(m_info.Ranking == 3);
	}
	
	void OnClickFunction(GameObject go)
	{
		if(go == 	btnSlot)
		{
			m_panelProfile.SetData(m_info);
			UIPopupPanelManager.PlayPopup(m_panelProfile);
			
		}
	}
		
	#region Facebook
	void OnUserProfileTextureDelegate(bool success, Texture2D texture)
	{
		// On failure, the default profile texture set in Play stays.
		if(success)
		{	
			if (texPicture != null)
				texPicture.mainTexture = texture;
		}
	}
	#endregion
}
