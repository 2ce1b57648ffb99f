// Stand-in for the game server's Jackpot King (the season, its top ranking, the wait between chip plays and the 100-pin game kept throw by throw) and Bowling Rush (entry, continue and the end of a run).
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
	public partial class Account
	{
		/// <summary>Jackpot King this season: best score and games played.</summary>
		public short jackpotBestScore;
		public short jackpotPlayCount;
		/// <summary>The Jackpot King game on: per frame, the pins of each throw.</summary>
		public List<List<int>> jackpotFrames;
		public int jackpotMaxFrame;
		/// <summary>Jackpot King's next chip play (a new account's is due at once), and whether the wait before it has had its video play.</summary>
		public DateTime jackpotNextPlay;
		public bool jackpotViewedAD;
		/// <summary>Bowling Rush: free and ad plays left until the refresh time, the best score, and whether a run is on.</summary>
		public short rushFreePlays = -1;
		public short rushAdPlays;
		public DateTime rushRefreshTime;
		public int rushBestScore;
		public bool rushPlaying;
	}

	public partial class GameServer
	{
		/// <summary>The pins of a Jackpot King rack (the client's PhaseMinigameJackpotKing racks 100 each frame).</summary>
		const int JackpotPinCount = 100;
		/// <summary>Jackpot King's success code; any other is an error (BKNetwork.OnJoinJackpotKingGameAck).</summary>
		const int JackpotOk = 1;
		/// <summary>A Jackpot King join refused: a chip play before it is due, a second video in a wait, or the cost not there. The game's error codes have none for this, and 0 and 1 have other meanings here.</summary>
		const int JackpotNotPaid = -1;
		/// <summary>Hours from a chip play to the next: the stand-in's own, as no table holds Jackpot King's wait (New_RefShardConfig names only its fees).</summary>
		const int JackpotPlayPeriodHours = 24;

		/// <summary>The season's jackpot: the chip entry fees paid into it.</summary>
		public long jackpotPool;
		readonly List<Account> m_jackpotEntrants = new List<Account>();

		partial void AttachJackpotRush()
		{
			m_stub.RequestJackpotKingSeasonInfoReq = (remote, rmiContext) => JackpotSeasonInfo(remote);
			m_stub.RequestJackpotKingTopRankingReq = (remote, rmiContext) => m_proxy.RequestJackpotKingTopRankingAckVer2(remote, RmiContext.SecureReliableSend, jackpotPool, JackpotTopRanking());
			m_stub.JoinJackpotKingGameReqVer2 = (remote, rmiContext, btMiniGameCostType) => JoinJackpotKing(remote, (EMINI_GAME_COST_TYPE)btMiniGameCostType);
			m_stub.NotifyPlayJackpotKingGame = (remote, rmiContext, btFallPinCnt) => PlayJackpotKing(remote, btFallPinCnt);

			m_stub.RequestBowlingRushGameInfoReq = (remote, rmiContext) => BowlingRushInfo(remote);
			m_stub.JoinBowlingRushGameReq = (remote, rmiContext, btMiniGameCostType) => JoinBowlingRush(remote, (EMINI_GAME_COST_TYPE)btMiniGameCostType);
			m_stub.ContinueBowlingRushGameReq = (remote, rmiContext) => ContinueBowlingRush(remote);
			m_stub.EndBowlingRushGameReq = (remote, rmiContext, i32TotalScore, i32TotalChip, i32Distance, i32FallPinCnt, i32ObtainChipCnt) => EndBowlingRush(remote, i32TotalScore, i32TotalChip);
		}

		/// <summary>A value of New_RefShardConfig; the client's own default where the table has no row.</summary>
		static int JackpotRushConfig(string name, int fallback)
		{
			Dictionary<string, string> row = Tables.Rows("New_RefShardConfig").FirstOrDefault(r => r["ConfigName"] == name);
			return row == null ? fallback : Convert.ToInt32(row["Value"]);
		}

		// ----- Jackpot King -----

		/// <summary>This week's season: Monday to Monday.</summary>
		static DateTime JackpotSeasonStart { get { return DateTime.Today.AddDays(-(((int)DateTime.Today.DayOfWeek + 6) % 7)); } }

		bool JackpotSeasonInfo(HostID remote)
		{
			Account account = AccountOf(remote);
			return m_proxy.RequestJackpotKingSeasonInfoAckVer2(remote, RmiContext.SecureReliableSend, JackpotSeasonStart, JackpotSeasonStart.AddDays(7), jackpotPool,
				JackpotTopRanking(), new CJackpotKingSeasonHistoryVer2(), account == null ? (short)0 : account.jackpotBestScore, account == null ? (short)0 : account.jackpotPlayCount);
		}

		/// <summary>The season's players by best score, ranked from 1; those with the top score share the jackpot.</summary>
		Dictionary<byte, CJackpotKingTopRankInfoVer2> JackpotTopRanking()
		{
			List<Account> ranked = m_jackpotEntrants.OrderByDescending(a => a.jackpotBestScore).Take(10).ToList();
			int topCount = ranked.Count(a => ranked.Count > 0 && a.jackpotBestScore == ranked[0].jackpotBestScore);
			Dictionary<byte, CJackpotKingTopRankInfoVer2> ranking = new Dictionary<byte, CJackpotKingTopRankInfoVer2>();
			for (int i = 0; i < ranked.Count; i++)
			{
				Account a = ranked[i];
				CJackpotKingTopRankInfoVer2 info = new CJackpotKingTopRankInfoVer2 { i32TopRankerCnt = topCount, i16BestScore = a.jackpotBestScore, i16PlayCnt = a.jackpotPlayCount };
				info.i64RewardPrize = a.jackpotBestScore == ranked[0].jackpotBestScore ? jackpotPool / topCount : 0;
				info.cTopRanker.i32PID = a.pid;
				info.cTopRanker.strUID = a.uid;
				info.cTopRanker.strName = a.nickName;
				info.cTopRanker.i16Level = (short)a.level;
				ranking[(byte)(i + 1)] = info;
			}
			return ranking;
		}

		/// <summary>
		/// Takes the entry: chips (JackpotKingEntryFee, into the jackpot) once the next chip play is due, which then moves on by
		/// JackpotPlayPeriodHours; in the wait, one watched video; cash (JackpotKingCash) at any time. Answers the next chip play's
		/// time, a Jackpot King stage of New_RefStage and, for each of its frames, a 100-pin preset of New_RefTrickShotPreset, both drawn.
		/// </summary>
		bool JoinJackpotKing(HostID remote, EMINI_GAME_COST_TYPE costType)
		{
			Account account = AccountOf(remote);
			Dictionary<byte, int> presets = new Dictionary<byte, int>();
			int fee = costType == EMINI_GAME_COST_TYPE.Chip ? JackpotRushConfig("JackpotKingEntryFee", 300) : costType == EMINI_GAME_COST_TYPE.Cash ? JackpotRushConfig("JackpotKingCash", 0) : 0;
			bool due = account != null && DateTime.Now >= account.jackpotNextPlay;
			bool open = costType == EMINI_GAME_COST_TYPE.Chip ? due : costType == EMINI_GAME_COST_TYPE.ViewAD ? account != null && !due && !account.jackpotViewedAD : account != null;
			if (!open || (costType == EMINI_GAME_COST_TYPE.Chip ? account.chip : account.cash) < fee)
				return m_proxy.JoinJackpotKingGameAck(remote, RmiContext.SecureReliableSend, JackpotNotPaid, 0, presets, account == null ? DateTime.Now : account.jackpotNextPlay);

			if (costType == EMINI_GAME_COST_TYPE.Chip)
			{
				account.chip -= fee;
				jackpotPool += fee;
				account.jackpotNextPlay = DateTime.Now.AddHours(JackpotPlayPeriodHours);
			}
			else if (costType == EMINI_GAME_COST_TYPE.Cash)
			{
				account.cash -= fee;
				m_proxy.NotifyChangeGold(remote, RmiContext.SecureReliableSend, account.cash);
			}
			// As the client counts it: any play but a chip one uses the wait's video play.
			account.jackpotViewedAD = costType != EMINI_GAME_COST_TYPE.Chip;

			List<Dictionary<string, string>> stages = Tables.Rows("New_RefStage").Where(r => r["Type"] == ((int)CommonDefine.StageType.JackpotKing).ToString()).ToList();
			Dictionary<string, string> stage = stages[m_random.Next(stages.Count)];
			List<int> rackPresets = Tables.Rows("New_RefTrickShotPreset").Where(r => r["PinCount"] == JackpotPinCount.ToString()).Select(r => Convert.ToInt32(r["ID"])).ToList();
			account.jackpotMaxFrame = Convert.ToInt32(stage["FrameCnt"]);
			account.jackpotFrames = new List<List<int>> { new List<int>() };
			for (int frame = 1; frame <= account.jackpotMaxFrame; frame++)
				presets[(byte)frame] = rackPresets[m_random.Next(rackPresets.Count)];
			if (!m_jackpotEntrants.Contains(account))
				m_jackpotEntrants.Add(account);
			return m_proxy.JoinJackpotKingGameAck(remote, RmiContext.SecureReliableSend, JackpotOk, Convert.ToInt32(stage["ID"]), presets, account.jackpotNextPlay);
		}

		/// <summary>
		/// A throw of the game on: the next throw, or at the last frame's end the score and its prize, added to the account, and the account's
		/// chips (the game shows the chip entry off them until its end, so they are told then).
		/// </summary>
		bool PlayJackpotKing(HostID remote, int fallPins)
		{
			Account account = AccountOf(remote);
			if (account == null || account.jackpotFrames == null)
				return m_proxy.NotifyNextPlayJackpotKingGame(remote, RmiContext.SecureReliableSend, JackpotNotPaid, 0, 0);

			List<List<int>> frames = account.jackpotFrames;
			List<int> frame = frames[frames.Count - 1];
			frame.Add(Math.Min(fallPins, JackpotStanding(frame)));
			Thrown(remote, account, fallPins, frame.Count == 1 && fallPins == JackpotPinCount);
			bool isLast = frames.Count == account.jackpotMaxFrame;
			if (!JackpotFrameComplete(frame, isLast))
				return m_proxy.NotifyNextPlayJackpotKingGame(remote, RmiContext.SecureReliableSend, JackpotOk, (byte)frames.Count, 0);
			if (!isLast)
			{
				frames.Add(new List<int>());
				return m_proxy.NotifyNextPlayJackpotKingGame(remote, RmiContext.SecureReliableSend, JackpotOk, (byte)frames.Count, 0);
			}

			short score = (short)JackpotScore(frames);
			int prize = JackpotPrize(frames);
			account.jackpotFrames = null;
			account.chip += prize;
			account.jackpotPlayCount++;
			account.jackpotBestScore = Math.Max(account.jackpotBestScore, score);
			GameEnded(remote, account, score, prize > 0);
			m_proxy.NotifyChangeChip(remote, RmiContext.SecureReliableSend, account.chip);
			return m_proxy.NotifyEndJackpotKingGame(remote, RmiContext.SecureReliableSend, JackpotOk, score, prize, new COmniataJackpotKing());
		}

		/// <summary>The pins still standing for the frame's next throw: a cleared rack stands again.</summary>
		static int JackpotStanding(List<int> frame)
		{
			int standing = JackpotPinCount;
			foreach (int pins in frame)
				standing = standing - pins == 0 ? JackpotPinCount : standing - pins;
			return standing;
		}

		/// <summary>As the client's score board: two throws or a strike, the last frame a third throw after a strike or a spare.</summary>
		static bool JackpotFrameComplete(List<int> frame, bool isLast)
		{
			bool bonus = frame[0] == JackpotPinCount || (frame.Count > 1 && frame[0] + frame[1] == JackpotPinCount);
			if (!isLast)
				return frame.Count >= 2 || frame[0] == JackpotPinCount;
			return frame.Count >= 3 || (frame.Count == 2 && !bonus);
		}

		/// <summary>The bowling score: each frame's pins, a strike adding the next two throws and a spare the next one.</summary>
		static int JackpotScore(List<List<int>> frames)
		{
			List<int> throws = frames.SelectMany(f => f).ToList();
			int score = 0;
			int index = 0;
			for (int i = 0; i < frames.Count; i++)
			{
				List<int> frame = frames[i];
				bool cleared = frame[0] == JackpotPinCount || (frame.Count == 2 && frame[0] + frame[1] == JackpotPinCount);
				score += throws.Skip(index).Take(i < frames.Count - 1 && cleared ? 3 : frame.Count).Sum();
				index += frame.Count;
			}
			return score;
		}

		/// <summary>The prize of the pins knocked down: a hundredth of the chip entry fee a pin; every rack cleared with its first ball wins the jackpot too.</summary>
		int JackpotPrize(List<List<int>> frames)
		{
			int pins = frames.Sum(f => f.Sum());
			int prize = pins * JackpotRushConfig("JackpotKingEntryFee", 300) / JackpotPinCount;
			if (frames.All(f => f[0] == JackpotPinCount))
			{
				prize += (int)jackpotPool;
				jackpotPool = 0;
			}
			return prize;
		}

		// ----- Bowling Rush -----

		/// <summary>The free and ad plays left, refilled (br_freechance_amount, br_adentry_amount) once the refresh time has passed.</summary>
		void RefillBowlingRush(Account account)
		{
			if (account.rushFreePlays >= 0 && DateTime.Now < account.rushRefreshTime)
				return;
			account.rushFreePlays = (short)JackpotRushConfig("br_freechance_amount", 1);
			account.rushAdPlays = (short)JackpotRushConfig("br_adentry_amount", 1);
			account.rushRefreshTime = DateTime.Now.AddMinutes(JackpotRushConfig("br_freechance_period", 1440));
		}

		bool BowlingRushInfo(HostID remote)
		{
			Account account = AccountOf(remote);
			if (account == null)
				return m_proxy.RequestBowlingRushGameInfoAck(remote, RmiContext.SecureReliableSend, false, DateTime.Now, 0, 0);
			RefillBowlingRush(account);
			BowlingRushRanking(remote, account);
			return m_proxy.RequestBowlingRushGameInfoAck(remote, RmiContext.SecureReliableSend, true, account.rushRefreshTime, account.rushFreePlays, account.rushAdPlays);
		}

		/// <summary>The player's Bowling Rush standing: the best score (the rush's result compares its score with it).</summary>
		bool BowlingRushRanking(HostID remote, Account account)
		{
			CRankingInfo info = new CRankingInfo { Type = RankingType.BowlingRush, State = RankingState.Started, Score = account.rushBestScore };
			return m_proxy.NotifyPlayerRankingInfoAck(remote, RmiContext.SecureReliableSend, info, 2);
		}

		/// <summary>
		/// Takes the entry: a free play with its chips (br_freechance_entryfee_amount), an ad play, or cash (br_entryfee_amount);
		/// refused with a failed payment when the play or the money is not there.
		/// </summary>
		bool JoinBowlingRush(HostID remote, EMINI_GAME_COST_TYPE costType)
		{
			Account account = AccountOf(remote);
			if (account == null)
				return m_proxy.JoinBowlingRushGameAck(remote, RmiContext.SecureReliableSend, (int)COMMON_ERROR_CODE.ERROR_PAYMENT_FAILED_DB);
			RefillBowlingRush(account);
			int chipFee = JackpotRushConfig("br_freechance_entryfee_amount", 300);
			int cashFee = JackpotRushConfig("br_entryfee_amount", 5);
			bool paid = false;
			if (costType == EMINI_GAME_COST_TYPE.Chip && account.rushFreePlays > 0 && account.chip >= chipFee)
			{
				account.rushFreePlays--;
				account.chip -= chipFee;
				paid = true;
			}
			else if (costType == EMINI_GAME_COST_TYPE.ViewAD && account.rushAdPlays > 0)
			{
				account.rushAdPlays--;
				paid = true;
			}
			else if (costType == EMINI_GAME_COST_TYPE.Cash && account.cash >= cashFee)
			{
				account.cash -= cashFee;
				paid = true;
			}
			account.rushPlaying = paid;
			return m_proxy.JoinBowlingRushGameAck(remote, RmiContext.SecureReliableSend, (int)(paid ? COMMON_ERROR_CODE.ERROR_SUCCESS : COMMON_ERROR_CODE.ERROR_PAYMENT_FAILED_DB));
		}

		/// <summary>A run goes on after the ball stopped, for br_continue_currency_amount cash; the account's cash told.</summary>
		bool ContinueBowlingRush(HostID remote)
		{
			Account account = AccountOf(remote);
			int cost = JackpotRushConfig("br_continue_currency_amount", 5);
			bool paid = account != null && account.rushPlaying && account.cash >= cost;
			if (paid)
			{
				account.cash -= cost;
				m_proxy.NotifyChangeGold(remote, RmiContext.SecureReliableSend, account.cash);
			}
			return m_proxy.ContinueBowlingRushGameAck(remote, RmiContext.SecureReliableSend, (int)(paid ? COMMON_ERROR_CODE.ERROR_SUCCESS : COMMON_ERROR_CODE.ERROR_PAYMENT_FAILED_DB));
		}

		/// <summary>
		/// The run's end: the chips picked up on the lane are added, the best score kept, the account's chips told (the entry the client took
		/// off itself at the join is in them once); the answer carries the score and the account's chips.
		/// </summary>
		bool EndBowlingRush(HostID remote, int score, int obtainedChips)
		{
			Account account = AccountOf(remote);
			if (account == null || !account.rushPlaying)
				return m_proxy.EndBowlingRushGameAck(remote, RmiContext.SecureReliableSend, (int)COMMON_ERROR_CODE.ERROR_PAYMENT_FAILED_DB, 0, 0);
			account.rushPlaying = false;
			account.chip += obtainedChips;
			account.rushBestScore = Math.Max(account.rushBestScore, score);
			BowlingRushRanking(remote, account);
			m_proxy.NotifyChangeChip(remote, RmiContext.SecureReliableSend, account.chip);
			return m_proxy.EndBowlingRushGameAck(remote, RmiContext.SecureReliableSend, (int)COMMON_ERROR_CODE.ERROR_SUCCESS, score, (int)account.chip);
		}
	}
}
