// Stand-in for the game server's in-game extras: the items used or bought in a game (New_RefInGameShop), chat in a lane (a stand-in opponent answering now and then), the question boxes of a game (New_RefQuestionBoxItem) paid at its end, experience and level (the stage's Exp, New_RefActorLevelInfo), tier pieces (the GainStageID of New_RefPin/New_RefLane) and the rate reward (New_RefReward).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using BKNetworkFrameworkCS;
using Nettention.Proud;

namespace StandInServers
{
	public partial class Account
	{
		/// <summary>In-game items owned: CommonDefine.InGameItem to count.</summary>
		public Dictionary<int, int> items = new Dictionary<int, int>();
		/// <summary>The tier pieces collected of a pin or lane: its ID to a '1' or '0' a piece.</summary>
		public Dictionary<int, string> pieces = new Dictionary<int, string>();
		/// <summary>Rate rewards paid.</summary>
		public int rates;
	}

	public partial class GameServer
	{
		/// <summary>The chance that a stand-in opponent answers a chat line.</summary>
		public double standInChatChance = 0.5;
		/// <summary>The question boxes of each client's game under way (frame to box ID) and the boxes it picked up.</summary>
		readonly Dictionary<Account, Dictionary<byte, int>> m_questionBoxes = new Dictionary<Account, Dictionary<byte, int>>();
		readonly Dictionary<Account, List<XElement>> m_pickups = new Dictionary<Account, List<XElement>>();

		partial void AttachPlay()
		{
			// After the login the items owned follow, one by one.
			BowlingKingC2GS.Stub.RequestLoginVer2Delegate login = m_stub.RequestLoginVer2;
			m_stub.RequestLoginVer2 = (remote, rmiContext, uid, token, isReturn) =>
			{
				bool result = login(remote, rmiContext, uid, token, isReturn);
				Account account = AccountOf(remote);
				if (account != null)
					foreach (KeyValuePair<int, int> item in account.items)
						m_proxy.NotifyChangeConsumeItem(remote, RmiContext.SecureReliableSend, item.Key, (short)item.Value);
				return result;
			};
			m_stub.UseItemReq = (remote, rmiContext, nPID, nItemID, bIsPurchase) => UseItem(remote, nPID, nItemID);
			m_stub.SendChat = (remote, rmiContext, nPID, strMessage) => Chat(remote, strMessage);
			m_stub.NotifyPickupQuestionBox = (remote, rmiContext, i32BoxItemID) => PickUpQuestionBox(remote, i32BoxItemID);
			m_stub.NotifyStoreRate = (remote, rmiContext) => Rate(remote);
		}

		/// <summary>
		/// An item used in a game: one owned is taken, else one is bought at its price in New_RefInGameShop (refused when the account
		/// cannot pay); the answer goes to the player and to the lane's other player, who sees it used.
		/// </summary>
		bool UseItem(HostID remote, int pid, int itemID)
		{
			Account account = AccountOf(remote);
			XElement row = Tables.Nodes("New_RefInGameShop").FirstOrDefault(node => ShopInt(node, "ItemID") == itemID);
			int count = 0;
			bool ok = account != null && row != null && (account.items.TryGetValue(itemID, out count) && count > 0 || ShopPay(remote, account, ShopInt(row, "CostType"), ShopInt(row, "Cost")));
			if (ok && count > 0)
				account.items[itemID] = --count;
			m_proxy.UseItemAck(remote, RmiContext.SecureReliableSend, pid, ok, ok ? 0 : ShopRefused, itemID, count);
			return !ok || ToOpponent(remote, other => m_proxy.UseItemAck(other, RmiContext.SecureReliableSend, pid, true, 0, itemID, count));
		}

		/// <summary>
		/// A chat line goes to every client of the sender's lane, the sender's too (its own bubble); a stand-in opponent answers now and
		/// then, after a pause, with a line of the chat picker (the result's lines once the game is over).
		/// </summary>
		bool Chat(HostID remote, string message)
		{
			Account account = AccountOf(remote);
			if (account == null)
				return true;
			m_proxy.NotifySendChat(remote, RmiContext.SecureReliableSend, account.pid, message);
			ToOpponent(remote, other => m_proxy.NotifySendChat(other, RmiContext.SecureReliableSend, account.pid, message));
			MatchLane lane = LaneOf(account);
			QuickFireGame quickFire;
			m_quickFires.TryGetValue(account, out quickFire);
			Seat standIn = (lane != null ? lane.seats : quickFire != null ? quickFire.seats : new Seat[0]).FirstOrDefault(seat => seat.IsStandIn);
			if (standIn != null && m_random.NextDouble() < standInChatChance)
			{
				// The picker's 36 lines (PanelChatSelect) in a game, on the result those of BowlingDefine.gameresult_chat_msg_numbers.
				int line = lane != null && !lane.playing ? BowlingDefine.gameresult_chat_msg_numbers[m_random.Next(BowlingDefine.gameresult_chat_msg_numbers.Length)] : m_random.Next(36);
				Later(1 + m_random.NextDouble() * 2, () => m_proxy.NotifySendChat(remote, RmiContext.SecureReliableSend, standIn.account.pid, "Game_Chat_" + line));
			}
			return true;
		}

		/// <summary>The question box of the account's game to come: a row of New_RefQuestionBoxItem drawn, on a frame drawn.</summary>
		Dictionary<byte, int> QuestionBoxes(Account account, int maxFrame)
		{
			List<XElement> boxes = Tables.Nodes("New_RefQuestionBoxItem").ToList();
			Dictionary<byte, int> preset = new Dictionary<byte, int>();
			if (boxes.Count > 0)
				preset[(byte)m_random.Next(1, maxFrame + 1)] = ShopInt(boxes[m_random.Next(boxes.Count)], "ID");
			m_questionBoxes[account] = preset;
			m_pickups[account] = new List<XElement>();
			return preset;
		}

		/// <summary>The ball went through a question box of the player's game: kept to be paid at the game's end.</summary>
		bool PickUpQuestionBox(HostID remote, int boxID)
		{
			Account account = AccountOf(remote);
			Dictionary<byte, int> preset;
			if (account == null || !m_questionBoxes.TryGetValue(account, out preset) || !preset.ContainsValue(boxID))
				return true;
			preset.Remove(preset.First(pair => pair.Value == boxID).Key);
			m_pickups[account].Add(Tables.Nodes("New_RefQuestionBoxItem").First(node => ShopInt(node, "ID") == boxID));
			return true;
		}

		/// <summary>
		/// A client's game on the stage (its row) has ended, before its result is sent: the question boxes picked up are paid, the stage's
		/// experience (Exp) is added and each level's threshold of New_RefActorLevelInfo passed (CurLevelMaxExp) goes up a level, paying the
		/// new level's reward; a won game on the stage a pin or lane is gained on (GainStageID) gives one of its pieces not yet collected.
		/// </summary>
		void PlayEnded(HostID remote, Account account, XElement stage, bool isWin)
		{
			List<XElement> pickups;
			if (m_pickups.TryGetValue(account, out pickups))
				foreach (XElement box in pickups)
					Give(remote, account, ShopInt(box, "Type"), ShopInt(box, "ItemID"), ShopInt(box, "Amount"));
			m_pickups.Remove(account);
			m_questionBoxes.Remove(account);

			List<XElement> levels = Tables.Nodes("New_RefActorLevelInfo").ToList();
			Func<int, XElement> levelRow = level => levels.FirstOrDefault(node => ShopInt(node, "Level") == level);
			int from = account.level;
			account.exp += ShopInt(stage, "Exp");
			while (levelRow(account.level + 1) != null && account.exp >= ShopInt(levelRow(account.level), "CurLevelMaxExp"))
			{
				account.exp -= ShopInt(levelRow(account.level), "CurLevelMaxExp");
				XElement reached = levelRow(++account.level);
				Give(remote, account, 1, 0, ShopInt(reached, "Reward_Chip"));
				Give(remote, account, 0, 0, ShopInt(reached, "Reward_Gold"));
				Give(remote, account, 2, 0, ShopInt(reached, "Reward_Ticket"));
			}
			m_proxy.NotifyChangeExp(remote, RmiContext.SecureReliableSend, account.exp, levelRow(account.level) == null ? 0 : ShopInt(levelRow(account.level), "CurLevelMaxExp"));
			if (account.level > from)
				m_proxy.NotifyLevelUp(remote, RmiContext.SecureReliableSend, account.level);

			foreach (string table in isWin ? new[] { "Pin", "Lane" } : new string[0])
				foreach (XElement row in Tables.Nodes("New_Ref" + table).Where(node => ShopInt(node, "GainStageID") == ShopInt(stage, "ID")))
				{
					// The pieces of one: ShardConfig's PinEquipPieceMaxCount / LaneEquipPieceMaxCount (the client's 10 and 20 when absent).
					XElement max = Tables.Nodes("New_RefShardConfig").FirstOrDefault(node => (string)node.Element("ConfigName") == table + "EquipPieceMaxCount");
					int id = ShopInt(row, "ID");
					string pieces;
					if (!account.pieces.TryGetValue(id, out pieces))
						pieces = new string('0', max != null ? ShopInt(max, "Value") : table == "Pin" ? 10 : 20);
					int[] missing = Enumerable.Range(0, pieces.Length).Where(i => pieces[i] == '0').ToArray();
					if (missing.Length == 0)
						continue;
					int slot = missing[m_random.Next(missing.Length)];
					account.pieces[id] = pieces = pieces.Substring(0, slot) + "1" + pieces.Substring(slot + 1);
					if (table == "Pin")
						m_proxy.RewardPinPieceAck(remote, RmiContext.SecureReliableSend, true, 0, id, pieces, (byte)slot);
					else
						m_proxy.RewardLanePieceAck(remote, RmiContext.SecureReliableSend, true, 0, id, pieces, (byte)slot);
				}
		}

		/// <summary>The rate popup's store visit: the Rate row of New_RefReward paid, as many times as its RewardCnt allows (0: no limit).</summary>
		bool Rate(HostID remote)
		{
			Account account = AccountOf(remote);
			XElement row = Tables.Nodes("New_RefReward").FirstOrDefault(node => ShopInt(node, "RewardType") == (int)CommonDefine.RewardType.Rate);
			bool ok = account != null && row != null && (ShopInt(row, "RewardCnt") == 0 || account.rates < ShopInt(row, "RewardCnt"));
			if (ok)
			{
				account.rates++;
				Give(remote, account, ShopInt(row, "RewardCostType"), ShopInt(row, "RewardItemID"), ShopInt(row, "RewardCost"));
			}
			return m_proxy.NotifyPayReward(remote, RmiContext.SecureReliableSend, ok, ok ? 0 : (int)BowlingKingCommon.COMMON_ERROR_CODE.ERROR_PERIODIC_REWARD_ALREADY_RECEIVED_ALL_REWARD,
				(byte)CommonDefine.RewardType.Rate, (byte)(row == null ? 0 : ShopInt(row, "RewardCostType")), row == null ? 0 : ShopInt(row, "RewardItemID"), row == null ? 0 : ShopInt(row, "RewardCost"));
		}

		/// <summary>Adds a reward to the account (CommonDefine.RewardCostType: 0 cash, 1 chip, 2 ticket, 3 an in-game item) and sends its total.</summary>
		void Give(HostID remote, Account account, int type, int itemID, int amount)
		{
			int count;
			if (amount == 0)
				return;
			if (type == 0)
				m_proxy.NotifyChangeGold(remote, RmiContext.SecureReliableSend, account.cash += amount);
			else if (type == 1)
				m_proxy.NotifyChangeChip(remote, RmiContext.SecureReliableSend, account.chip += amount);
			else if (type == 2)
				m_proxy.NotifyChangeTicket(remote, RmiContext.SecureReliableSend, account.ticket += amount);
			else if (type == 3)
			{
				account.items.TryGetValue(itemID, out count);
				m_proxy.NotifyChangeConsumeItem(remote, RmiContext.SecureReliableSend, itemID, (short)(account.items[itemID] = count + amount));
			}
		}
	}
}
