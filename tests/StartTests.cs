using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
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
	}
}
