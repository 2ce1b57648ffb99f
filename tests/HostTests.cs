using System;
using System.IO;
using UnityEngine;
using Xunit;

/// <summary>
/// The host's own part at the main menu: the back key's line, and the scene's wiring (no array field left null) under a
/// job's error path.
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

	[Fact]
	public void ASlotSpinWithTooFewTicketsOpensTheTicketShop()
	{
		// Guards the slot machine's ticket check: no tickets, so after the free spin the checked stake of 2 opens the ticket shop.
		Host.player.ticket = 0;
		ToMainmenu();
		Host.Command("tap btnMiniGame");
		for (int i = 0; i < 5; i++)
			Host.Command("tap btnPlus");
		Host.Command("tap btnOk");
		Assert.True(EngineLoop.RunUntil(() => Host.Command("tap btnSlotmachine") == "tapped btnSlotmachine", 5f, Frame, true));
		Assert.True(EngineLoop.RunUntil(() => Host.Look().StartsWith("phase: Minigame\n"), 10f, Frame, true), Host.Look());
		Assert.Equal("dragged btnHandle", Host.Command("drag btnHandle"));
		Assert.True(EngineLoop.RunUntil(() => Host.Look().Contains("[labelTicket] 2 [labelMax]"), 15f, Frame, true), Host.Look());

		// The drag logs no exception (a null array field of the scene would throw), nothing is spent.
		TextWriter console = Console.Out;
		StringWriter output = new StringWriter();
		Console.SetOut(output);
		Assert.Equal("dragged btnHandle", Host.Command("drag btnHandle"));
		Console.SetOut(console);
		Assert.DoesNotContain("Exception", output.ToString());
		Assert.True(EngineLoop.RunUntil(() => Host.Look().Contains("panel PanelShopTickets"), 5f, Frame, true), Host.Look());
		Assert.Equal(0, Host.player.ticket);
	}
}
