// Stand-in for the game server's mini-games: the slot machine, the roulette and high-low, drawn with m_random from the game's own tables.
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
		/// <summary>When the next free slot machine spin is due; a new account has one due at once.</summary>
		public DateTime nextFreeSlotMachine = DateTime.MinValue;
		/// <summary>A high-low round under way: its section (0: none), the steps won and the card the next call is made against.</summary>
		public int hiLowSection;
		public int hiLowStep;
		public int hiLowCard;
	}

	public partial class GameServer
	{
		/// <summary>The error the slot machine answers a free spin with when none is due.</summary>
		const int NoFreeSlotMachineError = 1502;
		const int InvalidTicketTypeError = 1501;
		const int NotEnoughTicketsError = 1503;

		partial void AttachMinigames()
		{
			m_stub.PlaySlotMachineReq = (remote, rmiContext, btTicketType) => PlaySlotMachine(remote, btTicketType);
			m_stub.ReqeuestRouletteStart = (remote, rmiContext, i32SectionID, i32AutoCount) => StartRoulette(remote, i32SectionID, i32AutoCount);
			m_stub.MiniGameHiLowStartReq = (remote, rmiContext, btSectionID) => StartHiLow(remote, btSectionID);
			m_stub.MiniGameHiLowPlayReq = (remote, rmiContext, btChoiceRule) => PlayHiLow(remote, btChoiceRule);
			m_stub.MiniGameHiLowEndReq = (remote, rmiContext) => EndHiLow(remote);
		}

		static int Number(Dictionary<string, string> row, string tag)
		{
			string text;
			return row.TryGetValue(tag, out text) ? int.Parse(text) : 0;
		}

		static int ShardConfig(string configName)
		{
			return Number(Tables.Rows("New_RefShardConfig").First(row => row["ConfigName"] == configName), "Value");
		}

		/// <summary>One of the items, drawn with m_random in proportion to its weight.</summary>
		T Draw<T>(IList<T> items, Func<T, int> weight)
		{
			int roll = m_random.Next(items.Sum(weight));
			foreach (T item in items)
			{
				roll -= weight(item);
				if (roll < 0)
					return item;
			}
			return items.Last();
		}

		/// <summary>
		/// A spin: a free one if one is due (else error 1502), or one paid with the ticket count of the ticket type's
		/// New_RefSlotMachine_ExtraMultiple row; the probability ID drawn by the weights (Probability) of the type's
		/// New_RefSlotMachine_Probability rows, the extra multiple by the row's WinRatio weights; base prize times multiple added.
		/// </summary>
		bool PlaySlotMachine(HostID remote, byte ticketType)
		{
			Account account = AccountOf(remote);
			Dictionary<string, string> extra = Tables.Rows("New_RefSlotMachine_ExtraMultiple").FirstOrDefault(row => Number(row, "TicketType") == ticketType);
			int error = 0;
			if (account == null || extra == null)
				error = InvalidTicketTypeError;
			else if (ticketType == 0 && account.nextFreeSlotMachine > DateTime.Now)
				error = NoFreeSlotMachineError;
			else if (account.ticket < Number(extra, "TicketCount"))
				error = NotEnoughTicketsError;
			if (error != 0)
				return m_proxy.PlaySlotMachineAck(remote, RmiContext.SecureReliableSend, false, error, ticketType, 0, 0, 1, account == null ? DateTime.Now : account.nextFreeSlotMachine);

			if (ticketType == 0)
				account.nextFreeSlotMachine = DateTime.Now.AddMinutes(ShardConfig("CanPlayFreeSlotMachineTime"));
			account.ticket -= Number(extra, "TicketCount");
			Dictionary<string, string> row = Draw(Tables.Rows("New_RefSlotMachine_Probability").Where(r => Number(r, "TicketType") == ticketType).ToList(), r => Number(r, "Probability"));
			int multiple = Number(extra, "Multiple" + Draw(Enumerable.Range(1, 10).ToList(), i => Number(extra, "WinRatio" + i)));
			int basePrize = Number(row, "BasePrize");
			account.chip += (long)basePrize * multiple;

			m_proxy.NotifyChangeTicket(remote, RmiContext.SecureReliableSend, account.ticket);
			m_proxy.NotifyChangeChip(remote, RmiContext.SecureReliableSend, account.chip);
			return m_proxy.PlaySlotMachineAck(remote, RmiContext.SecureReliableSend, true, 0, ticketType, Number(row, "ID"), basePrize, (byte)multiple, account.nextFreeSlotMachine);
		}

		/// <summary>
		/// Roulette turns: each takes ShardConfig's Roulette_SubtractingTheCount of cash and gives a reward drawn from the section's
		/// New_RefRouletteRewardInfo rows (chips or tickets added, a ball owned).
		/// </summary>
		bool StartRoulette(HostID remote, int sectionID, int autoCount)
		{
			Account account = AccountOf(remote);
			int cost = ShardConfig("Roulette_SubtractingTheCount");
			List<Dictionary<string, string>> rows = Tables.Rows("New_RefRouletteRewardInfo").Where(row => Number(row, "SectionID") == sectionID).ToList();
			List<CReward> rewards = new List<CReward>();
			for (int turn = 0; turn < Math.Max(1, autoCount) && account != null && rows.Count > 0 && account.cash >= cost; turn++)
			{
				account.cash -= cost;
				Dictionary<string, string> row = rows[m_random.Next(rows.Count)];
				CReward reward = new CReward { Type = (RewardType)Enum.Parse(typeof(RewardType), row["RewardType"]), Key = Number(row, "RewardKey"), Value = Number(row, "RewardValue") };
				if (reward.Type == RewardType.Chip)
					account.chip += reward.Value;
				else if (reward.Type == RewardType.Ticket)
					account.ticket += reward.Value;
				else if (reward.Type == RewardType.Ball && !account.balls.Contains(reward.Key))
					account.balls.Add(reward.Key);
				rewards.Add(reward);
			}
			if (rewards.Count == 0)
				return m_proxy.NotifyRoulette(remote, RmiContext.SecureReliableSend, (RouletteResultType)0, new List<CReward> { new CReward() });

			m_proxy.NotifyChangeGold(remote, RmiContext.SecureReliableSend, account.cash);
			m_proxy.NotifyChangeChip(remote, RmiContext.SecureReliableSend, account.chip);
			m_proxy.NotifyChangeTicket(remote, RmiContext.SecureReliableSend, account.ticket);
			return m_proxy.NotifyRoulette(remote, RmiContext.SecureReliableSend, RouletteResultType.Successed, rewards);
		}

		/// <summary>A card of a suit, 1 (ace) to 13 (king).</summary>
		int DrawCard()
		{
			return m_random.Next(1, 14);
		}

		/// <summary>A high-low round: the section's EntryFee (New_RefHiLow) taken and the dealer's card drawn; refused with too few chips or no such section.</summary>
		bool StartHiLow(HostID remote, byte sectionID)
		{
			Account account = AccountOf(remote);
			Dictionary<string, string> entry = Tables.Rows("New_RefHiLow").FirstOrDefault(row => Number(row, "SectionID") == sectionID && Number(row, "EntryFee") > 0);
			if (account == null || entry == null || account.chip < Number(entry, "EntryFee"))
				return RefuseHiLow(remote, account);

			account.chip -= Number(entry, "EntryFee");
			account.hiLowSection = sectionID;
			account.hiLowStep = 0;
			account.hiLowCard = DrawCard();
			m_proxy.NotifyChangeChip(remote, RmiContext.SecureReliableSend, account.chip);
			return m_proxy.MiniGameHiLowStartAck(remote, RmiContext.SecureReliableSend, new CNetHiLowDelearPlayInfo { btCurSectionID = sectionID, btCurPlayStepNo = 0, i32DealerCardNo = account.hiLowCard });
		}

		/// <summary>A call: the next card drawn; higher (Hi) or lower (Low) than the last one wins a step, anything else ends the round with nothing.</summary>
		bool PlayHiLow(HostID remote, byte rule)
		{
			Account account = AccountOf(remote);
			if (account == null || account.hiLowSection == 0)
				return RefuseHiLow(remote, account);

			int card = DrawCard();
			bool win = rule == (byte)BowlingKingCommon.eHiLowRule.Hi ? card > account.hiLowCard : card < account.hiLowCard;
			CNetHiLowGamblerPlayInfo info = new CNetHiLowGamblerPlayInfo { btCurSectionID = (byte)account.hiLowSection, i32GamblerCardNo = card, bGamblerWin = win };
			if (win)
			{
				account.hiLowStep++;
				account.hiLowCard = card;
			}
			else
				account.hiLowSection = 0;
			info.btCurPlayStepNo = (byte)account.hiLowStep;
			return m_proxy.MiniGameHiLowPlayAck(remote, RmiContext.SecureReliableSend, info);
		}

		/// <summary>The round's end: the RewardChip of the section's step reached (New_RefHiLow) added.</summary>
		bool EndHiLow(HostID remote)
		{
			Account account = AccountOf(remote);
			if (account == null || account.hiLowSection == 0)
				return RefuseHiLow(remote, account);

			Dictionary<string, string> step = Tables.Rows("New_RefHiLow").FirstOrDefault(row => Number(row, "SectionID") == account.hiLowSection && Number(row, "StepID") == account.hiLowStep);
			int reward = step == null ? 0 : Number(step, "RewardChip");
			account.chip += reward;
			account.hiLowSection = 0;
			m_proxy.NotifyChangeChip(remote, RmiContext.SecureReliableSend, account.chip);
			return m_proxy.NotifyMiniGameHiLowRewardAck(remote, RmiContext.SecureReliableSend, 0, 0, reward);
		}

		/// <summary>
		/// A start not paid, or a call or collect with no round on: high-low's answers carry no error code, so the refusal is the end of a
		/// round with nothing won (the reward answer of 0, after which the game is back at its entry fees), the account's chips told first.
		/// </summary>
		bool RefuseHiLow(HostID remote, Account account)
		{
			if (account != null)
				m_proxy.NotifyChangeChip(remote, RmiContext.SecureReliableSend, account.chip);
			return m_proxy.NotifyMiniGameHiLowRewardAck(remote, RmiContext.SecureReliableSend, 0, 0, 0);
		}
	}
}
