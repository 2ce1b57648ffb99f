// Stand-in for the game server: on 127.0.0.1 over the session layer of SessionServer (UnBrokenSocket's session protocol), answers, through the project's own server-side RMI classes, the login (with the account's achievement progress and completed achievements), the main menu's requests and option changes (kept on the account).
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using BKNetworkFrameworkCS;
using Nettention.Proud;

namespace StandInServers
{
	public partial class GameServer : IDisposable
	{
		readonly Accounts m_accounts;
		readonly SessionServer m_sessions = new SessionServer();
		readonly BowlingKingC2GS.Stub m_stub = new BowlingKingC2GS.Stub();
		readonly BowlingKingGS2C.Proxy m_proxy = new BowlingKingGS2C.Proxy();
		readonly Dictionary<SessionServer.Session, Account> m_logins = new Dictionary<SessionServer.Session, Account>();	// set by a successful login
		Thread m_thread;
		volatile bool m_running;

		public int Port { get { return m_sessions.port; } }

		/// <summary>Players waiting in a lane for an opponent: PID to the stage of their JoinLaneReq (GameServer.Match.cs).</summary>
		public readonly ConcurrentDictionary<int, int> waiting = new ConcurrentDictionary<int, int>();

		/// <summary>What every request logs to; the host points it at stdout.</summary>
		public Action<string> log = delegate { };

		public GameServer(Accounts accounts)
		{
			m_accounts = accounts;
			m_sessions.server.AttachStub(m_stub);
			m_sessions.server.AttachProxy(m_proxy);

			m_stub.enableStubProfiling = true;
			Dictionary<int, string> names = new Dictionary<int, string>();
			foreach (System.Reflection.FieldInfo field in typeof(BowlingKingC2GS.Common).GetFields())
				if (field.FieldType == typeof(RmiID))
					names[(int)(RmiID)field.GetValue(null)] = field.Name.Substring("RmiID_".Length);
			m_stub.BeforeRmiInvocation = summary => log("game-server-stand-in " + names[(int)summary.rmiID] + " from host " + (int)summary.hostID);

			m_stub.RequestLogin = (remote, rmiContext, uid, token) => Login(remote, uid, token);
			m_stub.RequestLoginVer2 = (remote, rmiContext, uid, token, isReturn) => Login(remote, uid, token);
			m_stub.ChangeActorOption = (remote, rmiContext, btOptionType, strValue) => { Account account = AccountOf(remote); if (account != null) account.options[btOptionType] = strValue; return true; };

			// Each job group's file (GameServer.<Group>.cs) sets the stub's handlers of its requests here.
			AttachMatch();
			AttachSingle();
			AttachQuickFire();
			AttachTournament();
			AttachMinigames();
			AttachJackpotRush();
			AttachShop();
			AttachFriends();
			AttachRanking();
			AttachDaily();
			AttachAchievements();
			AttachPlay();
		}

		partial void AttachMatch();
		partial void AttachSingle();
		partial void AttachQuickFire();
		partial void AttachTournament();
		partial void AttachMinigames();
		partial void AttachJackpotRush();
		partial void AttachShop();
		partial void AttachFriends();
		partial void AttachRanking();
		partial void AttachDaily();
		partial void AttachAchievements();
		partial void AttachPlay();

		/// <summary>What a job group sends a player as the login is answered (the standings of the rankings).</summary>
		partial void LoggedIn(HostID remote, Account account);
		/// <summary>A player's throw in a game the server keeps (the match groups call it): the day's missions (Daily) and the strikes of the achievements (Achievements) count it.</summary>
		partial void Thrown(HostID remote, Account account, int fallPins, bool isStrike);
		/// <summary>A player's game has ended on the server (the match groups call it): the day's missions count it (Daily).</summary>
		partial void GameEnded(HostID remote, Account account, int score, bool isWin);

		readonly List<KeyValuePair<DateTime, Action>> m_later = new List<KeyValuePair<DateTime, Action>>();

		/// <summary>Runs the action on the server's thread once the seconds have passed (a stand-in player's pause, a wait for an opponent).</summary>
		public void Later(double seconds, Action action)
		{
			m_later.Add(new KeyValuePair<DateTime, Action>(DateTime.Now.AddSeconds(seconds), action));
		}

		void RunDue()
		{
			foreach (KeyValuePair<DateTime, Action> due in m_later.Where(pair => pair.Key <= DateTime.Now).ToList())
			{
				m_later.Remove(due);
				due.Value();
			}
		}

		/// <summary>Serves (on 127.0.0.1, a free port) on a thread of its own until Stop.</summary>
		public void Start()
		{
			m_running = true;
			m_thread = new Thread(() =>
			{
				while (m_running)
				{
					m_sessions.FrameMove();
					RunDue();
					Thread.Sleep(2);
				}
			});
			m_thread.IsBackground = true;
			m_thread.Start();
		}

		public void Stop()
		{
			m_running = false;
			if (m_thread != null)
				m_thread.Join();
			m_sessions.Dispose();
		}

		public void Dispose()
		{
			Stop();
		}

		bool Login(HostID remote, string uid, int token)
		{
			Account account = m_accounts.Find(uid);
			bool ok = account != null && account.token == token;

			CActorInfo info = new CActorInfo();
			CActorInfo_Extra extra = new CActorInfo_Extra();
			List<CAchievementInProgress> progress = new List<CAchievementInProgress>();
			if (ok)
			{
				m_logins[m_sessions.SessionOf(remote)] = account;
				info.m_i32PID = account.pid;
				info.m_i32ActorID = account.pid;
				info.m_strUID = account.uid;
				info.m_strNickName = account.nickName;
				info.m_i32Level = account.level;
				info.m_i32Exp = account.exp;
				info.m_i64Chip = account.chip;
				info.m_i64Cash = account.cash;
				info.m_i32Diamond = account.diamond;
				info.m_i32Stamina = account.stamina;
				info.m_i32Ticket = account.ticket;
				extra.m_listBallID.AddRange(account.balls);
				extra.m_listPinID.AddRange(account.pins);
				extra.m_listLaneID.AddRange(account.lanes);
				extra.m_cEquipBall.m_i32BallID = account.ball;
				extra.m_cEquipPin.m_i32ID = account.pin;
				extra.m_cEquipLane.m_i32ID = account.lane;
				account.AddDailyLoginExtra(extra);
				extra.m_listCompleteAchievement.AddRange(account.achievementsCompleted);
				foreach (KeyValuePair<int, int> pair in account.achievementProgress)
					progress.Add(new CAchievementInProgress { i32AchievementID = pair.Key, i32Progress = pair.Value });
			}
			m_proxy.RequestLoginAck(remote, RmiContext.SecureReliableSend, ok, info, progress, DateTime.Now, false, extra);
			if (ok)
				LoggedIn(remote, account);
			return true;
		}

		Account AccountOf(HostID remote)
		{
			Account account;
			m_logins.TryGetValue(m_sessions.SessionOf(remote), out account);
			return account;
		}
	}
}
