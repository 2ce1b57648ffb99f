/*
 * Shows both players' three-line score views for the current player's frame, then closes itself
 * when allowed. OnIn starts both views and sets an end time two seconds ahead. OnUpdate calls Out
 * only after that time, only once Stop has cleared the play flag, and only while no in or out
 * animation is running. Stop(true) closes at once and skips the minimum wait.
 */
using UnityEngine;
using System.Security.Cryptography;

public abstract class PanelScore3LineBase : UIPopupPanel
{
	public abstract void Init();
	public abstract void Stop(bool isNow);
}

public class PanelScore3Line : PanelScore3LineBase
{
	public PanelScore3LinePlayer panelScorePlayerMy;
	public PanelScore3LinePlayer panelScorePlayerRival;
	
	private const float minPlayTime = 2; // 최소 2초는 대기 안하면 스코어 계산 바로 끝날 수 있어 볼 시간이 없다
	
	private bool m_isPlay;

	private float m_playEndTime;
	
	protected override void OnIn(bool isFirstCall)
	{
		int currentFrame = this.GetCurrentFrame();
		panelScorePlayerMy.Play(currentFrame);
		panelScorePlayerRival.Play(currentFrame);
		
		m_playEndTime = TimeHelper.time + PanelScore3Line.minPlayTime;
		m_isPlay = true;
	}
	
	protected override void OnUpdate()
	{
		if (TimeHelper.time > m_playEndTime && !m_isPlay && !IsInOrOutAnimationPlaying)
		{
			Out();
		}
	}
	
	private int GetCurrentFrame() {
		
		BowlingPlayer[] allPlayers = BowlingPlayerManager.Instance.AllPlayers;
		// Stays 0 if no player in the list is the current player.
		int currentFrame = 0;
		foreach (var player in allPlayers)
		{
			if (BowlingPlayerManager.Instance.CurrentPlayer == player)
			{
				currentFrame = player.CurrentFrame;
				break;
			}
		}
		return currentFrame;
	}
	
	public override void Init()
	{
		BowlingPlayer[] allPlayers = BowlingPlayerManager.Instance.AllPlayers;
		foreach (var player in allPlayers)
		{
			if (player.IsMine == true)
			{
				panelScorePlayerMy.Init(player);
			}
			else
			{
				panelScorePlayerRival.Init(player);
			}
		}
	}
	
	public override void Stop(bool isNow)
	{
		m_isPlay = false;
		if (isNow)
		{
			Out();
		}
	}
}
