/*
 * Shows one row of a league ranking list. Play copies a CRankingUserData into the rank label,
 * flag, name, score, medal and me/other markers, and names the GameObject after the rank. The
 * profile picture is requested from Facebook the first time the row becomes visible after each
 * Play. A click on the row opens the given profile panel with the stored data. A click on the
 * match button starts a friend battle with that user and changes the game mode. Play must run
 * before the row is shown or clicked, because those handlers read m_info.
 */
using UnityEngine;
using BKNetworkFrameworkCS;

public class PanelPopupLeagueRankSingleRankSlot : MonoBehaviour
{
	[SerializeField] public UILabel labelRankNumber;

	[SerializeField] public UITexture texFlag;
	[SerializeField] public UITexture texPicture;

	[SerializeField] public UILabel labelName;

	[SerializeField] public UILabel labelTotalScore;

	[SerializeField] public GameObject btnSlot;

	[SerializeField] public GameObject goMe;
	[SerializeField] public GameObject goOther;

	[SerializeField] public GameObject goGold;
	[SerializeField] public GameObject goSilver;
	[SerializeField] public GameObject goBronze;
	[SerializeField] public GameObject btnGameMatch;

	/// <summary>
	/// Play clears this flag and OnBecameVisible sets it, so at most one picture request is made
	/// per Play.
	/// </summary>
	bool m_isCallLoadPicture;
	CRankingUserData m_info;
	PanelSingleRankFriendProfile m_panelProfile;

	#region Callback Function
	void Awake()
	{
		UIEventListener.Get(btnSlot).onClick = OnClickFunction;
		UIEventListener.Get(btnGameMatch).onClick = OnClickFunction;
	}

	void OnBecameVisible()
	{
		if (m_isCallLoadPicture)
		{
			return;
		}

		// The flag is set before the Facebook ID check, so a user with no Facebook ID is not
		// checked again on later visibility events.
		m_isCallLoadPicture = true;
		
		if (string.IsNullOrEmpty(m_info.FacebookUID))
		{
			return;
		}

		FacebookManager.Instance.GetUserProfileTexture(m_info.FacebookUID, OnUserProfileTextureDelegate);
	}
	#endregion

	public void Play(CRankingUserData info, bool isInList, PanelSingleRankFriendProfile panelProfile)
	{
		m_isCallLoadPicture = false;

		m_info = info;
		m_panelProfile = panelProfile;

		if (isInList)
		{
			// A rank of 0 shows "-". Ranks 1 to 3 hide the number because the gold, silver and
			// bronze objects show them instead. A rank of 7 shows "7".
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
			// Only the text changes here; the label's active state stays as an earlier Play left
			// it.
			labelRankNumber.text = "-";
		}

		texFlag.mainTexture = AccountInfoManager.LoadFlagTexture(info.CountryCode);
		labelName.text = UIUtility.SetLabelTextPossible(labelName, info.Nick, info.UserUID);
		labelTotalScore.text = CommonDefine.NumberToString((float)info.Score, true, false);
		goMe.SetActive(info.UserPID == AccountManager.Instance.PID);
		goOther.SetActive(info.UserPID != AccountManager.Instance.PID);
		goGold.SetActive(info.Ranking == 1);
		goSilver.SetActive(info.Ranking == 2);
		goBronze.SetActive(info.Ranking == 3);

		// The match button is hidden for the player's own row. This check compares UIDs, while
		// goMe and goOther compare PIDs.
		btnGameMatch.SetActive(m_info.UserUID != AccountManager.Instance.UID);
		if (isInList)
		{
			// The name is the rank padded to four digits, so rank 12 gives "0012". Rows outside
			// the list get "9999".
			gameObject.name = string.Format("{0:0000}", info.Ranking);
		}
		else
		{
			gameObject.name = "9999";
		}
	}

	void PlayGameMatch()
	{
		PlayWithFriendManager.Instance.ReadyFriendBattle(m_info.UserUID, m_info.UserPID, m_info.Nick, m_info.FacebookUID, m_info.CountryCode, false);
		PopupUI.Instance.CloseLeagueRank();
		// When both trickshot flags are on, the game goes to the friend-match menu; otherwise it
		// goes straight to stage select.
		if( ABTestManager.Instance.GetTrickshotEnable && ShardConfigInfo.Instance.TrickShotFriendMatch ){
			GameManager.Instance.ChangeGameMode(CommonDefine.GameMode.PlayWithFriendMenu);
			PhaseMainmenu.SetState(PhaseMainmenu.State.Menu);
		}else{
			GameManager.Instance.ChangeGameMode(CommonDefine.GameMode.PlayWithFriends);
			PhaseMainmenu.SetState(PhaseMainmenu.State.StageSelect);	
		}
	}

	#region Event Handler
	void OnClickFunction(GameObject go)
	{
		if (go == btnSlot)
		{
			m_panelProfile.SetData(m_info);
			UIPopupPanelManager.PlayPopup(m_panelProfile);
		}
		else if (go == btnGameMatch)
		{
			PlayGameMatch();
        }
	}

	void OnUserProfileTextureDelegate(bool success, Texture2D texture)
	{
		// The texture is replaced only on success; after a failure the current texture stays.
		if (success && texPicture != null)
		{
			texPicture.mainTexture = texture;
		}
	}
	#endregion
}
