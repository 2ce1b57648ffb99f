// Stand-in for the game server's quick fire: the join of a quick-fire stage, the pairing, the start against the clock, each ball's count (a stand-in opponent's balls drawn), and the result with the stake moved.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using BKNetworkFrameworkCS;
using BowlingKingCommon;
using Nettention.Proud;

namespace StandInServers
{
	public partial class GameServer
	{
		/// <summary>A quick-fire game: two seats, each ball on a fresh rack of ten, the totals of the pins knocked down, until the stage's time is up.</summary>
		class QuickFireGame
		{
			public Seat[] seats;
			public XElement stage;
			public int[] totals = new int[2];
			public long entryFee;
			public long prize;
			public int seconds;
			public int ready;
			public bool started;
			public bool ended;
		}

		/// <summary>The quick-fire game of each seated account, from the pairing to the result.</summary>
		readonly Dictionary<Account, QuickFireGame> m_quickFires = new Dictionary<Account, QuickFireGame>();
		ulong m_quickFireLanes;

		partial void AttachQuickFire()
		{
			m_stub.SendScore_QuickFire = (remote, rmiContext, nPID, btPinFallCount, listPinState, bIsGutter) => QuickFireBall(remote, btPinFallCount, bIsGutter);
		}

		/// <summary>
		/// A quick-fire JoinLaneReq (btGameType eGameMode.QuickFire): the stage must be a quick-fire stage of New_RefStage.xts whose entry fee
		/// the account holds; then the player waits under the stage's key to be paired.
		/// </summary>
		bool JoinQuickFire(HostID remote, Account account, int stageID)
		{
			XElement stage = account == null ? null : Tables.Nodes("New_RefStage").FirstOrDefault(row => (int)row.Element("ID") == stageID && (int)row.Element("Type") == (int)CommonDefine.StageType.Quickfire);
			if (stage == null || account.chip < (long)stage.Element("EntryFee"))
				return m_proxy.JoinLaneAck(remote, RmiContext.SecureReliableSend, false, 0);

			m_proxy.JoinLaneAck(remote, RmiContext.SecureReliableSend, true, 0);
			Pair("quickfire:" + stageID, remote, account, (first, second) => PairQuickFire(stage, first, second));
			return true;
		}

		/// <summary>Shows each client its opponent and takes both entry fees; the game starts once every client is ready.</summary>
		void PairQuickFire(XElement stage, Seat first, Seat second)
		{
			QuickFireGame game = new QuickFireGame
			{
				seats = new[] { first, second },
				stage = stage,
				entryFee = (long)stage.Element("EntryFee"),
				prize = (long)stage.Element("Prize"),
				seconds = (int)stage.Element("PlayLimitPeriod") / 1000,
			};
			for (int i = 0; i < 2; i++)
			{
				Seat seat = game.seats[i], other = game.seats[1 - i];
				if (seat.IsStandIn)
					continue;
				CActorInfo_Opponent info = new CActorInfo_Opponent
				{
					m_i32PID = other.account.pid, m_i32ActorID = other.account.pid, m_strUID = other.account.uid, m_strNickName = other.account.nickName,
					m_i32Level = other.account.level, m_i32Exp = other.account.exp, m_i64Chip = other.account.chip,
					m_btActorType = other.IsStandIn ? (byte)ActorType.AI : (byte)0,
				};
				m_proxy.ReadyToStartReq(seat.remote, RmiContext.SecureReliableSend, info, new CEquipBallInfo { m_i32BallID = other.account.ball },
					new CEquipPinInfo { m_i32ID = other.account.pin }, new CEquipLaneInfo { m_i32ID = other.account.lane },
					0, new List<int>(), new Dictionary<byte, int>(), QuestionBoxes(seat.account, (int)stage.Element("FrameCnt")), 0, 0, 0, 0);
			}
			// The entries are staked at the pairing; a client counts its own off the chips it shows and hears of its chips at the result.
			foreach (Seat seat in game.seats)
			{
				seat.account.chip -= game.entryFee;
				m_quickFires[seat.account] = game;
				if (seat.IsStandIn)
					game.ready++;
			}
		}

		/// <summary>
		/// A client's ReadyToStartAck: true if the account is seated in a quick-fire game (which starts against the clock once both seats are
		/// ready), false if it is not one of quick fire's.
		/// </summary>
		bool ReadyQuickFire(HostID remote, Account account)
		{
			QuickFireGame game;
			if (account == null || !m_quickFires.TryGetValue(account, out game) || game.started)
				return false;
			if (++game.ready < 2)
				return true;

			game.started = true;
			DateTime start = DateTime.Now;
			ulong lane = ++m_quickFireLanes;
			foreach (Seat seat in game.seats)
				if (!seat.IsStandIn)
					m_proxy.NotifyStartQuickFireGame(seat.remote, RmiContext.SecureReliableSend, lane, game.entryFee, game.prize, start, start);
			foreach (Seat seat in game.seats)
				if (seat.IsStandIn)
					StandInBall(game, seat);
			Later(game.seconds, () => EndQuickFire(game));
			return true;
		}

		/// <summary>A client's ball: added to its total, answered to it and shown to its opponent.</summary>
		bool QuickFireBall(HostID remote, byte fallPins, bool isGutter)
		{
			Account account = AccountOf(remote);
			QuickFireGame game;
			if (account == null || !m_quickFires.TryGetValue(account, out game) || !game.started || game.ended)
				return true;
			int i = Array.FindIndex(game.seats, seat => seat.account == account);
			game.totals[i] += fallPins;
			Thrown(remote, account, fallPins, fallPins == 10);
			m_proxy.NotifyPlayQuickFireResult(remote, RmiContext.SecureReliableSend, account.pid, fallPins, isGutter, game.totals[i]);
			TellOpponent(game, i);
			return true;
		}

		/// <summary>The stand-in's next ball, a few seconds on: a random number of the ten pins of its fresh rack.</summary>
		void StandInBall(QuickFireGame game, Seat seat)
		{
			Later(2 + m_random.NextDouble() * 2, () =>
			{
				if (game.ended)
					return;
				int i = Array.IndexOf(game.seats, seat);
				game.totals[i] += KnockDown(10);
				TellOpponent(game, i);
				StandInBall(game, seat);
			});
		}

		void TellOpponent(QuickFireGame game, int i)
		{
			Seat other = game.seats[1 - i];
			if (!other.IsStandIn)
				m_proxy.NotifyOpponentPlayQuickFireResult(other.remote, RmiContext.SecureReliableSend, other.account.pid, game.seats[i].account.pid, game.totals[i]);
		}

		/// <summary>Time is up: the higher total wins the stage's prize (a draw gives each its entry back), and each client gets the result.</summary>
		void EndQuickFire(QuickFireGame game)
		{
			game.ended = true;
			int winner = game.totals[0] == game.totals[1] ? -1 : game.totals[0] > game.totals[1] ? 0 : 1;
			// A draw is sent with no winner's and loser's PID (the client compares the totals).
			int first = Math.Max(winner, 0);
			int winnerPID = winner == -1 ? 0 : game.seats[first].account.pid, loserPID = winner == -1 ? 0 : game.seats[1 - first].account.pid;
			for (int i = 0; i < 2; i++)
			{
				Seat seat = game.seats[i];
				m_quickFires.Remove(seat.account);
				seat.account.chip += winner == -1 ? game.entryFee : winner == i ? game.prize : 0;
				if (seat.IsStandIn)
					continue;
				m_proxy.NotifyChangeChip(seat.remote, RmiContext.SecureReliableSend, seat.account.chip);
				PlayEnded(seat.remote, seat.account, game.stage, winner == i);
				GameEnded(seat.remote, seat.account, game.totals[i], winner == i);
				m_proxy.NotifyQuickFireGameResult(seat.remote, RmiContext.SecureReliableSend, (byte)eLaneEndType.eLaneEndType_ShowDown,
					winnerPID, game.totals[first], loserPID, game.totals[1 - first], game.entryFee);
			}
		}
	}
}
