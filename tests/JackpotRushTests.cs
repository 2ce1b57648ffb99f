using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using UnityEngine;
using Xunit;

/// <summary>
/// The two mini-games of the stand-in game server's Jackpot King and Bowling Rush, as the host runs them: from the main menu
/// through the mini-game menu (after the age check) to Jackpot King's 100-pin game and its result, and to Bowling Rush's run.
/// </summary>
[Collection("Engine")]
public class JackpotRushTests : StartedHost
{
	static bool Shows(string text, float seconds = 5f)
	{
		EngineLoop.Step(Frame);
		return EngineLoop.RunUntil(() => Host.Look().Contains(text), seconds, Frame, true);
	}

	/// <summary>The main menu's mini-game button and the age check answered 19, then the mini-game's button and its play button.</summary>
	static void Play(string miniGame, string play)
	{
		Assert.Equal("tapped btnMiniGame", Host.Command("tap btnMiniGame"));
		for (int i = 0; i < 5; i++)
			Assert.Equal("tapped btnPlus", Host.Command("tap btnPlus"));
		Assert.Equal("tapped btnOk", Host.Command("tap btnOk"));
		Assert.True(EngineLoop.RunUntil(() => Host.Command("tap " + miniGame) == "tapped " + miniGame, 5f, Frame, true), Host.Look());
		Assert.True(EngineLoop.RunUntil(() => Host.Command("tap " + play) == "tapped " + play, 5f, Frame, true), Host.Look());
	}

	/// <summary>"throw N" until the ball rolls; what it shows.</summary>
	static string Throw(int pins)
	{
		string shown = null;
		Assert.True(EngineLoop.RunUntil(() => (shown = Host.Command("throw " + pins)).StartsWith("phase: "), 15f, Frame, true), shown);
		return shown;
	}

	[Fact]
	public void JackpotKingTakesTheFeePlaysTwoFramesOfAHundredPinsAndPaysWhatItsResultShows()
	{
		Play("btnJackpotKing", "btnPlay");
		// Two frames of the Jackpot King stage: 10 and 5, then 10 and 10 (no strike, no spare: the game ends).
		Assert.StartsWith("phase: MinigameJackpotKing, frame 1 of 2, score 10", Throw(10));
		// The chip entry: JackpotKingEntryFee of New_RefShardConfig.
		Assert.Equal(125000 - 300, Host.player.chip);
		Assert.StartsWith("phase: MinigameJackpotKing, frame 2 of 2, score 15", Throw(5));
		Assert.StartsWith("phase: MinigameJackpotKing, frame 2 of 2, score 25", Throw(10));
		Assert.StartsWith("phase: MinigameJackpotKingResult", Throw(10));

		// The result's score and chips won, which the account was paid; past OK the top bar shows the account's chips.
		Match result = null;
		Assert.True(EngineLoop.RunUntil(() => (result = Regex.Match(Host.Look(), @"\[labelScore\] 35 .*\[labelRewardChip\] ([\d,]+)")).Success, 5f, Frame, true), Host.Look());
		Assert.Equal(125000 - 300 + long.Parse(result.Groups[1].Value.Replace(",", "")), Host.player.chip);
		Assert.Equal(35, Host.player.jackpotBestScore);
		Assert.Equal("tapped btnOk", Host.Command("tap PanelJackpotKingResult(Clone)/btnOk"));
		Assert.True(Shows("[labelChip] " + Host.player.chip.ToString("N0") + " "), Host.Look());
		// Past OK Jackpot King's screen, without the mini-games menu that opened it.
		Assert.True(Shows("panel PanelJackpotKing(Clone)"), Host.Look());
		Assert.DoesNotContain("PanelMiniGamesMenu", Host.Look());

		// Until the next chip play the screen offers the video play: the video, then one join (the stand-in server logs each
		// request it receives), no chips taken, and the game.
		int joins = 0;
		Host.game.log = line => { if (line.Contains("JoinJackpotKingGameReqVer2")) Interlocked.Increment(ref joins); };
		long chip = Host.player.chip;
		Assert.True(EngineLoop.RunUntil(() => Host.Command("tap btnPlay") == "tapped btnPlay", 5f, Frame, true), Host.Look());
		Assert.True(EngineLoop.RunUntil(() => Host.Look().StartsWith("phase: MinigameJackpotKing\n"), 10f, Frame, true), Host.Look());
		EngineLoop.RunUntil(() => joins > 1, 2f, Frame, true);
		Assert.Equal(1, joins);
		Assert.True(Host.player.jackpotViewedAD);
		Assert.Equal(chip, Host.player.chip);
	}

	[Fact]
	public void BowlingRushRunsOverTheHurdlesContinuesOnceForCashAndPaysThePinsPickedUp()
	{
		Play("btnRolltheBall", "m_btnPlay");
		Assert.True(EngineLoop.RunUntil(() => Host.Look().StartsWith("phase: MinigameRolltheBall"), 10f, Frame, true), Host.Look());
		// The free play with its chips: br_freechance_entryfee_amount.
		Assert.Equal(125000 - 300, Host.player.chip);

		// The first lane pattern of New_RefBSLaneInfo/New_RefBSpos: straight down the middle, a pin, then a hurdle stops the ball.
		Assert.Equal("phase: MinigameRolltheBall, the run stopped", Host.Command("throw 0"));
		Assert.Contains("panel PanelPopupContinue(Clone): [labelCash] -5", Host.Look());

		// Continued for br_continue_currency_amount cash, from the start again, tilted left: the ball passes the center pin and the
		// left one, then the left hurdle a row on in the grace after the continue, and stops at the next (a pin is 100, the distance 5 m).
		Assert.Equal("tapped BtnPlay", Host.Command("tap BtnPlay"));
		Assert.Equal("tilted -1", Host.Command("tilt -1"));
		// The pins are counted into the score; the result opens once, the run's chips (br_object_chip a pin) added once.
		Assert.True(Shows("panel PanelBowlingRushResult(Clone): [labelDistanceScore] 309 [labelPinScore] 0", 15f), Host.Look());
		Assert.DoesNotContain("PanelPopupFail", Host.Look());
		Assert.Equal(40 - 5, Host.player.cash);
		Assert.Equal(125000 - 300 + 30, Host.player.chip);
		Assert.Equal(309, Host.player.rushBestScore);

		// The continue's cash and the run's chips told: the top bar past OK shows the account's.
		Assert.True(EngineLoop.RunUntil(() => Host.Command("tap BtnOK") == "tapped BtnOK", 5f, Frame, true));
		Assert.True(Shows("[labelCash] 35 [labelChip] 124,730 "), Host.Look());

		// A second run, not continued, scores less; back in the lobby a minute on (it asks the ranking again only a minute after it
		// last asked), its own row in the server's list shows the best run, which the server ranks the rush by.
		Assert.True(EngineLoop.RunUntil(() => Host.Command("tap m_btnPlay") == "tapped m_btnPlay", 5f, Frame, true), Host.Look());
		Assert.True(EngineLoop.RunUntil(() => Host.Look().StartsWith("phase: MinigameRolltheBall"), 10f, Frame, true), Host.Look());
		Assert.Equal("phase: MinigameRolltheBall, the run stopped", Host.Command("throw 0"));
		Assert.True(Shows("panel PanelBowlingRushResult(Clone): [labelDistanceScore] 204 ", 15f), Host.Look());
		EngineLoop.RunFor(60f);
		Assert.True(EngineLoop.RunUntil(() => Host.Command("tap BtnOK") == "tapped BtnOK", 5f, Frame, true));
		Assert.True(Shows("[m_strName] Bowler [m_strPoint] 309 "), Host.Look());
	}

	[Fact]
	public void BowlingRushJoinRefusedByTheServerStartsNothing()
	{
		// Guards the rush's refused join: the client saw the chips at login, the server's account has spent them since (as on another device).
		Host.player.chip = 100;
		Play("btnRolltheBall", "m_btnPlay");
		// br_freechance_entryfee_amount is 300: the free play is refused with the game's error, nothing is taken, the game does not start.
		Assert.True(Shows("[labelNoticeMsg] ERROR_PAYMENT_FAILED_DB"), Host.Look());
		Assert.StartsWith("phase: Minigame\n", Host.Look());
		Assert.Equal(100, Host.player.chip);
		Assert.Equal(1, Host.player.rushFreePlays);
	}

	[Fact]
	public void BowlingRushEndRefusedByTheServerLeavesThroughItsNotice()
	{
		Play("btnRolltheBall", "m_btnPlay");
		Assert.True(EngineLoop.RunUntil(() => Host.Look().StartsWith("phase: MinigameRolltheBall"), 10f, Frame, true), Host.Look());
		// The server has closed the run since (as on another device): its end is refused with the game's error, shown as its number.
		Host.player.rushPlaying = false;
		Assert.Equal("phase: MinigameRolltheBall, the run stopped", Host.Command("throw 0"));
		string refused = @"\[labelNoticeMsg\] " + (int)BowlingKingCommon.COMMON_ERROR_CODE.ERROR_PAYMENT_FAILED_DB + "$";
		Assert.True(EngineLoop.RunUntil(() => Regex.IsMatch(Host.Look(), refused, RegexOptions.Multiline), 15f, Frame, true), Host.Look());
		// The notice's OK leaves the result for the rush's lobby.
		Assert.Equal("tapped btnOkCenter", Host.Command("tap btnOkCenter"));
		Assert.True(Shows("panel PanelBowlingRush(Clone)"), Host.Look());
		Assert.DoesNotContain("PanelBowlingRushResult", Host.Look());
	}
}
