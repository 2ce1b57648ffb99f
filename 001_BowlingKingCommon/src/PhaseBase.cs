/*
 * Base for one game phase. Enter sets the entered flag and counts the entry before calling
 * OnEnter. Leave passes the next phase to OnLeave and then clears the flag.
 */
using UnityEngine;

public abstract class PhaseBase : MonoBehaviourObject
{
	private bool m_isEnter;

	private int m_phaseCount;

	public bool IsEnter => m_isEnter;

	public int PhaseCount => m_phaseCount;

	public void Init()
	{
		OnInit();
	}

	public void Enter()
	{
		m_isEnter = true;
		m_phaseCount++;
		OnEnter();
	}

	public void Leave(CommonDefine.Phase phase)
	{
		OnLeave(phase);
		m_isEnter = false;
	}

	protected abstract void OnInit();

	protected abstract void OnEnter();

	protected abstract void OnLeave(CommonDefine.Phase phase);
}
