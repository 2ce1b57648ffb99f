// Stand-in for the game server's tournaments: the entry paid in chips from the account (the stage's New_RefTournamentStage row), a bracket of eight filled with stand-in opponents, the player's matches played turn by turn against a stand-in's random throws (a death match on a tie), the stand-ins' own matches drawn the same way, and the champion's or runner-up's prize of the row (Round1_Prize, Round2_RunnerupPrize) added to the account.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using BKNetworkFrameworkCS;
using Nettention.Proud;

namespace StandInServers
{
	public partial class Account
	{
		/// <summary>How far the account's last tournament went: 1 for the champion, else the players still in when it went out (2, 4 or 8).</summary>
		public int tournamentRank;
		/// <summary>The prize the account's last tournament paid it.</summary>
		public int tournamentPrize;
	}

	public partial class GameServer
	{
		/// <summary>JoinTournamentAck's code for an entry taken.</summary>
		const int TournamentJoined = 1;
		/// <summary>JoinTournamentAck's code for an entry refused (the stand-in's own number; the client shows any code but 1 as an error).</summary>
		const int TournamentEntryRefused = 1100;
		/// <summary>Seconds of the countdown the ready notice gives before a match starts, and of the pause after a won match before that notice.</summary>
		const int TournamentCountdown = 3;
		/// <summary>Seconds a stand-in takes over a throw.</summary>
		const double TournamentThrowPause = 0.5;
		const int TournamentPinCount = 10;

		/// <summary>One side of a match: its seat, its throws frame by frame, the pins standing (true) and its death-match throw.</summary>
		class TournamentBowler
		{
			public Seat seat;
			public List<List<int>> frames = new List<List<int>>();
			public bool[] pins = new bool[TournamentPinCount];
			public int deathPins;
			public int ActorID { get { return seat.account.pid; } }
		}

		/// <summary>A match being played: the bowlers in throwing order, the frame, whose turn it is, and whether it has gone to a death match.</summary>
		class TournamentMatch
		{
			public CTournamentMatchHistory history;
			public TournamentBowler[] order;
			public int frame;
			public int turn;
			public bool deathMatch;
			/// <summary>The death-match rounds begun: one more on each tie, as no table holds a limit.</summary>
			public int deathRounds;
		}

		/// <summary>A player's tournament: the stage row's frames and prizes, the seats by seed, the bracket by match ID (1 the final, 2-3 the semi-finals, 4-7 the quarter-finals) and the match being played.</summary>
		class Tournament
		{
			public HostID remote;
			public Account account;
			public XElement stage;
			public int frames;
			public int prize;
			public int runnerUpPrize;
			public List<Seat> seats = new List<Seat>();
			public SortedDictionary<int, CTournamentMatchHistory> bracket = new SortedDictionary<int, CTournamentMatchHistory>();
			public TournamentMatch playing;
		}

		readonly Dictionary<Account, Tournament> m_tournaments = new Dictionary<Account, Tournament>();

		partial void AttachTournament()
		{
			m_stub.JoinTournamentReq = (remote, rmiContext, i32StageID, btRoundID) => JoinTournament(remote, i32StageID, btRoundID);
			m_stub.NotifyTurnScoreForTournament = (remote, rmiContext, btFallPinCount, listPinState, bIsGutter) => TournamentTurnScore(remote, btFallPinCount, listPinState, bIsGutter);
			m_stub.NotifyLeaveTournament = (remote, rmiContext, i32MatchID, bLeaveTournament) => { Account account = AccountOf(remote); if (account != null) m_tournaments.Remove(account); return true; };
		}

		/// <summary>The stage's row of New_RefTournamentStage, as the game's table holds it; null if there is none.</summary>
		static XElement TournamentStageRow(int stageID)
		{
			return Tables.Nodes("New_RefTournamentStage").FirstOrDefault(node => (int)node.Element("ID") == stageID);
		}

		/// <summary>
		/// Takes the round-1 entry fee of the stage's row from the account's chips, or refuses the entry (no such stage or round, too few chips);
		/// the player then waits for the bracket, which stand-ins fill after standInAfter seconds.
		/// </summary>
		bool JoinTournament(HostID remote, int stageID, byte round)
		{
			Account account = AccountOf(remote);
			XElement row = TournamentStageRow(stageID);
			if (account == null || row == null || round != 1 || account.chip < (int)row.Element("Round1_EntryFee"))
				return m_proxy.JoinTournamentAck(remote, RmiContext.SecureReliableSend, TournamentEntryRefused);

			account.chip -= (int)row.Element("Round1_EntryFee");
			Tournament tournament = new Tournament { remote = remote, account = account, stage = row, frames = (int)row.Element("FrameCnt"), prize = (int)row.Element("Round1_Prize"), runnerUpPrize = (int)row.Element("Round2_RunnerupPrize") };
			m_tournaments[account] = tournament;
			m_proxy.NotifyChangeChip(remote, RmiContext.SecureReliableSend, account.chip);
			Later(standInAfter, () => FillTournament(tournament));
			return m_proxy.JoinTournamentAck(remote, RmiContext.SecureReliableSend, TournamentJoined);
		}

		bool IsCurrentTournament(Tournament tournament)
		{
			Tournament current;
			return m_tournaments.TryGetValue(tournament.account, out current) && current == tournament;
		}

		/// <summary>Seats the player at a random seed among seven stand-ins and sends the four quarter-finals.</summary>
		void FillTournament(Tournament tournament)
		{
			if (!IsCurrentTournament(tournament))
				return;
			int mySeed = m_random.Next(8);
			for (int seed = 0; seed < 8; seed++)
				tournament.seats.Add(seed == mySeed ? new Seat { remote = tournament.remote, account = tournament.account } : new Seat { remote = HostID.HostID_None, account = StandInAccount(tournament.account) });
			for (int matchID = 4; matchID <= 7; matchID++)
				SendTournamentMatch(tournament, matchID, new[] { tournament.seats[(matchID - 4) * 2], tournament.seats[(matchID - 4) * 2 + 1] });
			StartTournamentRound(tournament, 4);
		}

		/// <summary>Puts a match of the two seats in the bracket and sends it to the player.</summary>
		void SendTournamentMatch(Tournament tournament, int matchID, Seat[] seats)
		{
			CTournamentMatchHistory history = new CTournamentMatchHistory
			{
				i32MatchID = matchID,
				eMatchType = matchID == 1 ? ETOURNAMENT_MATCH_TYPE.Final : matchID <= 3 ? ETOURNAMENT_MATCH_TYPE.SemiFinal : ETOURNAMENT_MATCH_TYPE.Normal,
				eMatchState = ETOURNAMENT_MATCH_STATE.CreateBattleLane,
			};
			foreach (Seat seat in seats)
				history.listMatchEntries.Add(new CTournamentBaseEntry
				{
					i32ActorID = seat.account.pid,
					strUID = seat.account.uid,
					i32Level = seat.account.level,
					i32Seed = tournament.seats.IndexOf(seat) + 1,
				});
			tournament.bracket[matchID] = history;
			m_proxy.NotifyTournamentMatchHistory(tournament.remote, RmiContext.SecureReliableSend, history);
		}

		/// <summary>The round of matches from firstID up: the player's match, if it has one, after the countdown; the rest played out at once.</summary>
		void StartTournamentRound(Tournament tournament, int firstID)
		{
			CTournamentMatchHistory mine = tournament.bracket.Values.FirstOrDefault(history => history.i32MatchID >= firstID && history.i32MatchID < firstID * 2
				&& history.listMatchEntries.Any(entry => entry.i32ActorID == tournament.account.pid));
			if (mine == null)
			{
				EndTournamentRound(tournament, firstID);
				return;
			}
			m_proxy.NotifyReadyToStartTournamentMatch(tournament.remote, RmiContext.SecureReliableSend, TournamentCountdown);
			Later(TournamentCountdown, () => StartTournamentMatch(tournament, mine));
		}

		/// <summary>Starts the player's match against the stand-in of the other seat, who throws first drawn at random.</summary>
		void StartTournamentMatch(Tournament tournament, CTournamentMatchHistory history)
		{
			if (!IsCurrentTournament(tournament))
				return;
			TournamentMatch match = NewTournamentMatch(tournament, history);
			bool isMineFirst = !match.order[0].seat.IsStandIn;
			Account rival = match.order.Single(bowler => bowler.seat.IsStandIn).seat.account;
			history.eMatchState = ETOURNAMENT_MATCH_STATE.Start;
			tournament.playing = match;
			m_proxy.NotifyStartTournamentMatchVer2(tournament.remote, RmiContext.SecureReliableSend,
				new CActorInfo_Opponent { m_i32PID = rival.pid, m_i32ActorID = rival.pid, m_strUID = rival.uid, m_strNickName = rival.nickName, m_i32Level = rival.level, m_i32Exp = rival.exp, m_i64Chip = rival.chip },
				new CEquipBallInfo { m_i32BallID = rival.ball }, new CEquipPinInfo { m_i32ID = rival.pin }, new CEquipLaneInfo { m_i32ID = rival.lane },
				0, new List<int>(), QuestionBoxes(tournament.account, tournament.frames), (byte)(isMineFirst ? CommonDefine.TournamentPlaySequence.Innings_First : CommonDefine.TournamentPlaySequence.Innings_First + 1),
				new List<CGameRecordForProfile>(), new CEquipInteriorInfo());
			if (!isMineFirst)
				Later(TournamentThrowPause, () => StandInTournamentTurn(tournament, match));
		}

		TournamentMatch NewTournamentMatch(Tournament tournament, CTournamentMatchHistory history)
		{
			TournamentBowler[] bowlers = history.listMatchEntries.Select(entry => new TournamentBowler { seat = tournament.seats[entry.i32Seed - 1] }).ToArray();
			if (m_random.Next(2) == 1)
				Array.Reverse(bowlers);
			return new TournamentMatch { history = history, order = bowlers };
		}

		/// <summary>The player's throw: the pins it knocked down and left standing, as the client counted them, then whoever throws next.</summary>
		bool TournamentTurnScore(HostID remote, byte fallCount, List<bool> pinStates, bool isGutter)
		{
			Account account = AccountOf(remote);
			Tournament tournament;
			if (account == null || !m_tournaments.TryGetValue(account, out tournament) || tournament.playing == null)
				return true;
			TournamentMatch match = tournament.playing;
			TournamentBowler bowler = match.order[match.turn];
			if (bowler.seat.account != account)
				return true;
			bool[] standing = TournamentRack(match, bowler);
			int fall = Math.Min(fallCount, standing.Count(pin => pin));
			bool isStrike = fall == TournamentPinCount;
			if (pinStates != null && pinStates.Count == TournamentPinCount)
				pinStates.CopyTo(bowler.pins);
			else
				KnockTournamentPins(bowler.pins, fall);
			Thrown(remote, account, fall, isStrike);
			TournamentTurn(tournament, match, fall, isGutter);
			return true;
		}

		/// <summary>A stand-in's throw in the player's match: a random number of the pins standing.</summary>
		void StandInTournamentTurn(Tournament tournament, TournamentMatch match)
		{
			if (!IsCurrentTournament(tournament) || tournament.playing != match)
				return;
			TournamentBowler bowler = match.order[match.turn];
			int fall = KnockDown(TournamentRack(match, bowler).Count(pin => pin));
			KnockTournamentPins(bowler.pins, fall);
			TournamentTurn(tournament, match, fall, fall == 0);
		}

		/// <summary>Sends the throw and who throws next; on to the stand-in's throw, a death match on a tie, or the match's end.</summary>
		void TournamentTurn(Tournament tournament, TournamentMatch match, int fall, bool isGutter)
		{
			TournamentBowler bowler = match.order[match.turn];
			TournamentBowler next = RecordTournamentThrow(tournament, match, fall);
			m_proxy.NotifyResultTurnForTournament(tournament.remote, RmiContext.SecureReliableSend, bowler.ActorID, (byte)fall, bowler.pins.ToList(), isGutter, next == null ? 0 : next.ActorID);
			if (next == null)
			{
				TournamentBowler winner = TournamentMatchWinner(match);
				if (winner != null)
				{
					EndTournamentMatch(tournament, match, winner);
					return;
				}
				match.deathMatch = true;
				next = match.order[0];
				m_proxy.NotifyStartDeathMatchForTournament(tournament.remote, RmiContext.SecureReliableSend, next.ActorID, (byte)++match.deathRounds);
			}
			if (next.seat.IsStandIn)
				Later(TournamentThrowPause, () => StandInTournamentTurn(tournament, match));
		}

		/// <summary>The pins standing for the bowler's throw: a full rack for a new frame, a death-match throw or once all are down; else those left.</summary>
		bool[] TournamentRack(TournamentMatch match, TournamentBowler bowler)
		{
			if (match.deathMatch || bowler.frames.Count <= match.frame || !bowler.pins.Contains(true))
				for (int i = 0; i < TournamentPinCount; i++)
					bowler.pins[i] = true;
			return bowler.pins;
		}

		/// <summary>Knocks down that many of the standing pins, drawn at random.</summary>
		void KnockTournamentPins(bool[] pins, int fall)
		{
			List<int> standing = Enumerable.Range(0, pins.Length).Where(i => pins[i]).ToList();
			for (int n = 0; n < fall && standing.Count > 0; n++)
			{
				int i = m_random.Next(standing.Count);
				pins[standing[i]] = false;
				standing.RemoveAt(i);
			}
		}

		/// <summary>Counts the throw of the bowler whose turn it is and moves the turn on; returns who throws next, null when the game (or a death-match round) is over.</summary>
		TournamentBowler RecordTournamentThrow(Tournament tournament, TournamentMatch match, int fall)
		{
			TournamentBowler bowler = match.order[match.turn];
			bool isFrameDone = true;
			if (match.deathMatch)
				bowler.deathPins = fall;
			else
			{
				if (bowler.frames.Count <= match.frame)
					bowler.frames.Add(new List<int>());
				List<int> balls = bowler.frames[match.frame];
				balls.Add(fall);
				isFrameDone = match.frame < tournament.frames - 1 ? balls[0] == TournamentPinCount || balls.Count == 2 : balls.Count == 3 || balls.Count == 2 && balls[0] + balls[1] < TournamentPinCount;
			}
			if (!isFrameDone)
				return bowler;
			if (match.turn == 0)
			{
				match.turn = 1;
				return match.order[1];
			}
			match.turn = 0;
			if (!match.deathMatch && ++match.frame < tournament.frames)
				return match.order[0];
			return null;
		}

		/// <summary>The bowler with the higher score (in a death match, more pins in its round); null on a tie.</summary>
		static TournamentBowler TournamentMatchWinner(TournamentMatch match)
		{
			int first = match.deathMatch ? match.order[0].deathPins : TournamentScore(match.order[0].frames);
			int second = match.deathMatch ? match.order[1].deathPins : TournamentScore(match.order[1].frames);
			return first == second ? null : first > second ? match.order[0] : match.order[1];
		}

		/// <summary>Ten-pin scoring of the frames thrown: a strike adds the next two throws, a spare the next one.</summary>
		static int TournamentScore(List<List<int>> frames)
		{
			List<int> throws = frames.SelectMany(balls => balls).ToList();
			Func<int, int> at = i => i < throws.Count ? throws[i] : 0;
			int score = 0;
			for (int frame = 0, i = 0; frame < frames.Count; frame++)
			{
				if (at(i) == TournamentPinCount)
				{
					score += TournamentPinCount + at(i + 1) + at(i + 2);
					i += 1;
				}
				else
				{
					score += at(i) + at(i + 1) + (at(i) + at(i + 1) == TournamentPinCount ? at(i + 2) : 0);
					i += 2;
				}
			}
			return score;
		}

		/// <summary>The player's match is over: its result, the missions' hook, the bracket updated, and on to the round's other matches.</summary>
		void EndTournamentMatch(Tournament tournament, TournamentMatch match, TournamentBowler winner)
		{
			tournament.playing = null;
			TournamentBowler mine = match.order.Single(bowler => !bowler.seat.IsStandIn);
			SetTournamentWinner(match.history, winner);
			// Pieces are gained on stages of New_RefStage, none on a tournament's.
			PlayEnded(tournament.remote, tournament.account, tournament.stage, false);
			m_proxy.NotifyResultMatchForTournament(tournament.remote, RmiContext.SecureReliableSend, match.history.i32MatchID, EWIN_TYPE.Win, winner.ActorID, null);
			GameEnded(tournament.remote, tournament.account, TournamentScore(mine.frames), winner == mine);
			m_proxy.NotifyTournamentMatchHistory(tournament.remote, RmiContext.SecureReliableSend, match.history);
			if (winner != mine)
				tournament.account.tournamentRank = match.history.i32MatchID >= 4 ? 8 : match.history.i32MatchID >= 2 ? 4 : 2;
			else if (match.history.i32MatchID == 1)
				tournament.account.tournamentRank = 1;
			int firstID = match.history.i32MatchID >= 4 ? 4 : match.history.i32MatchID >= 2 ? 2 : 1;
			if (winner == mine && firstID > 1)
				Later(TournamentCountdown, () => { if (IsCurrentTournament(tournament)) EndTournamentRound(tournament, firstID); });
			else
				EndTournamentRound(tournament, firstID);
		}

		static void SetTournamentWinner(CTournamentMatchHistory history, TournamentBowler winner)
		{
			history.eMatchState = ETOURNAMENT_MATCH_STATE.End;
			history.eWinType = EWIN_TYPE.Win;
			history.i32WinnerActorID = winner.ActorID;
		}

		/// <summary>
		/// The round's matches still open are played out by their stand-ins; then the winners meet in the next round, or, after the final, the
		/// tournament's result goes out with the prize of the player, if a finalist, added to its account.
		/// </summary>
		void EndTournamentRound(Tournament tournament, int firstID)
		{
			for (int matchID = firstID; matchID < firstID * 2; matchID++)
			{
				CTournamentMatchHistory history = tournament.bracket[matchID];
				if (history.eMatchState == ETOURNAMENT_MATCH_STATE.End)
					continue;
				TournamentMatch match = NewTournamentMatch(tournament, history);
				TournamentBowler winner = null;
				while (winner == null)
				{
					TournamentBowler bowler = match.order[match.turn];
					int fall = KnockDown(TournamentRack(match, bowler).Count(pin => pin));
					KnockTournamentPins(bowler.pins, fall);
					if (RecordTournamentThrow(tournament, match, fall) == null && (winner = TournamentMatchWinner(match)) == null)
						match.deathMatch = true;
				}
				SetTournamentWinner(history, winner);
				m_proxy.NotifyTournamentMatchHistory(tournament.remote, RmiContext.SecureReliableSend, history);
			}
			if (firstID == 1)
			{
				EndTournament(tournament);
				return;
			}
			for (int matchID = firstID / 2; matchID < firstID; matchID++)
				SendTournamentMatch(tournament, matchID, new[] { matchID * 2, matchID * 2 + 1 }.Select(id => TournamentWinnerSeat(tournament, id)).ToArray());
			StartTournamentRound(tournament, firstID / 2);
		}

		static Seat TournamentWinnerSeat(Tournament tournament, int matchID)
		{
			return tournament.seats.Single(seat => seat.account.pid == tournament.bracket[matchID].i32WinnerActorID);
		}

		/// <summary>The final is decided: the champion's or the runner-up's prize of the stage's row to the player if it is either, and the result to it.</summary>
		void EndTournament(Tournament tournament)
		{
			m_tournaments.Remove(tournament.account);
			CTournamentMatchHistory final = tournament.bracket[1];
			CTournamentBaseEntry champion = final.listMatchEntries.Single(entry => entry.i32ActorID == final.i32WinnerActorID);
			CTournamentBaseEntry runnerUp = final.listMatchEntries.Single(entry => entry != champion);
			tournament.account.tournamentPrize = champion.i32ActorID == tournament.account.pid ? tournament.prize : runnerUp.i32ActorID == tournament.account.pid ? tournament.runnerUpPrize : 0;
			tournament.account.chip += tournament.account.tournamentPrize;
			m_proxy.NotifyChangeChip(tournament.remote, RmiContext.SecureReliableSend, tournament.account.chip);
			m_proxy.NotifyResultTournament(tournament.remote, RmiContext.SecureReliableSend, EWIN_TYPE.Win, champion, tournament.prize, runnerUp, tournament.runnerUpPrize);
		}
	}
}
