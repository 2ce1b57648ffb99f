/*
 * Shows the current mission reward as one icon matching its reward type, together with an amount
 * label.
 */
using UnityEngine;

public class PanelPopupMissionClearReward : MonoBehaviourObject
{
    public GameObject goCash;
    public GameObject goChip;
    public GameObject goSizeup;
    public GameObject goTicket;
    public GameObject goDiamond;
    

    public UILabel labelCash;
    public UILabel labelChip;
    public UILabel labelSizeup;
    public UILabel labelTicket;

    public void Play(MissionRewardInfo info)
    {
		// The ABTestManager GetRewardMission flag decides whether the TypeB or the TypeA reward
		// type is used.
		CommonDefine.RewardCostType costType = ABTestManager.Instance.GetRewardMission ? info.rewardType_TypeB : info.rewardType_TypeA;
		

		goCash.SetActive(costType == CommonDefine.RewardCostType.Gold);
		goChip.SetActive(costType == CommonDefine.RewardCostType.Chip);
		goSizeup.SetActive(costType == CommonDefine.RewardCostType.ConsumeItem);
		goTicket.SetActive(costType == CommonDefine.RewardCostType.Ticket);
		goDiamond.SetActive(costType == CommonDefine.RewardCostType.Diamond);

		// The amount is formatted once with the NumberX key and written only to the label of the
		// active type. The diamond type has an icon but no label here.
		string amount = Localization.Get("NumberX",new object[]{info.amount});

		switch (costType)
        {
            case CommonDefine.RewardCostType.Gold:
				labelCash.text = amount;
				break;
			case CommonDefine.RewardCostType.Chip:
				labelChip.text = amount;
				break;
			case CommonDefine.RewardCostType.ConsumeItem:
				labelSizeup.text = amount;
				break;
			case CommonDefine.RewardCostType.Ticket:
				labelTicket.text = amount;
				break;
        }
    }
}
