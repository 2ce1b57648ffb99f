/*
 * Fills up to three reward slots from the rank rewards RankManager returns for the Single ranking
 * type with argument 0. For each slot it activates the one icon object matching the reward type,
 * hides the other three, and writes the localized amount.
 */
using UnityEngine;

public class PanelGameTopSingleReward : MonoBehaviour
{
	public GameObject[] spriteChip;
	public GameObject[] spriteCash;
    public GameObject[] spriteTicket;
    public GameObject[] spriteItem;
    public UILabel[] labelAmount;

    public void Play()
    {
        System.Collections.Generic.List<RankingRewardInfo> reward = RankManager.Instance.GetRankReward(BKNetworkFrameworkCS.RankingType.Single, 0);

        if (reward != null)
        {
            // Stops at three entries or at the list's end; slots beyond the reward count keep
            // their previous state, and each icon array must hold at least as many entries as are
            // filled.
            for (int i = 0; i < reward.Count && i < 3; i++)
            {
                UpdateReward(reward[i], i);
            }
        }
    }

    void UpdateReward(RankingRewardInfo info, int idx)
    {
        spriteChip[idx].SetActive(info.rewardType == BKNetworkFrameworkCS.RewardType.Chip);
        spriteCash[idx].SetActive(info.rewardType == BKNetworkFrameworkCS.RewardType.Cash);
        spriteTicket[idx].SetActive(info.rewardType == BKNetworkFrameworkCS.RewardType.Ticket);
        spriteItem[idx].SetActive(info.rewardType == BKNetworkFrameworkCS.RewardType.Item);

        labelAmount[idx].text = Localization.Get("Number",info.rewardValue);
    }
}
