/*
 * Fills up to four reward rows from the single-ranking top rewards, showing each reward's type
 * icon and amount, then sets the panel's local scale to playLocalScale.
 */
using UnityEngine;
using System;

public class PanelStageSelectStageSingleSlotInfo : MonoBehaviourObject
{
    public GameObject[] goChip;
    public GameObject[] goCash;
    public GameObject[] goTicket;
    public GameObject[] goItem;

    public UILabel[]    labelAmount;

    /// <summary>
    /// The default of (0,1,1) collapses the panel along x.
    /// </summary>
    public Vector3      playLocalScale = new Vector3(0, 1, 1);

    public void Play()
    {
        RankingRewardInfo[] rankReward = RankManager.Instance.TopRewardInfos(BKNetworkFrameworkCS.RankingType.Single);
        // Stops at the shorter of the reward list and four rows; rows beyond the list keep their
        // earlier contents.
        for (int i = 0; i < rankReward.Length && i < 4; ++i)
        {
            UpdateRewardInfo(rankReward[i], i);
        }

        _transform.localScale = playLocalScale;
    }

    void UpdateRewardInfo(RankingRewardInfo info, int idx)
    {
        goChip[idx].SetActive(info.rewardType == BKNetworkFrameworkCS.RewardType.Chip);
        goCash[idx].SetActive(info.rewardType == BKNetworkFrameworkCS.RewardType.Cash);
        goTicket[idx].SetActive(info.rewardType == BKNetworkFrameworkCS.RewardType.Ticket);
        goItem[idx].SetActive(info.rewardType == BKNetworkFrameworkCS.RewardType.Item);

        labelAmount[idx].text = Localization.instance.Get("NumberX", info.rewardValue);
    }
}
