// Stand-in for the game's account store behind its web API and game servers: accounts kept in memory, shared by both stand-ins.
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;

namespace StandInServers
{
	public partial class Account
	{
		public string uid;
		public int pid;
		public int token;
		public string nickName = string.Empty;
		public int level = 1;
		public int exp;
		public long chip;
		public long cash;
		public int diamond;
		public int stamina;
		public int ticket;
		// Owned and equipped ball, pins and lanes: the defaults of the game's New_RefShardConfig table.
		public List<int> balls = new List<int> { 1001 };
		public List<int> pins = new List<int> { 2001 };
		public List<int> lanes = new List<int> { 3001 };
		public int ball = 1001;
		public int pin = 2001;
		public int lane = 3001;
		/// <summary>Progress of achievements under way, by achievement ID, sent with the login: 0 for each row of New_RefAchievement at first.</summary>
		public Dictionary<int, int> achievementProgress = Tables.Nodes("New_RefAchievement").ToDictionary(row => (int)row.Element("ID"), row => 0);
		/// <summary>The achievements completed, the latest first, sent with the login.</summary>
		public List<int> achievementsCompleted = new List<int>();
		/// <summary>The options the game server was told (ChangeActorOption): option type to value.</summary>
		public ConcurrentDictionary<byte, string> options = new ConcurrentDictionary<byte, string>();
	}

	public partial class Accounts
	{
		readonly Dictionary<string, Account> m_byUid = new Dictionary<string, Account>();
		int m_lastPid = 100000;

		/// <summary>A new account with the values a fresh player starts with.</summary>
		public Account Register()
		{
			lock (m_byUid)
			{
				Account account = new Account();
				account.pid = ++m_lastPid;
				account.uid = "U" + account.pid;
				account.token = account.pid * 7 % 10007;
				account.nickName = "Player" + account.pid;
				account.chip = 1000;
				account.stamina = 5;
				m_byUid[account.uid] = account;
				return account;
			}
		}

		public Account Find(string uid)
		{
			lock (m_byUid)
			{
				Account account;
				return uid != null && m_byUid.TryGetValue(uid, out account) ? account : null;
			}
		}
	}
}
