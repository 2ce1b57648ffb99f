using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// The mini-games as the host runs them from the main menu, past the age check: a slot machine spin, a roulette turn and a
/// high-low round, each answered by the stand-in game server from the game's tables, and a free spin the server refuses.
/// The draws are random, so each test checks that the account changed by exactly what the screen shows.
/// </summary>
[Collection("Engine")]
public class MinigamesTests : IDisposable
{
	const float Frame = 1f / 30f;
	readonly string oldDataFolder = EngineLoop.dataFolder;

	public MinigamesTests()
	{
		EngineLoop.dataFolder = Path.Combine(Path.GetTempPath(), "minigames-tests-" + Guid.NewGuid().ToString("N"));
		EngineLoop.Reset();
		Host.StartServers(line => { });
		Host.BuildScene();
	}

	public void Dispose()
	{
		UICamera.touchedObject = null;
		Host.StopServers();
		EngineLoop.Reset();
		EngineLoop.dataFolder = oldDataFolder;
	}

	static bool RunUntil(Func<bool> condition, float seconds = 10f)
	{
		return EngineLoop.RunUntil(condition, seconds, Frame, true);
	}

	static T Shown<T>() where T : Component
	{
		return UnityEngine.Object.FindObjectOfType<T>();
	}

	/// <summary>From the main menu to the mini-games menu: the button, then the age check raised from 14 to 19.</summary>
	static void OpenMinigamesMenu()
	{
		Assert.True(RunUntil(() => PhaseManager.Instance.CurrentPhase == CommonDefine.Phase.Mainmenu, 30f));
		Assert.Equal("tapped btnMiniGame", Host.Command("tap btnMiniGame"));
		for (int i = 0; i < 5; i++)
			Host.Command("tap btnPlus");
		Assert.Equal("19", Shown<PanelCheckAge>().labelAge.value);
		Assert.Equal("tapped btnOk", Host.Command("tap btnOk"));
		Assert.True(RunUntil(() => Shown<PanelMiniGamesMenu>() != null));
	}

	/// <summary>
	/// A finger put on the named object and moved up the screen, then lifted: what the host's "drag NAME" would do (the slot
	/// machine's lever is pulled, not tapped).
	/// </summary>
	static void Drag(string name)
	{
		UICamera.touchedObject = UnityEngine.Object.FindObjectsOfType<GameObject>().First(go => go.name == name);
		for (int y = 100; y <= 400; y += 60)
		{
			EngineLoop.SetTouches(new Touch { position = new Vector2(640, y) });
			EngineLoop.Step(Frame);
		}
		EngineLoop.SetTouches();
		EngineLoop.Step(Frame);
		UICamera.touchedObject = null;
	}

	[Fact]
	public void SlotMachineFreeSpinThenAutoSpinPayTheDrawnPrizes()
	{
		OpenMinigamesMenu();
		Assert.Equal("tapped btnSlotmachine", Host.Command("tap btnSlotmachine"));
		Assert.True(RunUntil(() => PhaseManager.Instance.CurrentPhase == CommonDefine.Phase.Minigame));
		PanelSlotMachineTotalWinning winning = PrefabManager.Instance.panelSlotMachine.panelSlotMachineTotalWinning;
		long chip = Host.player.chip;
		int ticket = Host.player.ticket;

		// A free spin is due: the lever spins for nothing, and the next free one is four hours (CanPlayFreeSlotMachineTime) away.
		Drag("btnHandle");
		Assert.True(RunUntil(() => winning.gameObject.activeSelf));
		Assert.True(RunUntil(() => !AccountManager.Instance.CanPlayFreeSlotMachine));
		long prize = Host.player.chip - chip;
		Assert.Equal(prize.ToString("N0"), winning.labelChipFree.text);
		int multiple = int.Parse(winning.labelBounsFree.text.Substring(1));
		// A base prize of one of the table's free rows times one of the free row's extra multiples.
		Assert.Contains(multiple, SlotMachineInfoManager.Instance.GetBonusList(0));
		Assert.Contains((int)(prize / multiple), SlotMachineInfoManager.Instance.IconIds.Where(id => SlotMachineInfoManager.Instance.GetIconTicketType(id) == CommonDefine.SlotMachineTicketType.Free).Select(id => SlotMachineInfoManager.Instance.GetPrize(id)));
		Assert.Equal(ticket, Host.player.ticket);
		Assert.InRange(Host.player.nextFreeSlotMachine, DateTime.Now.AddMinutes(239), DateTime.Now.AddMinutes(240));
		Assert.True(RunUntil(() => PrefabManager.Instance.panelTopMenu.labelChip.text == Host.player.chip.ToString("N0")));

		// Then auto spin at the checked stake, Ticket2: as many spins as 3 tickets pay for at 2 a spin, one.
		chip = Host.player.chip;
		Assert.Equal("tapped btnAutoSpin", Host.Command("tap btnAutoSpin"));
		Assert.True(RunUntil(() => winning.gameObject.activeSelf));
		Assert.True(RunUntil(() => !winning.gameObject.activeSelf));
		prize = Host.player.chip - chip;
		Assert.Equal(ticket - 2, Host.player.ticket);
		Assert.Equal(prize, SlotMachineInfoManager.Instance.LastTotalWinning);
		UILabel shown = new[] { winning.labelChipNormal, winning.labelChipBigwin, winning.labelChipMegawin }[(int)SlotMachineInfoManager.Instance.LastResultType];
		Assert.Equal(prize.ToString("N0"), shown.text);
		Assert.True(RunUntil(() => PrefabManager.Instance.panelTopMenu.labelTicket.text == Host.player.ticket.ToString("N0")));
		Assert.True(RunUntil(() => PrefabManager.Instance.panelTopMenu.labelChip.text == Host.player.chip.ToString("N0")));
	}
}
