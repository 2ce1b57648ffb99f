using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using StandInServers;
using UnityEngine;
using Xunit;

/// <summary>
/// The start as the host runs it: the scene the host builds, the stand-in web API and game servers on 127.0.0.1; a returning
/// device reaches the main menu with its account, a new one is registered and sent to the beginner match, and with no web
/// server the title offers the offline game.
/// </summary>
[Collection("Engine")]
public class StartTests : StartedHost
{
	public StartTests() : base(false) { }

	static bool Shows(string text, float seconds = 5f)
	{
		EngineLoop.Step(Frame);
		return EngineLoop.RunUntil(() => Host.Look().Contains(text), seconds, Frame, true);
	}

	[Fact]
	public void StartGoesThroughTitleToMainmenuLoggedInWithTheServersAccount()
	{
		// The title's version check and logins on both servers, then the main menu under the day's popups, whose top bar shows
		// the account the game server sent.
		ToMainmenu();
		string look = Host.Look();
		Assert.StartsWith("phase: Mainmenu", look);
		Assert.Contains("panel PanelMyInfoT(Clone): [labelName] " + Host.player.uid + " [labelLevel] 12 [labelCash] 40 [labelChip] 125,000 [labelTicket] 3", look);
	}

	[Fact]
	public void ANewDeviceIsRegisteredPlaysTheBeginnerMatchAndGoesOnToTheMainMenu()
	{
		Host.StopServers();
		Host.StartServers(line => { }, true);
		Host.game.standInThrowAfter = 0.1;
		// The beginner match, strikes on each of the player's turns against the stand-in, to its result: five frames, 150.
		Func<string> playToResult = () =>
		{
			string last = null;
			Assert.True(EngineLoop.RunUntil(() =>
			{
				string shown = Host.Command("throw 10");
				last = shown.StartsWith("phase: ") ? shown : last;
				return last != null && shown == "no game is on";
			}, 60f, Frame, true), Host.Look());
			return last;
		};
		Assert.Contains("frame 5 of 5, score 150", playToResult());

		// Its back button: the main menu, as a new account at level 1 the title registered, not the host's.
		Assert.True(EngineLoop.RunUntil(() => !Host.Look().Contains("panel PanelBtnB(Clone)") && Host.Command("tap btnBack") == "tapped btnBack", 10f, Frame, true));
		Match me = null;
		Assert.True(EngineLoop.RunUntil(() => (me = Regex.Match(Host.Look(), @"^phase: Mainmenu\n(.|\n)*\[labelName\] (U\d+) \[labelLevel\] 1 ")).Success, 10f, Frame, true), Host.Look());
		Assert.NotEqual(Host.player.uid, me.Groups[2].Value);
		Assert.Equal(1, Host.accounts.Find(me.Groups[2].Value).level);

		// A second match from the 1-on-1 list (the beginner stage again, one game short of the tutorial's two), the stand-in
		// throwing each of its turns, to its result; the stand-in server counts both games.
		Assert.Equal("tapped btnOneOnOne", Host.Command("tap btnOneOnOne"));
		Assert.True(EngineLoop.RunUntil(() => Host.Command("tap btnSelectStage") == "tapped btnSelectStage", 10f, Frame, true), Host.Look());
		Assert.Contains("frame 5 of 5, score 150", playToResult());
		Assert.True(EngineLoop.RunUntil(() => Host.Look().Contains("panel PanelResult(Clone)"), 10f, Frame, true), Host.Look());
		Assert.Contains("panel PanelStageT(Clone): [labelName] Beginner", Host.Look());
		Assert.Equal(2, Host.accounts.Find(me.Groups[2].Value).totalGame);
	}

	[Fact]
	public void WithTheWebServerRefusingTheTitleOffersTheOfflineGame()
	{
		Host.web.Stop();
		// The title's no-network popup, still on the title.
		Assert.True(Shows("panel PanelPopupFail(Clone): [labelErrorState]", 30f), Host.Look());
		Assert.StartsWith("phase: Title", Host.Look());
		Assert.Equal("tapped btnPlayOffline", Host.Command("tap btnPlayOffline"));

		// The offline stage's five frames, thrown as typed: a strike, 3 and 1, two misses, 0 and 1, two misses.
		string shown = null;
		foreach (int fallCount in new[] { 10, 3, 1, 0, 0, 0, 1, 0, 0 })
			Assert.True(EngineLoop.RunUntil(() => (shown = Host.Command("throw " + fallCount)).StartsWith("phase: "), 10f, Frame, true), shown);
		Assert.StartsWith("phase: OfflineGameResult, frame 5 of 5, score 19", shown);
		// 19 is short of the offline challenge's 20: the failed popup, with the offline retry.
		Assert.True(Shows("[m_LBMyScore] 19"), Host.Look());
		Assert.Contains("[m_LBClearScore] 20", Host.Look());
		Assert.Equal("tapped btnOffLineRetry", Host.Command("tap btnOffLineRetry"));

		// and on to a new game on a new board.
		Assert.True(EngineLoop.RunUntil(() => Host.Command("throw 3").StartsWith("phase: OfflineGame,"), 10f, Frame, true));
		Assert.StartsWith("phase: OfflineGame, frame 2 of 5, score 7", Host.Command("throw 4"));
		Assert.Contains("score panelScorePlayerMy: [1: 7] [2: ] [3: ]", Host.Look());
	}
}
