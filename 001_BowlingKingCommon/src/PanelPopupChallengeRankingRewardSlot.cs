/*
 * Fills one reward row in the ranking and challenge reward popups. One Play overload shows a
 * weekly stage with its clear state and best score. The other shows a rank range from a ranking
 * reward. Both end in SetReward, which hides the reward icons and then shows the single icon and
 * amount for the reward type.
 */
using UnityEngine;
using BKNetworkFrameworkCS;

public class PanelPopupChallengeRankingRewardSlot : MonoBehaviour
{
	public UILabel             labelClearRank;

	public UILabel             labelScore;
	public UILabel             labelRank;
	public UILabel             labelChip;
	public UILabel             labelCash;
	public UILabel             labelTicket;
	public UILabel labelDiamond;
	public UILabel labelStamina;
	public UILabel             labelSizeUp;
	public UILabel             labelNoGutter;
	public UILabel             labelSplit;
	public UILabel             labelRewind;
	public UILabel             labelChar;

	public GameObject          rewardChip;
	public GameObject          rewardCash;
	public GameObject          rewardTicket;
	public GameObject rewardDiamond;
	public GameObject rewardStamina;
	public GameObject          rewardIngameItemSizeUp;
	public GameObject          rewardIngameItemNoGutter;
	public GameObject          rewardIngameSplit;
	public GameObject          rewardIngameRewind;
	public UITexture           texBall;
	public UITexture           texChar;
	public GameObject          ObjChar;
	public GameObject          ObjBall;

    public GameObject m_objRewardBox;

	void Awake()
	{
	}

	/// <summary>
	/// bIsClear switches between the clear-rank label group and the rank label group by toggling
	/// their parent objects. The best score is filled only when a challenge state exists for this
	/// reward's ID.
	/// </summary>
	public void Play(bool bIsClear, int nStageNum, WeeklyRewardInfo info)
	{
		labelClearRank.transform.parent.gameObject.SetActive(bIsClear);
		labelRank.transform.parent.gameObject.SetActive(!bIsClear);
		if (bIsClear)
		{
			labelClearRank.text = nStageNum.ToString();
			CNetWeeklyChallengeState clearWeeklyChallengeState =
				WeeklyChallengeInfo.Instance.GetState(info.nID);
			if (clearWeeklyChallengeState != null)
			{
				labelScore.text = Localization.Get("PanelPopupChallengeRankingRewardSlot_Score", clearWeeklyChallengeState.i32BestScore);
			}
		}
		else
		{
			labelRank.text = nStageNum.ToString();
		}

		SetReward(info.eRewardType, info.nRewardItemID, info.nRewardValue);
	}

	public void Play(RankingRewardInfo info)
	{
		// A range such as min 4 and max 10 uses the localized min–max text. Equal bounds, such as
		// 1 and 1, show just "1".
		if(info.conditionValueMin != info.conditionValueMax)
		{
			labelRank.text = Localization.Get("PanelPopupChallengeRankingRewardSlot_Min_Max", info.conditionValueMin, info.conditionValueMax);
		}
		else
		{
			labelRank.text = info.conditionValueMin.ToString();
		}

		SetReward(info.rewardType, (int)info.rewardKey, info.rewardValue);
	}


	/// <summary>
	/// Every shown amount uses "#,###", so 1500 displays as "1,500" and an amount of 0 displays as
	/// an empty string.
	/// </summary>
	void SetReward(RewardType eRewardType, int i32ApplyItemID, long nRewardValue)
	{
		rewardChip.SetActive(false);
		rewardCash.SetActive(false);
		rewardTicket.SetActive(false);
		rewardDiamond.SetActive(false);
		rewardIngameItemSizeUp.SetActive(false);
		rewardIngameItemNoGutter.SetActive(false);
		rewardIngameSplit.SetActive(false);
		rewardStamina.SetActive(false);
		ObjChar.SetActive(false);
		ObjBall.SetActive(false);

		// bVisible never changes, so the matching icon and the reward box are always shown when
		// set.
		bool bVisible = true;
		if (RewardType.Cash == eRewardType)
		{
			rewardCash.SetActive(bVisible);
			labelCash.text = nRewardValue.ToString("#,###");
		}
		else if (RewardType.Chip == eRewardType)
		{
			rewardChip.SetActive(bVisible);
			labelChip.text = nRewardValue.ToString("#,###");
		}
		else if (RewardType.Ticket == eRewardType)
		{
			rewardTicket.SetActive(bVisible);
			labelTicket.text = nRewardValue.ToString("#,###");
		}
		else if (RewardType.Diamond == eRewardType)
		{
			rewardDiamond.SetActive(bVisible);
			labelDiamond.text = nRewardValue.ToString("#,###");
		}
		else if (RewardType.Stamina == eRewardType)
		{
			rewardStamina.SetActive(bVisible);
			labelStamina.text = nRewardValue.ToString("#,###");
		}
		else if (RewardType.Ball == eRewardType)
		{
			// A ball reward is shown only when its ball info exists. Its icon is loaded from the
			// downloaded ball asset bundle named by the ball's asset ID.
			BallInfo info = EquipmentInfoManager.Instance.GetBallInfo(i32ApplyItemID);
			if (info != null)
			{
				ObjBall.SetActive(bVisible);
				texBall.gameObject.SetActive(bVisible);
				texBall.mainTexture = DownloadAssetManager.Instance.GetAsset<Texture>("Ball", AssetBundleDefine.BallIconAssetBundleName(info.assetId));
			}
		}
		else if (RewardType.Item == eRewardType)
		{
			// For item rewards, the item ID picks the icon. 4 shows size-up, 5 no-gutter, 6 split
			// and 100 rewind. Any other ID leaves every item icon hidden.
			if (i32ApplyItemID == 4)
			{
				rewardIngameItemSizeUp.SetActive(bVisible);
				labelSizeUp.text = nRewardValue.ToString("#,###");
			}
			else if (i32ApplyItemID == 5)
			{
				rewardIngameItemNoGutter.SetActive(bVisible);
				labelNoGutter.text = nRewardValue.ToString("#,###");
			}
			else if (i32ApplyItemID == 6)
			{
				rewardIngameSplit.SetActive(bVisible);
				labelSplit.text = nRewardValue.ToString("#,###");
			}
			else if (i32ApplyItemID == 100)
			{
				rewardIngameRewind.SetActive(bVisible);
				labelRewind.text = nRewardValue.ToString("#,###");
			}
		}

        // The reward box is turned on whenever it is assigned, even when no branch above matched
        // the reward type.
        if (m_objRewardBox != null)
        {
            m_objRewardBox.SetActive(bVisible);
        }
	}

}
