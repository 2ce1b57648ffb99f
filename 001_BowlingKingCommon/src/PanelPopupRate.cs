/*
 * Rating prompt. On opening, it shows either the reward visuals or the no-reward label, based on
 * the shard config. The chip amount is taken from the Rate reward only when that reward is paid in
 * chips, and is 0 otherwise. Pressing rate opens the store page, then one second later notifies
 * the server and closes the popup.
 */
using UnityEngine;
using System.Collections;

public class PanelPopupRate : UIPopupPanel
{
	public GameObject btnRate;
	public UILabel labelChip;

	public GameObject goParticle;		// 파티클
	public GameObject goChipSprite;		// 칩 스프라이트
	public GameObject goChipLabel;		// 칩 라벨

	//보상 텍스트
	public GameObject goRateLabel;
	public GameObject goRateLabelNoReward;


	void Awake()
	{
		if(null != btnRate)
			UIEventListener.Get(btnRate).onClick = OnClickFunction;
	}

	protected override void OnIn(bool isFirstCall)
	{
		bool bRewardable = ShardConfigInfo.Instance.CanRecvReward;

		// 파티클
		if(null != goParticle)
			goParticle.SetActive(bRewardable);

		// 칩 스프라이트
		if(null != goChipSprite)
			goChipSprite.SetActive(bRewardable);

		// 칩 라벨
		if(null != goChipLabel)
			goChipLabel.SetActive(bRewardable);

		//텍스트
		if(null != goRateLabel)
			goRateLabel.SetActive(bRewardable);

		if(null != goRateLabelNoReward)
			goRateLabelNoReward.SetActive(!bRewardable);

		// 보상 있을 때
		if(bRewardable == true)
		{
            AccountRewardInfo rewardInfo = AccountRewardManager.Instance.GetRewardInfo(CommonDefine.RewardType.Rate);
            // A missing reward, or one paid in anything but chips, shows 0.
            int chip = (rewardInfo != null && rewardInfo.rewardCostType == CommonDefine.RewardCostType.Chip)
                        ? rewardInfo.rewardCost : 0;

			if(null != labelChip)
				labelChip.text = Localization.Get("Number", chip);
		}
	}

	void OnClickFunction(GameObject go)
	{
		if(btnRate == go)
		{
			Application.OpenURL("market://details?id=com.example.bowlinggame");
			StartCoroutine(WaitAndNotifyStoreRate());
		}
	}

	/// <summary>
	/// Runs after the store page is opened: it waits one second, notifies the server of the rating,
	/// then closes the popup.
	/// </summary>
	private IEnumerator WaitAndNotifyStoreRate()
	{
		yield return new WaitForSeconds(1);
		BKNetwork.Instance.NotifyStoreRate();
		Out();
	}
}
