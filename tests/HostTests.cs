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
	public void TheBackKeyOnTheMainMenuOpensTheQuitDialogWhoseOkEnds()
	{
		ToMainmenu();
		Assert.Equal("back", Host.Command("back"));
		EngineLoop.RunFor(0.5f);
		Assert.Contains("panel PanelPopupFail", Host.Look());
		Assert.True(UnityEngine.Object.FindObjectOfType<PanelPopupFail>().objQuitGame.activeSelf);
		Assert.Equal("tapped btnYes", Host.Command("tap btnYes"));
		Assert.True(EngineLoop.RunUntil(() => EngineLoop.quitRequested, 2f));
	}

	[Fact]
	public void ASlotSpinWithTooFewTicketsOpensTheTicketShop()
	{
		// No tickets: the free spin first.
		Host.player.ticket = 0;
		ToMainmenu();
		Host.Command("tap btnMiniGame");
		for (int i = 0; i < 5; i++)
			Host.Command("tap btnPlus");
		Host.Command("tap btnOk");
		Assert.True(EngineLoop.RunUntil(() => Host.Command("tap btnSlotmachine") == "tapped btnSlotmachine", 5f, Frame, true));
		Assert.True(EngineLoop.RunUntil(() => PhaseManager.Instance.CurrentPhase == CommonDefine.Phase.Minigame, 10f, Frame, true));
		Assert.Equal("dragged btnHandle", Host.Command("drag btnHandle"));
		Assert.True(EngineLoop.RunUntil(() => Host.Look().Contains("[labelTicket] 2 [labelMax]"), 15f, Frame, true), Host.Look());

		// At the checked stake of 2 tickets, none held: the ticket shop instead of a spin, and nothing thrown.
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
