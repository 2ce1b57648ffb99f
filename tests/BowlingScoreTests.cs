using Xunit;

/// <summary>
/// A game of bowling through BowlingPlayer and its BowlingScoreBoard, driven from pin counts the
/// way the game phases drive it (PlayFrame when a frame starts, EndRound after each throw), and
/// BowlingGameSystem deciding a two-player game and its chips.
/// </summary>
public class BowlingScoreTests
{
	/// <summary>
	/// Plays the throws in order, starting a 10-pin frame whenever the last one is complete.
	/// </summary>
	static BowlingPlayer Play(int maxFrame, params int[] pinFallCounts)
	{
		BowlingPlayer player = new BowlingPlayer(1, maxFrame);
		foreach (int pinFallCount in pinFallCounts)
		{
			if (player.CurrentFrame == 0 || player.IsFrameComplete)
				player.PlayFrame(10);
			player.EndRound(pinFallCount, pinFallCount == 0);
		}
		Assert.True(player.IsMaxFrame && player.IsFrameComplete);
		return player;
	}

	/// <summary>
	/// The running totals the score panels show: each complete frame's Score added up.
	/// </summary>
	static int[] RunningTotals(BowlingScoreBoard scoreBoard)
	{
		BowlingScoreBoard.FrameInfo[] frameInfos = scoreBoard.FrameInfos;
		int[] totals = new int[frameInfos.Length];
		int score = 0;
		for (int i = 0; i < frameInfos.Length; i++)
		{
			Assert.True(frameInfos[i].IsScoreComplete);
			score += frameInfos[i].Score;
			totals[i] = score;
		}
		return totals;
	}

	[Fact]
	public void FiveFrameGameWithStrikeSpareOpenAndGutter()
	{
		// X | 7 / | 9 - | G 9 | 5 / 5
		BowlingPlayer player = Play(5, 10, 7, 3, 9, 0, 0, 9, 5, 5, 5);
		BowlingScoreBoard scoreBoard = player.ScoreBoard;

		Assert.Equal(5, player.CurrentFrame);
		Assert.Equal(new[] { 20, 39, 48, 57, 72 }, RunningTotals(scoreBoard));
		Assert.Equal(72, scoreBoard.TotalScore);
		Assert.False(scoreBoard.IsPerfectGame);
		Assert.Equal(0, scoreBoard.StrikeComboCount);
		Assert.True(scoreBoard.FrameInfos[0].RoundInfos[0].isStrike);
		Assert.True(scoreBoard.FrameInfos[1].RoundInfos[1].isSpare);
		Assert.False(scoreBoard.FrameInfos[2].RoundInfos[1].isSpare);
		Assert.True(scoreBoard.FrameInfos[3].RoundInfos[0].isGutter);
		// The spare in the last frame earns its third throw, on a full rack.
		BowlingScoreBoard.FrameInfo lastFrame = scoreBoard.FrameInfos[4];
		Assert.Equal(3, lastFrame.RoundInfos.Count);
		Assert.True(lastFrame.RoundInfos[1].isSpare);
		Assert.False(lastFrame.RoundInfos[2].isStrike || lastFrame.RoundInfos[2].isSpare);
		Assert.Equal(5, lastFrame.RoundInfos[2].pinFallCount);
	}

	[Fact]
	public void BowlingGameSystemDecidesTheWinnerAndTheChips()
	{
		BowlingGameSystem system = BowlingGameSystem.Instance;
		int myPID = AccountManager.Instance.PID;
		BowlingScoreBoard mine = Play(10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10).ScoreBoard;
		BowlingScoreBoard rival = Play(10, 3, 4, 3, 4, 3, 4, 3, 4, 3, 4, 3, 4, 3, 4, 3, 4, 3, 4, 0, 9).ScoreBoard;

		// No winner named: the scores decide, and the winner takes the prize.
		system.SetCurrentGameChip(1000L, 1900L, 1L);
		system.PlayGame();
		Assert.True(system.IsPlaying);
		system.EndGame(mine.TotalScore, rival.TotalScore, mine.IsPerfectGame, true, 0);
		Assert.False(system.IsPlaying);
		Assert.True(system.IsLastWin);
		Assert.False(system.IsLastLose || system.IsLastDraw);
		Assert.Equal(300, system.LastMyScore);
		Assert.Equal(72, system.LastRivalScore);
		Assert.True(system.IsLastMyPerfectGame);
		Assert.Equal(1000L, system.CurrentGameEntryChip);
		Assert.Equal(1900L, system.CurrentGameFinalWinChip);
		Assert.False(system.HasCurrentGameBonus);

		// The server names the rival the winner (the local player left, say): no chips.
		system.SetCurrentGameChip(2000L, 7600L, 2L);
		system.PlayGame();
		system.EndGame(mine.TotalScore, rival.TotalScore, false, false, myPID + 1);
		Assert.True(system.IsLastLose);
		Assert.False(system.IsLastWin);
		Assert.Equal(0L, system.CurrentGameFinalWinChip);
		Assert.True(system.HasCurrentGameBonus);

		// Equal scores and no winner: a draw.
		system.PlayGame();
		system.EndGame(rival.TotalScore, rival.TotalScore, false, true, 0);
		Assert.True(system.IsLastDraw);
		Assert.False(system.IsLastWin || system.IsLastLose);
		Assert.Equal(0L, system.CurrentGameFinalWinChip);
	}
}
