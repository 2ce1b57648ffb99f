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
	public void TheBackKeyOnTheMainMenuOpensTheQuitDialogWhoseYesEnds()
	{
		ToMainmenu();
		Assert.Equal("back", Host.Command("back"));
		Assert.True(EngineLoop.RunUntil(() => Host.Look().Contains("panel PanelPopupFail"), 1f, Frame, true), Host.Look());
		Assert.Equal("tapped btnYes", Host.Command("tap btnYes"));
		Assert.True(EngineLoop.RunUntil(() => EngineLoop.quitRequested, 2f));
	}
}
