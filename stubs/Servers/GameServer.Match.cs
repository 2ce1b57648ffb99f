// Stand-in for the game server's lanes of the one-on-one modes (1-on-1, trick shot, 100 pins): pairing on a stage, the ready handshake, the turns (a stand-in opponent's throws drawn here), the result with the stage's entry fee and prize (New_RefStage), rematch and leave.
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
		/// <summary>A lane of two players: the stage's stakes, the order of play and each player's score board kept with the game's own scoring.</summary>
		public class MatchLane
		{
			public int stageID;
			public byte gameMode;
			public int maxFrame;
			public int pinCount;
			public long entryFee;
			public long prize;
			public Seat[] seats;
			public BowlingScoreBoard[] boards;
			public bool[] standing;			// the pins standing for the throw to come
			public int turn;
			public int game;				// counts the games played on the lane; a stand-in's pending throw of an ended game is dropped
			public bool playing;
			public readonly HashSet<Seat> ready = new HashSet<Seat>();
			public readonly HashSet<Seat> rematch = new HashSet<Seat>();
		}

		/// <summary>Seconds a stand-in opponent takes for a throw.</summary>
		public double standInThrowAfter = 1;
		readonly Dictionary<Account, MatchLane> m_matchLanes = new Dictionary<Account, MatchLane>();
		ulong m_lastLaneNumber;
		partial void MatchEnded(MatchLane lane, Seat winner);

		/// <summary>The lane the account plays in, null if none.</summary>
		public MatchLane LaneOf(Account account)
		{
			MatchLane lane;
			m_matchLanes.TryGetValue(account, out lane);
			return lane;
		}

		partial void AttachMatch()
		{
			m_stub.JoinLaneReq = (remote, rmiContext, btGameType, nStageID, bIsNewJoin, bIsPrePay, i32ChallengeID) =>
				btGameType == (byte)eGameMode.QuickFire ? JoinQuickFire(remote, AccountOf(remote), nStageID) : JoinMatchLane(remote, btGameType, nStageID);
			m_stub.NotifyCancelJoinLane = (remote, rmiContext, nPID) =>
			{
				Account account = AccountOf(remote);
				waiting.TryRemove(nPID, out int stageID);
				if (account != null)
					Unpair(account);
				return true;
			};
			m_stub.ReadyToStartAck = (remote, rmiContext, nPID, bResult) => ReadyQuickFire(remote, AccountOf(remote)) || ReadyToStart(remote);
			m_stub.StartRound = (remote, rmiContext) => true;
			m_stub.SendScore = (remote, rmiContext, nPID, btTurnType, btScore, btPinFallCount, listPinState, bIsGutter) => PlayerThrew(remote, btPinFallCount, listPinState.ToArray(), bIsGutter);
			// 100 pins: the states come packed eight to a byte (BowlingPins.PinState2).
			m_stub.SendScore_PinExpansion = (remote, rmiContext, nPID, btTurnType, btScore, btPinFallCount, listPinState, bIsGutter) =>
				PlayerThrew(remote, btPinFallCount, Enumerable.Range(0, listPinState.Count * 8).Select(i => (listPinState[i / 8] & (1 << (i % 8))) != 0).ToArray(), bIsGutter);
			// The thrower's ball and pin paths go to the other player of the lane (none to a stand-in).
			m_stub.NewSendBallPath = (remote, rmiContext, nPID, i16TimeLine, vectorPosition) => ToOpponent(remote, other => m_proxy.NotifyNewBallPath(other, RmiContext.SecureReliableSend, nPID, i16TimeLine, vectorPosition));
			m_stub.NewSendPinPath = (remote, rmiContext, nPID, i16TimeLine, listPinPath) => ToOpponent(remote, other => m_proxy.NotifyNewPinPath(other, RmiContext.SecureReliableSend, nPID, i16TimeLine, listPinPath));
			m_stub.NewSendBallPathForTrickShot = (remote, rmiContext, i32PID, i16TimeLine, vectorPosition, fAniTime, cCollisionObstacle) =>
				ToOpponent(remote, other => m_proxy.NotifyNewBallPathForTrickShot(other, RmiContext.SecureReliableSend, i32PID, i16TimeLine, vectorPosition, fAniTime, cCollisionObstacle));
			m_stub.UserPingReq = (remote, rmiContext, listUser) => m_proxy.UserPingAck(remote, RmiContext.SecureReliableSend, listUser.Distinct().ToDictionary(pid => pid, pid => 0));
			m_stub.ReBattleReq = (remote, rmiContext, nPID) => ReBattle(remote);
			m_stub.NotifyLeaveLane = (remote, rmiContext, nPID) => LeaveMatchLane(remote);
		}

		/// <summary>A stage's row of New_RefStage.xts, the table the client reads.</summary>
		static XElement StageRow(int stageID)
		{
			return Tables.Nodes("New_RefStage").FirstOrDefault(node => (int)node.Element("ID") == stageID);
		}

		/// <summary>A player waits in the lane of the stage, for another on the same stage and mode or, after a while, a stand-in.</summary>
		bool JoinMatchLane(HostID remote, byte gameType, int stageID)
		{
			Account account = AccountOf(remote);
			XElement stage = StageRow(stageID);
			if (account == null || stage == null || account.chip < (long)stage.Element("EntryFee"))
				return m_proxy.JoinLaneAck(remote, RmiContext.SecureReliableSend, false, 0);

			waiting[account.pid] = stageID;
			m_proxy.JoinLaneAck(remote, RmiContext.SecureReliableSend, true, 0);
			Pair("lane:" + gameType + ":" + stageID, remote, account, (first, second) => OpenLane(first, second, gameType, stage));
			return true;
		}

		void OpenLane(Seat first, Seat second, byte gameType, XElement stage)
		{
			MatchLane lane = new MatchLane();
			lane.stageID = (int)stage.Element("ID");
			lane.gameMode = gameType;
			lane.maxFrame = (int)stage.Element("FrameCnt");
			lane.pinCount = gameType == (byte)eGameMode.PinExpansionBattle ? 100 : 10;
			lane.entryFee = (long)stage.Element("EntryFee");
			lane.prize = (long)stage.Element("Prize");
			lane.seats = new[] { first, second };
			foreach (Seat seat in lane.seats)
			{
				waiting.TryRemove(seat.account.pid, out int stageID);
				m_matchLanes[seat.account] = lane;
			}
			AskReady(lane);
		}

		/// <summary>
		/// The opponent is known: each player gets the other's profile and the frames' layouts (a row of New_RefTrickShotPreset
		/// with the lane's pin count a frame; the trick shot's, a row of New_RefTrickShot), then plays its entrance and answers ready.
		/// </summary>
		void AskReady(MatchLane lane)
		{
			lane.ready.Clear();
			lane.rematch.Clear();
			bool trickShot = lane.gameMode == (byte)eGameMode.TrickShotBattle;
			List<int> layouts = trickShot
				? Tables.Nodes("New_RefTrickShot").Select(node => (int)node.Element("ID")).ToList()
				: Tables.Nodes("New_RefTrickShotPreset").Where(node => (int)node.Element("PinCount") == lane.pinCount).Select(node => (int)node.Element("ID")).ToList();
			Dictionary<byte, int> preset = new Dictionary<byte, int>();
			for (int frame = 1; frame <= lane.maxFrame && layouts.Count > 0; frame++)
				preset[(byte)frame] = layouts[m_random.Next(layouts.Count)];

			foreach (Seat seat in lane.seats)
			{
				if (seat.IsStandIn)
				{
					lane.ready.Add(seat);
					continue;
				}
				Account other = lane.seats.First(s => s != seat).account;
				CActorInfo_Opponent info = new CActorInfo_Opponent();
				info.m_i32PID = other.pid;
				info.m_i32ActorID = other.pid;
				info.m_btActorType = lane.seats.First(s => s != seat).IsStandIn ? (byte)ActorType.AI : (byte)0;
				info.m_strUID = other.uid;
				info.m_strNickName = other.nickName;
				info.m_i32Level = other.level;
				info.m_i32Exp = other.exp;
				info.m_i64Chip = other.chip;
				m_proxy.ReadyToStartReq(HostOf(seat.account), RmiContext.SecureReliableSend, info, new CEquipBallInfo { m_i32BallID = other.ball }, new CEquipPinInfo { m_i32ID = other.pin },
					new CEquipLaneInfo { m_i32ID = other.lane }, 0, new List<int>(), preset, QuestionBoxes(seat.account, lane.maxFrame), MissionOf(seat.account), 0, 0, 0);
			}
		}

		bool ReadyToStart(HostID remote)
		{
			Account account = AccountOf(remote);
			MatchLane lane = account == null ? null : LaneOf(account);
			if (lane == null || lane.playing)
				return true;
			lane.ready.Add(lane.seats.First(s => s.account == account));
			if (lane.ready.Count == lane.seats.Length)
				StartMatch(lane);
			return true;
		}

		/// <summary>Both are ready: each pays the stage's entry fee, the first seat throws first.</summary>
		void StartMatch(MatchLane lane)
		{
			lane.playing = true;
			lane.game++;
			lane.boards = lane.seats.Select(s => new BowlingScoreBoard(lane.maxFrame)).ToArray();
			lane.turn = 0;
			ulong laneNumber = ++m_lastLaneNumber;
			foreach (Seat seat in lane.seats)
			{
				seat.account.chip -= lane.entryFee;
				if (seat.IsStandIn)
					continue;
				byte sequence = seat == lane.seats[0] ? (byte)CommonDefine.TournamentPlaySequence.Innings_First : (byte)1;
				m_proxy.NotifyStartGame(HostOf(seat.account), RmiContext.SecureReliableSend, laneNumber, sequence, lane.entryFee, lane.prize);
			}
			BeginTurn(lane);
		}

		/// <summary>The player in turn throws: a new frame racks all pins; a stand-in throws after its pause.</summary>
		void BeginTurn(MatchLane lane)
		{
			BowlingScoreBoard board = lane.boards[lane.turn];
			if (board.CurrentFrameInfo == null || board.CurrentFrameInfo.IsComplete)
			{
				board.PlayFrame(lane.pinCount);
				lane.standing = Enumerable.Repeat(true, lane.pinCount).ToArray();
			}
			if (lane.seats[lane.turn].IsStandIn)
			{
				int game = lane.game;
				Later(standInThrowAfter, () => { if (lane.playing && lane.game == game) StandInThrow(lane); });
			}
		}

		/// <summary>A stand-in's throw: KnockDown of the standing pins, which ones drawn at random.</summary>
		void StandInThrow(MatchLane lane)
		{
			List<int> up = Enumerable.Range(0, lane.standing.Length).Where(i => lane.standing[i]).ToList();
			int fall = KnockDown(up.Count);
			bool[] states = (bool[])lane.standing.Clone();
			foreach (int pin in up.OrderBy(i => m_random.Next()).Take(fall))
				states[pin] = false;
			Threw(lane, fall, states, fall == 0 && m_random.Next(2) == 0);
		}

		bool PlayerThrew(HostID remote, int fallCount, bool[] pinStates, bool isGutter)
		{
			Account account = AccountOf(remote);
			MatchLane lane = account == null ? null : LaneOf(account);
			if (lane == null || !lane.playing || lane.seats[lane.turn].account != account)
				return true;
			Threw(lane, fallCount, pinStates.Take(lane.pinCount).ToArray(), isGutter);
			return true;
		}

		/// <summary>
		/// A throw of the player in turn, on its board: both clients get the result (NotifyPlayResult, the 100-pin one with a byte a
		/// pin), then whose throw is next (the same player until its frame is done); with both boards done, the result.
		/// </summary>
		void Threw(MatchLane lane, int fallCount, bool[] pinStates, bool isGutter)
		{
			Seat thrower = lane.seats[lane.turn];
			BowlingScoreBoard board = lane.boards[lane.turn];
			board.EndRound(fallCount, isGutter);
			if (!thrower.IsStandIn)
				Thrown(HostOf(thrower.account), thrower.account, fallCount, board.CurrentFrameInfo.IsLastStrike);
			// With none left up (the last frame after a strike or spare) the rack is full again.
			lane.standing = pinStates.Contains(true) ? pinStates : Enumerable.Repeat(true, lane.pinCount).ToArray();

			foreach (Seat seat in lane.seats.Where(s => !s.IsStandIn))
			{
				if (lane.pinCount == 100)
					m_proxy.NotifyPlayPinExpansionResult(HostOf(seat.account), RmiContext.SecureReliableSend, thrower.account.pid, 0, (byte)fallCount, (byte)fallCount, pinStates.Select(up => up ? (byte)1 : (byte)0).ToList(), isGutter);
				else
					m_proxy.NotifyPlayResult(HostOf(seat.account), RmiContext.SecureReliableSend, thrower.account.pid, 0, (byte)fallCount, (byte)fallCount, pinStates.ToList(), isGutter);
			}

			Func<int, bool> done = i => lane.boards[i].FrameCount >= lane.maxFrame && lane.boards[i].CurrentFrameInfo.IsComplete;
			if (done(0) && done(1))
			{
				EndMatch(lane);
				return;
			}
			if (board.CurrentFrameInfo.IsComplete && !done(1 - lane.turn))
				lane.turn = 1 - lane.turn;
			foreach (Seat seat in lane.seats.Where(s => !s.IsStandIn))
				m_proxy.NotifyNextPlayer(HostOf(seat.account), RmiContext.SecureReliableSend, lane.seats[lane.turn].account.pid);
			BeginTurn(lane);
		}

		/// <summary>The higher total wins the stage's prize; a draw gives each its entry fee back.</summary>
		void EndMatch(MatchLane lane)
		{
			lane.playing = false;
			int[] scores = lane.boards.Select(b => b.TotalScore).ToArray();
			Seat winner = scores[0] == scores[1] ? null : lane.seats[scores[0] > scores[1] ? 0 : 1];
			foreach (Seat seat in lane.seats)
				seat.account.chip += winner == null ? lane.entryFee : seat == winner ? lane.prize : 0;
			for (int i = 0; i < lane.seats.Length; i++)
			{
				Seat seat = lane.seats[i];
				// What the rankings rank by (GameServer.Ranking.cs).
				seat.account.totalGame++;
				seat.account.totalWin += seat == winner ? 1 : 0;
				if (seat.IsStandIn)
					continue;
				m_proxy.NotifyChangeChip(HostOf(seat.account), RmiContext.SecureReliableSend, seat.account.chip);
				PlayEnded(HostOf(seat.account), seat.account, StageRow(lane.stageID), seat == winner);
				m_proxy.NotifyGameResult(HostOf(seat.account), RmiContext.SecureReliableSend, (byte)eLaneEndType.eLaneEndType_ShowDown, winner == null ? 0 : winner.account.pid,
					lane.entryFee, lane.gameMode, new CPCWeeklyChallengeStatistics_CS(), new CPCFriendBattleStatistics_CS(), new CPCNormalBattleStatistics_CS());
				GameEnded(HostOf(seat.account), seat.account, scores[i], seat == winner);
			}
			MatchEnded(lane, winner);
		}

		/// <summary>A rematch asked for: both clients are told; a stand-in agrees; once both have, the lane gets ready again.</summary>
		bool ReBattle(HostID remote)
		{
			Account account = AccountOf(remote);
			MatchLane lane = account == null ? null : LaneOf(account);
			if (lane == null || lane.playing)
				return true;
			foreach (Seat asking in lane.seats.Where(s => s.account == account || s.IsStandIn))
			{
				lane.rematch.Add(asking);
				foreach (Seat seat in lane.seats.Where(s => !s.IsStandIn))
					m_proxy.ReBattleAck(HostOf(seat.account), RmiContext.SecureReliableSend, asking.account.pid, true, 0, false);
			}
			if (lane.rematch.Count == lane.seats.Length)
				AskReady(lane);
			return true;
		}

		/// <summary>A player leaves the lane: the other player (if a client) is told and the lane closes.</summary>
		bool LeaveMatchLane(HostID remote)
		{
			Account account = AccountOf(remote);
			MatchLane lane = account == null ? null : LaneOf(account);
			if (lane == null)
				return true;
			lane.playing = false;
			foreach (Seat seat in lane.seats)
			{
				m_matchLanes.Remove(seat.account);
				if (seat.account != account && !seat.IsStandIn)
					m_proxy.NotifyPlayerLeave(HostOf(seat.account), RmiContext.SecureReliableSend);
			}
			return true;
		}

		/// <summary>Sends to the lane's other player if it is a client.</summary>
		bool ToOpponent(HostID remote, Action<HostID> send)
		{
			Account account = AccountOf(remote);
			MatchLane lane = account == null ? null : LaneOf(account);
			if (lane != null)
				foreach (Seat seat in lane.seats.Where(s => s.account != account && !s.IsStandIn))
					send(HostOf(seat.account));
			return true;
		}
	}
}
