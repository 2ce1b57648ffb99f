using System;
using System.IO;
using System.Linq;
using StandInServers;
using UnityEngine;
using Xunit;

/// <summary>The rankings and the profile from the main menu, the stand-in game server ranking its accounts by the games they have won.</summary>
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
		// The player (level 12) is in the Silver league (levels 11-30) with 12 wins: tier 18 (10-14 wins).
		Host.player.totalGame = 20;
		Host.player.totalWin = 12;
		Played("Ace", 15, 40, 31);
		Played("Rookie", 30, 5, 2);
		Played("Starter", 3, 60, 50);	// Bronze: another league
		Played("Idle", 20, 0, 0);		// never played: unranked
		ToMainmenu();
		Assert.Equal(18, RankManager.Instance.MyInfo(BKNetworkFrameworkCS.RankingType.Global).Tier);

		Assert.Equal("tapped m_btnRankInfo", Host.Command("tap m_btnRankInfo"));
		PanelPopupTotalRankingSlot[] rows = null;
		Assert.True(EngineLoop.RunUntil(() => (rows = UnityEngine.Object.FindObjectsOfType<PanelPopupTotalRankingSlot>().Where(s => char.IsDigit(s.name[0])).ToArray()).Length > 0, 5f, Frame, true));
		Assert.Equal(new[] { "Ace", "Bowler", "Rookie" }, rows.OrderBy(s => s.name).Select(s => s.labelName.text));
		PanelPopupTotalRanking league = UnityEngine.Object.FindObjectOfType<PanelPopupLeagueRankTotalWinning>().totalWinningLeague;
		// The player's own slot: second, the silver medal.
		Assert.Equal("MedalSilver", league.m_RankMySlot.SpriteMedal.spriteName);
		Assert.Equal("Silver League", league.m_LabelMark.text);
	}

	[Fact]
	public void ProfileShowsTheAccountsLevelAndLeague()
	{
		Host.player.totalGame = 3;
		Host.player.totalWin = 1;
		ToMainmenu();

		Assert.Equal("tapped btnProfile", Host.Command("tap btnProfile"));
		string look = Host.Look();
		Assert.Contains("panel PanelPopupMyProfile(Clone):", look);
		Assert.Contains("[labelLevel] 12 [labelGameID] ID " + Host.player.uid + " ", look);
		Assert.Contains("[m_labelRankNumberA] Silver League", look);
	}
}
