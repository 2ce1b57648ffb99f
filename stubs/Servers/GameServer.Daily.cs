// Stand-in for the game servers' daily jobs: the chips collected in the reward center and its periodic rewards, the day's missions counted from the games the server keeps, the login keys of attendance, privacy policy and the main event, and the tutorial counts and reward step the game server's login sends.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using BowlingKingCommon;
using BowlingKingWebCommon;
using BKNetworkFrameworkCS;
using Nettention.Proud;

namespace StandInServers
{
	public partial class Account
	{
		/// <summary>When the reward center's chips may next be collected (CollectChipReq after the cool time); due at once for a new account.</summary>
		public DateTime nextCollectTime = DateTime.MinValue;
		/// <summary>Periodic rewards (New_RefPeriodicReward) received, by reward type: how many of its sequence, and when the next is due.</summary>
		public Dictionary<byte, int> periodicRewardCount = new Dictionary<byte, int>();
		public Dictionary<byte, DateTime> nextPeriodicReward = new Dictionary<byte, DateTime>();

		/// <summary>The beginner stage's and the tutorial challenge's games played, and whether the tutorial's matching game was won (the game server's login sends them; a new account has played none).</summary>
		public int beginnerTutorialCount;
		public int challengeTutorialCount;
		public bool tutorialWin;

		/// <summary>Days attended in the attendance cycle and the last day attended (the web login counts the first login of a day; the day of registering counts as attended).</summary>
		public int attendanceDays;
		public DateTime lastAttendance = DateTime.Today;

		/// <summary>The privacy policy the login asks consent to (g99 on, h02 its version; h01 the targeted-ad consent popup).</summary>
		public bool privacyPolicyOn;
		public int privacyPolicyVersion = 1;
		public bool consentTargetedAd;

		/// <summary>The main event popup the login offers (g20): its EPOPUP_TYPE, cash shop ID and image URL; none while the URL is null.</summary>
		public int mainEventType;
		public int mainEventShopID;
		public string mainEventUrl;
		/// <summary>The main menu's new-marks the login sends (ArrMainMenuBadge): EMAIN_MENU_ID to count.</summary>
		public Dictionary<byte, int> mainMenuBadges = new Dictionary<byte, int>();

		/// <summary>The day's missions: the day they count for, the mission under way (New_RefMission ID, 0 for none yet), its progress and the missions cleared that day.</summary>
		public DateTime missionDay = DateTime.MinValue;
		public int missionID;
		public int missionProgress;
		public int missionClears;

		/// <summary>
		/// The keys of the web login that this account's daily state gives: the privacy policy (g99, h01-h08), on the first login of a
		/// day the attendance (g27, whose day's reward is added to the account here), the main event (g20) and the main menu badges.
		/// </summary>
		public void AddDailyLoginKeys(Dictionary<string, object> reply)
		{
			reply[BKPacketKey.IsShowPrivacyPolicyPopup] = privacyPolicyOn;
			reply[BKPacketKey.IsShowConsentTargetedAdPopup] = consentTargetedAd;
			reply[BKPacketKey.PrivacyPolicyPopupVersion] = privacyPolicyVersion;
			foreach (string key in new[] { "h03", "h04", "h05", "h06", "h07", "h08" })
				reply[key] = 0;
			// The reward center's progressive video rewards (h12), offered from its button (h09, the list popup, off), as many as New_RefPeriodicReward holds (h11).
			reply[BKPacketKey.IsProgressiveTotalToggle] = true;
			reply[BKPacketKey.IsProgressiveToggle] = false;
			reply[BKPacketKey.ProgressiveRewardMaxCount] = Tables.Nodes("New_RefPeriodicReward").Count(row => GameServer.DailyInt(row, "RewardType") == (int)CommonDefine.PeriodicRewardType.ePeriodicRewardType_Progressive);

			DateTime now = DateTime.Now;
			List<XElement> days = Tables.Nodes("New_RefAttendance").ToList();
			if (lastAttendance.Date != now.Date && days.Count > 0)
			{
				attendanceDays = attendanceDays % days.Count + 1;
				lastAttendance = now;
				XElement day = days.First(row => GameServer.DailyInt(row, "Day") == attendanceDays);
				AddAttendanceReward((CommonDefine.AttendanceRewardType)GameServer.DailyInt(day, "RewardType"), GameServer.DailyInt(day, "Count"));

				int untilTomorrow = (int)(now.Date.AddDays(1) - now).TotalSeconds;
				reply["g27"] = new Dictionary<string, object>
				{
					{ "g28", attendanceDays },
					{ "g29", untilTomorrow },
					{ "g30", untilTomorrow + (days.Count - attendanceDays) * 86400 },
					{ "ArrAttendanceReward", days.Select(row => (object)new Dictionary<string, object>
						{ { "g28", GameServer.DailyInt(row, "Day") }, { "d10", GameServer.DailyInt(row, "RewardType") }, { "d06", GameServer.DailyInt(row, "ItemID") }, { "d07", GameServer.DailyInt(row, "Count") } }).ToList() },
				};
			}

			if (mainEventUrl != null)
				reply["g20"] = new Dictionary<string, object> { { "g21", mainEventType }, { "g22", mainEventShopID }, { "g23", mainEventUrl } };
			reply["ArrMainMenuBadge"] = mainMenuBadges.Select(pair => (object)new Dictionary<string, object> { { "g24", pair.Key }, { "g25", pair.Value } }).ToList();
		}

		/// <summary>What the game server's login (CActorInfo_Extra) sends of this account's daily state: the tutorial counts and the progressive periodic rewards received.</summary>
		public void AddDailyLoginExtra(CActorInfo_Extra extra)
		{
			int received;
			periodicRewardCount.TryGetValue((byte)CommonDefine.PeriodicRewardType.ePeriodicRewardType_Progressive, out received);
			extra.m_cPeriodicRewardInfo.btRewardSeq = (byte)received;
			extra.m_i32BeginnerTutorialCount = beginnerTutorialCount;
			extra.m_i32ChallengeTutorialCount = challengeTutorialCount;
			extra.m_bIsMatchingPlayWin = tutorialWin;
		}

		void AddAttendanceReward(CommonDefine.AttendanceRewardType type, int count)
		{
			switch (type)
			{
				case CommonDefine.AttendanceRewardType.Chip: chip += count; break;
				case CommonDefine.AttendanceRewardType.Ticket: ticket += count; break;
				case CommonDefine.AttendanceRewardType.Cash: cash += count; break;
				case CommonDefine.AttendanceRewardType.Diamond: diamond += count; break;
				case CommonDefine.AttendanceRewardType.Stamina: stamina += count; break;
			}
		}
	}

	public partial class GameServer
	{
		/// <summary>The refusal of a collect asked for before its time (the game's error codes name none for it).</summary>
		const int NotYetDue = 100;

		partial void AttachDaily()
		{
			m_stub.CollectChipReq = (remote, rmiContext, btCollectType) => CollectChip(remote, (CommonDefine.CollectType)btCollectType);
			m_stub.PeriodicRewardReq = (remote, rmiContext, btPeriodicRewardType) => PeriodicReward(remote, btPeriodicRewardType);
		}

		internal static int DailyInt(XElement row, string tag)
		{
			XElement value = row.Element(tag);
			return value == null ? 0 : Convert.ToInt32(value.Value);
		}

		/// <summary>
		/// The reward center's chips (New_RefShardConfig Collecting_*): after the cool time, Collecting_Reward; before it, for the
		/// reset's cost, Collecting_CoolTimeReset_Reward. Asked for after the cool time while it still runs, or without the cost, refused.
		/// </summary>
		bool CollectChip(HostID remote, CommonDefine.CollectType collectType)
		{
			Account account = AccountOf(remote);
			if (account == null)
				return m_proxy.CollectChipAck(remote, RmiContext.SecureReliableSend, false, NotYetDue);
			DateTime now = DateTime.Now;
			long reward;
			if (collectType == CommonDefine.CollectType.Befor_CoolTime)
			{
				CommonDefine.CostType costType = (CommonDefine.CostType)ShardConfig("Collecting_CoolTimeReset_CostType");
				int cost = ShardConfig("Collecting_CoolTimeReset_Cost");
				if (!ShopPay(remote, account, (int)costType, cost))
					return m_proxy.CollectChipAck(remote, RmiContext.SecureReliableSend, false, (int)COMMON_ERROR_CODE.ERROR_PAYMENT_FAILED_DB);
				reward = ShardConfig("Collecting_CoolTimeReset_Reward");
			}
			else if (now < account.nextCollectTime)
				return m_proxy.CollectChipAck(remote, RmiContext.SecureReliableSend, false, NotYetDue);
			else
				reward = ShardConfig("Collecting_Reward");

			account.chip += reward;
			account.nextCollectTime = now.AddMilliseconds(ShardConfig("Collecting_CoolTime"));
			m_proxy.NotifyChangeChip(remote, RmiContext.SecureReliableSend, account.chip);
			return m_proxy.CollectChipAck(remote, RmiContext.SecureReliableSend, true, 0);
		}

		/// <summary>Adds a reward of the tables' RewardCostType to the account and tells the client its new amount.</summary>
		void AddDailyReward(HostID remote, Account account, CommonDefine.RewardCostType costType, long amount)
		{
			switch (costType)
			{
				case CommonDefine.RewardCostType.Chip:
					account.chip += amount;
					m_proxy.NotifyChangeChip(remote, RmiContext.SecureReliableSend, account.chip);
					break;
				case CommonDefine.RewardCostType.Gold:
					account.cash += amount;
					m_proxy.NotifyChangeGold(remote, RmiContext.SecureReliableSend, account.cash);
					break;
				case CommonDefine.RewardCostType.Ticket:
					account.ticket += (int)amount;
					m_proxy.NotifyChangeTicket(remote, RmiContext.SecureReliableSend, account.ticket);
					break;
				case CommonDefine.RewardCostType.Diamond:
					account.diamond += (int)amount;
					m_proxy.NotifyChangeDiamond(remote, RmiContext.SecureReliableSend, account.diamond);
					break;
			}
		}

		/// <summary>
		/// The next reward of the type's sequence in New_RefPeriodicReward (the progressive one: a video's reward each); once the whole
		/// sequence is received, refused until RewardCycle seconds after the last (the wait the client shows), then the sequence starts again.
		/// </summary>
		bool PeriodicReward(HostID remote, byte rewardType)
		{
			Account account = AccountOf(remote);
			List<XElement> rows = Tables.Nodes("New_RefPeriodicReward").Where(row => DailyInt(row, "RewardType") == rewardType).OrderBy(row => DailyInt(row, "RewardSequence")).ToList();
			int count;
			DateTime due;
			if (account == null)
				return m_proxy.NotifyPayPeriodicReward(remote, RmiContext.SecureReliableSend, false, NotYetDue, rewardType, 0, 0, 0, 0, 0);
			account.periodicRewardCount.TryGetValue(rewardType, out count);
			account.nextPeriodicReward.TryGetValue(rewardType, out due);
			DateTime now = DateTime.Now;
			if (count >= rows.Count && rows.Count > 0 && now >= due)
				count = 0;
			if (count >= rows.Count)
				return m_proxy.NotifyPayPeriodicReward(remote, RmiContext.SecureReliableSend, false, (int)COMMON_ERROR_CODE.ERROR_PERIODIC_REWARD_ALREADY_RECEIVED_ALL_REWARD, rewardType, 0, 0, 0, (byte)count, Math.Max(0, (int)(due - now).TotalSeconds));

			XElement reward = rows[count];
			CommonDefine.RewardCostType costType = (CommonDefine.RewardCostType)DailyInt(reward, "RewardCostType");
			int cost = DailyInt(reward, "RewardCost");
			int cycle = DailyInt(reward, "RewardCycle");
			account.periodicRewardCount[rewardType] = ++count;
			account.nextPeriodicReward[rewardType] = now.AddSeconds(cycle);
			AddDailyReward(remote, account, costType, cost);
			return m_proxy.NotifyPayPeriodicReward(remote, RmiContext.SecureReliableSend, true, 0, rewardType, (byte)costType, DailyInt(reward, "RewardItemID"), cost, (byte)count, cycle);
		}

		/// <summary>
		/// The day's mission under way for the account, drawn from New_RefMission when none is (a new day, or the last one cleared);
		/// the match groups send it as ReadyToStartReq's nMissionID so that the client shows it and reads its progress.
		/// </summary>
		internal int MissionOf(Account account)
		{
			if (account.missionDay != DateTime.Today)
			{
				account.missionDay = DateTime.Today;
				account.missionClears = 0;
				account.missionID = 0;
			}
			if (account.missionID == 0)
			{
				List<XElement> missions = Tables.Nodes("New_RefMission").ToList();
				if (missions.Count == 0)
					return 0;
				account.missionID = DailyInt(missions[m_random.Next(missions.Count)], "ID");
				account.missionProgress = 0;
			}
			return account.missionID;
		}

		// The mission types the stand-in counts (MissionType of New_RefMission; Value is the goal, IsWin asks for the game won too).
		const int MissionStrikes = 1;		// strikes thrown
		const int MissionPins = 2;			// pins knocked down
		const int MissionScore = 3;		// a game's score

		partial void Thrown(HostID remote, Account account, int fallPins, bool isStrike)
		{
			StrikeThrown(remote, account, isStrike);
			XElement mission = remote == HostID.HostID_None ? null : CurrentMission(account);
			if (mission == null)
				return;
			int type = DailyInt(mission, "MissionType");
			int added = type == MissionStrikes ? (isStrike ? 1 : 0) : type == MissionPins ? fallPins : 0;
			if (added == 0)
				return;
			int goal = DailyInt(mission, "Value");
			account.missionProgress = Math.Min(goal, account.missionProgress + added);
			MissionProgress(remote, account, mission, account.missionProgress >= goal && DailyInt(mission, "IsWin") != 1);
		}

		partial void GameEnded(HostID remote, Account account, int score, bool isWin)
		{
			XElement mission = remote == HostID.HostID_None ? null : CurrentMission(account);
			if (mission == null)
				return;
			int goal = DailyInt(mission, "Value");
			bool won = isWin || DailyInt(mission, "IsWin") != 1;
			if (DailyInt(mission, "MissionType") == MissionScore)
			{
				if (score >= goal && won)
				{
					account.missionProgress = goal;
					MissionProgress(remote, account, mission, true);
				}
			}
			else if (account.missionProgress >= goal && won)
				MissionProgress(remote, account, mission, true);
			else if (DailyInt(mission, "IsProgress") != 1)
				account.missionProgress = 0;	// a mission of one game starts again with the next
		}

		/// <summary>The mission of the game under way: the one MissionOf gave at its start, unless cleared since or of another day.</summary>
		XElement CurrentMission(Account account)
		{
			if (account.missionID == 0 || account.missionDay != DateTime.Today)
				return null;
			return Tables.Nodes("New_RefMission").FirstOrDefault(row => DailyInt(row, "ID") == account.missionID);
		}

		/// <summary>
		/// Tells the client the mission's progress; cleared, the day's next reward of New_RefMission_Reward (the sequence of the
		/// missions cleared that day) is added, and the next game's MissionOf draws a new mission.
		/// </summary>
		void MissionProgress(HostID remote, Account account, XElement mission, bool cleared)
		{
			int id = DailyInt(mission, "ID");
			if (cleared)
			{
				account.missionClears++;
				account.missionID = 0;
				XElement reward = Tables.Nodes("New_RefMission_Reward").FirstOrDefault(row => DailyInt(row, "Sequence") == account.missionClears);
				if (reward != null)
					AddDailyReward(remote, account, (CommonDefine.RewardCostType)DailyInt(reward, "RewardType"), DailyInt(reward, "Amount"));
			}
			m_proxy.NotifyMissionProgress(remote, RmiContext.SecureReliableSend, id, account.missionProgress, cleared);
		}
	}
}
