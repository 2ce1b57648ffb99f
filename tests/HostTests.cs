/*
 * Drives the host's back key from the main menu: one back leaves the tournament stage list for the
 * main menu, a second back opens the quit dialog, and its yes sets the engine loop's quit request.
 */
using UnityEngine;
using Xunit;

/// <summary>
/// The host's own part at the main menu: the back key's line.
/// </summary>
[Collection("Engine")]
public class HostTests : StartedHost
{
	public HostTests() : base(false) { }

	[Fact]
	public void OneBackFromTheTournamentListLandsOnTheMainMenuWhoseNextBackOpensTheQuitDialogWhoseYesEnds()
	{
		ToMainmenu();
		Assert.Equal("tapped btnTournament", Host.Command("tap btnTournament"));
		Assert.True(EngineLoop.RunUntil(() => Host.Look().Contains("panel PanelTournamentStageSelect"), 5f, Frame, true), Host.Look());
		Assert.Equal("back", Host.Command("back"));
		Assert.True(EngineLoop.RunUntil(() => Host.Look().Contains("panel PanelMainMenu"), 5f, Frame, true), Host.Look());
		// Checked absent here so that the dialog seen later can only come from the second back.
		Assert.DoesNotContain("panel PanelPopupFail", Host.Look());
		Assert.Equal("back", Host.Command("back"));
		EngineLoop.RunFor(1f);
		Assert.Contains("panel PanelPopupFail", Host.Look());
		Assert.Equal("tapped btnYes", Host.Command("tap btnYes"));
		Assert.True(EngineLoop.RunUntil(() => EngineLoop.quitRequested, 2f));
	}
}
