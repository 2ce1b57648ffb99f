/*
 * Fills one row of the global ranking list from a CRankingUserData: rank number or medal, flag,
 * name, score and a marker for the local player. Play also renames the GameObject to the padded
 * rank. The profile picture is requested from Facebook only the first time the row becomes visible
 * after Play. Tapping the row hands this row's data to the shared profile popup and opens it.
 */
using UnityEngine;
using BKNetworkFrameworkCS;

public class PanelPopupLeagueRankTotalWinningGlobalRankSlot : MonoBehaviour
{
	public UILabel labelRankNumber;
	public UITexture texFlag;
	public UITexture texPicture;
	public UILabel labelName;
	public UILabel labelTotalWinning;
	public GameObject btnSlot;
	public GameObject goMe;
	public GameObject goOther;

	public GameObject goGold;
	public GameObject goSilver;
	public GameObject goBronze;

	/// <summary>
	/// Limits the picture request to one per Play; Play clears it.
	/// </summary>
	private bool m_isCallLoadPicture;

	private CRankingUserData m_info;
	private PanelPopupRankFriendProfile m_panelProfile;

	#region unity mesages
	void Awake()
	{
		UIEventListener.Get(btnSlot).onClick = OnClickFunction;
	}
	void OnBecameVisible()
	{
		// Unity calls this when a renderer becomes visible, so rows scrolled out of view never
		// request their picture.
		if(m_isCallLoadPicture)
			return;
		m_isCallLoadPicture = true;

		// The flag is already set, so a row without a Facebook UID never retries.
		if(string.IsNullOrEmpty(m_info.FacebookUID))
			return;

		FacebookManager.Instance.GetUserProfileTexture(m_info.FacebookUID, OnUserProfileTextureDelegate);
	}
	#endregion

	public void Play(CRankingUserData info, PanelPopupRankFriendProfile panelProfile)
	{
		m_isCallLoadPicture = false;
		m_info = info;
		m_panelProfile = panelProfile;

		// 랭킹 숫자
		gameObject.name = string.Format("{0:0000}", info.Ranking);
		// The object name is the rank padded to four digits, so rank 7 becomes "0007" and the grid
		// sorts rows by it. Ranks 1 to 3 hide the number and show a medal instead.
		if(m_info.Ranking <= 3)
			labelRankNumber.gameObject.SetActive(false);
		else
		{
			labelRankNumber.gameObject.SetActive(true);
			labelRankNumber.text = m_info.Ranking.ToString();
		}

		texFlag.mainTexture = AccountInfoManager.LoadFlagTexture(m_info.CountryCode);
		labelName.text = UIUtility.SetLabelTextPossible(labelName, m_info.Nick, CommonDefine.PIDToUID(info.UserPID));
		labelTotalWinning.text = CommonDefine.NumberToString(m_info.Score, true);

		// Exactly one of the two markers is shown, depending on whether the row's PID matches the
		// logged-in account.
		goMe.SetActive(m_info.UserPID == AccountManager.Instance.PID);
		goOther.SetActive(m_info.UserPID != AccountManager.Instance.PID);

		goGold.SetActive(m_info.Ranking == 1);
		goSilver.SetActive(m_info.Ranking == 2);
		goBronze.SetActive(m_info.Ranking == 3);
	}

	void OnClickFunction(GameObject go)
	{
		if(go == btnSlot)
		{
			// The profile panel is shared by all rows, so its data must be set before the popup is
			// played.
			m_panelProfile.SetData(m_info);

			UIPopupPanelManager.PlayPopup(m_panelProfile);
		}
	}

	void OnUserProfileTextureDelegate(bool success, Texture2D texture)
	{
		// The callback can arrive after the row is gone. Unity's null test on texPicture covers a
		// destroyed object, and failed loads leave the old texture.
		if(success && texPicture != null)
		{
			texPicture.mainTexture = texture;
		}
	}
}
