using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// The weekly challenge as the host runs it: from the main menu to the challenge map, a stage played with throws against the
/// stand-in game server, which scores the frames, decides the clear against the challenge's clear score and pays its reward.
/// </summary>
[Collection("Engine")]
public class SingleTests : StartedHost
{
	/// <summary>From the main menu to the map, then the first challenge's stage play popup entered; returns once the game is on.</summary>
	void PlayChallenge(string stage)
	{
		Assert.True(EngineLoop.RunUntil(() => PhaseManager.Instance.CurrentPhase == CommonDefine.Phase.Mainmenu, 30f, Frame, true));
		Assert.Equal("tapped btnWeeklyChallenge", Host.Command("tap btnWeeklyChallenge"));
		Assert.Equal("tapped " + stage, Host.Command("tap " + stage));
		Assert.Equal("tapped btnEnter", Host.Command("tap btnEnter"));
		// The first frame's intro, then the first round.
		Assert.True(EngineLoop.RunUntil(() => PhaseManager.Instance.CurrentPhase == CommonDefine.Phase.SingleGame && BowlingGameSystem.Instance.TotalPlayRoundCount > 0, 15f, Frame, true));
	}

	[Fact]
	public void AStageClearedFromTheMainMenuPaysTheChallengesRewardOnce()
	{
		PlayChallenge("m_arrStage0");
		// The game's top bar shows challenge 1's clear score of New_RefWeeklyChallengeScore.xts.
		Assert.Contains("[m_LBClearScore] 30", Host.Look());

		// The two frames of the challenge stage (New_RefStage.xts, id 5): a strike, then 10, 3 and 4 in the last frame: 23 + 17.
		string shown = null;
		foreach (int fallCount in new[] { 10, 10, 3, 4 })
			shown = Host.Command("throw " + fallCount);
		Assert.Equal("phase: SingleGameResult, frame 2 of 2, score 40", shown);

		string look = Host.Look();
		Assert.Contains("panel PanelPopupSingleStageSuccess(Clone): [UILabelTitle] Stage 1 clear! [UILabelScore] 40", look);
		Assert.Contains("panel PanelPopupSingleReward(Clone): [m_LBCount] x300", look);
		// The server kept the clear with its best score and paid challenge 1's 300 chips (New_RefWeeklyChallengeReward.xts) and took a heart.
		Assert.Equal(125300, Host.player.chip);
		Assert.Equal(4, Host.player.stamina);
		Assert.Equal(40, Host.player.challengeStates.Single(s => s.i32ChallengeID == 1 && s.bIsClear && s.bIsRecvReward).i32BestScore);

		// Closed: back to the main menu with the new chips in the top bar, and the map again with stage 1 cleared.
		Assert.True(EngineLoop.RunUntil(() => Host.Command("tap btnOK") == "tapped btnOK", 5f, Frame, true));
		Assert.Equal("tapped btnOk", Host.Command("tap btnOk"));
		Assert.True(EngineLoop.RunUntil(() => UnityEngine.Object.FindObjectOfType<PanelSingleMap>() != null, 5f, Frame, true));
		look = Host.Look();
		Assert.StartsWith("phase: Mainmenu", look);
		Assert.Contains("[labelChip] 125,300 ", look);
		Assert.Equal(1, WeeklyChallengeInfo.Instance.DicWeeklyChallengeState.Count);
		Assert.Equal(2, WeeklyChallengeInfo.Instance.CurChallengeID);
	}

	[Fact]
	public void AStageFailedPaysNothingAndRetryPlaysItAgain()
	{
		PlayChallenge("m_arrStage0");
		Host.Command("throw 3");
		Host.Command("throw 4");
		Host.Command("throw 0");
		Assert.Equal("phase: SingleGameResult, frame 2 of 2, score 7", Host.Command("throw 0"));

		// 7 is short of challenge 1's 30: the failed popup with the score and the goal, nothing paid, nothing kept but the heart taken.
		Assert.Contains("panel PanelPopupSingleFailed(Clone): [m_LBMyScore] 7 [m_LBClearScore] 30", Host.Look());
		Assert.Null(UnityEngine.Object.FindObjectOfType<PanelPopupSingleReward>());
		Assert.Equal(125000, Host.player.chip);
		Assert.Equal(4, Host.player.stamina);
		Assert.Empty(Host.player.challengeStates);

		// Retry: another heart, the same stage on a new board.
		Assert.Equal("tapped btnRetry", Host.Command("tap btnRetry"));
		Assert.True(EngineLoop.RunUntil(() => PhaseManager.Instance.CurrentPhase == CommonDefine.Phase.SingleGame, 10f, Frame, true));
		Assert.Equal(3, Host.player.stamina);
		Assert.Equal(2, Host.player.stagePlayCount[5]);
		Assert.Equal(0, BowlingPlayerManager.Instance.CurrentPlayer.ScoreBoard.TotalScore);
	}
}
