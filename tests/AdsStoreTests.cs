using System;
using System.IO;
using Prime31;
using UnityEngine;
using Xunit;

/// <summary>
/// Ads and the store in the game's Android build: the reward center's video offer played on the ad stand-in's blank video and paid
/// by the game server from New_RefPeriodicReward, and the one-on-one result's video in the A/B group that shows it; a store purchase
/// answered unpaid, then paid by the test's own call to the store.
/// </summary>
[Collection("Engine")]
public class AdsStoreTests : StartedHost
{
	public AdsStoreTests() : base(false) { }

	[Fact]
	public void TheRewardCentersVideoOffersPayTheirStepsThenStartTheWait()
	{
		ToMainmenu();
		Host.Command("tap btnFreeChips");
		// New_RefPeriodicReward's three progressive steps, a video each: 1,000, 2,000 and 3,000 chips.
		for (int step = 1; step <= 3; step++)
		{
			Assert.Equal("tapped btnWatchVideo", Host.Command("tap btnWatchVideo"));
			long paid = 125000 + step * (step + 1) / 2 * 1000;
			Assert.True(EngineLoop.RunUntil(() => Host.Look().Contains("[labelChip] " + paid.ToString("N0") + " "), 5f, Frame, true), Host.Look());
			// The reward popup shows the step's chips; its OK closes it.
			Assert.True(EngineLoop.RunUntil(() => Host.Look().Contains("panel PanelPopupHooray(Clone): [labelCost] " + (step * 1000).ToString("N0")), 5f, Frame, true), Host.Look());
			Assert.Equal("tapped btnOk", Host.Command("tap btnOk"));
			Assert.True(EngineLoop.RunUntil(() => !Host.Look().Contains("panel PanelPopupHooray(Clone)"), 5f, Frame, true), Host.Look());
		}
		// All received: the wait until they start again (RewardCycle, 600 s) shows in place of the offer.
		Assert.True(EngineLoop.RunUntil(() => Host.Look().Contains("[labelResetCollectChip]"), 1f, Frame, true), Host.Look());
		Assert.Equal(131000, Host.player.chip);
		Assert.InRange((Host.player.nextPeriodicReward[(byte)CommonDefine.PeriodicRewardType.ePeriodicRewardType_Progressive] - DateTime.Now).TotalSeconds, 590, 600);
	}

	[Fact]
	public void AStorePurchaseAnsweredUnpaidClosesPurchasingAndAddsNothing()
	{
		ToMainmenu();
		Host.Command("tap btnShop");
		Assert.True(EngineLoop.RunUntil(() => Host.Command("tap btnCashShop") == "tapped btnCashShop", 5f, Frame, true));
		EngineLoop.Step(Frame);

		// The cash pouch (cash_50): the store answers cancelled, the game's failure path closes the popup.
		Assert.True(EngineLoop.RunUntil(() => Host.Command("tap btnBuy") == "tapped btnBuy", 5f, Frame, true));
		Assert.Contains("[labelMsg] Purchasing...", Host.Look());
		Assert.True(EngineLoop.RunUntil(() => !Host.Look().Contains("Purchasing..."), 5f, Frame, true));
		Assert.Equal(40, Host.player.cash);
		Assert.Contains("[labelCash] 40 ", Host.Look());

		// Paid by the player (the test's own call): the store's receipt passes the server's check and the 50 cash are added.
		GooglePlayStore.Pay("cash_50");
		Host.Command("tap btnBuy");
		Assert.True(EngineLoop.RunUntil(() => Host.Look().Contains("[labelCash] 90 "), 5f, Frame, true), Host.Look());
		Assert.Equal(90, Host.player.cash);
	}

	[Fact]
	public void TheOneOnOneResultsVideoPaysTheNextProgressiveStep()
	{
		// The device holds a patched A/B table (as the patch server delivers it to the cache) with the result's video on,
		// CollectChipVideoADOnOFF 1, which the login reads.
		Directory.CreateDirectory(Application.temporaryCachePath);
		File.WriteAllText(Path.Combine(Application.temporaryCachePath, "New_RefABTestDefine.xts"), "<Table>\n<Node><DefineType>12</DefineType><DefineValue>1</DefineValue></Node>\n</Table>\n");
		Host.game.standInAfter = 0.2;
		Host.game.standInThrowAfter = 0.1;
		ToMainmenu();
		Host.Command("tap btnOneOnOne");
		Assert.True(EngineLoop.RunUntil(() => Host.Command("tap btnSelectStage") == "tapped btnSelectStage", 5f, Frame, true));
		Assert.True(EngineLoop.RunUntil(() => Host.Command("throw 10") != "no game is on", 15f, Frame, true), Host.Look());
		Assert.True(EngineLoop.RunUntil(() => Host.Command("throw 10") == "no game is on", 90f, Frame, true), Host.Look());
		Assert.True(EngineLoop.RunUntil(() => Host.Command("tap btnAds") == "tapped btnAds", 5f, Frame, true), Host.Look());
		long chip = Host.player.chip;

		// The blank video played to its end, New_RefPeriodicReward's first progressive step (1,000 chips) is paid and shown.
		Assert.True(EngineLoop.RunUntil(() => Host.player.chip == chip + 1000, 5f, Frame, true), Host.Look());
		Assert.True(EngineLoop.RunUntil(() => Host.Look().Contains("[labelChip] " + (chip + 1000).ToString("N0")), 3f, Frame, true), Host.Look());
	}
}
