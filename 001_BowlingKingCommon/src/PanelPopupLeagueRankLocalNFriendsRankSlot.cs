/*
 * Fills one row of the local or friends league ranking. The isInList flag tells whether the row
 * belongs to the fetched list or is the player's own row appended after it. The profile picture is
 * requested once per Play, only when Unity reports the row visible, and a click opens the shared
 * profile popup with this row's data.
 */
using UnityEngine;
using BKNetworkFrameworkCS;

public class PanelPopupLeagueRankLocalNFriendsRankSlot : MonoBehaviour
{
	// Rank number
	public UILabel labelRankNumber;
	// National flag
	public UITexture texFlag;
	// Tier
	public UISprite spriteTier;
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
			
		// Set before the Facebook ID check, so a row without an ID makes no later attempt either.
		m_isCallLoadPicture = true;
		if (string.IsNullOrEmpty(m_info.FacebookUID))
		{
			return;
		}
		
		// Call facebook profile picture
		FacebookManager.Instance.GetUserProfileTexture(m_info.FacebookUID, OnUserProfileTextureDelegate);
	}
	#endregion
	
	public void Play(CRankingUserData info, bool isInList, PanelPopupRankFriendProfile panelProfile)
	{		
		m_isCallLoadPicture = false;
		m_info = info;
		m_panelProfile = panelProfile;
		
		if (isInList)
		{
			// Inside the list, rank 0 shows "-", ranks 1 to 3 rely on the medal marks set below,
			// and larger ranks show the number.
			if (m_info.Ranking == 0)
			{
				labelRankNumber.gameObject.SetActive(true);
				labelRankNumber.text = "-";
			}
			else if (m_info.Ranking <= 3)
			{
				labelRankNumber.gameObject.SetActive(false);
			}
			else
			{
				labelRankNumber.gameObject.SetActive(true);
				labelRankNumber.text = m_info.Ranking.ToString();
			}
		}
		else
		{
			// Outside the list, the label text is "-" whatever the rank.
			labelRankNumber.text = "-";
		}
		
		texFlag.mainTexture =  AccountInfoManager.LoadFlagTexture(info.CountryCode);
		spriteTier.spriteName = RankManager.Instance.GetTierSpriteName(info.Tier);
		spriteTier.gameObject.SetActive(false);

		labelName.text = info.Nick;
		labelTotalWinning.text = CommonDefine.NumberToString(info.Score, true);
		
		goMe.SetActive(info.UserPID == AccountManager.Instance.PID);
		goOther.SetActive(!(info.UserPID == AccountManager.Instance.PID));
		
		goGold.SetActive(info.Ranking == 1);
		goSilver.SetActive(info.Ranking == 2);
		goBronze.SetActive(info.Ranking == 3);
		
		if (isInList)
		{
			gameObject.name = string.Format("{0:0000}", info.Ranking);
		}
		else
		{
			// An out-of-list row is named "9999", so name ordering puts it after zero-padded ranks
			// such as "0042".
			gameObject.name = "9999";
		}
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
		if(success)
		{	
			if (texPicture != null)
				texPicture.mainTexture = texture;
		}
	}
	#endregion
}
