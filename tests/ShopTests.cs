using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// The shop as the host runs it from the main menu: the equipment shop lists the balls of New_RefBallShop, a ball bought with
/// chips on the stand-in game server and equipped, then rolled in the next game; its pin tab lists New_RefPinShop, a pin bought and equipped there; a cash product tapped goes to the store, which pays nothing; a ball the
/// account has too few chips for sends the player to the chip shop instead; in the reorganized shop group of the A/B table the newer
/// equipment shop lists the lanes of New_RefLaneShop, one bought with chips and equipped, and the alley group of New_RefEquipGroupShop,
/// bought with chips, shown as owned and equipped whole, refused by the server when the chips are too few; the older shop's alley tab
/// lists the group the account owns.
/// </summary>
[Collection("Engine")]
public class ShopTests : StartedHost
{
	public ShopTests() : base(false) { }

	static PanelShopBallSlot[] BallSlots()
	{
		// The slots the list made (their template, hidden, has no ball).
		return UnityEngine.Object.FindObjectsOfType<PanelShopBallSlot>().Where(s => !string.IsNullOrEmpty(s.labelName.text)).OrderBy(s => s.ViewID).ToArray();
	}

	[Fact]
	public void ABallBoughtWithChipsIsOwnedAndEquipped()
	{
		ToMainmenu();

		Assert.Equal("tapped btnInven", Host.Command("tap btnInven"));
		EngineLoop.Step(Frame);	// the list's first frame hides its slot template, as the host's frames do between typed lines
		PanelShopBallSlot[] slots = BallSlots();
		Assert.Equal(new[] { "DefaultBall", "Comet" }, slots.Select(s => s.labelName.text));
		Assert.Equal(new[] { "0", "5,000" }, slots.Select(s => s.labelPrice.text));
		Assert.True(slots[0].inUse.activeSelf);
		Assert.Contains("[labelState] Equipment", Host.Look());

		// The first ball for sale, Comet, at its 5,000 chips.
		Assert.Equal("tapped btnBuy", Host.Command("tap btnBuy"));
		Assert.True(EngineLoop.RunUntil(() => EquipmentManager.Instance.IsMyBall(1002), 5f, Frame, true));
		Assert.Equal(new[] { 1001, 1002 }, Host.player.balls);
		Assert.Equal(120000, Host.player.chip);
		Assert.True(EngineLoop.RunUntil(() => UnityEngine.Object.FindObjectOfType<PanelMyInfo>().labelChip.text == "120,000", 5f, Frame, true));
		Assert.True(BallSlots()[1].btnSelect.activeSelf);

		Assert.Equal("tapped btnSelect", Host.Command("tap btnSelect"));
		Assert.True(EngineLoop.RunUntil(() => EquipmentManager.Instance.CurrentBallId == 1002, 5f, Frame, true));
		Assert.Equal(1002, Host.player.ball);
		EngineLoop.Step(Frame);
		Assert.Equal(new[] { false, true }, BallSlots().Select(s => s.inUse.activeSelf));

		// Closing the shop asks for the account again: the top bar keeps the server's chips.
		Assert.Equal("tapped btnBack", Host.Command("tap btnBack"));
		Assert.True(EngineLoop.RunUntil(() => !ShopUI.Instance.IsOpenShop && BallSlots().Length == 0, 5f, Frame, true));
		EngineLoop.RunUntil(null, 0.5f, Frame, true);
		Assert.Equal(120000, AccountManager.Instance.Chip);
		Assert.Contains("[labelChip] 120,000", Host.Look());

		// The next game rolls the equipped ball.
		Assert.Equal("tapped btnOneOnOne", Host.Command("tap btnOneOnOne"));
		Assert.True(EngineLoop.RunUntil(() => UnityEngine.Object.FindObjectOfType<PanelStageSelectStageSlot>() != null, 5f, Frame, true));
		Assert.Equal("tapped btnSelectStage", Host.Command("tap btnSelectStage"));
		Assert.True(EngineLoop.RunUntil(() => BowlingPlayerManager.Instance.AllPlayers.Any(p => p.IsMine && p.BallId == 1002), 10f, Frame, true));
	}

	[Fact]
	public void APinBoughtWithChipsFromItsTabIsOwnedAndEquipped()
	{
		ToMainmenu();

		// The pin tab lists New_RefPinShop; the ball tab's list, under its own holder, is hidden with it.
		Assert.Equal("tapped btnInven", Host.Command("tap btnInven"));
		Assert.Equal("tapped btnPin", Host.Command("tap btnPin"));
		EngineLoop.Step(Frame);
		Assert.Empty(BallSlots());
		PanelShopPinSlot[] slots = UnityEngine.Object.FindObjectsOfType<PanelShopPinSlot>().Where(s => s.PinInfo != null).OrderBy(s => s.ViewID).ToArray();
		Assert.Equal(new[] { "DefaultPin", "Crystal" }, slots.Select(s => s.labelSetName.text));
		Assert.Contains("[labelSetName] Crystal [labelSpec] Clear glass pins [labelCost] 20,000", Host.Look());
		Assert.True(slots[0].inUseObj.activeSelf);

		// Crystal at its 20,000 chips, then equipped.
		Assert.Equal("tapped btnActive", Host.Command("tap btnActive"));
		Assert.True(EngineLoop.RunUntil(() => EquipmentManager.Instance.IsMyPin(2002) && slots[1].btnSelect.activeSelf, 5f, Frame, true));
		Assert.Equal(new[] { 2001, 2002 }, Host.player.pins);
		Assert.Equal(105000, Host.player.chip);
		Assert.Equal("tapped btnSelect", Host.Command("tap btnSelect"));
		Assert.True(EngineLoop.RunUntil(() => EquipmentManager.Instance.CurrentPinId == 2002 && slots[1].inUseObj.activeSelf, 5f, Frame, true));
		Assert.Equal(2002, Host.player.pin);
		Assert.False(slots[0].inUseObj.activeSelf);
	}

	[Fact]
	public void TheAlleyTabListsTheAlleyGroupTheAccountOwns()
	{
		Host.player.pins.Add(2002);
		Host.player.lanes.Add(3002);
		ToMainmenu();

		Assert.Equal("tapped btnInven", Host.Command("tap btnInven"));
		Assert.Equal("tapped m_btnAlley", Host.Command("tap m_btnAlley"));
		Assert.Contains("[m_labelName] Crystal Neon Alley [m_labelName] Crystal [m_labelName] Neon", Host.Look());
	}

	[Fact]
	public void ABallTooDearForTheChipsOpensTheChipShopAndBuysNothing()
	{
		Host.player.chip = 1000;
		ToMainmenu();

		Assert.Equal("tapped btnInven", Host.Command("tap btnInven"));
		EngineLoop.Step(Frame);	// the list's first frame hides its slot template, as the host's frames do between typed lines
		Assert.Equal("tapped btnBuy", Host.Command("tap btnBuy"));
		Assert.True(EngineLoop.RunUntil(() => ShopUI.Instance.panelShopChip._activeSelf, 5f, Frame, true), Host.Look());
		EngineLoop.RunUntil(null, 0.5f, Frame, true);
		Assert.Equal(new[] { 1001 }, Host.player.balls);
		Assert.Equal(1000, Host.player.chip);
		Assert.False(EquipmentManager.Instance.IsMyBall(1002));
	}

	/// <summary>The device holds a patched A/B table (as the patch server delivers it to the cache) putting the player in the reorganized shop group, ReorganizeShop 1, which the login reads.</summary>
	static void InTheReorganizedShopGroup()
	{
		Directory.CreateDirectory(Application.temporaryCachePath);
		File.WriteAllText(Path.Combine(Application.temporaryCachePath, "New_RefABTestDefine.xts"), "<Table>\n<Node><DefineType>11</DefineType><DefineValue>1</DefineValue></Node>\n</Table>\n");
	}

	[Fact]
	public void InTheNewShopGroupALaneIsBoughtWithChipsFromTheEquipmentShop()
	{
		InTheReorganizedShopGroup();
		ToMainmenu();

		Assert.Equal("tapped btnInven", Host.Command("tap btnInven"));
		Assert.True(EngineLoop.RunUntil(() => PrefabManager.Instance.panelShopBallNew._activeSelf, 5f, Frame, true), Host.Look());
		Assert.Equal("tapped m_btnLane", Host.Command("tap m_btnLane"));
		EngineLoop.Step(Frame);
		PanelLaneSlot[] slots = UnityEngine.Object.FindObjectsOfType<PanelLaneSlot>().Where(s => s.LaneInfo != null).OrderBy(s => s.name).ToArray();
		Assert.Equal(new[] { "DefaultLane", "Neon" }, slots.Select(s => s.m_labelSetName.text));
		Assert.Contains("[m_labelPrice] 30,000", Host.Look());

		Assert.Equal("tapped m_btnBuy", Host.Command("tap m_btnBuy"));
		Assert.True(EngineLoop.RunUntil(() => EquipmentManager.Instance.IsMyLane(3002) && slots[1].m_btnSelect.activeSelf, 5f, Frame, true), Host.Look());
		Assert.Equal(new[] { 3001, 3002 }, Host.player.lanes);
		Assert.Equal(95000, Host.player.chip);
		// In this group a lane bought is equipped at once.
		Assert.True(EngineLoop.RunUntil(() => Host.player.lane == 3002 && slots[1].m_inUseObj.activeSelf, 5f, Frame, true));
	}

	[Fact]
	public void InTheNewShopGroupAnAlleyGroupIsBoughtWithChipsAndShownAsOwned()
	{
		InTheReorganizedShopGroup();
		ToMainmenu();

		// The alley tab shows the group of New_RefEquipGroupShop for sale, its pin and lane from New_RefPackageItem.
		Assert.Equal("tapped btnInven", Host.Command("tap btnInven"));
		Assert.Equal("tapped m_btnBowlingAlley", Host.Command("tap m_btnBowlingAlley"));
		EngineLoop.Step(Frame);
		Assert.Contains("[m_labelName] Crystal Neon Alley [m_objChip] 40,000", Host.Look());

		Assert.Equal("tapped m_btnGroupBuy", Host.Command("tap m_btnGroupBuy"));
		PanelBowlingAlleyMain alley = PrefabManager.Instance.panelShopBallNew.m_ShopBowlingAlleyMain;
		Assert.True(EngineLoop.RunUntil(() => alley.m_btnGroupSelectAll.activeSelf && !alley.m_btnGroupBuy.activeSelf, 5f, Frame, true), Host.Look());
		Assert.Equal(new[] { 2001, 2002 }, Host.player.pins);
		Assert.Equal(new[] { 3001, 3002 }, Host.player.lanes);
		Assert.Equal(85000, Host.player.chip);

		// The owned group is equipped whole.
		Assert.Equal("tapped m_btnGroupSelectAll", Host.Command("tap m_btnGroupSelectAll"));
		Assert.True(EngineLoop.RunUntil(() => EquipmentManager.Instance.CurrentPinId == 2002 && EquipmentManager.Instance.CurrentLaneId == 3002, 5f, Frame, true));
		Assert.Equal(2002, Host.player.pin);
		Assert.Equal(3002, Host.player.lane);
	}

	[Fact]
	public void InTheNewShopGroupAnAlleyGroupTooDearForTheChipsIsRefused()
	{
		InTheReorganizedShopGroup();
		Host.player.chip = 1000;
		ToMainmenu();

		Assert.Equal("tapped btnInven", Host.Command("tap btnInven"));
		Assert.Equal("tapped m_btnBowlingAlley", Host.Command("tap m_btnBowlingAlley"));
		Assert.Equal("tapped m_btnGroupBuy", Host.Command("tap m_btnGroupBuy"));
		// The server refuses the group: the error popup, nothing bought.
		Assert.True(EngineLoop.RunUntil(() => Host.Look().Contains("[labelServerMessageTitle] Error"), 5f, Frame, true), Host.Look());
		Assert.Equal(new[] { 2001 }, Host.player.pins);
		Assert.Equal(1000, Host.player.chip);
		Assert.True(PrefabManager.Instance.panelShopBallNew.m_ShopBowlingAlleyMain.m_btnGroupBuy.activeSelf);
	}
}
