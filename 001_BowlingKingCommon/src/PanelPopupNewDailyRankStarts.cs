/*
 * Popup that shows the top rewards of the single-player ranking for up to four ranks. Each rank
 * gets an icon for its reward kind and an amount. The popup closes when OK is clicked.
 */
using UnityEngine;
using BKNetworkFrameworkCS;

public class PanelPopupNewDailyRankStarts : UIPopupPanel
{
    // UI
    //**************************************
    public GameObject[] spriteRewardCash;
    public GameObject[] spriteRewardChip;
    public GameObject[] spriteRewardTicket;
    public GameObject[] spriteRewardItem;
    public UILabel[] labelAmount;

    public GameObject btnOk;
    

    // Event
    //***********************************************************************
    void Awake()
    {
        UIEventListener.Get(btnOk).onClick = OnClickFunction;
    }

    // Life cycle
    //***********************************************************************
    protected override void OnIn(bool isFirstCall)
    {
        RankingRewardInfo[] rewards = RankManager.Instance.TopRewardInfos(BKNetworkFrameworkCS.RankingType.Single);

        for (int i = 0; i < rewards.Length; ++i )
        {
            // Only four reward rows exist, so any further rewards are ignored; each sprite and
            // label array needs at least as many elements as the rewards shown, up to four.
            if (i >= 4) break;
            else
            {
                UpdateRankReward(rewards[i], i);
            }
        }
    }

    private void OnClickFunction(GameObject go)
    {
        if (go == btnOk)
        {
            Out();
        }
    }

    /// <summary>
    /// 순위별 보상 이미지 및 숫자 세팅 
    /// </summary>
    private void UpdateRankReward(RankingRewardInfo info, int idx)
    {        
        // Exactly one icon is active when rewardType is one of these four kinds; any other kind
        // hides all four.
        spriteRewardCash[idx].SetActive(info.rewardType == RewardType.Cash);
        spriteRewardChip[idx].SetActive(info.rewardType == RewardType.Chip);
        spriteRewardTicket[idx].SetActive(info.rewardType == RewardType.Ticket);
        spriteRewardItem[idx].SetActive(info.rewardType == RewardType.Item);

        labelAmount[idx].text = Localization.instance.Get("NumberX", new object[] { info.rewardValue });
    }
}
