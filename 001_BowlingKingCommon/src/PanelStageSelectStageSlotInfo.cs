/*
 * Fills the detail panel of a stage card with rule, winning, prize and fee text chosen by stage
 * type, then sets its local scale.
 */
using UnityEngine;

public class PanelStageSelectStageSlotInfo : MonoBehaviourObject
{
	public UILabel labelRules;

	public UILabel labelWinningRules;

	public UILabel labelPrize;

	public UILabel labelRentalFee;

	/// <summary>
	/// Default x scale is 0, so Play leaves the panel collapsed horizontally unless this value is
	/// changed.
	/// </summary>
	public Vector3 playLocalScale = new Vector3(0f, 1f, 1f);

	public void Play(StageInfo stageInfo)
	{
		if (stageInfo.stageType == CommonDefine.StageType.Matching100)
		{
			labelRules.text = Localization.Get("StageSelect_Info_Rules_100Pin", stageInfo.maxFrame);
			labelWinningRules.text = Localization.Get("StageSelect_Info_Winning");
		}
		else if (stageInfo.stageType == CommonDefine.StageType.Quickfire)
		{
			labelRules.text = Localization.Get("Quick Fire_SelectStage_StageRule_Desc1", stageInfo.timeLimit / 1000);
			labelWinningRules.text = Localization.Get("Quick Fire_SelectStage_StageRule_Desc2", stageInfo.timeLimit / 1000);
		}
		else
		{
			labelRules.text = Localization.Get("StageSelect_Info_Rules", stageInfo.maxFrame);
			labelWinningRules.text = Localization.Get("StageSelect_Info_Winning");
		}
		labelPrize.text = Localization.Get("Number", stageInfo.winChip);
		// Fee percent is the share not paid out: winChipPercent 0.9 gives about 10, while a
		// percent of 1 or more leaves the label empty.
		float num = (1f - stageInfo.winChipPercent) * 100f;
		if (num > 0f)
		{
			labelRentalFee.text = Localization.Get("StageSelect_Info_RentalFee", num);
		}
		else
		{
			labelRentalFee.text = string.Empty;
		}
		_transform.localScale = playLocalScale;
	}
}
