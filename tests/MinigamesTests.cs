using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// The mini-games as the host runs them from the main menu, past the age check: a slot machine spin, a roulette turn and a
/// high-low round, each answered by the stand-in game server from the game's tables, and a free spin the server refuses;
/// back from a mini-game to the main menu.
/// The draws are random, so each test checks that the account changed by exactly what the screen shows.
/// </summary>
[Collection("Engine")]
public class MinigamesTests : StartedHost
{
	public MinigamesTests() : base(false) { }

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
		ToMainmenu();
		Assert.Equal("tapped btnMiniGame", Host.Command("tap btnMiniGame"));
		for (int i = 0; i < 5; i++)
			Host.Command("tap btnPlus");
		Assert.Equal("19", Shown<PanelCheckAge>().labelAge.value);
		Assert.Equal("tapped btnOk", Host.Command("tap btnOk"));
		Assert.True(RunUntil(() => Shown<PanelMiniGamesMenu>() != null));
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
		Assert.Equal("dragged btnHandle", Host.Command("drag btnHandle"));
		Assert.True(RunUntil(() => winning.gameObject.activeSelf));
		Assert.True(RunUntil(() => !AccountManager.Instance.CanPlayFreeSlotMachine));
		long prize = Host.player.chip - chip;
		Assert.Equal(prize.ToString(), winning.labelChipFree.text);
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
		Assert.Equal(prize.ToString(), shown.text);
		Assert.True(RunUntil(() => PrefabManager.Instance.panelTopMenu.labelTicket.text == Host.player.ticket.ToString("N0")));
		Assert.True(RunUntil(() => PrefabManager.Instance.panelTopMenu.labelChip.text == Host.player.chip.ToString("N0")));
	}

	[Fact]
	public void SlotMachineLeftDuringAutoSpinStartsNoSpinWhenOpenedAgain()
	{
		// Ten tickets: auto spin at the checked stake (2 a spin) runs five spins.
		Host.player.ticket = 10;
		OpenMinigamesMenu();
		Host.Command("tap btnSlotmachine");
		Assert.True(RunUntil(() => PhaseManager.Instance.CurrentPhase == CommonDefine.Phase.Minigame));
		PanelSlotMachineTotalWinning winning = PrefabManager.Instance.panelSlotMachine.panelSlotMachineTotalWinning;
		Assert.Equal("dragged btnHandle", Host.Command("drag btnHandle"));
		Assert.True(RunUntil(() => winning.gameObject.activeSelf));
		Assert.True(RunUntil(() => !AccountManager.Instance.CanPlayFreeSlotMachine && !winning.gameObject.activeSelf));

		// Back to the main menu during the first auto spin, the other four not yet started.
		Assert.Equal("tapped btnAutoSpin", Host.Command("tap btnAutoSpin"));
		Assert.True(RunUntil(() => Host.player.ticket == 8));
		Assert.Equal("tapped btnBack", Host.Command("tap btnBack"));
		Assert.True(RunUntil(() => PhaseManager.Instance.CurrentPhase == CommonDefine.Phase.Mainmenu));
		EngineLoop.RunUntil(() => false, 5f, Frame, true);
		int ticket = Host.player.ticket;

		// The slot machine opened again waits for a spin: no ticket is spent.
		Assert.Equal("tapped btnMiniGame", Host.Command("tap btnMiniGame"));
		Assert.True(RunUntil(() => Shown<PanelMiniGamesMenu>() != null));
		Assert.Equal("tapped btnSlotmachine", Host.Command("tap btnSlotmachine"));
		Assert.True(RunUntil(() => PhaseManager.Instance.CurrentPhase == CommonDefine.Phase.Minigame));
		EngineLoop.RunUntil(() => false, 5f, Frame, true);
		Assert.Equal(ticket, Host.player.ticket);
	}

	[Fact]
	public void SlotMachineRefusesAFreeSpinNotYetDue()
	{
		// The account's free spin comes in an hour; the game, not told at login, offers one all the same.
		DateTime due = DateTime.Now.AddHours(1);
		Host.player.nextFreeSlotMachine = due;
		OpenMinigamesMenu();
		Host.Command("tap btnSlotmachine");
		Assert.True(RunUntil(() => PhaseManager.Instance.CurrentPhase == CommonDefine.Phase.Minigame));
		long chip = Host.player.chip;

		Assert.Equal("dragged btnHandle", Host.Command("drag btnHandle"));
		PanelPopupFail notice = null;
		Assert.True(RunUntil(() => (notice = Shown<PanelPopupFail>()) != null));
		Assert.Equal("No free spin is due yet.", notice.labelNoticeMsg.text);
		Assert.False(AccountManager.Instance.CanPlayFreeSlotMachine);
		Assert.Equal(due, AccountManager.Instance.RemainFreeSlotMachineTime);
		Assert.Equal(chip, Host.player.chip);
		Assert.Equal(3, Host.player.ticket);

		// Its OK goes back to the main menu.
		Assert.Equal("tapped btnOkCenter", Host.Command("tap btnOkCenter"));
		Assert.True(RunUntil(() => PhaseManager.Instance.CurrentPhase == CommonDefine.Phase.Mainmenu));
	}

	[Fact]
	public void RouletteTurnTakesItsCashAndAddsTheDrawnReward()
	{
		OpenMinigamesMenu();
		Assert.Equal("tapped btnRoulette", Host.Command("tap btnRoulette"));
		// The slot machine the menu opened goes out first (its btnSpin too).
		Assert.True(RunUntil(() => PhaseManager.Instance.CurrentPhase == CommonDefine.Phase.MinigameRullet && !PrefabManager.Instance.panelSlotMachine.gameObject.activeSelf));
		PanelRoulette roulette = PrefabManager.Instance.panelRoulette;
		long cash = Host.player.cash, chip = Host.player.chip;
		int ticket = Host.player.ticket;
		Assert.Equal("5", roulette.labelSpinCost.text);

		Assert.Equal("tapped btnSpin", Host.Command("tap btnSpin"));
		Assert.True(RunUntil(() => roulette.goResultReward.activeSelf));
		// Roulette_SubtractingTheCount of New_RefShardConfig taken; one reward of the table's section 1 added and shown.
		Assert.Equal(cash - 5, Host.player.cash);
		long chips = Host.player.chip - chip, tickets = Host.player.ticket - ticket;
		BKNetworkFrameworkCS.CReward reward = chips > 0
			? new BKNetworkFrameworkCS.CReward { Type = BKNetworkFrameworkCS.RewardType.Chip, Value = (int)chips }
			: new BKNetworkFrameworkCS.CReward { Type = BKNetworkFrameworkCS.RewardType.Ticket, Value = (int)tickets };
		Assert.Contains(RouletteInfoManager.Instance.GetRewardInfos(eRouletteType.Ball), r => r.Type == reward.Type && r.Value == reward.Value);
		Assert.Equal(chips > 0 ? "You won " + chips.ToString("N0") + " chips!" : "You won " + tickets + " tickets!", roulette.panelResultReward.labelResult.text);
		Assert.True(chips == 0 || tickets == 0);
		Assert.True(RunUntil(() => PrefabManager.Instance.panelTopMenu.labelCash.text == Host.player.cash.ToString("N0")));

		// Back: the slot machine the menu opens, the menu over it; back again: the main menu with its top bar (the account's
		// cash), without the menu, whose buttons open their jobs.
		Assert.Equal("tapped btnBack", Host.Command("tap btnBack"));
		Assert.True(RunUntil(() => Host.Look().StartsWith("phase: Minigame\n") && Host.Look().Contains("panel PanelSlotMachine(Clone)") && Host.Look().Contains("panel PanelMiniGamesMenu(Clone)")), Host.Look());
		Assert.Equal("tapped btnBack", Host.Command("tap btnBack"));
		Assert.True(RunUntil(() => Host.Look().StartsWith("phase: Mainmenu\n") && Host.Look().Contains("[labelCash] " + Host.player.cash.ToString("N0") + " ")), Host.Look());
		Assert.Contains("panel PanelMyInfoT(Clone)", Host.Look());
		Assert.DoesNotContain("PanelMiniGamesMenu", Host.Look());
		Assert.Equal("tapped btnOneOnOne", Host.Command("tap btnOneOnOne"));
		Assert.True(RunUntil(() => Host.Look().Contains("panel PanelStageSelect(Clone)")), Host.Look());
	}

	[Fact]
	public void HighLowRoundPaysTheStepsRewardAfterItsEntryFee()
	{
		// The notice whose move is high-low, shown while the title logs in (PhaseTitle's panelPopupNotice), as its opener would.
		PanelPopupNotice popup = PrefabManager.Instance.panelPopupNotice;
		popup.SetTexture(null, CommonDefine.NoticeMove.HighLow);
		UIPopupPanelManager.PlayPopup(popup);
		Assert.True(RunUntil(() => Shown<PanelPopupNotice>() != null));
		Assert.Equal("tapped btnGo", Host.Command("tap btnGo"));
		Assert.True(RunUntil(() => PhaseManager.Instance.CurrentPhase == CommonDefine.Phase.MinigameHighLow, 30f));
		PanelHiLo hiLo = PrefabManager.Instance.panelHiLo;
		Assert.True(RunUntil(() => hiLo.btnEntry1.activeSelf));
		Assert.Equal("100", hiLo.labelEntryFee1.text);
		long chip = Host.player.chip;

		// Rounds at the first entry fee until a call is right (a wrong one loses the fee); then the win is collected.
		int rounds = 0;
		while (rounds < 10)
		{
			rounds++;
			Assert.Equal("tapped btnEntry1", Host.Command("tap btnEntry1"));
			Assert.True(RunUntil(() => hiLo.btnHi.activeSelf));
			Assert.Equal(chip - 100 * rounds, Host.player.chip);
			int dealer = int.Parse(hiLo.labelDealerCard.text);
			Host.Command(dealer <= 7 ? "tap btnHi" : "tap btnLo");
			Assert.True(RunUntil(() => hiLo.labelGamblerCard.text != string.Empty));
			int card = int.Parse(hiLo.labelGamblerCard.text);
			if (dealer <= 7 ? card > dealer : card < dealer)
				break;
			Assert.True(RunUntil(() => hiLo.btnEntry1.activeSelf));
		}
		Assert.True(RunUntil(() => hiLo.btnCollect.activeSelf));
		Assert.Equal("1", hiLo.labelStep.text);
		Assert.Equal("200", hiLo.labelReward.text);

		Assert.Equal("tapped btnCollect", Host.Command("tap btnCollect"));
		Assert.True(RunUntil(() => Host.player.chip == chip - 100 * rounds + 200));
		Assert.True(RunUntil(() => PrefabManager.Instance.panelTopMenu.labelChip.text == Host.player.chip.ToString("N0")));
		Assert.Equal("200", hiLo.labelReward.text);
	}
}
