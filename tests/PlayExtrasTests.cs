using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

/// <summary>
/// The extras of a one-on-one match against a stand-in: an item used and one bought for cash (New_RefInGameShop), a chat line and
/// the stand-in's answer, the experience and level a won game gives (the stage's Exp, New_RefActorLevelInfo), the question box
/// rolled through (New_RefQuestionBoxItem), and the rate reward after three tournaments won (New_RefReward).
/// </summary>
[Collection("Engine")]
public class PlayExtrasTests : StartedHost
{
	public PlayExtrasTests() : base(false)
	{
		Host.game.standInAfter = 0.2;
		Host.game.standInThrowAfter = 0.1;
	}

	static bool Shows(string text)
	{
		EngineLoop.Step(Frame);
		return EngineLoop.RunUntil(() => Host.Look().Contains(text), 5f, Frame, true);
	}

	/// <summary>From the main menu onto LosAngeles (stage 2, Exp 20) against a stand-in, to the game's start, the player's turn first.</summary>
	static void ToTheGame()
	{
		ToMainmenu();
		Host.Command("tap btnOneOnOne");
		Assert.True(EngineLoop.RunUntil(() => Host.Command("tap btnSelectStage") == "tapped btnSelectStage", 5f, Frame, true));
		// The game on, the score bar shows (empty before the first throw).
		Assert.True(EngineLoop.RunUntil(() => Regex.IsMatch(Host.Look(), "^phase: Game\n(\n|  score )"), 15f, Frame, true), Host.Look());
	}

	[Fact]
	public void AnItemOwnedIsUsedAndOneBoughtForCashOnTheNextThrow()
	{
		Host.player.items[(int)CommonDefine.InGameItem.SizeUp] = 1;
		ToTheGame();
		Assert.Contains("[labelCount] 1", Host.Look());
		Assert.Equal("tapped btnUse", Host.Command("tap panelGameTopItemBtn0/btnUse"));
		Assert.True(EngineLoop.RunUntil(() => !Host.Look().Contains("[labelCount] 1"), 5f, Frame, true), Host.Look());
		Assert.Equal(0, Host.player.items[(int)CommonDefine.InGameItem.SizeUp]);

		// None left: the buy popup, and the Size Up bought for its 5 cash and used.
		Assert.True(EngineLoop.RunUntil(() => Host.Command("throw 3").StartsWith("phase: Game"), 10f, Frame, true));
		Assert.Equal("tapped btnUse", Host.Command("tap panelGameTopItemBtn0/btnUse"));
		Assert.True(Shows("[labelItemName] GameTopPopupBuying_ItemName_SizeUp [labelItemValue] GameTopPopupBuying_ItemValue_SizeUp [labelCash] 5"), Host.Look());
		Assert.Equal("tapped btnBuy", Host.Command("tap btnBuy"));
		Assert.True(EngineLoop.RunUntil(() => Host.player.cash == 35, 5f, Frame, true));
		Assert.Equal(0, Host.player.items[(int)CommonDefine.InGameItem.SizeUp]);
	}

	[Fact]
	public void AChatLineShowsInTheSendersBubbleAndTheStandInsAnswerInTheRivals()
	{
		Host.game.standInChatChance = 1;
		ToTheGame();
		Assert.Equal("tapped btnChat", Host.Command("tap panelGameTopPlayerMy/btnChat"));
		Assert.Equal("tapped 003", Host.Command("tap panelChatSelect/uiGrid/003"));
		Assert.True(EngineLoop.RunUntil(() => Regex.IsMatch(Host.Look(), @"\[labelChat\] Game_Chat_3 .*\[labelName\] Rival\d+ .*\[labelChat\] Game_Chat_\d+ "), 5f, Frame, true), Host.Look());
	}

	[Fact]
	public void AWonGameRaisesTheExperienceAndOverTheThresholdTheLevelWithItsPopup()
	{
		// Level 12's threshold is 1,200: 20 more go past it to level 13 (its reward 6,500 chips).
		Host.player.exp = 1190;
		ToTheGame();
		Assert.True(EngineLoop.RunUntil(() => Host.Command("throw 10") == "no game is on", 90f, Frame, true), Host.Look());
		Assert.True(Shows("panel PanelWin"), Host.Look());
		Assert.Equal(13, Host.player.level);
		Assert.Equal(10, Host.player.exp);
		// The prize, the new level's reward, the day's mission (the first of the day, cleared by the perfect game: 1,000) and Ten Strikes
		// (its tenth strike: 500, New_RefAchievement).
		Assert.Equal(125000 - 100 + 190 + 6500 + 1000 + 500, Host.player.chip);
		Assert.True(Shows("panel PanelPopupLevelUp(Clone): [labelLevel] 13"), Host.Look());
		Assert.True(Shows("[labelExp] +20 EXP"), Host.Look());
		Assert.Equal("tapped btnClose", Host.Command("tap btnClose"));
		Assert.True(EngineLoop.RunUntil(() => !Host.Look().Contains("panel PanelPopupLevelUp"), 5f, Frame, true), Host.Look());
	}

	[Fact]
	public void AQuestionBoxRolledThroughIsPaidAtTheGamesEndAndShownOnTheResult()
	{
		ToTheGame();
		Assert.True(EngineLoop.RunUntil(() => Host.Command("throw 10 box") == "no game is on", 90f, Frame, true), Host.Look());
		Assert.True(Shows("panel PanelWin"), Host.Look());
		// Besides the prize (190 for the 100 entry), the day's mission (1,000) and Ten Strikes (500), the box's row of New_RefQuestionBoxItem is paid: 2 cash,
		// 500 chips, a ticket or a Size Up; the result shows it and the top bar the account's totals.
		Func<long[]> gained = () => new long[] { Host.player.cash - 40, Host.player.chip - 126590, Host.player.ticket - 3, Host.player.items.GetValueOrDefault((int)CommonDefine.InGameItem.SizeUp) };
		Assert.True(EngineLoop.RunUntil(() => Host.Look().Contains(string.Format("panel PanelResultYouGotBonusT(Clone): [labelCash] {0} [labelChip] {1} [labelTicket] {2} [labelInGameItem] {3}", gained().Cast<object>().ToArray())), 5f, Frame, true), Host.Look());
		Assert.Equal(1, gained().Count(n => n > 0));
		Assert.True(Shows("panel PanelCashChipT(Clone): [labelCash] " + Host.player.cash + " [labelChip] " + Host.player.chip.ToString("N0")), Host.Look());
	}

	[Fact]
	public void AfterTheThirdTournamentWonTheRatePopupPaysTheRateRow()
	{
		// On this device (no new installer's) only a tournament won, its final, counts toward the rate popup, at the third.
		ToMainmenu();
		Assert.Equal("tapped btnTournament", Host.Command("tap btnTournament"));
		for (int won = 1; won <= 3; won++)
		{
			Assert.True(Shows("panel PanelTournamentStageSelect"), Host.Look());
			EngineLoop.RunUntil(null, 1f, Frame, true);
			Assert.Equal("tapped btnSelectStage", Host.Command("tap btnSelectStage"));
			Assert.True(EngineLoop.RunUntil(() => Host.Command("throw 10") == "no game is on" && Host.Look().Contains("[labelRoundMsg] Champion"), 240f, Frame, true), Host.Look());
			Assert.DoesNotContain("panel PanelPopupRate", Host.Look());
			Assert.Equal("tapped btnBack", Host.Command("tap btnBack"));
		}
		Assert.True(Shows("panel PanelPopupRate(Clone): [labelChip] 1,000"), Host.Look());
		long chip = Host.player.chip;

		// The store page opened (none here), a second later New_RefReward's Rate row is paid (1,000 chips) and the popup closes.
		Assert.Equal("tapped btnRate", Host.Command("tap btnRate"));
		Assert.True(EngineLoop.RunUntil(() => Host.player.chip == chip + 1000 && !Host.Look().Contains("panel PanelPopupRate"), 5f, Frame, true), Host.Look());
		Assert.Equal(1, Host.player.rates);
		Assert.True(Shows("[labelChip] " + (chip + 1000).ToString("N0")), Host.Look());
	}
}
