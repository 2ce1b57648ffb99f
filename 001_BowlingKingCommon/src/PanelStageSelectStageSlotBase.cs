/*
 * Base for stage select cards: Play stores the stage info and selection callback before calling
 * OnPlay, so subclasses can read both there; ChangeMode forwards to OnChangeMode, and GetStageInfo
 * returns the stored info.
 */
using UnityEngine;

public abstract class PanelStageSelectStageSlotBase : MonoBehaviourObject
{
	public delegate void OnSelectStage(StageInfo stageInfo);

	protected StageInfo m_stageInfo;

	protected PanelStageSelectStageSlotBase.OnSelectStage m_onSelectStage;

	public void Play(StageInfo stageInfo, PanelStageSelectStageSlotBase.OnSelectStage onSelectStage)
	{
		m_stageInfo = stageInfo;
		m_onSelectStage = onSelectStage;
		this.OnPlay();
	}

	public void ChangeMode()
	{
		this.OnChangeMode();
	}

	protected abstract void OnPlay();

	protected abstract void OnChangeMode();

	public StageInfo GetStageInfo()
	{
		return this.m_stageInfo;
	}

	protected abstract void SetCurrentStageSlot(bool curr_stage);
}
