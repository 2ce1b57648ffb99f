using UnityEngine;

/// <summary>
/// Score UI of a game. It shows the score bar at each round start and lets it go once the ball
/// rolls, plays the strike panel after a strike (in network games the result arrives on its own, so
/// the end-round count is also watched every frame), and the extra-round board in a death match.
/// </summary>
public class GameUIScoreBase : MonoBehaviourObject
{
	bool m_isPlay = false;
	int m_endRound = 0;

	public PanelScore3LineBase panelScore3Line
	{
		get { return PrefabManager.Instance.panelScore3Line; }
	}

	public PanelStrike panelStrike
	{
		get { return PrefabManager.Instance.panelStrike; }
	}

	public PanelExtraScore panelExtraScore
	{
		get { return PrefabManager.Instance.panelExtraScore; }
	}

	public PanelExtraRoundIntro panelExtraRoundIntro
	{
		get { return PrefabManager.Instance.panelExtraRoundIntro; }
	}

	/// <summary>
	/// The end-round count (BowlingGameSystem.TotalEndRoundCount) this UI has shown.
	/// </summary>
	public int GetEndRound
	{
		get { return m_endRound; }
	}

	void Update()
	{
		if (m_isPlay && m_endRound != BowlingGameSystem.Instance.TotalEndRoundCount)
		{
			EndRound();
		}
	}

	public void Play()
	{
		m_isPlay = true;
		m_endRound = BowlingGameSystem.Instance.TotalEndRoundCount;
		panelScore3Line.Init();
	}

	public void Stop()
	{
		m_isPlay = false;
		panelScore3Line.Stop(true);
		if (BowlingGameSystem.Instance.IsExtraRound)
		{
			panelExtraScore.Stop(true);
		}
	}

	public void PlayRound(bool isResetFrame)
	{
		PlayScore();
	}

	/// <summary>
	/// The bar shows the board as of the last throw, so there is none before the first one.
	/// </summary>
	void PlayScore()
	{
		if (BowlingGameSystem.Instance.LastRoundPlayer != null)
		{
			panelScore3Line.In();
		}
	}

	/// <summary>
	/// A rewound game is shown again from its board.
	/// </summary>
	public void UpdateNow()
	{
		m_endRound = BowlingGameSystem.Instance.TotalEndRoundCount;
		panelScore3Line.Init();
		PlayScore();
	}

	public void PlayStrikeRound()
	{
		PlayScore();
	}

	public void PlayStrikeUpdatePlayer()
	{
		PlayScore();
	}

	public void PlayExtraRound()
	{
		// A new extra round starts on the whole count.
		if (BowlingGameSystem.Instance.ExtraRoundCount % 1f == 0f)
		{
			panelExtraRoundIntro.Play((int)BowlingGameSystem.Instance.ExtraRoundCount);
		}
		panelExtraScore.In();
	}

	public void RollBall()
	{
		panelScore3Line.Stop(false);
		if (BowlingGameSystem.Instance.IsExtraRound)
		{
			panelExtraScore.Stop(false);
		}
	}

	public void ProcessedBall()
	{
		panelScore3Line.Stop(true);
	}

	/// <summary>
	/// The last throw's result: a strike plays the strike panel with the combo.
	/// </summary>
	public void EndRound()
	{
		m_endRound = BowlingGameSystem.Instance.TotalEndRoundCount;

		BowlingPlayer player = BowlingGameSystem.Instance.LastRoundPlayer;
		if (player == null || BowlingGameSystem.Instance.IsExtraRound)
		{
			return;
		}

		BowlingScoreBoard scoreBoard = player.ScoreBoard;
		BowlingScoreBoard.FrameInfo frameInfo = scoreBoard.CurrentRound == 0 ? scoreBoard.LastFrameInfo : scoreBoard.CurrentFrameInfo;
		if (frameInfo != null && frameInfo.IsLastStrike)
		{
			panelStrike.Play(scoreBoard.StrikeComboCount);
		}
	}
}
