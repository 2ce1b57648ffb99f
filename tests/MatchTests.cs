using System;
using System.IO;
using System.Linq;
using StandInServers;
using UnityEngine;
using Xunit;

/// <summary>
/// The one-on-one match as the host runs it: from the main menu a stage picked, the stand-in game server seats a stand-in
/// opponent, the two throw in turn (the player with "throw N", the stand-in as the server draws), the result moves the stage's
/// chips, and the main menu shows them.
/// </summary>
[Collection("Engine")]
public class MatchTests : StartedHost
{
	public MatchTests()
	{
		Host.game.standInAfter = 0.2;
		Host.game.standInThrowAfter = 0.1;
	}

	/// <summary>The player's ball is ready to roll on its turn (a stand-in's turns run while waiting for it).</summary>
	static bool MyTurn()
	{
		BowlingPlayer current = BowlingPlayerManager.Instance.CurrentPlayer;
		return current != null && current.IsMine && !PrefabManager.Instance.bowlingBall.IsRoll;
	}

	static void ToStageList()
	{
		Assert.True(EngineLoop.RunUntil(() => PhaseManager.Instance.CurrentPhase == CommonDefine.Phase.Mainmenu, 30f, Frame, true));
		Assert.Equal("tapped btnOneOnOne", Host.Command("tap btnOneOnOne"));
		Assert.True(EngineLoop.RunUntil(() => UnityEngine.Object.FindObjectsOfType<PanelStageSelectStageSlot>().Length > 0, 5f, Frame, true));
	}

	[Fact]
	public void OneOnOneMatchIsPlayedToItsResultAgainstAStandInAndTheWinnerTakesTheStake()
	{
		// The day's mission: mission 1 of New_RefMission, two strikes, its reward 1,000 chips (New_RefMission_Reward).
		Host.player.missionDay = DateTime.Today;
		Host.player.missionID = 1;
		ToStageList();
		Assert.Equal("tapped btnSelectStage", Host.Command("tap btnSelectStage"));

		// Alone on LosAngeles (stage 2: entry 100, prize 190, 10 frames), the player gets a stand-in and the game starts.
		Assert.True(EngineLoop.RunUntil(() => PhaseManager.Instance.CurrentPhase == CommonDefine.Phase.Game, 10f, Frame, true), Host.Look());
		GameServer.MatchLane lane = Host.game.LaneOf(Host.player);
		Account rival = lane.seats.Single(s => s.account != Host.player).account;
		Assert.Equal(2, lane.stageID);
		Assert.Equal(rival.nickName, BowlingPlayerManager.Instance.AllPlayers.Single(p => !p.IsMine).Name);
		long rivalChip = rival.chip + lane.entryFee;

		// Twelve strikes, the stand-in's turns between them; out of turn the ball does not roll.
		Assert.True(EngineLoop.RunUntil(() => BowlingGameSystem.Instance.TotalPlayRoundCount > 0, 10f, Frame, true));
		Assert.StartsWith("phase: Game, frame 1 of 10, score 10", Host.Command("throw 10"));
		Assert.Equal("the ball did not roll: not your turn", Host.Command("throw 10"));
		Assert.Equal(11, PlayToResult(10));

		// Both boards as the server kept them: the perfect game and the stand-in's drawn throws, all ten frames each.
		BowlingPlayer[] players = BowlingPlayerManager.Instance.AllPlayers;
		BowlingScoreBoard mine = players.Single(p => p.IsMine).ScoreBoard, theirs = players.Single(p => !p.IsMine).ScoreBoard;
		Assert.Equal(300, mine.TotalScore);
		Assert.Equal(10, theirs.FrameCount);
		Assert.Equal(lane.boards[lane.seats[0].account == rival ? 0 : 1].TotalScore, theirs.TotalScore);
		Assert.True(theirs.TotalScore < 300);
		string look = Host.Look();
		Assert.Contains("panel PanelWin", look);
		Assert.Contains("[labelScore] 300 [labelName] " + rival.nickName, look);
		Assert.Contains("[labelFrameNumber] 10 [labelScore] " + theirs.TotalScore, look);
		Assert.True(BowlingGameSystem.Instance.IsLastWin);

		// The winner took the prize: each paid the entry fee, the winner got the prize; the second strike cleared the mission, the tenth
		// Ten Strikes (its 500 chips, New_RefAchievement); the win counts in the rankings.
		Assert.Equal(125000 - 100 + 190 + 1000 + 500, Host.player.chip);
		Assert.Equal(1, Host.player.missionClears);
		Assert.Equal(1, Host.player.totalWin);
		Assert.True(MissionManager.Instance.IsClearCurrentMission);
		Assert.Equal(rivalChip - 100, rival.chip);

		// Leaving the lane goes back to the main menu, whose top bar shows the new chips.
		// Once the game's panels are out and the result's in: its back button leaves the lane.
		Assert.True(EngineLoop.RunUntil(() => !Host.Look().Contains("panel PanelBtnB(Clone)") && UnityEngine.Object.FindObjectsOfType<GameObject>().Any(go => go.name == "btnBack"), 10f, Frame, true), Host.Look());
		Assert.Equal("tapped btnBack", Host.Command("tap btnBack"));
		Assert.True(EngineLoop.RunUntil(() => PhaseManager.Instance.CurrentPhase == CommonDefine.Phase.Mainmenu, 10f, Frame, true), Host.Look());
		Assert.True(EngineLoop.RunUntil(() => Host.Look().Contains("[labelChip] 126,590 "), 5f, Frame, true), Host.Look());
		Assert.Null(Host.game.LaneOf(Host.player));
	}

	/// <summary>Throws the pins at each of the player's turns, once the ball rolls (a trick shot's frame after its intro), until the result; returns the throws.</summary>
	static int PlayToResult(int pins)
	{
		int throws = 0;
		while (PhaseManager.Instance.CurrentPhase == CommonDefine.Phase.Game)
			Assert.True(EngineLoop.RunUntil(() => PhaseManager.Instance.CurrentPhase != CommonDefine.Phase.Game || MyTurn() && Host.Command("throw " + pins).StartsWith("phase: ") && ++throws > 0, 30f, Frame, true), Host.Look());
		return throws;
	}

	[Fact]
	public void AHundredPinStageIsPlayedToItsResultAndTheRematchPlaysItAgain()
	{
		ToStageList();
		Assert.Equal("tapped btnSelectStage", Host.Command("tap 005/btnSelectStage"));
		Assert.True(EngineLoop.RunUntil(() => PhaseManager.Instance.CurrentPhase == CommonDefine.Phase.Game, 10f, Frame, true), Host.Look());
		// The 100-pin row of New_RefStage (7: entry 200, prize 380): five frames of 100 pins, the last with its two bonus balls.
		Assert.Equal(7, Host.game.LaneOf(Host.player).stageID);
		Assert.Equal(7, PlayToResult(100));
		string look = Host.Look();
		Assert.Contains("panel PanelWin", look);
		Assert.Contains("[labelName] U100001 [labelFrameNumber] 1 [labelScore] 300 [labelFrameNumber] 2 [labelScore] 600 [labelFrameNumber] 3 [labelScore] 900 [labelFrameNumber] 4 [labelScore] 1200 [labelFrameNumber] 5 [labelScore] 1500 ", look);
		// The prize, and the day's mission (each of New_RefMission's is cleared by such a game) its 1,000 chips.
		Assert.Equal(125000 - 200 + 380 + 1000, Host.player.chip);

		// The rematch: the same lane and stage again, its entry taken, the game's top bar showing the chips.
		Assert.True(EngineLoop.RunUntil(() => Host.Command("tap PanelResult(Clone)/btnRematch") == "tapped btnRematch", 10f, Frame, true), Host.Look());
		Assert.True(EngineLoop.RunUntil(() => PhaseManager.Instance.CurrentPhase == CommonDefine.Phase.Game, 10f, Frame, true), Host.Look());
		Assert.Equal(7, Host.game.LaneOf(Host.player).stageID);
		Assert.Equal(125000 - 200 + 380 + 1000 - 200, Host.player.chip);
		Assert.Contains("panel PanelGameT(Clone): [labelName] U100001 [labelLevel] 12 [labelChip] 125,980 ", Host.Look());
	}

	[Fact]
	public void ATrickShotStageIsPlayedAFrameAfterEachIntroToItsResult()
	{
		Assert.Equal("tapped m_btnTrickShot", Host.Command("tap m_btnTrickShot"));
		Assert.True(EngineLoop.RunUntil(() => Host.Command("tap btnSelectStage") == "tapped btnSelectStage", 5f, Frame, true), Host.Look());
		Assert.True(EngineLoop.RunUntil(() => PhaseManager.Instance.CurrentPhase == CommonDefine.Phase.Game, 10f, Frame, true), Host.Look());
		// The trick-shot row of New_RefStage (6: entry 100, prize 190, 5 frames); each of the player's frames rolls once its intro is over.
		Assert.Equal(6, Host.game.LaneOf(Host.player).stageID);
		Assert.Equal(7, PlayToResult(10));
		string look = Host.Look();
		Assert.Contains("panel PanelWin", look);
		Assert.Contains("[labelName] U100001 [labelFrameNumber] 1 [labelScore] 30 [labelFrameNumber] 2 [labelScore] 60 [labelFrameNumber] 3 [labelScore] 90 [labelFrameNumber] 4 [labelScore] 120 [labelFrameNumber] 5 [labelScore] 150 ", look);
		Assert.Equal(125000 - 100 + 190 + 1000, Host.player.chip);
		Assert.True(EngineLoop.RunUntil(() => (look = Host.Look()).Contains("panel PanelCashChipT(Clone): [labelCash] 40 [labelChip] 126,090"), 5f, Frame, true), look);
	}

	[Fact]
	public void AStageWhoseEntryFeeTheAccountLacksIsRefusedAndNoLaneIsJoined()
	{
		Host.player.chip = 60;
		ToStageList();
		Assert.Equal("tapped btnSelectStage", Host.Command("tap btnSelectStage"));
		EngineLoop.RunFor(1f);

		// The slot's own check (entry 100 > 60 chips) sends the player to the chip shop instead: the stage list stays, no lane is joined.
		Assert.Equal(CommonDefine.Phase.Mainmenu, PhaseManager.Instance.CurrentPhase);
		Assert.Contains("panel PanelStageSelect(Clone): [labelPrize] 190", Host.Look());
		Assert.False(Host.game.waiting.ContainsKey(Host.player.pid));
		Assert.Equal(60, Host.player.chip);
	}
}
