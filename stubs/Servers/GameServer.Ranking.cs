// Stand-in for the game server's rankings: ranks its accounts by the games they have won (Bowling Rush's by the best run), with the tiers of New_RefRankingRewardInfo,
// the leagues of New_RefMyLeague by level and the seasons' reward sets of New_RefRankingConfig.
using System;
using System.Collections.Generic;
using System.Linq;
using BKNetworkFrameworkCS;
using Nettention.Proud;

namespace StandInServers
{
	public partial class Account
	{
		/// <summary>Games played and won on the server: what the rankings rank by (the score is the games won).</summary>
		public int totalGame;
		public int totalWin;
	}

	public partial class Accounts
	{
		public List<Account> All()
		{
			lock (m_byUid)
				return m_byUid.Values.ToList();
		}
	}

	public partial class GameServer
	{
		/// <summary>The seasons run a week, from Monday.</summary>
		static DateTime SeasonEnd { get { return DateTime.Today.AddDays(((int)DayOfWeek.Monday - (int)DateTime.Today.DayOfWeek + 6) % 7 + 1); } }

		partial void AttachRanking()
		{
			m_stub.RequestRankingList = (remote, rmiContext, rankingType, startIndex, endIndex) =>
			{
				Account account = AccountOf(remote);
				if (account == null)
					return false;
				SendStanding(remote, account, rankingType);
				List<CRankingUserData> list = Ranked(account, rankingType).Skip(startIndex - 1).Take(endIndex - startIndex + 1).Select(ranked => new CRankingUserData
				{
					Ranking = ranked.Key, UserPID = ranked.Value.pid, UserUID = ranked.Value.uid, Nick = ranked.Value.nickName, Level = (short)ranked.Value.level,
					Exp = ranked.Value.exp, Score = Score(ranked.Value, rankingType), Tier = Tier(ranked.Value), TotalWin = ranked.Value.totalWin, TotalGame = ranked.Value.totalGame,
				}).ToList();
				return m_proxy.NotifyRankingList(remote, RmiContext.SecureReliableSend, rankingType, RankingListResultType.Successed, list, 2);
			};
		}

		/// <summary>At login, the season and the player's standing in the league and total rankings, which the main menu and the profile show.</summary>
		partial void LoggedIn(HostID remote, Account account)
		{
			foreach (RankingType type in new[] { RankingType.League, RankingType.Global })
				SendStanding(remote, account, type);
		}

		void SendStanding(HostID remote, Account account, RankingType type)
		{
			Dictionary<string, string> config = Tables.Rows("New_RefRankingConfig").FirstOrDefault(row => row["ConfigName"].Contains("SeasonRwdFreeSet") && row["ConfigName"].Contains(type.ToString()));
			m_proxy.NotifyRankingSeasonInfoAck(remote, RmiContext.SecureReliableSend, new RankingSeasonInfo
			{
				Type = type, SeasonNumber = 1, timeSpan = SeasonEnd - DateTime.Now, RewardFreeSet = config == null ? 0 : Convert.ToInt32(config["Value"]),
			});
			KeyValuePair<int, Account> standing = Ranked(account, type).FirstOrDefault(ranked => ranked.Value == account);
			m_proxy.NotifyPlayerRankingInfoAck(remote, RmiContext.SecureReliableSend, new CRankingInfo
			{
				Type = type, State = account.totalGame > 0 ? RankingState.Started : RankingState.Unregistered, Ranking = standing.Key, Score = Score(account, type),
				Tier = Tier(account), TotalWin = account.totalWin, i32MainLeagueID = League(account),
			}, 2);
		}

		/// <summary>What the ranking of the type ranks by: Bowling Rush's the account's best run, the others the games won.</summary>
		static long Score(Account account, RankingType type)
		{
			return type == RankingType.BowlingRush ? account.rushBestScore : account.totalWin;
		}

		/// <summary>
		/// The accounts that have played, highest score first, numbered from 1: in the league ranking those of the player's league,
		/// in the friend ranking the player alone, in Bowling Rush's those that have run.
		/// </summary>
		List<KeyValuePair<int, Account>> Ranked(Account account, RankingType type)
		{
			IEnumerable<Account> accounts = m_accounts.All().Where(other => type == RankingType.BowlingRush ? other.rushBestScore > 0 : other.totalGame > 0);
			if (type == RankingType.League)
				accounts = accounts.Where(other => League(other) == League(account));
			else if (type == RankingType.Friend)
				accounts = accounts.Where(other => other == account);
			return accounts.OrderByDescending(other => Score(other, type)).ThenBy(other => other.pid).Select((other, index) => new KeyValuePair<int, Account>(index + 1, other)).ToList();
		}

		/// <summary>The tier whose range of games won holds the account's; 0, unranked, before its first game.</summary>
		static byte Tier(Account account)
		{
			Dictionary<string, string> tier = Tables.Rows("New_RefRankingRewardInfo").FirstOrDefault(row =>
				Convert.ToInt64(row["ConditionValueByMin"]) <= account.totalWin && account.totalWin <= Convert.ToInt64(row["ConditionValueByMax"]));
			return account.totalGame == 0 || tier == null ? (byte)0 : Convert.ToByte(tier["Tier"]);
		}

		/// <summary>The league of the account's level.</summary>
		static int League(Account account)
		{
			Dictionary<string, string> league = Tables.Rows("New_RefMyLeague").FirstOrDefault(row =>
				Convert.ToInt32(row["LvMin"]) <= account.level && account.level <= Convert.ToInt32(row["LvMax"]));
			return league == null ? 0 : Convert.ToInt32(league["ID"]);
		}
	}
}
