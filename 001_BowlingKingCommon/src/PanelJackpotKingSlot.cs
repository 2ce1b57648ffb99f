/*
 * Fills one ranking row. PlaySlot draws a server entry, switching to the local account's data and
 * a blue tint when the entry's UID matches the logged-in user, while PlayMySlot always draws the
 * local user. Both use SetSlot for tint, level, flag, score and prize. Other players start with
 * the default picture, which is replaced when the profile fetch calls back.
 */
using UnityEngine;
using BKNetworkFrameworkCS;

public class PanelJackpotKingSlot : MonoBehaviour
{
	[SerializeField]
	public UILabel labelRank;

	[SerializeField]
	public UISprite m_ObjColor;

	[SerializeField]
	public UILabel labelName;

	[SerializeField]
	public UILabel labelPoint;

	[SerializeField]
	public UILabel labelRound;

	[SerializeField]
	public UILabel labelLevel;

	[SerializeField]
	public UITexture texPicture;

	[SerializeField]
	public UITexture texFlag;

	void Awake()
	{
	}

	/// <summary>
	/// For the user's own row, score and prize come from JackpotKingUI rather than the entry, and
	/// the ranking event is sent only when the caller flags the first update. A null entry leaves
	/// the row unchanged.
	/// </summary>
	public void PlaySlot(int nRank, CJackpotKingTopRankInfoVer2 pInfo, bool bIsFirstUpdateJackpotInfo)
	{
		if(pInfo != null)
		{
			string name = string.Empty;
			if(pInfo.cTopRanker.strUID.Equals(AccountManager.Instance.UID) == true)
			{
				SetSlot(CommonDefine.clrBlue, AccountManager.Instance.Level, AccountManager.Instance.CountryCode, JackpotKingUI.Instance.i16MyBestScore, JackpotKingUI.Instance.MyRewardPrize);

				texPicture.mainTexture = AccountManager.Instance.ProfileTexture;

				name = UIUtility.SetLabelTextPossible(labelName, AccountManager.Instance.Name, AccountManager.Instance.UID);

				if(bIsFirstUpdateJackpotInfo == true)
					GameGoliath.Instance.EventRanking(nRank, "JackpotKing");
			}
			else
			{
				SetSlot(CommonDefine.clrRed, pInfo.cTopRanker.i16Level, pInfo.cTopRanker.strCountryCode, pInfo.i16BestScore, pInfo.i64RewardPrize);

				texPicture.mainTexture = AccountInfoManager.Instance.DefaultProfileTexture;
				if(string.IsNullOrEmpty(pInfo.cTopRanker.strFacebookUID) == false)
					FacebookManager.Instance.GetUserProfileTexture(pInfo.cTopRanker.strFacebookUID, OnUserProfileTextureDelegate);

				name = UIUtility.SetLabelTextPossible(labelName, pInfo.cTopRanker.strName, pInfo.cTopRanker.strUID);
			}

			labelName.gameObject.SetActive(true);
			labelName.text = name;

			if (null != labelRank)
			{
				labelRank.text = nRank.ToString();
			}
		}
	}

	public void PlayMySlot(short i16BestScore, long i64MyRewardPrize)
	{
		SetSlot(CommonDefine.clrBlue, AccountManager.Instance.Level, AccountManager.Instance.CountryCode, i16BestScore, i64MyRewardPrize);

		texPicture.mainTexture = AccountManager.Instance.ProfileTexture;

		labelName.gameObject.SetActive(true);
		labelName.text = UIUtility.SetLabelTextPossible(labelName, AccountManager.Instance.Name, AccountManager.Instance.UID);
	}

	/// <summary>
	/// texFlag is optional and skipped when unassigned. labelRound receives the reward prize
	/// formatted by CommonDefine.NumberToString.
	/// </summary>
	void SetSlot(Color ObjColor, int nLevel, string strCountryCode, short i16BestScore, long i64RewardPrize)
	{
		m_ObjColor.color = ObjColor;
		labelLevel.text = nLevel.ToString();
		if (null != texFlag)
		{
			texFlag.mainTexture = AccountInfoManager.LoadFlagTexture(strCountryCode);
		}

		labelPoint.text = i16BestScore.ToString();
		labelRound.text = CommonDefine.NumberToString(i64RewardPrize, true);
	}

	/// <summary>
	/// On a failed fetch the picture is reset to the default texture.
	/// </summary>
	void OnUserProfileTextureDelegate(bool success, Texture2D texture)
	{
		if(success == true && texPicture != null)
		{
			texPicture.mainTexture = texture;
		}
		else
		{
			texPicture.mainTexture = AccountInfoManager.Instance.DefaultProfileTexture;
		}
	}
}
