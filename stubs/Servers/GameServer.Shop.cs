// Stand-in for the game server's shop: the cash shop's events, balls, pins, lanes and equipment groups bought with the price of the shop tables and equipped, the account refreshed when the shop closes, and the two steps of a store purchase, whose receipt the store must have issued for a paid purchase.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using BKNetworkFrameworkCS;
using BowlingKingCommon;
using MiniJSON;
using Nettention.Proud;
using Prime31;

namespace StandInServers
{
	/// <summary>What the shop keeps on an account besides the owned balls, pins and lanes: the owned and equipped interior, the token of a store purchase under way.</summary>
	public partial class Account
	{
		public List<int> interiors = new List<int>();
		public int interior;
		public string purchaseToken;
	}

	public partial class GameServer
	{
		/// <summary>The error code of a refused purchase or equip (not enough to pay, not owned, no such item).</summary>
		const int ShopRefused = -1;

		partial void AttachShop()
		{
			// No cash shop event runs: the list is empty.
			m_stub.CashShopEventInfoReq = (remote, rmiContext) => m_proxy.CashShopEventInfoAck(remote, RmiContext.SecureReliableSend, new List<CCashShopEventInfo>());
			m_stub.RefreshActorDataReq = (remote, rmiContext, listActorDataType) => ShopRefreshActorData(remote);

			m_stub.BuyInGameEquipBallReq = (remote, rmiContext, i32BallID, btPurchaseSpot) =>
			{
				Account account = AccountOf(remote);
				bool ok = account != null && !account.balls.Contains(i32BallID) && ShopBuyBall(remote, account, i32BallID);
				return m_proxy.BuyInGameEquipBallAck(remote, RmiContext.SecureReliableSend, ok, ok ? 0 : ShopRefused, i32BallID);
			};
			m_stub.BuyInGameEquipPinReq = (remote, rmiContext, i32PinID, bDirectBuy, btPurchaseSpot) =>
			{
				Account account = AccountOf(remote);
				bool ok = account != null && ShopBuyCollectEquipment(remote, account, "New_RefPinShop", "PinID", i32PinID, bDirectBuy, account.pins);
				return m_proxy.BuyInGameEquipPinAck(remote, RmiContext.SecureReliableSend, ok, ok ? 0 : ShopRefused, i32PinID);
			};
			m_stub.BuyInGameEquipLaneReq = (remote, rmiContext, i32LaneID, bDirectBuy, btPurchaseSpot) =>
			{
				Account account = AccountOf(remote);
				bool ok = account != null && ShopBuyCollectEquipment(remote, account, "New_RefLaneShop", "LaneID", i32LaneID, bDirectBuy, account.lanes);
				return m_proxy.BuyInGameEquipLaneAck(remote, RmiContext.SecureReliableSend, ok, ok ? 0 : ShopRefused, i32LaneID);
			};
			m_stub.BuyEquipGroupReq = (remote, rmiContext, i32GroupID) =>
			{
				Account account = AccountOf(remote);
				XElement group = Tables.Nodes("New_RefEquipGroupShop").FirstOrDefault(row => ShopInt(row, "ID") == i32GroupID);
				bool ok = account != null && group != null && ShopPay(remote, account, ShopInt(group, "CostType"), ShopInt(group, "Cost"));
				if (ok)
					foreach (XElement item in ShopPackageItems(ShopInt(group, "PackageItemID")))
						ShopAddPackageItem(remote, account, item);
				return m_proxy.BuyEquipGroupAck(remote, RmiContext.SecureReliableSend, ok, ok ? 0 : ShopRefused, i32GroupID);
			};

			m_stub.ChangeInGameEquipBallReq = (remote, rmiContext, nPID, nBallID) =>
			{
				Account account = AccountOf(remote);
				bool ok = account != null && account.balls.Contains(nBallID);
				if (ok)
					account.ball = nBallID;
				return m_proxy.ChangeInGameEquipBallAck(remote, RmiContext.SecureReliableSend, nPID, ok, ok ? 0 : ShopRefused, new CEquipBallInfo { m_i32BallID = nBallID });
			};
			m_stub.ChangeInGameEquipPinReq = (remote, rmiContext, nPID, nPinID) =>
			{
				Account account = AccountOf(remote);
				bool ok = account != null && account.pins.Contains(nPinID);
				if (ok)
					account.pin = nPinID;
				return m_proxy.ChangeInGameEquipPinAck(remote, RmiContext.SecureReliableSend, nPID, ok, ok ? 0 : ShopRefused, nPinID);
			};
			m_stub.ChangeInGameEquipLaneReq = (remote, rmiContext, nPID, nLaneID) =>
			{
				Account account = AccountOf(remote);
				bool ok = account != null && account.lanes.Contains(nLaneID);
				if (ok)
					account.lane = nLaneID;
				return m_proxy.ChangeInGameEquipLaneAck(remote, RmiContext.SecureReliableSend, nPID, ok, ok ? 0 : ShopRefused, nLaneID);
			};
			m_stub.ChangeEquipGroupReq = (remote, rmiContext, i32PackageItemID) =>
			{
				Account account = AccountOf(remote);
				List<XElement> items = ShopPackageItems(i32PackageItemID);
				bool ok = account != null && items.Count > 0 && items.All(item => ShopOwnedOf(account, ShopInt(item, "ItemType"))?.Contains(ShopInt(item, "ItemID")) ?? true);
				if (ok)
					foreach (XElement item in items)
						ShopEquip(account, ShopInt(item, "ItemType"), ShopInt(item, "ItemID"));
				return m_proxy.ChangeEquipGroupAck(remote, RmiContext.SecureReliableSend, ok, ok ? 0 : ShopRefused, i32PackageItemID);
			};
			m_stub.ChangeEquipInteriorReq = (remote, rmiContext, i32InteriorID, bIsRelease) =>
			{
				Account account = AccountOf(remote);
				bool ok = account != null && (bIsRelease || account.interiors.Contains(i32InteriorID));
				if (ok)
					account.interior = bIsRelease ? 0 : i32InteriorID;
				return m_proxy.ChangeEquipInteriorAck(remote, RmiContext.SecureReliableSend, ok, ok ? 0 : ShopRefused, i32InteriorID);
			};

			// A store purchase: the check step hands out a token for a product of the cash shop, the apply step with that token and a paid receipt of the store adds the product.
			m_stub.BuyCashStepCheckReqVer2 = (remote, rmiContext, strToUID, i32ProductID, bBonusUser) =>
			{
				Account account = AccountOf(remote);
				bool ok = account != null && ShopCashProduct(i32ProductID) != null;
				if (ok)
					account.purchaseToken = m_random.Next().ToString("x8") + m_random.Next().ToString("x8");
				return m_proxy.BuyCashStepCheckAck(remote, RmiContext.SecureReliableSend, ok, ok ? account.purchaseToken : string.Empty, ok ? 0 : ShopRefused);
			};
			m_stub.BuyCashStepApplyReq = (remote, rmiContext, strToUID, i32ProductID, btStoreType, strPurchaseToken, strPurchaseInfo) =>
			{
				Account account = AccountOf(remote);
				XElement product = ShopCashProduct(i32ProductID);
				bool ok = account != null && product != null && account.purchaseToken != null && account.purchaseToken == strPurchaseToken && ShopPaidReceipt(strPurchaseInfo, product, strPurchaseToken);
				if (ok)
				{
					account.purchaseToken = null;
					foreach (XElement item in ShopPackageItems(ShopInt(product, "PackageItemID")))
						ShopAddPackageItem(remote, account, item);
				}
				return m_proxy.BuyCashStepApplyAck(remote, RmiContext.SecureReliableSend, ok, strPurchaseToken, ok ? 0 : (int)COMMON_ERROR_CODE.ERROR_PAYMENT_FAILED_CONNECT_IAP_SERVER, ok ? ShopInt(product, "Price") : 0, new CRepurchaseBonusInfo());
			};
			// A restore: a paid receipt of the store for the product, not yet applied, adds the product; any other is refused.
			m_stub.RestoreReceiptReq = (remote, rmiContext, i32ProductID, btStoreType, strPurchaseToken, strPurchaseInfo) =>
			{
				Account account = AccountOf(remote);
				XElement product = ShopCashProduct(i32ProductID);
				bool ok = account != null && product != null && ShopPaidReceipt(strPurchaseInfo, product, strPurchaseToken);
				if (ok)
					foreach (XElement item in ShopPackageItems(ShopInt(product, "PackageItemID")))
						ShopAddPackageItem(remote, account, item);
				return m_proxy.RestoreReceiptAck(remote, RmiContext.SecureReliableSend, ok ? 0 : (int)COMMON_ERROR_CODE.ERROR_PAYMENT_FAILED_CONNECT_IAP_SERVER, i32ProductID, btStoreType, strPurchaseToken, new CRepurchaseBonusInfo());
			};
		}

		/// <summary>The account's chips, cash, tickets and diamonds sent again, then the refresh answered.</summary>
		bool ShopRefreshActorData(HostID remote)
		{
			Account account = AccountOf(remote);
			if (account != null)
			{
				m_proxy.NotifyChangeChip(remote, RmiContext.SecureReliableSend, account.chip);
				m_proxy.NotifyChangeGold(remote, RmiContext.SecureReliableSend, account.cash);
				m_proxy.NotifyChangeTicket(remote, RmiContext.SecureReliableSend, account.ticket);
				m_proxy.NotifyChangeDiamond(remote, RmiContext.SecureReliableSend, account.diamond);
			}
			return m_proxy.RefreshActorDataAck(remote, RmiContext.SecureReliableSend, account != null);
		}

		/// <summary>A ball of New_RefBallShop bought at its price, the unlock price below its buy level.</summary>
		bool ShopBuyBall(HostID remote, Account account, int ballID)
		{
			XElement row = Tables.Nodes("New_RefBallShop").FirstOrDefault(r => ShopInt(r, "RefBallID") == ballID);
			if (row == null)
				return false;
			bool locked = ShopInt(row, "BuyLevel") > account.level;
			if (!ShopPay(remote, account, ShopInt(row, locked ? "UnlockCostType" : "BuyCostType"), ShopInt(row, locked ? "UnlockCost" : "BuyCost")))
				return false;
			account.balls.Add(ballID);
			return true;
		}

		/// <summary>A pin or lane of its shop table bought at its direct or its active price (the client's buy button).</summary>
		bool ShopBuyCollectEquipment(HostID remote, Account account, string table, string idTag, int id, bool directBuy, List<int> owned)
		{
			XElement row = Tables.Nodes(table).FirstOrDefault(r => ShopInt(r, idTag) == id);
			if (row == null || owned.Contains(id))
				return false;
			if (!ShopPay(remote, account, ShopInt(row, directBuy ? "DirectCostType" : "ActiveCostType"), ShopInt(row, directBuy ? "DirectCost" : "ActiveCost")))
				return false;
			owned.Add(id);
			return true;
		}

		/// <summary>Takes the cost (CommonDefine.CostType: 0 cash, 1 chip, 2 ticket, 5 diamond) and tells the client its new amount; false if the account has too little.</summary>
		bool ShopPay(HostID remote, Account account, int costType, int cost)
		{
			switch (costType)
			{
				case 0:
					if (account.cash < cost) return false;
					account.cash -= cost;
					m_proxy.NotifyChangeGold(remote, RmiContext.SecureReliableSend, account.cash);
					return true;
				case 1:
					if (account.chip < cost) return false;
					account.chip -= cost;
					m_proxy.NotifyChangeChip(remote, RmiContext.SecureReliableSend, account.chip);
					return true;
				case 2:
					if (account.ticket < cost) return false;
					account.ticket -= cost;
					m_proxy.NotifyChangeTicket(remote, RmiContext.SecureReliableSend, account.ticket);
					return true;
				case 5:
					if (account.diamond < cost) return false;
					account.diamond -= cost;
					m_proxy.NotifyChangeDiamond(remote, RmiContext.SecureReliableSend, account.diamond);
					return true;
			}
			return false;
		}

		/// <summary>One row of New_RefPackageItem added to the account (CommonDefine.PackageItemType: 0 cash, 1 chip, 2 ticket, 6 diamond, 4 ball, 10 pin, 11 lane, 12 interior).</summary>
		void ShopAddPackageItem(HostID remote, Account account, XElement item)
		{
			int type = ShopInt(item, "ItemType");
			long amount = ShopInt(item, "Amount");
			switch (type)
			{
				case 0: account.cash += amount; m_proxy.NotifyChangeGold(remote, RmiContext.SecureReliableSend, account.cash); break;
				case 1: account.chip += amount; m_proxy.NotifyChangeChip(remote, RmiContext.SecureReliableSend, account.chip); break;
				case 2: account.ticket += (int)amount; m_proxy.NotifyChangeTicket(remote, RmiContext.SecureReliableSend, account.ticket); break;
				case 6: account.diamond += (int)amount; m_proxy.NotifyChangeDiamond(remote, RmiContext.SecureReliableSend, account.diamond); break;
				default:
					List<int> owned = ShopOwnedOf(account, type);
					if (owned != null && !owned.Contains(ShopInt(item, "ItemID")))
						owned.Add(ShopInt(item, "ItemID"));
					break;
			}
		}

		static List<int> ShopOwnedOf(Account account, int packageItemType)
		{
			switch (packageItemType)
			{
				case 4: return account.balls;
				case 10: return account.pins;
				case 11: return account.lanes;
				case 12: return account.interiors;
			}
			return null;
		}

		static void ShopEquip(Account account, int packageItemType, int id)
		{
			switch (packageItemType)
			{
				case 4: account.ball = id; break;
				case 10: account.pin = id; break;
				case 11: account.lane = id; break;
				case 12: account.interior = id; break;
			}
		}

		/// <summary>Whether the purchase's receipt (the client's PurchaseData and Signature) is one the store issued for a paid purchase of this product with this token as its payload; each receipt passes once.</summary>
		static bool ShopPaidReceipt(string purchaseInfo, XElement product, string token)
		{
			Dictionary<string, object> info = Json.Deserialize(purchaseInfo) as Dictionary<string, object>;
			object data, signature;
			if (info == null || !info.TryGetValue("PurchaseData", out data) || !info.TryGetValue("Signature", out signature) || !GooglePlayStore.Verify(data as string, signature as string))
				return false;
			Dictionary<string, object> receipt = (Dictionary<string, object>)Json.Deserialize((string)data);
			return Equals(receipt["productId"], product.Element("ProductID")?.Value) && Equals(receipt["developerPayload"], token);
		}

		static XElement ShopCashProduct(int id)
		{
			return Tables.Nodes("New_RefCashShop").FirstOrDefault(row => ShopInt(row, "ID") == id);
		}

		static List<XElement> ShopPackageItems(int id)
		{
			return Tables.Nodes("New_RefPackageItem").Where(row => ShopInt(row, "ID") == id).ToList();
		}


		static int ShopInt(XElement row, string tag)
		{
			XElement field = row.Element(tag);
			return field == null ? 0 : int.Parse(field.Value.Trim());
		}
	}
}
