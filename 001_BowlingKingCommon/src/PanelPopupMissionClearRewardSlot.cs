/*
 * Sets up one reward slot on the mission progress bar. It shows the icon for the slot's reward
 * type, chosen with the same A/B rule as the top reward banner, and shows the clear ring only on
 * the slot for the current step.
 */
using UnityEngine;

public class PanelPopupMissionClearRewardSlot : MonoBehaviourObject
{
    public GameObject goCash;
    public GameObject goChip;
    public GameObject goSizeup;
	public GameObject goTicket;
    public GameObject goDiamond;
	public GameObject goClearRing;

    public void Play(MissionRewardInfo info, bool isCurrentClear)
    {
		CommonDefine.RewardCostType costType = ABTestManager.Instance.GetRewardMission ? info.rewardType_TypeB : info.rewardType_TypeA;

		goCash.SetActive(costType == CommonDefine.RewardCostType.Gold);
		goChip.SetActive(costType == CommonDefine.RewardCostType.Chip);
		goSizeup.SetActive(costType == CommonDefine.RewardCostType.ConsumeItem);
		goTicket.SetActive(costType == CommonDefine.RewardCostType.Ticket);
		goDiamond.SetActive(costType == CommonDefine.RewardCostType.Diamond);
		// isCurrentClear comes from PanelPopupMissionClear comparing this slot's sequence with the
		// current progress.
		goClearRing.SetActive(isCurrentClear);
    }
}
