/*
 * Abstract base for stage slots. Play stores the stage info and the selection callback before
 * calling the subclass's OnPlay, so overrides can read both; ChangeMode simply forwards to
 * OnChangeMode.
 */
using UnityEngine;

public abstract class PanelTournamentStageSelectStageSlotBase : MonoBehaviourObject
{	
	protected const int minUserCount = 50;
	protected const int maxUserCount = 100;

    public delegate void OnSelectStage( int nRound, TournamentStageInfo stageInfo);

	protected TournamentStageInfo m_stageInfo;

	protected OnSelectStage m_onSelectStage;

	public void Play( TournamentStageInfo stageInfo, OnSelectStage onSelectStage)
	{
		m_stageInfo = stageInfo;

		m_onSelectStage = onSelectStage;

		OnPlay();
	}

	public void ChangeMode()
	{
		OnChangeMode();
	}

	public TournamentStageInfo GetStageInfo()
	{
		return m_stageInfo;
	}

	protected abstract void OnPlay();	

	protected abstract void OnChangeMode();

    protected abstract void SetCurrentStageSlot( bool curr_stage);
}
