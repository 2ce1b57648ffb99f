using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// The tournament as the host runs it: from the main menu to the stage list, the entry paid in chips to the stand-in game server,
/// the bracket of eight filled with stand-ins, the player's match thrown turn by turn against a stand-in's random throws, and the result.
/// </summary>
[Collection("Engine")]
public class TournamentTests : StartedHost
{
	public TournamentTests()
	{
		Host.game.standInAfter = 0.5;
	}

	// The stage list takes a tap once its in-animation is over.
	static bool IsStageListShown()
	{
		PanelTournamentStageSelect panel = PrefabManager.Instance.panelTournamentStageSelect;
		return panel.gameObject.activeInHierarchy && !panel.IsInOrOutAnimationPlaying;
	}

	static bool IsMyTurn()
	{
		return PhaseManager.Instance.CurrentPhase == CommonDefine.Phase.Tournament
			&& BowlingGameSystem.Instance.IsPlaying && BowlingPlayerManager.Instance.CurrentPlayer.IsMine && !PrefabManager.Instance.bowlingBall.IsRoll;
	}

	[Fact]
	public void StrikesReachTheFinalAndAFinalThrownInTheGutterEndsRunnerUp()
	{
		Assert.True(EngineLoop.RunUntil(() => PhaseManager.Instance.CurrentPhase == CommonDefine.Phase.Mainmenu, 30f, Frame, true));
		Assert.Equal("tapped btnTournament", Host.Command("tap btnTournament"));
		// The one stage of New_RefTournamentStage.xts: 1,000 chips to enter, 7,000 to the champion.
		PanelTournamentStageSelectSlot1[] slots = null;
		Assert.True(EngineLoop.RunUntil(() => (slots = UnityEngine.Object.FindObjectsOfType<PanelTournamentStageSelectSlot1>()).Length > 0 && IsStageListShown(), 5f, Frame, true));
		Assert.Equal("7,000", slots.Single().labelPrize.text);
		Assert.Equal(CommonDefine.GameMode.Tournament, GameManager.Instance.CurrentGameMode);

		Assert.Equal("tapped btnSelectStage", Host.Command("tap btnSelectStage"));
		Assert.True(EngineLoop.RunUntil(() => PhaseManager.Instance.CurrentPhase == CommonDefine.Phase.Tournament, 10f, Frame, true));
		Assert.Equal(124000, Host.player.chip);
		Assert.Equal(124000, AccountManager.Instance.Chip);
		// A quarter-final (matches 4 to 7) of five frames against a stand-in of the bracket.
		Assert.InRange(TournamentManager.Instance.MyMatchID, 4, 7);
		Assert.Equal(4, TournamentManager.Instance.dicMatches.Count);
		BowlingPlayer rival = BowlingPlayerManager.Instance.AllPlayers.Single(p => !p.IsMine);
		Assert.StartsWith("Rival", rival.Name);

		// Strikes at each of the player's turns (150 in five frames, past a stand-in's random throws) until the final, whose balls all go
		// in the gutter; each won match goes on to the next round by itself.
		string shown = null;
		while (!TournamentManager.Instance.IsEndedMatch)
		{
			Assert.True(EngineLoop.RunUntil(() => IsMyTurn() || TournamentManager.Instance.IsEndedMatch, 30f, Frame, true));
			if (IsMyTurn())
				shown = Host.Command(TournamentManager.Instance.MyMatchID == 1 ? "throw 0" : "throw 10");
		}
		Assert.Contains("frame 5 of 5, score 0", shown);
		rival = BowlingPlayerManager.Instance.AllPlayers.Single(p => !p.IsMine);
		Assert.True(rival.ScoreBoard.TotalScore > 0);

		// The result: runner-up, the stand-in champion named with its Round1_Prize of the stage's row.
		TournamentStageInfo row = TournamentManager.Instance.CurTournamentStageInfo;
		Assert.True(EngineLoop.RunUntil(() => PrefabManager.Instance.panelTournamentResult.gameObject.activeInHierarchy, 5f, Frame, true));
		Assert.Equal("Runner-up, beaten by " + rival.Name + " in the final", PrefabManager.Instance.panelTournamentResult.labelRoundMsg.text);
		Assert.Equal(2, Host.player.tournamentRank);
		Assert.Equal(rival.PID, TournamentManager.Instance.i32WinnerActorID);
		Assert.Equal(row.nRound1_Prize, TournamentManager.Instance.i32ChampionPrize);

		// Back to the stage list in the main menu, whose top bar shows the account's chips.
		Assert.Equal("tapped btnBack", Host.Command("tap btnBack"));
		Assert.True(EngineLoop.RunUntil(() => PhaseManager.Instance.CurrentPhase == CommonDefine.Phase.Mainmenu, 5f, Frame, true));
		string look = Host.Look();
		Assert.Contains("panel PanelTournamentStageSelect", look);
		Assert.Contains("[labelChip] " + Host.player.chip.ToString("N0") + " ", look);
	}

	[Fact]
	public void AnEntryIsRefusedWhenTheAccountHasFewerChipsThanTheFee()
	{
		Assert.True(EngineLoop.RunUntil(() => PhaseManager.Instance.CurrentPhase == CommonDefine.Phase.Mainmenu, 30f, Frame, true));
		// Chips spent since the menu showed them: the screen still shows 125,000, the account holds 500.
		Host.player.chip = 500;
		Host.Command("tap btnTournament");
		Assert.True(EngineLoop.RunUntil(IsStageListShown, 5f, Frame, true));
		Assert.Equal("tapped btnSelectStage", Host.Command("tap btnSelectStage"));

		PanelPopupFail popup = PrefabManager.Instance.panelPopupFail;
		Assert.True(EngineLoop.RunUntil(() => popup.gameObject.activeInHierarchy, 5f, Frame, true));
		Assert.Equal("Error", popup.labelServerMessageTitle.text);
		Assert.Equal(CommonDefine.Phase.Mainmenu, PhaseManager.Instance.CurrentPhase);
		Assert.Equal(500, Host.player.chip);
		Assert.Equal(0, Host.player.tournamentRank);
	}
}
