using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// The shop as the host runs it from the main menu: the equipment shop lists the balls of New_RefBallShop, a ball bought with chips
/// on the stand-in game server and equipped; its pin and lane tabs list New_RefPinShop and New_RefLaneShop, a pin and a lane bought
/// and equipped there, and its alley tab then lists their group; a ball the account has too few chips for sends the player to the
/// chip shop instead; in the reorganized shop group of the A/B table the newer equipment shop sells a lane, equipped at once, and the
/// alley group of New_RefEquipGroupShop, equipped whole, refused by the server when the chips are too few.
/// </summary>
[Collection("Engine")]
public class ShopTests : StartedHost
{
	public ShopTests() : base(false) { }

	static bool Shows(string text)
	{
		EngineLoop.Step(Frame);
		return EngineLoop.RunUntil(() => Host.Look().Contains(text), 5f, Frame, true);
	}

	static bool Taps(string name)
	{
		EngineLoop.Step(Frame);
		return EngineLoop.RunUntil(() => Host.Command("tap " + name) == "tapped " + name.Substring(name.LastIndexOf('/') + 1), 5f, Frame, true);
	}

	[Fact]
	public void ABallBoughtWithChipsIsOwnedAndEquipped()
	{
		ToMainmenu();
		Assert.Equal("tapped btnInven", Host.Command("tap btnInven"));
		Assert.True(Shows("[labelName] DefaultBall [labelLockName] DefaultBall [labelPrice] 0 [labelLockLevel] Level 0 [labelName] Comet [labelLockName] Comet [labelDescription] A quick ball [labelPrice] 5,000"), Host.Look());

		// The first ball for sale, Comet, at its 5,000 chips, then equipped.
		Assert.Equal("tapped btnBuy", Host.Command("tap btnBuy"));
		Assert.True(Taps("btnSelect"));
		Assert.True(EngineLoop.RunUntil(() => Host.player.ball == 1002, 5f, Frame, true));
		Assert.Equal(new[] { 1001, 1002 }, Host.player.balls);
		Assert.Equal(120000, Host.player.chip);
		// Closed, the shop leaves the top bar at the server's chips.
		Assert.Equal("tapped btnBack", Host.Command("tap btnBack"));
		Assert.True(EngineLoop.RunUntil(() => !Host.Look().Contains("PanelShopBall") && Host.Look().Contains("[labelChip] 120,000 "), 5f, Frame, true), Host.Look());
	}

	[Fact]
	public void APinAndALaneBoughtFromTheirTabsAreEquippedAndTheAlleyTabListsTheirGroup()
	{
		ToMainmenu();
		Host.Command("tap btnInven");
		Assert.Equal("tapped btnPin", Host.Command("tap btnPin"));
		Assert.True(Shows("[labelSetName] DefaultPin [m_LabelDirectBuyCost0] 0 [m_LabelDirectBuyCost1] 0 [labelSetName] Crystal [labelSpec] Clear glass pins [labelCost] 20,000"), Host.Look());
		// Crystal at its 20,000 chips, then equipped.
		Assert.Equal("tapped btnActive", Host.Command("tap btnActive"));
		Assert.True(Taps("btnSelect"));
		Assert.True(EngineLoop.RunUntil(() => Host.player.pin == 2002, 5f, Frame, true));
		Assert.Equal(new[] { 2001, 2002 }, Host.player.pins);

		// Neon at its 30,000 chips, the same way.
		Assert.Equal("tapped btnLane", Host.Command("tap btnLane"));
		Assert.True(Shows("[labelSetName] DefaultLane [m_LabelDirectBuyCost0] 0 [m_LabelDirectBuyCost1] 0 [labelSetName] Neon [labelSpec] A glowing lane [labelCost] 30,000"), Host.Look());
		Assert.Equal("tapped btnActive", Host.Command("tap btnActive"));
		Assert.True(Taps("btnSelect"));
		Assert.True(EngineLoop.RunUntil(() => Host.player.lane == 3002, 5f, Frame, true));
		Assert.Equal(new[] { 3001, 3002 }, Host.player.lanes);
		Assert.True(Shows("[labelChip] 75,000 "), Host.Look());

		// Both owned: the alley tab lists their group.
		Assert.Equal("tapped m_btnAlley", Host.Command("tap m_btnAlley"));
		Assert.True(Shows("[m_labelName] Crystal Neon Alley [m_labelName] Crystal [m_labelName] Neon"), Host.Look());
	}

	[Fact]
	public void ABallTooDearForTheChipsOpensTheChipShopAndBuysNothing()
	{
		// Guards the ball slot's own chip check (Comet's 5,000 > 1,000 chips): the chip shop instead of a request.
		Host.player.chip = 1000;
		ToMainmenu();
		Host.Command("tap btnInven");
		Assert.True(Shows("[labelName] Comet"));
		Assert.Equal("tapped btnBuy", Host.Command("tap btnBuy"));
		Assert.True(Shows("panel PanelShopChips(Clone)"), Host.Look());
		EngineLoop.RunFor(0.5f);
		Assert.Equal(new[] { 1001 }, Host.player.balls);
		Assert.Equal(1000, Host.player.chip);
	}

	/// <summary>The device holds a patched A/B table (as the patch server delivers it to the cache) putting the player in the reorganized shop group, ReorganizeShop 1, which the login reads.</summary>
	static void InTheReorganizedShopGroup()
	{
		Directory.CreateDirectory(Application.temporaryCachePath);
		File.WriteAllText(Path.Combine(Application.temporaryCachePath, "New_RefABTestDefine.xts"), "<Table>\n<Node><DefineType>11</DefineType><DefineValue>1</DefineValue></Node>\n</Table>\n");
		ToMainmenu();
		Assert.Equal("tapped btnInven", Host.Command("tap btnInven"));
	}

	[Fact]
	public void InTheNewShopGroupALaneIsBoughtWithChipsAndEquippedAtOnce()
	{
		InTheReorganizedShopGroup();
		Assert.True(Taps("m_btnLane"));
		Assert.True(Shows("[m_labelPrice] 30,000"), Host.Look());
		Assert.Equal("tapped m_btnBuy", Host.Command("tap m_btnBuy"));
		Assert.True(EngineLoop.RunUntil(() => Host.player.lane == 3002, 5f, Frame, true));
		Assert.Equal(new[] { 3001, 3002 }, Host.player.lanes);
		Assert.Equal(95000, Host.player.chip);
	}

	[Fact]
	public void InTheNewShopGroupAnAlleyGroupIsBoughtWithChipsAndEquippedWhole()
	{
		InTheReorganizedShopGroup();
		// The alley tab shows the group of New_RefEquipGroupShop for sale, its pin and lane from New_RefPackageItem.
		Assert.Equal("tapped m_btnBowlingAlley", Host.Command("tap m_btnBowlingAlley"));
		Assert.True(Shows("[m_labelName] Crystal Neon Alley [m_objChip] 40,000"), Host.Look());
		Assert.Equal("tapped m_btnGroupBuy", Host.Command("tap m_btnGroupBuy"));
		Assert.True(Taps("m_btnGroupSelectAll"));
		Assert.True(EngineLoop.RunUntil(() => Host.player.pin == 2002 && Host.player.lane == 3002, 5f, Frame, true));
		Assert.Equal(new[] { 2001, 2002 }, Host.player.pins);
		Assert.Equal(new[] { 3001, 3002 }, Host.player.lanes);
		Assert.Equal(85000, Host.player.chip);
	}

	[Fact]
	public void InTheNewShopGroupAnAlleyGroupTooDearForTheChipsIsRefused()
	{
		// Guards the group purchase's refused answer: the server's error shown, nothing bought.
		Host.player.chip = 1000;
		InTheReorganizedShopGroup();
		Host.Command("tap m_btnBowlingAlley");
		Assert.Equal("tapped m_btnGroupBuy", Host.Command("tap m_btnGroupBuy"));
		Assert.True(Shows("[labelServerMessageTitle] Error"), Host.Look());
		Assert.Equal(new[] { 2001 }, Host.player.pins);
		Assert.Equal(1000, Host.player.chip);
	}
}
