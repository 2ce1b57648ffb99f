using UnityEngine;
using Xunit;

/// <summary>
/// Achievements and the profile's records as the host runs them: opening the list completes Trophy Room, which the stand-in game
/// server pays; a one-on-one's strikes and spares count in Ten Strikes and the profile; a won quick fire counts in the profile.
/// </summary>
[Collection("Engine")]
public class AchievementTests : StartedHost
{
	public AchievementTests()
	{
		Host.game.standInAfter = 0.2;
		Host.game.standInThrowAfter = 0.1;
		Assert.True(EngineLoop.RunUntil(() => PhaseManager.Instance.CurrentPhase == CommonDefine.Phase.Mainmenu, 30f, Frame, true));
	}

	/// <summary>From the main menu's button to the game of the stage list's first stage.</summary>
	static void Play(string button, CommonDefine.Phase phase)
	{
		Assert.Equal("tapped " + button, Host.Command("tap " + button));
		Assert.True(EngineLoop.RunUntil(() => Host.Command("tap btnSelectStage") == "tapped btnSelectStage", 5f, Frame, true));
		Assert.True(EngineLoop.RunUntil(() => PhaseManager.Instance.CurrentPhase == phase, 15f, Frame, true), Host.Look());
	}

	/// <summary>From the result back to the main menu, where the buttons are tapped; then what the screen shows.</summary>
	static string BackAndTap(params string[] buttons)
	{
		Assert.True(EngineLoop.RunUntil(() => !Host.Look().Contains("panel PanelBtnB(Clone)") && Host.Command("tap btnBack") == "tapped btnBack", 20f, Frame, true));
		Assert.True(EngineLoop.RunUntil(() => PhaseManager.Instance.CurrentPhase == CommonDefine.Phase.Mainmenu, 10f, Frame, true));
		foreach (string button in buttons)
			Assert.Equal("tapped " + button, Host.Command("tap " + button));
		return Host.Look();
	}

	[Fact]
	public void OpeningTheListCompletesTrophyRoomAndItsTicketIsAdded()
	{
		Assert.Equal("tapped btnAchievement", Host.Command("tap btnAchievement"));
		// Trophy Room (New_RefAchievement 102, 1 ticket) completed by the stand-in server: the banner and the top bar's ticket.
		string look = null;
		Assert.True(EngineLoop.RunUntil(() => (look = Host.Look()).Contains("[labelTicket] 4"), 5f, Frame, true), look);
		Assert.Contains("panel PanelAchievementT(Clone): [labelName] Open the achievement list", look);
		Assert.Equal(new[] { 102 }, Host.player.achievementsCompleted);
		Assert.Equal(4, Host.player.ticket);
		// Listed again, its row shows the clear, no progress.
		Host.Command("tap btnAchievement");
		Assert.DoesNotContain("0/1 [labelItemRewardInfo] x1", Host.Look());
	}

	[Fact]
	public void AOneOnOnesStrikesAndSparesCountInTenStrikesAndTheProfile()
	{
		Play("btnOneOnOne", CommonDefine.Phase.Game);
		// Three strikes, two spares, then gutter balls, on the player's turns.
		foreach (int pins in new[] { 10, 10, 10, 5, 5, 5, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0 })
		{
			Assert.True(EngineLoop.RunUntil(() => BowlingPlayerManager.Instance.CurrentPlayer.IsMine && !PrefabManager.Instance.bowlingBall.IsRoll, 10f, Frame, true));
			Assert.StartsWith("phase: Game", Host.Command("throw " + pins));
		}
		// The list (opened first) and the profile.
		string look = BackAndTap("btnAchievement", "btnProfile");
		Assert.Contains("[labelTitleLarge] Ten Strikes [labelDescriptionLarge] Roll 10 strikes [labelProgressInfo] 3/10", look);
		Assert.Contains("[label1on1StatTotalStrike] 3 [label1on1StatTotalSpare] 2", look);
	}

	[Fact]
	public void AWonQuickFireCountsInTheProfile()
	{
		int won = AccountStatisticsManager.Instance.QuickFireWonCnt, played = AccountStatisticsManager.Instance.QuickFirePlayCnt;
		Play("m_btnQuickFire", CommonDefine.Phase.Quickfire);
		// Strikes as fast as the balls come: more than the stand-in's balls (one each 2 to 4 s) can knock down.
		Assert.True(EngineLoop.RunUntil(() => Host.Command("throw 10") != null && PhaseManager.Instance.CurrentPhase != CommonDefine.Phase.Quickfire, 30f, Frame, true));
		Assert.True(BowlingGameSystem.Instance.IsLastWin);
		string look = BackAndTap("btnProfile");
		Assert.Contains("[label1on1StatWinStreak] 1 ", look);
		Assert.Contains("[labelQuickFire] " + (won + 1) + " won of " + (played + 1) + " (", look);
	}
}
