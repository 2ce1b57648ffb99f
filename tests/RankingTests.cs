using System;
using System.IO;
using System.Linq;
using StandInServers;
using UnityEngine;
using Xunit;

/// <summary>The league ranking from the main menu, the stand-in game server ranking its accounts by the games they have won.</summary>
[Collection("Engine")]
public class RankingTests : StartedHost
{
	public RankingTests() : base(false) { }

	static Account Played(string nickName, int level, int games, int wins)
	{
		Account account = Host.accounts.Register();
		account.nickName = nickName;
		account.level = level;
		account.totalGame = games;
		account.totalWin = wins;
		return account;
	}

	[Fact]
	public void LeagueRankingListsTheAccountsOfThePlayersLeagueByGamesWon()
	{
		// The player (level 12) is in the Silver league (levels 11-30) with 12 wins.
		Host.player.totalGame = 20;
		Host.player.totalWin = 12;
		Played("Ace", 15, 40, 31);
		Played("Rookie", 30, 5, 2);
		Played("Starter", 3, 60, 50);	// Bronze: another league
		Played("Idle", 20, 0, 0);		// never played: unranked
		ToMainmenu();

		Assert.Equal("tapped m_btnRankInfo", Host.Command("tap m_btnRankInfo"));
		Assert.True(EngineLoop.RunUntil(() => Host.Look().Contains("[labelName] Rookie"), 5f, Frame, true), Host.Look());
		string look = Host.Look();
		Assert.Contains("[m_LabelMark] Silver League", look);
		Assert.Matches(@"\[labelLevel\] 15 \[labelTotalWinning\] 31 \[labelName\] Ace \[labelLevel\] 12 \[labelTotalWinning\] 12 \[labelName\] Bowler .*\[labelLevel\] 30 \[labelTotalWinning\] 2 \[labelName\] Rookie ", look);
		Assert.DoesNotContain("Starter", look);
		Assert.DoesNotContain("Idle", look);
	}
}
