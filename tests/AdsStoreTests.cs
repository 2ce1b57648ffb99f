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
	bool ReachMainmenu()
	{
		return EngineLoop.RunUntil(() => PhaseManager.Instance.CurrentPhase == CommonDefine.Phase.Mainmenu, 30f, Frame, true);
	}

	[Fact]
	public void TheRewardCentersVideoOffersPayTheirStepsThenStartTheWait()
	{
		long chip = Host.player.chip;
		Assert.True(ReachMainmenu());
		Host.Command("tap btnFreeChips");

		// New_RefPeriodicReward's three progressive steps, a video each: 1,000, 2,000 and 3,000 chips.
		for (int step = 1; step <= 3; step++)
		{
			Assert.Equal("tapped btnWatchVideo", Host.Command("tap btnWatchVideo"));
			long paid = chip + step * (step + 1) / 2 * 1000;
			Assert.True(EngineLoop.RunUntil(() => Host.Look().Contains("[labelChip] " + paid.ToString("N0") + " "), 5f, Frame, true));
		}
		// All received: the wait until they start again (RewardCycle, 600 s) shows in place of the offer.
		Assert.True(EngineLoop.RunUntil(() => Host.Look().Contains("[labelResetCollectChip]"), 1f, Frame, true));
		Assert.Equal(chip + 6000, Host.player.chip);
		Assert.InRange((Host.player.nextPeriodicReward[(byte)CommonDefine.PeriodicRewardType.ePeriodicRewardType_Progressive] - DateTime.Now).TotalSeconds, 590, 600);
	}

	[Fact]
	public void AStorePurchaseAnsweredUnpaidClosesPurchasingAndAddsNothing()
	{
		Assert.True(ReachMainmenu());
		Host.Command("tap btnShop");
		Assert.True(EngineLoop.RunUntil(() => ShopUI.Instance.IsOpenShop, 5f, Frame, true));
		Host.Command("tap btnCashShop");
		Assert.True(EngineLoop.RunUntil(() => UnityEngine.Object.FindObjectOfType<PanelShopProductSlot>() != null, 5f, Frame, true));

		// The cash pouch (cash_50): the store answers cancelled, the game's failure path closes the popup.
		Assert.Equal("tapped btnBuy", Host.Command("tap btnBuy"));
		Assert.Contains("[labelMsg] Purchasing...", Host.Look());
		Assert.True(EngineLoop.RunUntil(() => !Host.Look().Contains("Purchasing..."), 5f, Frame, true));
		Assert.Equal(40, Host.player.cash);
		Assert.Contains("[labelCash] 40 ", Host.Look());

		// Paid by the player (the test's own call): the store's receipt passes the server's check and the 50 cash are added.
		GooglePlayStore.Pay("cash_50");
		Host.Command("tap btnBuy");
		Assert.True(EngineLoop.RunUntil(() => Host.Look().Contains("[labelCash] 90 "), 5f, Frame, true));
		Assert.Equal(90, Host.player.cash);
	}
}
