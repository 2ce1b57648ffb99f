using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using StandInServers;
using UnityEngine;
using Xunit;

/// <summary>
/// The start as the host runs it: the scene the host builds, the stand-in web API and game servers on 127.0.0.1, and the
/// engine stand-in's frames paced to the clock (the web requests time out by frame time).
/// </summary>
[Collection("Engine")]
public class StartTests : IDisposable
{
	const float Frame = 1f / 30f;
	readonly string oldDataFolder = EngineLoop.dataFolder;
	readonly List<string> serverLog = new List<string>();

	public StartTests()
	{
		EngineLoop.dataFolder = Path.Combine(Path.GetTempPath(), "start-tests-" + Guid.NewGuid().ToString("N"));
		EngineLoop.Reset();
		Host.StartServers(line => { lock (serverLog) serverLog.Add(line); });
		Host.BuildScene();
	}

	public void Dispose()
	{
		Host.StopServers();
		EngineLoop.Reset();
		EngineLoop.dataFolder = oldDataFolder;
	}

	// Runs frames until the condition holds; each frame notes the phase and the title state (ErrorManager keeps the last one).
	bool RunUntil(Func<bool> condition, List<CommonDefine.Phase> phases, List<int> titleStates)
	{
		return EngineLoop.RunUntil(() =>
		{
			CommonDefine.Phase phase = PhaseManager.Instance.CurrentPhase;
			if (phases.Count == 0 || phases[phases.Count - 1] != phase)
				phases.Add(phase);
			int state = ErrorManager.Instance.GetErrorString().Length;
			if (phase == CommonDefine.Phase.Title && (titleStates.Count == 0 || titleStates[titleStates.Count - 1] != state))
				titleStates.Add(state);
			return condition();
		}, 30f, Frame, true);
	}

	[Fact]
	public void StartGoesThroughTitleToMainmenuLoggedInWithTheServersAccount()
	{
		List<CommonDefine.Phase> phases = new List<CommonDefine.Phase>();
		List<int> titleStates = new List<int>();

		Assert.True(RunUntil(() => PhaseManager.Instance.CurrentPhase == CommonDefine.Phase.Mainmenu, phases, titleStates));

		Assert.Equal(new[] { CommonDefine.Phase.Initialize, CommonDefine.Phase.Title, CommonDefine.Phase.Mainmenu }, phases.Where(p => p != CommonDefine.Phase.None));
		// The title's states come in order and end at Connected; those that wait for an answer are seen on a frame of their own.
		Assert.Equal(titleStates.OrderBy(s => s), titleStates);
		Assert.Equal((int)PhaseTitle.State.Connected, titleStates.Last());
		Assert.Contains((int)PhaseTitle.State.VersionCheck, titleStates);
		Assert.Contains((int)PhaseTitle.State.GameServerLogin, titleStates);
		string[] calls;
		lock (serverLog)
			calls = serverLog.Select(line => line.Split(' ')[1]).ToArray();
		Assert.Equal(new[] { "VersionCheck", "CheckUserType", "Login", "RequestLogin" }, calls.Where(c => c == "VersionCheck" || c == "CheckUserType" || c == "Login" || c.StartsWith("RequestLogin")).Select(c => c.StartsWith("RequestLogin") ? "RequestLogin" : c));

		// Logged in on both servers, with the account the web server holds.
		Assert.True(AccountManager.Instance.IsLoggedIn);
		Assert.True(BKNetwork.Instance.IsLogin);
		Assert.Equal(Host.player.uid, AccountManager.Instance.UID);
		Assert.Equal(Host.player.pid, AccountManager.Instance.PID);
		Assert.Equal(Host.player.token, AccountManager.Instance.Token);
		string look = Host.Look();
		Assert.StartsWith("phase: Mainmenu", look);
		Assert.Contains("panel PanelMainMenu", look);
		// The top bar shows the account the game server sent.
		Assert.Contains("[labelLevel] " + Host.player.level + " ", look);
		Assert.Contains("[labelChip] " + Host.player.chip.ToString("N0") + " ", look);
		Assert.Equal("no game is on", Host.Command("throw 3"));
	}

	[Fact]
	public void ANewDeviceIsRegisteredPlaysTheBeginnerMatchAndGoesOnToTheMainMenu()
	{
		Host.StopServers();
		Host.StartServers(line => { }, true);
		Host.game.standInThrowAfter = 0.1;
		Assert.True(EngineLoop.RunUntil(() => PhaseManager.Instance.CurrentPhase == CommonDefine.Phase.Game, 30f, Frame, true), Host.Look());
		// Registered by the title: a new account at level 1, not the host's.
		Account me = Host.accounts.Find(AccountManager.Instance.UID);
		Assert.NotEqual(Host.player, me);
		Assert.Equal(1, me.level);
		Assert.Equal(1, BowlingPlayerManager.Instance.AllPlayers.Count(p => !p.IsMine));
		// The beginner match, throw by throw against the stand-in, to its result.
		Func<bool> myTurn = () => BowlingPlayerManager.Instance.CurrentPlayer != null && BowlingPlayerManager.Instance.CurrentPlayer.IsMine && !PrefabManager.Instance.bowlingBall.IsRoll;
		while (EngineLoop.RunUntil(() => myTurn() || PhaseManager.Instance.CurrentPhase != CommonDefine.Phase.Game, 10f, Frame, true) && PhaseManager.Instance.CurrentPhase == CommonDefine.Phase.Game)
			Host.Command("throw 10");
		Assert.Equal(CommonDefine.Phase.GameResult, PhaseManager.Instance.CurrentPhase);
		Assert.Equal(150, BowlingPlayerManager.Instance.AllPlayers.Single(p => p.IsMine).ScoreBoard.TotalScore);
		// Its back button: the main menu, as the new player.
		Assert.True(EngineLoop.RunUntil(() => !Host.Look().Contains("panel PanelBtnB(Clone)") && Host.Command("tap btnBack") == "tapped btnBack", 10f, Frame, true));
		Assert.True(EngineLoop.RunUntil(() => PhaseManager.Instance.CurrentPhase == CommonDefine.Phase.Mainmenu, 10f, Frame, true), Host.Look());
		Assert.True(EngineLoop.RunUntil(() => Host.Look().Contains("[labelName] " + me.uid + " [labelLevel] 1 "), 5f, Frame, true), Host.Look());
	}

	[Fact]
	public void WithTheWebServerRefusingTheTitleOffersTheOfflineGame()
	{
		Host.web.Stop();
		List<CommonDefine.Phase> phases = new List<CommonDefine.Phase>();
		List<int> titleStates = new List<int>();

		PanelPopupFail popup = null;
		Assert.True(RunUntil(() => (popup = UnityEngine.Object.FindObjectOfType<PanelPopupFail>()) != null, phases, titleStates));
		Assert.True(popup.objNoNetwork.activeSelf);
		Assert.Equal(CommonDefine.Phase.Title, PhaseManager.Instance.CurrentPhase);
		Assert.Equal((int)PhaseTitle.State.VersionCheck, titleStates.Last());

		Assert.Equal("tapped btnPlayOffline", Host.Command("tap btnPlayOffline"));
		Assert.True(RunUntil(() => PhaseManager.Instance.CurrentPhase == CommonDefine.Phase.OfflineGameReady, phases, titleStates));
		Assert.Equal(CommonDefine.GameMode.OffLineGame, GameManager.Instance.CurrentGameMode);

		// The offline stage's five frames, thrown as typed: a strike, 3 and 1, two misses, 0 and 1, two misses.
		Assert.True(EngineLoop.RunUntil(() => PhaseManager.Instance.CurrentPhase == CommonDefine.Phase.OfflineGame, 5f));
		string shown = null;
		foreach (int fallCount in new[] { 10, 3, 1, 0, 0, 0, 1, 0, 0 })
			shown = Host.Command("throw " + fallCount);
		Assert.True(EngineLoop.RunUntil(() => PhaseManager.Instance.CurrentPhase == CommonDefine.Phase.OfflineGameResult, 5f));
		Assert.Equal("phase: OfflineGameResult, frame 5 of 5, score 19", shown);

		BowlingScoreBoard board = BowlingPlayerManager.Instance.CurrentPlayer.ScoreBoard;
		Assert.Equal(5, board.MaxFrame);
		Assert.Equal(new[] { 14, 4, 0, 1, 0 }, board.FrameInfos.Select(f => f.Score));
		Assert.True(board.FrameInfos[0].RoundInfos.Single().isStrike);
		Assert.Equal(19, board.TotalScore);
		// The score bar as last shown, before the last throw: frames 1 to 5 and the totals of the frames complete by then.
		PanelScoreFrame[] cells = PrefabManager.Instance.panelSingleScoreB.panelScorePlayerMy.gameObject.GetComponentsInChildren<PanelScoreFrame>(true).Where(c => c.gameObject.activeSelf).ToArray();
		Assert.Equal(new[] { "1", "2", "3", "4", "5" }, cells.Select(c => c.labelFrameNumber.text));
		Assert.Equal(new[] { "14", "18", "18", "19", "" }, cells.Select(c => c.labelScore.text));
		// 19 is short of the offline challenge's 20: the failed popup, with the offline choices.
		PanelPopupSingleFailed failed = PrefabManager.Instance.panelPopupSingleFailed;
		Assert.True(failed.gameObject.activeInHierarchy);
		Assert.Equal("19", failed.m_LBMyScore.text);
		Assert.Equal("20", failed.m_LBClearScore.text);
		Assert.True(failed.btnOffLineRetry.activeSelf && failed.btnConnect.activeSelf);
		Assert.False(failed.btnRetry.activeSelf || failed.btnClose.activeSelf);

		Assert.Equal("tapped btnOffLineRetry", Host.Command("tap btnOffLineRetry"));
		Assert.Equal(CommonDefine.Phase.OfflineGameReady, PhaseManager.Instance.CurrentPhase);
		Assert.False(failed.gameObject.activeSelf);
		// and on to a new game on a new board.
		Assert.True(EngineLoop.RunUntil(() => PhaseManager.Instance.CurrentPhase == CommonDefine.Phase.OfflineGame, 5f));
		Assert.Equal(1, BowlingPlayerManager.Instance.CurrentPlayer.ScoreBoard.FrameCount);
		Assert.Equal(0, BowlingPlayerManager.Instance.CurrentPlayer.ScoreBoard.TotalScore);
		Host.Command("throw 3");
		Assert.StartsWith("phase: OfflineGame, frame 2 of 5, score 7", Host.Command("throw 4"));
		Assert.Contains("score panelScorePlayerMy: [1: 7] [2: ] [3: ]", Host.Look());
	}
}
