using UnityEngine;
using BKNetworkFrameworkCS;

/// <summary>
/// Leaderboard row of the old jackpot-king panel: either the season's top ranker or the player.
/// </summary>
public class PanelJackpotKingSlotOld : MonoBehaviour
{
	public UILabel		labelRank;
	public UILabel		labelName;
	public UILabel		labelPoint;
	public UILabel		labelLevel;
	public UILabel		labelTopRankerCount;	// Number of players tied for first
	public UITexture	texPicture;
	public UITexture	texFlag;

	/// <summary>
	/// isMine shows the player's own record, otherwise the top ranker's. isFirst marks the row as
	/// rank 1; nTopRankerCnt above 1 shows how many share the top.
	/// </summary>
	public void Play(bool isMine, bool isFirst, int nTopRankerCnt)
	{
		if (labelRank != null)
		{
			labelRank.gameObject.SetActive(isFirst);
			labelRank.text = "1";
		}

		if (labelTopRankerCount != null)
		{
			labelTopRankerCount.gameObject.SetActive(isFirst && nTopRankerCnt > 1);
			labelTopRankerCount.text = Localization.Get("Number", nTopRankerCnt);
		}

		if (isMine)
		{
			SetSlot(AccountManager.Instance.Level, AccountManager.Instance.CountryCode, JackpotKingUI.Instance.i16MyBestScore);
			labelName.text = UIUtility.SetLabelTextPossible(labelName, AccountManager.Instance.Name, AccountManager.Instance.UID);
			texPicture.mainTexture = AccountManager.Instance.ProfileTexture;
		}
		else
		{
			CJackpotKingTopRankInfoVer2 info = JackpotKingUI.Instance.cTopRankInfo;
			SetSlot(info.cTopRanker.i16Level, info.cTopRanker.strCountryCode, info.i16BestScore);
			labelName.text = UIUtility.SetLabelTextPossible(labelName, info.cTopRanker.strName, info.cTopRanker.strUID);

			// The default picture shows until the Facebook picture arrives.
			texPicture.mainTexture = AccountInfoManager.Instance.DefaultProfileTexture;
			if (string.IsNullOrEmpty(info.cTopRanker.strFacebookUID) == false)
				FacebookManager.Instance.GetUserProfileTexture(info.cTopRanker.strFacebookUID, OnUserProfileTextureDelegate);
		}
	}

	void SetSlot(int nLevel, string strCountryCode, short i16BestScore)
	{
		labelLevel.text = nLevel.ToString();
		labelPoint.text = i16BestScore.ToString();
		if (texFlag != null)
		{
			texFlag.mainTexture = AccountInfoManager.LoadFlagTexture(strCountryCode);
		}
	}

	void OnUserProfileTextureDelegate(bool success, Texture2D texture)
	{
		if (success && texPicture != null)
		{
			texPicture.mainTexture = texture;
		}
	}
}
