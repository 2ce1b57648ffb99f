using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// Quick fire as the host runs it: from the main menu's quick-fire button to the stage list, a stage joined on the stand-in game
/// server, paired with a stand-in opponent, timed balls thrown on fresh racks until the stage's time is up, the result and the stake.
/// </summary>
[Collection("Engine")]
public class QuickFireTests : StartedHost
{
	/// <summary>From the main menu to the quick-fire stage (LosAngeles, id 4, entry 100 chips, prize 190), joined.</summary>
	static void JoinStage()
	{
		Assert.True(EngineLoop.RunUntil(() => PhaseManager.Instance.CurrentPhase == CommonDefine.Phase.Mainmenu, 30f, Frame, true));
		Assert.Equal("tapped m_btnQuickFire", Host.Command("tap m_btnQuickFire"));
		PanelStageSelectStageSlot[] slots = null;
		Assert.True(EngineLoop.RunUntil(() => (slots = UnityEngine.Object.FindObjectsOfType<PanelStageSelectStageSlot>()).Length > 0, 5f, Frame, true));
		Assert.Equal(CommonDefine.GameMode.Quickfire, GameManager.Instance.CurrentGameMode);
		Assert.Equal(new[] { 4 }, slots.Select(s => s.GetStageInfo().id));
		Assert.Equal("tapped btnSelectStage", Host.Command("tap btnSelectStage"));
		Assert.True(EngineLoop.RunUntil(() => BKNetwork.Instance.CurrentLaneState == BKNetwork.LaneState.WaitPlayer, 10f, Frame, true));
		Assert.Equal(CommonDefine.Phase.QuickfireReady, PhaseManager.Instance.CurrentPhase);
	}

	[Fact]
	public void AGameAgainstTheClockEndsWithBothTotalsTheWinnerAndTheStakeMoved()
	{
		JoinStage();

		// Alone for a few seconds, then against a stand-in opponent; both entry fees are taken at the pairing.
		Assert.True(EngineLoop.RunUntil(() => PhaseManager.Instance.CurrentPhase == CommonDefine.Phase.Quickfire, 15f, Frame, true));
		Assert.Equal(125000 - 100, Host.player.chip);

		// Each ball on a fresh rack: the server's running total shows on the player's side of the top bar.
		PanelQuickFireGameTop top = UnityEngine.Object.FindObjectOfType<PanelQuickFireGameTop>();
		Assert.StartsWith("phase: Quickfire", Host.Command("throw 7"));
		Assert.True(EngineLoop.RunUntil(() => top.panelGameTopPlayerMy.labelScore.text == "7", 5f, Frame, true));
		Assert.StartsWith("phase: Quickfire", Host.Command("throw 10"));
		Assert.True(EngineLoop.RunUntil(() => top.panelGameTopPlayerMy.labelScore.text == "17", 5f, Frame, true));

		// Time is up: the result, with both totals as the top bar last showed them and the winner's popup.
		Assert.True(EngineLoop.RunUntil(() => PhaseManager.Instance.CurrentPhase == CommonDefine.Phase.GameResult, 20f, Frame, true));
		int rivalTotal = BowlingGameSystem.Instance.LastRivalScore;
		Assert.Equal(17, BowlingGameSystem.Instance.LastMyScore);
		Assert.Equal("17", top.panelGameTopPlayerMy.labelScore.text);
		Assert.Equal(rivalTotal.ToString(), top.panelGameTopPlayerRival.labelScore.text);
		string winner = 17 > rivalTotal ? "PanelWin" : 17 < rivalTotal ? "PanelLose" : "PanelDraw";
		string look = null;
		Assert.True(EngineLoop.RunUntil(() => (look = Host.Look()).Contains("panel " + winner), 5f, Frame, true), look);

		// The winner takes the prize; a draw gives each its entry back.
		long chip = 125000 - 100 + (17 > rivalTotal ? 190 : 17 == rivalTotal ? 100 : 0);
		Assert.Equal(chip, Host.player.chip);

		// Back in the main menu the top bar shows the new chips.
		Assert.True(EngineLoop.RunUntil(() => Host.Command("tap btnBack") == "tapped btnBack", 10f, Frame, true));
		Assert.True(EngineLoop.RunUntil(() => PhaseManager.Instance.CurrentPhase == CommonDefine.Phase.Mainmenu, 10f, Frame, true));
		Assert.True(EngineLoop.RunUntil(() => (look = Host.Look()).Contains("[labelChip] " + Localization.Get("Number", chip)), 5f, Frame, true), look);
	}

	[Fact]
	public void LeavingBeforeTheStartDropsTheJoin()
	{
		JoinStage();
		DateTime joined = DateTime.Now;

		// The back button leaves the lane before any opponent is seated: the server is told and the main menu comes back.
		Assert.True(EngineLoop.RunUntil(() => Host.Command("tap btnBack") == "tapped btnBack", 2f, Frame, true));
		Assert.True(EngineLoop.RunUntil(() => PhaseManager.Instance.CurrentPhase == CommonDefine.Phase.Mainmenu, 10f, Frame, true));
		Assert.True(DateTime.Now - joined < TimeSpan.FromSeconds(Host.game.standInAfter));

		// Past the time a stand-in opponent would have been seated: no game, no entry fee taken.
		EngineLoop.RunUntil(() => false, (float)Host.game.standInAfter + 1f, Frame, true);
		Assert.Equal(CommonDefine.Phase.Mainmenu, PhaseManager.Instance.CurrentPhase);
		Assert.Equal(125000, Host.player.chip);
	}
}
