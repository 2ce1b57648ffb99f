// Stand-in for the game server's matching, shared by the match job groups: players waiting under one key (a mode and a stage) are paired;
// one left alone for a few seconds gets a stand-in opponent, an account of its own that the server plays itself.
using System;
using System.Collections.Generic;
using System.Linq;
using Nettention.Proud;

namespace StandInServers
{
	public partial class GameServer
	{
		/// <summary>A player of a match: a client's host, or a stand-in that the server plays (HostID_None).</summary>
		public class Seat
		{
			public HostID remote;
			public Account account;
			public bool IsStandIn { get { return remote == HostID.HostID_None; } }
		}

		/// <summary>Seconds a player waits alone before a stand-in opponent is seated.</summary>
		public double standInAfter = 3;
		/// <summary>What the stand-in draws what the real server decides with: slot results, rewards, cards, a stand-in's throws.</summary>
		readonly Random m_random = new Random();
		readonly Dictionary<string, Seat> m_waitingSeats = new Dictionary<string, Seat>();

		/// <summary>
		/// Seats the player under the key. With another player waiting there the two start at once (the one who waited first first);
		/// else, after standInAfter seconds still alone, against a stand-in opponent.
		/// </summary>
		void Pair(string key, HostID remote, Account account, Action<Seat, Seat> start)
		{
			Seat seat = new Seat { remote = remote, account = account };
			Seat other;
			if (m_waitingSeats.TryGetValue(key, out other))
			{
				m_waitingSeats.Remove(key);
				start(other, seat);
				return;
			}
			m_waitingSeats[key] = seat;
			Later(standInAfter, () =>
			{
				if (m_waitingSeats.TryGetValue(key, out other) && other == seat)
				{
					m_waitingSeats.Remove(key);
					start(seat, new Seat { remote = HostID.HostID_None, account = StandInAccount(account) });
				}
			});
		}

		/// <summary>Takes the player out of the wait it is in (a cancelled join); false if it was in none.</summary>
		bool Unpair(Account account)
		{
			foreach (KeyValuePair<string, Seat> pair in m_waitingSeats.Where(pair => pair.Value.account == account).ToList())
				return m_waitingSeats.Remove(pair.Key);
			return false;
		}

		/// <summary>A stand-in opponent's account, of the player's level, with chips enough for any stake.</summary>
		Account StandInAccount(Account player)
		{
			Account account = m_accounts.Register();
			account.nickName = "Rival" + account.pid;
			account.level = player.level;
			account.chip = 1000000;
			return account;
		}

		/// <summary>A stand-in player's throw: a random number of the pins still standing.</summary>
		int KnockDown(int standing)
		{
			return m_random.Next(standing + 1);
		}

		/// <summary>The host of the account's logged-in client, HostID_None if it has none.</summary>
		HostID HostOf(Account account)
		{
			foreach (KeyValuePair<SessionServer.Session, Account> login in m_logins)
				if (login.Value == account && !login.Key.closed)
					return login.Key.hostID;
			return HostID.HostID_None;
		}
	}
}
