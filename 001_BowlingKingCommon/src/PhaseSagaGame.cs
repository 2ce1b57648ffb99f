/*
 * Saga game phase holding its UI, score UI and music clip; the ball, pins, camera, rail and
 * network objects are fetched from PrefabManager, and its phase hooks are empty.
 */
using UnityEngine;

// 볼링 사가 게임 페이즈
public class PhaseSagaGame : PhaseBase
{
	public SagaGameUI m_GameUI;
	public SagaGameUIScore m_GameUIScore;

	public AudioClip m_BgmAudioClip;

	public BowlingBall bowlingBall
	{
		get{ return PrefabManager.Instance.bowlingBall; }
	}

	public BowlingPins bowlingPins
	{
		get{ return PrefabManager.Instance.bowlingPins; }
	}

	public BowlingCamera bowlingCamera
	{
		get{ return PrefabManager.Instance.bowlingCamera; }
	}

	public BowlingRail bowlingRail
	{
		get{ return PrefabManager.Instance.bowlingRail; }
	}

	public BowlingNetworkObjects bowlingNetworkObjects
	{
		get{ return PrefabManager.Instance.bowlingNetworkObjects; }
	}

    protected override void OnInit()
    {                
    }

	protected override void OnEnter()
	{        
    }

	protected override void OnLeave( CommonDefine.Phase phase )
	{
	}
}
