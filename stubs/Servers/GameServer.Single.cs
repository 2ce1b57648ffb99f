// Stand-in for the game server's single stages and weekly challenge: the week's challenges and the player's cleared ones, a lane of one paid with a heart, the frames scored as the client sends them, the roll-back, the result against the challenge's clear score and its reward.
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
		/// <summary>The weekly challenges cleared, in the order cleared, each with its best score and whether its reward was paid.</summary>
		public List<CNetWeeklyChallengeState> challengeStates = new List<CNetWeeklyChallengeState>();
		/// <summary>Games played on each single stage this week, by stage ID.</summary>
		public Dictionary<int, int> stagePlayCount = new Dictionary<int, int>();
	}

	public partial class GameServer
	{
		/// <summary>A game of one player on a single stage or a challenge: the board the server scores it on.</summary>
		class SingleGame
		{
			public Account account;
			public int stageID;
			public int challengeID;
			public BowlingScoreBoard board;
			/// <summary>Frame (1-based) to the hurdle preset drawn for it, and that preset's pin count.</summary>
			public Dictionary<byte, int> hurdles = new Dictionary<byte, int>();
			public Dictionary<int, int> pinCounts = new Dictionary<int, int>();
		}

		const int ChallengeSeasonID = 1;
		readonly Dictionary<HostID, SingleGame> m_singleGames = new Dictionary<HostID, SingleGame>();
		List<CNetWeeklyChallenge> m_weeklyChallenges;

		partial void AttachSingle()
		{
			// After the login the week's challenges and the player's state on them follow, unasked.
			BowlingKingC2GS.Stub.RequestLoginVer2Delegate login = m_stub.RequestLoginVer2;
			m_stub.RequestLoginVer2 = (remote, rmiContext, uid, token, isReturn) =>
			{
				bool result = login(remote, rmiContext, uid, token, isReturn);
				Account account = AccountOf(remote);
				if (account != null)
				{
					m_proxy.NotifyWeeklyChallengeInfo(remote, RmiContext.SecureReliableSend, SecondsToNextWeek(), WeeklyChallenges());
					m_proxy.NotifyWeeklyChallengeState(remote, RmiContext.SecureReliableSend, account.challengeStates);
				}
				return result;
			};

			// The other lanes' requests go on to the handlers set before.
			BowlingKingC2GS.Stub.JoinLaneReqDelegate joinLane = m_stub.JoinLaneReq;
			m_stub.JoinLaneReq = (remote, rmiContext, btGameType, nStageID, bIsNewJoin, bIsPrePay, i32ChallengeID) =>
				btGameType == (byte)eGameMode.WeeklyChallenge ? JoinSingle(remote, nStageID, i32ChallengeID) : joinLane(remote, rmiContext, btGameType, nStageID, bIsNewJoin, bIsPrePay, i32ChallengeID);
			BowlingKingC2GS.Stub.ReadyToStartAckDelegate readyToStart = m_stub.ReadyToStartAck;
			m_stub.ReadyToStartAck = (remote, rmiContext, nPID, bResult) =>
				m_singleGames.ContainsKey(remote) ? m_proxy.NotifyStartGame(remote, RmiContext.SecureReliableSend, (ulong)remote, 0, 0, 0) : readyToStart(remote, rmiContext, nPID, bResult);
			BowlingKingC2GS.Stub.SendScoreDelegate sendScore = m_stub.SendScore;
			m_stub.SendScore = (remote, rmiContext, nPID, btTurnType, btScore, btPinFallCount, listPinState, bIsGutter) =>
				m_singleGames.ContainsKey(remote) ? SingleScore(remote, btPinFallCount, bIsGutter) : sendScore(remote, rmiContext, nPID, btTurnType, btScore, btPinFallCount, listPinState, bIsGutter);
			BowlingKingC2GS.Stub.RollBackFrameReqDelegate rollBack = m_stub.RollBackFrameReq;
			m_stub.RollBackFrameReq = (remote, rmiContext) => m_singleGames.ContainsKey(remote) ? SingleRollBack(remote) : rollBack(remote, rmiContext);
			BowlingKingC2GS.Stub.NotifyLeaveLaneDelegate leaveLane = m_stub.NotifyLeaveLane;
			m_stub.NotifyLeaveLane = (remote, rmiContext, nPID) =>
				m_singleGames.ContainsKey(remote) ? EndSingle(remote, eLaneEndType.eLaneEndType_Leave) : leaveLane(remote, rmiContext, nPID);
		}

		/// <summary>
		/// The week's challenges: each of the clear-score table's, in its order, on a stage drawn from the challenge stages of New_RefStage.
		/// </summary>
		List<CNetWeeklyChallenge> WeeklyChallenges()
		{
			if (m_weeklyChallenges == null)
			{
				int[] stages = Tables.Nodes("New_RefStage").Where(row => (int)row.Element("Type") == (int)CommonDefine.StageType.WeeklyChallenge).Select(row => (int)row.Element("ID")).ToArray();
				m_weeklyChallenges = Tables.Nodes("New_RefWeeklyChallengeScore")
					.Select(row => new CNetWeeklyChallenge { i32ChallengeID = (int)row.Element("ID"), i32StageID = stages[m_random.Next(stages.Length)] }).ToList();
			}
			return m_weeklyChallenges;
		}

		static long SecondsToNextWeek()
		{
			DateTime now = DateTime.UtcNow;
			DateTime monday = now.Date.AddDays(7 - ((int)now.DayOfWeek + 6) % 7);
			return (long)(monday - now).TotalSeconds;
		}

		/// <summary>
		/// A lane of one on the stage: a heart is paid (none left: refused), the stage's play count and the player as the lane's only
		/// player go out with a hurdle preset drawn for each frame; the game starts once the client is ready.
		/// </summary>
		bool JoinSingle(HostID remote, int stageID, int challengeID)
		{
			Account account = AccountOf(remote);
			XElement stage = Tables.Nodes("New_RefStage").FirstOrDefault(row => (int)row.Element("ID") == stageID);
			if (account == null || stage == null || account.stamina <= 0)
				return m_proxy.JoinLaneAck(remote, RmiContext.SecureReliableSend, false, 0);

			account.stamina--;
			m_proxy.NotifyChangeStaminaAck(remote, RmiContext.SecureReliableSend, account.stamina, 0);
			int playCount;
			account.stagePlayCount.TryGetValue(stageID, out playCount);
			account.stagePlayCount[stageID] = ++playCount;

			SingleGame game = new SingleGame { account = account, stageID = stageID, challengeID = challengeID, board = new BowlingScoreBoard((int)stage.Element("FrameCnt")) };
			// The challenge is played on a 10-pin rack (the 100-pin presets are Jackpot King's).
			XElement[] presets = Tables.Nodes("New_RefTrickShotPreset").Where(row => (int)row.Element("PinCount") == 10).ToArray();
			for (int frame = 1; frame <= game.board.MaxFrame; frame++)
			{
				XElement preset = presets[m_random.Next(presets.Length)];
				game.hurdles[(byte)frame] = (int)preset.Element("ID");
				game.pinCounts[frame] = (int)preset.Element("PinCount");
			}
			m_singleGames[remote] = game;

			m_proxy.JoinLaneAck(remote, RmiContext.SecureReliableSend, true, 0);
			m_proxy.NotifySingleStagePlayInfo(remote, RmiContext.SecureReliableSend, stageID, ChallengeSeasonID, playCount);
			CActorInfo_Opponent self = new CActorInfo_Opponent { m_i32PID = account.pid, m_i32ActorID = account.pid, m_strUID = account.uid, m_strNickName = account.nickName, m_i32Level = account.level, m_i32Exp = account.exp, m_i64Chip = account.chip };
			return m_proxy.ReadyToStartReq(remote, RmiContext.SecureReliableSend, self, new CEquipBallInfo { m_i32BallID = account.ball }, new CEquipPinInfo { m_i32ID = account.pin },
				new CEquipLaneInfo { m_i32ID = account.lane }, 0, new List<int>(), game.hurdles, QuestionBoxes(account, game.board.MaxFrame), 0, 0, 0, 0);
		}

		/// <summary>A throw as the client sent it, on the server's board; the game ends with its last frame complete.</summary>
		bool SingleScore(HostID remote, int fallCount, bool isGutter)
		{
			SingleGame game = m_singleGames[remote];
			BowlingScoreBoard board = game.board;
			if (board.CurrentFrameInfo == null || board.CurrentFrameInfo.IsComplete)
				board.PlayFrame(game.pinCounts[board.FrameCount + 1]);
			board.EndRound(fallCount, isGutter);
			Thrown(remote, game.account, fallCount, board.CurrentFrameInfo.IsLastStrike);

			if (board.FrameCount >= board.MaxFrame && board.CurrentFrameInfo.IsComplete)
				EndSingle(remote, eLaneEndType.eLaneEndType_ShowDown);
			return true;
		}

		/// <summary>The frame last thrown in is played again: dropped from the board, its index sent back.</summary>
		bool SingleRollBack(HostID remote)
		{
			BowlingScoreBoard board = m_singleGames[remote].board;
			int frameIndex = board.FrameCount - 1;
			if (frameIndex >= 0)
				board.RewindFrame(frameIndex);
			return m_proxy.RollBackFrameAck(remote, RmiContext.SecureReliableSend, frameIndex >= 0, Math.Max(0, frameIndex));
		}

		/// <summary>
		/// The game's end. Played to the end on a challenge, the score against the challenge's clear score decides: a clear is kept
		/// with its best score and, the first time, pays the challenge's rewards (the current set of New_RefWeeklyChallengeReward).
		/// </summary>
		bool EndSingle(HostID remote, eLaneEndType endType)
		{
			SingleGame game = m_singleGames[remote];
			m_singleGames.Remove(remote);
			Account account = game.account;
			int score = game.board.TotalScore;
			XElement goal = Tables.Nodes("New_RefWeeklyChallengeScore").FirstOrDefault(row => (int)row.Element("ID") == game.challengeID);
			bool isClear = endType == eLaneEndType.eLaneEndType_ShowDown && goal != null && score >= (int)goal.Element("ClearScore");
			GameEnded(remote, account, score, isClear);

			List<CReward> rewards = new List<CReward>();
			if (isClear)
			{
				CNetWeeklyChallengeState state = account.challengeStates.FirstOrDefault(s => s.i32ChallengeID == game.challengeID);
				if (state == null)
					account.challengeStates.Add(state = new CNetWeeklyChallengeState { i32ChallengeID = game.challengeID, bIsClear = true });
				state.i32BestScore = Math.Max(state.i32BestScore, score);
				if (state.bIsRecvReward == false)
				{
					state.bIsRecvReward = true;
					rewards = Tables.Nodes("New_RefWeeklyChallengeReward").Where(row => (int)row.Element("ID") == game.challengeID && (int)row.Element("IsNewReward") == 0)
						.Select(row => new CReward { Type = (RewardType)(int)row.Element("RewardType"), Key = (int)row.Element("RewardItemID"), Value = (int)row.Element("RewardValue") }).ToList();
				}
			}

			if (endType == eLaneEndType.eLaneEndType_ShowDown)
				PlayEnded(remote, account, StageRow(game.stageID), isClear);
			m_proxy.NotifyGameResult(remote, RmiContext.SecureReliableSend, (byte)endType, isClear ? account.pid : 0, 0, (byte)eGameMode.WeeklyChallenge,
				new CPCWeeklyChallengeStatistics_CS(), new CPCFriendBattleStatistics_CS(), new CPCNormalBattleStatistics_CS());
			if (isClear)
				m_proxy.NotifyWeeklyChallengeState(remote, RmiContext.SecureReliableSend, account.challengeStates);
			foreach (CReward reward in rewards)
			{
				if (reward.Type == RewardType.Chip)
					m_proxy.NotifyChangeChip(remote, RmiContext.SecureReliableSend, account.chip += reward.Value);
				else if (reward.Type == RewardType.Ticket)
					m_proxy.NotifyChangeTicket(remote, RmiContext.SecureReliableSend, account.ticket += reward.Value);
			}
			if (rewards.Count > 0)
				m_proxy.NotifyWeeklyChallengeReward(remote, RmiContext.SecureReliableSend, rewards);
			return true;
		}
	}
}
