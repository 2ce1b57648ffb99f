/*
 * Fills the stage intro labels with design-data text keyed by the current stage id, e.g. id 3
 * reads "RefLabel1_Stage3" through "RefLabel3_Stage3".
 */
using UnityEngine;

public class PanelStageIntro : UIPopupPanel
{
	public UILabel labelTitle;
	public UILabel labelStage;
	public UILabel labelFrame;

	protected override void OnIn(bool isFirstCall)
	{
		int stageId = StageManager.Instance.CurrentStageInfo.id;

		labelTitle.text = DesignDataLocalization.Instance.Get("RefLabel1_Stage" + stageId);
		labelStage.text = DesignDataLocalization.Instance.Get("RefLabel2_Stage" + stageId);
		labelFrame.text = DesignDataLocalization.Instance.Get("RefLabel3_Stage" + stageId);
	}

	protected override void OnOut(){
	}
}
