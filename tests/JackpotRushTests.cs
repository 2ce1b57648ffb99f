using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// The two mini-games of the stand-in game server's Jackpot King and Bowling Rush, as the host runs them: from the main menu
/// through the mini-game menu (after the age check) to Jackpot King's 100-pin game and its result, and to Bowling Rush's entry.
/// </summary>
[Collection("Engine")]
public class JackpotRushTests : StartedHost
{
	/// <summary>The main menu's mini-game button and the age check answered 19: the mini-game menu shows.</summary>
	static void OpenMiniGames()
	{
		Assert.True(EngineLoop.RunUntil(() => PhaseManager.Instance.CurrentPhase == CommonDefine.Phase.Mainmenu, 30f, Frame, true));
		Assert.Equal("tapped btnMiniGame", Host.Command("tap btnMiniGame"));
		for (int i = 0; i < 5; i++)
			Assert.Equal("tapped btnPlus", Host.Command("tap btnPlus"));
		Assert.Equal("19", UnityEngine.Object.FindObjectOfType<PanelCheckAge>().labelAge.value);
		Assert.Equal("tapped btnOk", Host.Command("tap btnOk"));
		Assert.True(EngineLoop.RunUntil(() => UnityEngine.Object.FindObjectOfType<PanelMiniGamesMenu>() != null, 5f, Frame, true));
	}

	static string Label(UIPopupPanel panel, string name)
	{
		return panel.GetComponentsInChildren<UILabel>().First(label => label.name == name).text;
	}

	[Fact]
	public void JackpotKingTakesTheFeePlaysTwoFramesOfAHundredPinsAndPaysThePinsKnockedDown()
	{
		OpenMiniGames();
		Assert.Equal("tapped btnJackpotKing", Host.Command("tap btnJackpotKing"));
		PanelJackpotKing panel = null;
		Assert.True(EngineLoop.RunUntil(() => (panel = UnityEngine.Object.FindObjectOfType<PanelJackpotKing>()) != null, 5f, Frame, true));
		Assert.Equal("300", panel.m_labelChip.text);

		// The chip entry: JackpotKingEntryFee of New_RefShardConfig, taken and put into the jackpot.
		Assert.Equal("tapped btnPlay", Host.Command("tap btnPlay"));
		Assert.True(EngineLoop.RunUntil(() => PhaseManager.Instance.CurrentPhase == CommonDefine.Phase.MinigameJackpotKing && BowlingGameSystem.Instance.TotalPlayRoundCount > 0, 10f, Frame, true));
		Assert.Equal(125000 - 300, Host.player.chip);
		Assert.Equal(300, Host.game.jackpotPool);
		Assert.Equal(201, StageManager.Instance.CurrentStageId);

		// Two frames of the Jackpot King stage: 10 and 5, then 10 and 10 (no strike, no spare: the game ends).
		Assert.StartsWith("phase: MinigameJackpotKing, frame 1 of 2, score 10", Host.Command("throw 10"));
		Assert.StartsWith("phase: MinigameJackpotKing, frame 2 of 2, score 15", Host.Command("throw 5"));
		Assert.StartsWith("phase: MinigameJackpotKing, frame 2 of 2, score 25", Host.Command("throw 10"));
		Assert.StartsWith("phase: MinigameJackpotKingResult", Host.Command("throw 10"));

		// 35 pins, a hundredth of the fee a pin: 105 chips, shown and added.
		PanelJackpotResult result = UnityEngine.Object.FindObjectOfType<PanelJackpotResult>();
		Assert.Equal("35", result.labelScore.text);
		Assert.Equal("105", result.labelRewardChip.text);
		Assert.Equal(125000 - 300 + 105, Host.player.chip);
		Assert.Equal(35, Host.player.jackpotBestScore);
		Assert.Equal(1, Host.player.jackpotPlayCount);

		// The account's chips told at the end: the top bar past OK shows them; the next chip play a day away, the screen offers the video.
		Assert.Equal("tapped btnOk", Host.Command("tap PanelJackpotKingResult(Clone)/btnOk"));
		Assert.True(EngineLoop.RunUntil(() => panel.goAD.activeSelf, 5f, Frame, true));
		Assert.Equal(Host.player.chip.ToString("N0"), PrefabManager.Instance.panelTopMenu.labelChip.text);
		Assert.InRange(Host.player.jackpotNextPlay, DateTime.Now.AddHours(23.9), DateTime.Now.AddHours(24));
	}

	[Fact]
	public void BowlingRushRunsOverTheHurdlesContinuesOnceForCashAndPaysThePinsPickedUp()
	{
		OpenMiniGames();
		Assert.Equal("tapped btnRolltheBall", Host.Command("tap btnRolltheBall"));
		Assert.True(EngineLoop.RunUntil(() => UnityEngine.Object.FindObjectOfType<PanelBowlingRush>() != null, 5f, Frame, true));
		Assert.Equal("tapped m_btnPlay", Host.Command("tap m_btnPlay"));
		Assert.True(EngineLoop.RunUntil(() => PhaseManager.Instance.CurrentPhase == CommonDefine.Phase.MinigameRolltheBall, 10f, Frame, true));
		// The free play with its chips: br_freechance_entryfee_amount.
		Assert.Equal(125000 - 300, Host.player.chip);

		// The first lane pattern of New_RefBSLaneInfo/New_RefBSpos: straight down the middle, a pin, then a hurdle stops the ball.
		Assert.Equal("phase: MinigameRolltheBall, the run stopped", Host.Command("throw 0"));
		Assert.Contains("panel PanelPopupContinue(Clone): [labelCash] -5", Host.Look());

		// Continued for br_continue_currency_amount cash, from the start again, tilted left: the ball passes the center pin and the
		// left one, then the left hurdle a row on in the grace after the continue, and stops at the next (a pin is 100, the distance 5 m).
		Assert.Equal("tapped BtnPlay", Host.Command("tap BtnPlay"));
		Assert.Equal("tilted -1", Host.Command("tilt -1"));
		PanelBowlingRushResult result = PrefabManager.Instance.panelBowlingRushResult;
		Assert.True(EngineLoop.RunUntil(() => result.gameObject.activeInHierarchy, 10f, Frame, true));
		Assert.Equal(40 - 5, Host.player.cash);
		Assert.Equal("300", result.labelPinScore.text);

		// The pins are counted into the score; the result opens once, the run's chips (br_object_chip a pin) added once.
		Assert.True(EngineLoop.RunUntil(() => result.BtnOK.activeSelf, 5f, Frame, true));
		string look = Host.Look();
		Assert.Contains("panel PanelBowlingRushResult(Clone): [labelDistanceScore] 309 [labelPinScore] 0", look);
		Assert.DoesNotContain("PanelPopupFail", look);
		Assert.Equal(125000 - 300 + 30, Host.player.chip);
		Assert.Equal(309, Host.player.rushBestScore);

		// The continue's cash and the run's chips told: the top bar past OK shows the account's.
		Assert.Equal("tapped BtnOK", Host.Command("tap BtnOK"));
		PanelMyInfo top = PrefabManager.Instance.panelTopMenu;
		Assert.True(EngineLoop.RunUntil(() => top.labelChip.text == "124,730" && top.labelCash.text == "35", 5f, Frame, true));
	}

	[Fact]
	public void BowlingRushJoinWithoutTheChipsIsRefused()
	{
		OpenMiniGames();
		// The client saw the chips at login; the server's account has spent them since.
		Host.player.chip = 100;
		Assert.Equal("tapped btnRolltheBall", Host.Command("tap btnRolltheBall"));
		Assert.True(EngineLoop.RunUntil(() => UnityEngine.Object.FindObjectOfType<PanelBowlingRush>() != null, 5f, Frame, true));
		Assert.Equal("tapped m_btnPlay", Host.Command("tap m_btnPlay"));

		// br_freechance_entryfee_amount is 300: the free play is refused, nothing is taken and the game does not start.
		PanelPopupFail notice = null;
		Assert.True(EngineLoop.RunUntil(() => (notice = UnityEngine.Object.FindObjectOfType<PanelPopupFail>()) != null, 5f, Frame, true));
		Assert.Contains("ERROR_PAYMENT_FAILED_DB", Host.Look());
		Assert.NotEqual(CommonDefine.Phase.MinigameRolltheBall, PhaseManager.Instance.CurrentPhase);
		Assert.Equal(100, Host.player.chip);
		Assert.Equal(1, Host.player.rushFreePlays);
	}
}
