/*
 * Game phase with an inspector loading object and empty OnInit, OnEnter and OnLeave hooks.
 */
using UnityEngine;

public class PhaseSagaGameReady : PhaseBase 
{
    public GameObject m_ObjLoading;

	protected override void OnInit()
	{

	}
	protected override void OnEnter()
	{

	}
	protected override void OnLeave(CommonDefine.Phase phase)
	{

	}
}
