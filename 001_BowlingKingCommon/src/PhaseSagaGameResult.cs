/*
 * Game phase whose OnInit, OnEnter and OnLeave hooks are all empty.
 */
using UnityEngine;

public class PhaseSagaGameResult : PhaseBase 
{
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
