using UnityEngine;
using Xunit;

/// <summary>
/// The records of the player's games as the host runs them: a one-on-one's strikes and spares count in the profile and in Ten Strikes,
/// which the tenth completes and pays; a won quick fire counts in the profile.
/// </summary>
[Collection("Engine")]
public class AchievementTests : StartedHost
{
	public AchievementTests()
	{
		Host.game.standInAfter = 0.2;
		Host.game.standInThrowAfter = 0.1;
	}

	/// <summary>From the main menu's button onto the stage list's first stage.</summary>
	static void Play(string button)
	{
		Assert.Equal("tapped " + button, Host.Command("tap " + button));
		Assert.True(EngineLoop.RunUntil(() => Host.Command("tap btnSelectStage") == "tapped btnSelectStage", 5f, Frame, true), Host.Look());
	}

	/// <summary>From the result back to the main menu, where the buttons are tapped; then what the screen shows.</summary>
	static string BackAndTap(params string[] buttons)
	{
		Assert.True(EngineLoop.RunUntil(() => !Host.Look().Contains("panel PanelBtnB(Clone)") && Host.Command("tap btnBack") == "tapped btnBack", 20f, Frame, true));
		Assert.True(EngineLoop.RunUntil(() => Host.Look().StartsWith("phase: Mainmenu"), 10f, Frame, true), Host.Look());
		foreach (string button in buttons)
			Assert.Equal("tapped " + button, Host.Command("tap " + button));
		return Host.Look();
	}

	[Fact]
	public void AOneOnOnesStrikesAndSparesCountInTenStrikesAndTheProfile()
	{
		Play("btnOneOnOne");
		// Two spares, then ten strikes, each typed until it rolls on the player's turn.
		foreach (int pins in new[] { 5, 5, 5, 5, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10 })
			Assert.True(EngineLoop.RunUntil(() => Host.Command("throw " + pins).StartsWith("phase: Game"), 15f, Frame, true), Host.Look());
		// The tenth strike completes Ten Strikes on the stand-in server: its banner, and its 500 chips (New_RefAchievement) with the
		// stage's entry 100 and prize 190 and the day's mission's 1,000.
		Assert.True(EngineLoop.RunUntil(() => Host.Look().Contains("panel PanelAchievementT(Clone): [labelName] Roll 10 strikes"), 15f, Frame, true), Host.Look());
		Assert.True(EngineLoop.RunUntil(() => Host.Look().Contains("panel PanelWin"), 15f, Frame, true), Host.Look());
		Assert.Equal(125000 - 100 + 190 + 1000 + 500, Host.player.chip);
		// The list (opened first), Ten Strikes cleared, its row without progress, and the profile.
		string look = BackAndTap("btnAchievement", "btnProfile");
		Assert.Contains("[labelChip] 126,590 ", look);
		Assert.Contains("[labelTotalAchievementInfo] 1 of 2 achievements (50%) [labelPage] 1 / 1 [labelTitleLarge] Ten Strikes [labelDescriptionLarge] Roll 10 strikes [labelTitleLarge] Trophy Room", look);
		Assert.Contains("[label1on1StatTotalStrike] 10 [label1on1StatTotalSpare] 2", look);
	}

	[Fact]
	public void AWonQuickFireCountsInTheProfile()
	{
		// Strikes as fast as the balls come: more than the stand-in's balls (one each 2 to 4 s) can knock down.
		Play("m_btnQuickFire");
		Assert.True(EngineLoop.RunUntil(() => Host.Command("throw 10") != "no game is on", 15f, Frame, true), Host.Look());
		Assert.True(EngineLoop.RunUntil(() => Host.Command("throw 10") == "no game is on", 30f, Frame, true), Host.Look());
		Assert.Contains("panel PanelWin", Host.Look());
		// The profile counts this game, the player's first quick fire, and the win streak it starts.
		string look = BackAndTap("btnProfile");
		Assert.Contains("[label1on1StatWinStreak] 1 ", look);
		Assert.Contains("[labelQuickFire] 1 won of 1 (100%)", look);
	}
}
