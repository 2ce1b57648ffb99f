using System;
using Prime31;
using UnityEngine;
using Xunit;

/// <summary>
/// Ads and the store in the game's Android build: the reward center's video offer played on the ad stand-in's blank video and paid
/// by the game server from New_RefPeriodicReward; a store purchase answered unpaid, then paid by the test's own call to the store.
/// </summary>
[Collection("Engine")]
public class AdsStoreTests : StartedHost
{
	[Fact]
	public void TheRewardCentersVideoOffersPayTheirStepsThenStartTheWait()
	{
		Host.Command("tap btnFreeChips");
		// New_RefPeriodicReward's three progressive steps, a video each: 1,000, 2,000 and 3,000 chips.
		for (int step = 1; step <= 3; step++)
		{
			Assert.Equal("tapped btnWatchVideo", Host.Command("tap btnWatchVideo"));
			long paid = 125000 + step * (step + 1) / 2 * 1000;
			Assert.True(EngineLoop.RunUntil(() => Host.Look().Contains("[labelChip] " + paid.ToString("N0") + " "), 5f, Frame, true), Host.Look());
		}
		// All received: the wait until they start again (RewardCycle, 600 s) shows in place of the offer.
		Assert.True(EngineLoop.RunUntil(() => Host.Look().Contains("[labelResetCollectChip]"), 1f, Frame, true), Host.Look());
		Assert.Equal(131000, Host.player.chip);
		Assert.InRange((Host.player.nextPeriodicReward[(byte)CommonDefine.PeriodicRewardType.ePeriodicRewardType_Progressive] - DateTime.Now).TotalSeconds, 590, 600);
	}

	[Fact]
	public void AStorePurchaseAnsweredUnpaidClosesPurchasingAndAddsNothing()
	{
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
}
