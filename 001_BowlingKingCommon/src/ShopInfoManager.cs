/*
 * Builds in-memory shop catalogs from encrypted cached tables and answers questions about
 * products, package contents, prices, sale windows and menu badges. Load runs six loaders. Each
 * loader fetches a cached .xts table from ResourceManager, passes it through Galnevex_Xts.Decrypt
 * and walks its Node elements with TinyXmlReader, filling lists and dictionaries that the getters
 * later search linearly. While the equipment tables load, the Badge values of their rows are
 * folded into one badge per category or per tier, which GetTitleBadgeType, GetSubBadgeType and
 * GetMainBadgeType read. Cash shop rows also feed the store product ID list and start asynchronous
 * banner downloads whose callback fills a texture cache. Sale windows come from the table data,
 * the account lifetime and deadlines that callers push in through ProductRemainTime.
 */
using BKNetworkFrameworkCS;
using BraveRix;
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A single shared object reached through Instance. All state lives in its instance fields, which
/// only Load and the setters below fill.
/// </summary>
public class ShopInfoManager
{
	/// <summary>
	/// Only NonPUSale stores and returns this flag; nothing else in this class reads it.
	/// </summary>
	private bool m_bNonPuSale;

	/// <summary>
	/// Folded badge for the bowling-alley group offers. LoadEquipGroupInfo updates it row by row
	/// and never resets it, so a second Load folds onto the earlier result instead of starting from
	/// the enum's default.
	/// </summary>
	private CommonDefine.BadgeType m_BowlingAlleyBadgeType;

	/// <summary>
	/// Folded badge for the country group offers, built the same way as the bowling-alley badge and
	/// likewise never reset.
	/// </summary>
	private CommonDefine.BadgeType m_CountryBadgeType;

	private CommonDefine.BadgeType m_Main_BadgeType;

	/// <summary>
	/// Per-tier folded ball badges. A tier gets its key the first time a qualifying row of that
	/// tier is read, even if that row's badge is None. No loader clears this dictionary.
	/// </summary>
	private Dictionary<CommonDefine.EquipItemTier, CommonDefine.BadgeType> m_BallBadgeType = new Dictionary<CommonDefine.EquipItemTier, CommonDefine.BadgeType>();

	/// <summary>
	/// Per-tier folded pin badges, filled in LoadPinInfo by the same rules as balls but without the
	/// IsDeliberate filter.
	/// </summary>
	private Dictionary<CommonDefine.EquipItemTier, CommonDefine.BadgeType> m_PinBadgeType = new Dictionary<CommonDefine.EquipItemTier, CommonDefine.BadgeType>();

	/// <summary>
	/// Per-tier folded lane badges, filled in LoadLaneInfo by the same rules as pins.
	/// </summary>
	private Dictionary<CommonDefine.EquipItemTier, CommonDefine.BadgeType> m_LaneBadgeType = new Dictionary<CommonDefine.EquipItemTier, CommonDefine.BadgeType>();

	/// <summary>
	/// Cash shop rows bucketed by product type. LoadCashShopInfo creates the bucket keys fresh
	/// before parsing, and it drops any row whose type has no bucket.
	/// </summary>
	private Dictionary<CommonDefine.ProductType, List<CashShopInfo>> m_dictCashShopInfo = new Dictionary<CommonDefine.ProductType, List<CashShopInfo>>();

	/// <summary>
	/// Package contents keyed by package ID. Several table rows with the same ID append to one
	/// list, so one package can grant several items.
	/// </summary>
	private Dictionary<int, List<PackageItemInfo>> m_listPackageItemInfo = new Dictionary<int, List<PackageItemInfo>>();

	private List<BallShopProductInfo> m_listBallProductInfo = new List<BallShopProductInfo>();

	/// <summary>
	/// Pins and lanes share this list. Entries are told apart by their type field, and pins come
	/// before lanes because LoadPinInfo runs first.
	/// </summary>
	private List<CollectEquipmentShopProductInfo> m_listCollectEquipmentProductInfo = new List<CollectEquipmentShopProductInfo>();

	private List<IngameItemProductInfo> m_listIngameItemProductInfo = new List<IngameItemProductInfo>();

	/// <summary>
	/// Equipment group offers, split by group type during LoadEquipGroupInfo. The combined lookups
	/// search bowling alleys before countries.
	/// </summary>
	private List<EquipGroupShopInfo> m_listBowlingAlley = new List<EquipGroupShopInfo>();

	private List<EquipGroupShopInfo> m_listCountry = new List<EquipGroupShopInfo>();

	/// <summary>
	/// Absolute end times per cash shop ID. ProductRemainTime writes them, and
	/// IsInProductRemainTime and TryGetProductRemainTime read them. Load does not clear this
	/// dictionary, so deadlines survive a reload.
	/// </summary>
	private Dictionary<int, DateTime> m_dictProductRemainTime = new Dictionary<int, DateTime>();

	/// <summary>
	/// Store product IDs of every kept cash shop row, in file order. Duplicates are kept as read.
	/// </summary>
	private List<string> m_listStoreProductId = new List<string>();

	/// <summary>
	/// Banner textures keyed by URL. An entry exists as a placeholder from the moment its download
	/// starts, and a successful download callback overwrites it.
	/// </summary>
	private Dictionary<string, Texture> m_dicSpecialshopTexture = new Dictionary<string, Texture>();

    /// <summary>
    /// Compared against server time in IsPurchaseBonusTime. It is only set through
    /// RePurchaseBonusEndTime.
    /// </summary>
    private DateTime dtRePurchaseBonusEndTime;

    private CRepurchaseBonusInfo cRepurchaseBonusInfo;

    private static ShopInfoManager s_instance = null;

    /// <summary>
    /// Creates the object lazily on first access; every later access returns the same object.
    /// </summary>
    public static ShopInfoManager Instance
	{
		get
		{
			if (ShopInfoManager.s_instance == null)
			{
				ShopInfoManager.s_instance = new ShopInfoManager();
			}
			return ShopInfoManager.s_instance;
		}
	}

	/// <summary>
	/// Rebuilds every catalog in a fixed order. Each loader clears its own lists first, but the
	/// folded badge fields and m_dictProductRemainTime carry over from any earlier call.
	/// </summary>
	public void Load()
	{
		this.LoadCashShopInfo();
		this.LoadPackageItemInfo();
		this.LoadBallInfo();
		this.LoadCollectEquipmentInfo();
		this.LoadIngameItemProductInfo();
		this.LoadEquipGroupInfo();
	}

	/// <summary>
	/// Reads the cash shop table into per-type buckets, the store product ID list and the banner
	/// texture cache. The texture cache and ID list are cleared together with the buckets, so
	/// pending downloads from a previous load may land in the fresh cache.
	/// </summary>
	private void LoadCashShopInfo()
	{
		this.m_dicSpecialshopTexture.Clear();
		this.m_listStoreProductId.Clear();
		this.m_dictCashShopInfo.Clear();
		// All buckets are created before parsing, so GetCashShopInfos can index any of these types
		// even when the table has no row of that type.
		this.m_dictCashShopInfo.Add(CommonDefine.ProductType.Cash, new List<CashShopInfo>());
		this.m_dictCashShopInfo.Add(CommonDefine.ProductType.Chip, new List<CashShopInfo>());
		this.m_dictCashShopInfo.Add(CommonDefine.ProductType.Ticket, new List<CashShopInfo>());
		this.m_dictCashShopInfo.Add(CommonDefine.ProductType.InGameItem, new List<CashShopInfo>());
		this.m_dictCashShopInfo.Add(CommonDefine.ProductType.Special, new List<CashShopInfo>());
		this.m_dictCashShopInfo.Add(CommonDefine.ProductType.Refill, new List<CashShopInfo>());
		this.m_dictCashShopInfo.Add(CommonDefine.ProductType.Diamond, new List<CashShopInfo>());
		this.m_dictCashShopInfo.Add(CommonDefine.ProductType.Stamina, new List<CashShopInfo>());
		this.m_dictCashShopInfo.Add(CommonDefine.ProductType.Ball, new List<CashShopInfo>());
		this.m_dictCashShopInfo.Add(CommonDefine.ProductType.Pin, new List<CashShopInfo>());
		this.m_dictCashShopInfo.Add(CommonDefine.ProductType.Lane, new List<CashShopInfo>());
		this.m_dictCashShopInfo.Add(CommonDefine.ProductType.GroupItem, new List<CashShopInfo>());
		this.m_dictCashShopInfo.Add(CommonDefine.ProductType.DailyNonPUItem, new List<CashShopInfo>());
		this.m_dictCashShopInfo.Add(CommonDefine.ProductType.Etc, new List<CashShopInfo>());
		byte[] cacheData = ResourceManager.Instance.GetCacheData("New_RefCashShop.xts");
		byte[] data = Galnevex_Xts.Decrypt(cacheData);
		TinyXmlReader tinyXmlReader = new TinyXmlReader(Utility.ToString(data));
		// The outer loop scans for opening Node tags; tags at any other level are skipped. Each
		// Node starts a fresh row whose fields fall back to the defaults below when a child tag is
		// absent.
		while (tinyXmlReader.Read())
		{
			if (!(tinyXmlReader.tagName != "Node") && tinyXmlReader.isOpeningTag)
			{
				// Defaults for omitted tags. For example, a row without EndDate keeps
				// DateTime.MinValue, and a row without ShopUrl never starts a download.
				int id = 0;
				CommonDefine.ProductType type = CommonDefine.ProductType.Cash;
				string name = string.Empty;
				string productId = string.Empty;
				string desc = string.Empty;
				int packageItemId = 0;
				bool repurchase = false;
				CommonDefine.ShopSalesPolicy shopSalesPolicy = CommonDefine.ShopSalesPolicy.Always;
				CommonDefine.ButtonType buttonType = CommonDefine.ButtonType.None;
				DateTime endDate = DateTime.MinValue;
				float activePeriod = 0f;
				float retailPrice = 0f;
				float price = 0f;
				float discountRate = 0f;
				bool isBestDeal = false;
				string shopUrl = string.Empty;
				string popupUrl = string.Empty;
				int viewID = 0;
				bool isDisplay = false;
				int isSale = 0;
				string osType = string.Empty;
				bool isRepurchaseBonus = false;
				int repurchaseBonusType = 0;
				int repurchaseBonusValue = 0;
				// Child tags are read until Read("Node") returns false. Each tag test below is
				// independent, so a tag that appears twice in one row leaves its later value.
				while (tinyXmlReader.Read("Node"))
				{
					if (tinyXmlReader.tagName == "ID" && tinyXmlReader.isOpeningTag)
					{
						id = Convert.ToInt32(tinyXmlReader.content);
					}
					if (tinyXmlReader.tagName == "ProductType" && tinyXmlReader.isOpeningTag)
					{
						// The integer is cast to the enum without a range check. A number with no
						// matching bucket key makes the row drop out at the bucket test further
						// down.
						type = (CommonDefine.ProductType)Convert.ToInt32(tinyXmlReader.content);
					}
					if (tinyXmlReader.tagName == "ProductName" && tinyXmlReader.isOpeningTag)
					{
						name = Convert.ToString(tinyXmlReader.content);
					}
					if (tinyXmlReader.tagName == "ProductID" && tinyXmlReader.isOpeningTag)
					{
						productId = Convert.ToString(tinyXmlReader.content);
					}
					if (tinyXmlReader.tagName == "ProductDesc" && tinyXmlReader.isOpeningTag)
					{
						desc = Convert.ToString(tinyXmlReader.content);
						// The table stores line breaks as a backslash followed by n; those two
						// characters are replaced with a real newline for display.
						desc = desc.Replace("\\n", "\n");
					}
					if (tinyXmlReader.tagName == "PackageItemID" && tinyXmlReader.isOpeningTag)
					{
						packageItemId = Convert.ToInt32(tinyXmlReader.content);
					}
					if (tinyXmlReader.tagName == "Repurchase" && tinyXmlReader.isOpeningTag)
					{
						repurchase = (Convert.ToInt32(tinyXmlReader.content) == 1);
					}
					if (tinyXmlReader.tagName == "SalesPolicy" && tinyXmlReader.isOpeningTag)
					{
						shopSalesPolicy = (CommonDefine.ShopSalesPolicy)Convert.ToInt32(tinyXmlReader.content);
					}
					if (tinyXmlReader.tagName == "ButtonType" && tinyXmlReader.isOpeningTag)
					{
						buttonType = (CommonDefine.ButtonType)Convert.ToInt32(tinyXmlReader.content);
					}
					if (tinyXmlReader.tagName == "EndDate" && tinyXmlReader.isOpeningTag)
					{
						string text = Convert.ToString(tinyXmlReader.content);
						// An EndDate containing "none" leaves endDate at DateTime.MinValue. Any
						// other text must parse as a date, or Convert.ToDateTime throws and aborts
						// the whole load.
						if (!text.Contains("none"))
						{
							endDate = Convert.ToDateTime(text);
						}
					}
					if (tinyXmlReader.tagName == "ActivePeriod" && tinyXmlReader.isOpeningTag)
					{
						// The table value is in hours and is stored in seconds. For example, 24
						// becomes 24 * 60 * 60 = 86400, which IsInProductRemainTime compares
						// against the account lifetime in seconds.
						activePeriod = Convert.ToSingle(tinyXmlReader.content) * 60f * 60f;
					}
					if (tinyXmlReader.tagName == "RetailPrice" && tinyXmlReader.isOpeningTag)
					{
						// Prices are stored in hundredths. For example, 499 becomes 4.99, and
						// Price is the value GetStoreCostForCashID falls back to when the store
						// gives no formatted price.
						retailPrice = Convert.ToSingle(tinyXmlReader.content) / 100f;
					}
					if (tinyXmlReader.tagName == "Price" && tinyXmlReader.isOpeningTag)
					{
						price = Convert.ToSingle(tinyXmlReader.content) / 100f;
					}
					if (tinyXmlReader.tagName == "DiscountRate" && tinyXmlReader.isOpeningTag)
					{
						// The discount rate is kept as read, with no scaling, unlike the two price
						// columns.
						discountRate = Convert.ToSingle(tinyXmlReader.content);
					}
					if (tinyXmlReader.tagName == "IsBestDeal" && tinyXmlReader.isOpeningTag)
					{
						isBestDeal = (Convert.ToInt32(tinyXmlReader.content) == 1);
					}
					if (tinyXmlReader.tagName == "ShopUrl" && tinyXmlReader.isOpeningTag)
					{
						shopUrl = Convert.ToString(tinyXmlReader.content);
					}
					if (tinyXmlReader.tagName == "PopupUrl" && tinyXmlReader.isOpeningTag)
					{
						popupUrl = Convert.ToString(tinyXmlReader.content);
					}
					if (tinyXmlReader.tagName == "ViewID" && tinyXmlReader.isOpeningTag)
					{
						viewID = Convert.ToInt32(tinyXmlReader.content);
					}
					if (tinyXmlReader.tagName == "IsDisplay" && tinyXmlReader.isOpeningTag)
					{
						isDisplay = (Convert.ToInt32(tinyXmlReader.content) == 1);
					}
					if (tinyXmlReader.tagName == "ISSale" && tinyXmlReader.isOpeningTag)
					{
						isSale = Convert.ToInt32(tinyXmlReader.content);
					}
					if (tinyXmlReader.tagName == "OSType" && tinyXmlReader.isOpeningTag)
					{
						osType = Convert.ToString(tinyXmlReader.content);
					}
					if (tinyXmlReader.tagName == "IsRepurchaseBonus" && tinyXmlReader.isOpeningTag)
					{
                        // Any non-zero value marks the row for the repurchase bonus, whereas the
                        // other flags in this table need exactly 1.
                        isRepurchaseBonus = Convert.ToInt32(tinyXmlReader.content) == 0 ? false : true;
                    }
                    if (tinyXmlReader.tagName == "RepurchaseBonusType" && tinyXmlReader.isOpeningTag)
                    {
                        repurchaseBonusType = Convert.ToInt32(tinyXmlReader.content);
                    }
                    if (tinyXmlReader.tagName == "RepurchaseBonusValue" && tinyXmlReader.isOpeningTag)
                    {
                        repurchaseBonusValue = Convert.ToInt32(tinyXmlReader.content);
                    }
                }
				// A row is kept only when CommonDefine.IsValidOsType accepts its OSType and its
				// type has a bucket. Only kept rows add their product ID to the store list.
				if (CommonDefine.IsValidOsType(osType) && this.m_dictCashShopInfo.ContainsKey(type))
				{
					this.m_dictCashShopInfo[type].Add(new CashShopInfo(id, type, name, productId, desc, packageItemId, repurchase, shopSalesPolicy, buttonType, endDate, activePeriod, retailPrice, price, discountRate, isBestDeal, shopUrl, popupUrl, viewID, isDisplay, isSale, isRepurchaseBonus, repurchaseBonusType, repurchaseBonusValue));
					this.m_listStoreProductId.Add(productId);
				}
				// Each distinct URL of a row with a valid OS type is requested once, because the
				// placeholder added before the request makes later rows with the same URL skip it.
				// This test does not look at the bucket check, so a row dropped for an unknown
				// type can still start a download.
				if (CommonDefine.IsValidOsType(osType) && !string.IsNullOrEmpty(shopUrl) && !this.m_dicSpecialshopTexture.ContainsKey(shopUrl))
				{
					this.m_dicSpecialshopTexture.Add(shopUrl, new Texture());
					WWWManager.Instance.LoadWWWAsync(shopUrl, true, false, new WWWManager.CallbackLoadComplete(this.LoadShopTextureCallback));
				}
			}
		}
	}

	/// <summary>
	/// Stores the downloaded texture under its path when the load succeeds. On failure nothing
	/// changes, so the placeholder from LoadCashShopInfo stays.
	/// </summary>
	private void LoadShopTextureCallback(WWWManager.WWWObject wwwObject)
	{
		if (WWWManager.IsSuccessWWWObject(wwwObject))
		{
			if (this.m_dicSpecialshopTexture.ContainsKey(wwwObject.wwwPath))
			{
				this.m_dicSpecialshopTexture[wwwObject.wwwPath] = (Texture)wwwObject.Texture;
			}
			else
			{
				this.m_dicSpecialshopTexture.Add(wwwObject.wwwPath, (Texture)wwwObject.Texture);
			}
		}
	}

	/// <summary>
	/// Returns the downloaded texture, the placeholder while a download is pending or after it
	/// failed, or null for a URL that no kept table row named.
	/// </summary>
	public Texture GetSpecialshopTexture(string strUrl)
	{
		if (this.m_dicSpecialshopTexture.ContainsKey(strUrl))
		{
			return this.m_dicSpecialshopTexture[strUrl];
		}
		return null;
	}

	/// <summary>
	/// Reads the package table. Rows sharing an ID are appended to that ID's list in file order,
	/// and a row with no ID tag is grouped under 0.
	/// </summary>
	private void LoadPackageItemInfo()
	{
		this.m_listPackageItemInfo.Clear();
		byte[] cacheData = ResourceManager.Instance.GetCacheData("New_RefPackageItem.xts");
		byte[] data = Galnevex_Xts.Decrypt(cacheData);
		TinyXmlReader tinyXmlReader = new TinyXmlReader(Utility.ToString(data));
		while (tinyXmlReader.Read())
		{
			if (!(tinyXmlReader.tagName != "Node") && tinyXmlReader.isOpeningTag)
			{
				int id = 0;
				CommonDefine.PackageItemType itemType = CommonDefine.PackageItemType.Cash;
				int itemId = 0;
				long retailAmount = 0L;
				long amount = 0L;
				long eventAmount = 0L;
				int iconId = 0;
				while (tinyXmlReader.Read("Node"))
				{
					if (tinyXmlReader.tagName == "ID" && tinyXmlReader.isOpeningTag)
					{
						id = Convert.ToInt32(tinyXmlReader.content);
					}
					if (tinyXmlReader.tagName == "ItemType" && tinyXmlReader.isOpeningTag)
					{
						itemType = (CommonDefine.PackageItemType)Convert.ToInt32(tinyXmlReader.content);
					}
					if (tinyXmlReader.tagName == "ItemID" && tinyXmlReader.isOpeningTag)
					{
						itemId = Convert.ToInt32(tinyXmlReader.content);
					}
					if (tinyXmlReader.tagName == "RetailAmount" && tinyXmlReader.isOpeningTag)
					{
						retailAmount = Convert.ToInt64(tinyXmlReader.content);
					}
					if (tinyXmlReader.tagName == "Amount" && tinyXmlReader.isOpeningTag)
					{
						amount = Convert.ToInt64(tinyXmlReader.content);
					}
					if (tinyXmlReader.tagName == "EventAmount" && tinyXmlReader.isOpeningTag)
					{
						eventAmount = Convert.ToInt64(tinyXmlReader.content);
					}
					if (tinyXmlReader.tagName == "IconID" && tinyXmlReader.isOpeningTag)
					{
						iconId = Convert.ToInt32(tinyXmlReader.content);
					}
				}
				// The first row seen for an ID creates its list, so GetPackageItemInfos never
				// returns an empty array for a known ID.
				if (!this.m_listPackageItemInfo.ContainsKey(id))
				{
					this.m_listPackageItemInfo.Add(id, new List<PackageItemInfo>());
				}
				this.m_listPackageItemInfo[id].Add(new PackageItemInfo(id, itemType, itemId, retailAmount, amount, eventAmount, iconId));
			}
		}
	}

	/// <summary>
	/// Reads the equipment group offers. Only BowlingAlley and Country rows are stored; rows of
	/// other group types are parsed and then discarded without touching any badge.
	/// </summary>
	private void LoadEquipGroupInfo()
	{
		this.m_listBowlingAlley.Clear();
		this.m_listCountry.Clear();
		byte[] cacheData = ResourceManager.Instance.GetCacheData("New_RefEquipGroupShop.xts");
		byte[] data = Galnevex_Xts.Decrypt(cacheData);
		TinyXmlReader tinyXmlReader = new TinyXmlReader(Utility.ToString(data));
		while (tinyXmlReader.Read())
		{
			if (!(tinyXmlReader.tagName != "Node") && tinyXmlReader.isOpeningTag)
			{
				int iD = 0;
				string name = string.Empty;
				CommonDefine.EquipGroupType groupType = CommonDefine.EquipGroupType.None;
				int packageItemID = 0;
				CommonDefine.CostType costType = CommonDefine.CostType.Cash;
				int cost = 0;
				bool isDisplay = false;
				int viewID = 0;
				int cashShopID = 0;
				CommonDefine.BadgeType badge = CommonDefine.BadgeType.None;
				string imageDesc = string.Empty;
				while (tinyXmlReader.Read("Node"))
				{
					// Only opening tags are matched, and the else-if chain fills at most one field
					// per tag.
					if (tinyXmlReader.isOpeningTag)
					{
						if (tinyXmlReader.tagName.Equals("ID"))
						{
							iD = Convert.ToInt32(tinyXmlReader.content);
						}
						else if (tinyXmlReader.tagName.Equals("Name"))
						{
							name = Convert.ToString(tinyXmlReader.content);
						}
						else if (tinyXmlReader.tagName.Equals("GroupType"))
						{
							groupType = (CommonDefine.EquipGroupType)Convert.ToInt32(tinyXmlReader.content);
						}
						else if (tinyXmlReader.tagName.Equals("PackageItemID"))
						{
							packageItemID = Convert.ToInt32(tinyXmlReader.content);
						}
						else if (tinyXmlReader.tagName.Equals("CostType"))
						{
							costType = (CommonDefine.CostType)Convert.ToInt32(tinyXmlReader.content);
						}
						else if (tinyXmlReader.tagName.Equals("Cost"))
						{
							cost = Convert.ToInt32(tinyXmlReader.content);
						}
						else if (tinyXmlReader.tagName.Equals("IsDisplay"))
						{
							isDisplay = (Convert.ToInt32(tinyXmlReader.content) == 1);
						}
						else if (tinyXmlReader.tagName.Equals("ViewID"))
						{
							viewID = Convert.ToInt32(tinyXmlReader.content);
						}
						else if (tinyXmlReader.tagName.Equals("CashShopID"))
						{
							cashShopID = Convert.ToInt32(tinyXmlReader.content);
						}
						else if (tinyXmlReader.tagName.Equals("Badge"))
						{
							badge = (CommonDefine.BadgeType)Convert.ToInt32(tinyXmlReader.content);
						}
						else if (tinyXmlReader.tagName.Equals("ImageDesc"))
						{
							imageDesc = Convert.ToString(tinyXmlReader.content);
						}
					}
				}
				if (groupType == CommonDefine.EquipGroupType.BowlingAlley)
				{
					this.m_listBowlingAlley.Add(new EquipGroupShopInfo(iD, name, groupType, packageItemID, costType, cost, isDisplay, viewID, cashShopID, badge, imageDesc));
					// Folds this row's badge into the alley badge. Once Sale or New is held it
					// never changes, Hot can only be replaced by New, and any other held value is
					// replaced only while it is None. For example, rows with None, Hot, New give
					// None, then Hot, then New.
					switch (this.m_BowlingAlleyBadgeType)
					{
					case CommonDefine.BadgeType.Sale:
					case CommonDefine.BadgeType.New:
						break;
					case CommonDefine.BadgeType.Hot:
						if (badge == CommonDefine.BadgeType.New)
						{
							this.m_BowlingAlleyBadgeType = badge;
						}
						break;
					default:
						if (this.m_BowlingAlleyBadgeType == CommonDefine.BadgeType.None)
						{
							this.m_BowlingAlleyBadgeType = badge;
						}
						break;
					}
				}
				else if (groupType == CommonDefine.EquipGroupType.Country)
				{
					this.m_listCountry.Add(new EquipGroupShopInfo(iD, name, groupType, packageItemID, costType, cost, isDisplay, viewID, cashShopID, badge, imageDesc));
					// Uses the same fold as for alleys, plus one extra step: while
					// ABTestManager.Instance.IsNewPinLane is false, a held New gives way to a
					// later Sale. For example, Hot, New, Sale ends at Sale with the flag false,
					// and at New with it true.
					switch (this.m_CountryBadgeType)
					{
					case CommonDefine.BadgeType.Sale:
						break;
					case CommonDefine.BadgeType.New:
						if (!ABTestManager.Instance.IsNewPinLane && badge == CommonDefine.BadgeType.Sale)
						{
							this.m_CountryBadgeType = badge;
						}
						break;
					case CommonDefine.BadgeType.Hot:
						if (badge == CommonDefine.BadgeType.New)
						{
							this.m_CountryBadgeType = badge;
						}
						break;
					default:
						if (this.m_CountryBadgeType == CommonDefine.BadgeType.None)
						{
							this.m_CountryBadgeType = badge;
						}
						break;
					}
				}
			}
		}
	}

	/// <summary>
	/// Reads ball offers into m_listBallProductInfo and folds the badges of qualifying rows into
	/// m_BallBadgeType per tier.
	/// </summary>
	private void LoadBallInfo()
	{
		this.m_listBallProductInfo.Clear();
		byte[] cacheData = ResourceManager.Instance.GetCacheData("New_RefBallShop.xts");
		byte[] data = Galnevex_Xts.Decrypt(cacheData);
		TinyXmlReader tinyXmlReader = new TinyXmlReader(Utility.ToString(data));
		while (tinyXmlReader.Read())
		{
			if (!(tinyXmlReader.tagName != "Node") && tinyXmlReader.isOpeningTag)
			{
				int iD = 0;
				string codeName = string.Empty;
				int ballID = 0;
				int buyLevel = 0;
				CommonDefine.CostType unlockCostType = CommonDefine.CostType.Cash;
				int unlockCost = 0;
				CommonDefine.CostType buyCostType = CommonDefine.CostType.Cash;
				int buyCost = 0;
				int viewID = 0;
				int isDisplay = 0;
				int isDisplayB = 0;
				int isSale = 0;
				int cashShopID = 0;
				CommonDefine.BadgeType badge = CommonDefine.BadgeType.None;
				CommonDefine.EquipItemTier tier = CommonDefine.EquipItemTier.Normal;
				CommonDefine.CostType saleBuyCostType = CommonDefine.CostType.Cash;
				int saleBuyCost = 0;
				while (tinyXmlReader.Read("Node"))
				{
					if (tinyXmlReader.isOpeningTag)
					{
						if (tinyXmlReader.tagName.Equals("ID"))
						{
							iD = Convert.ToInt32(tinyXmlReader.content);
						}
						else if (tinyXmlReader.tagName.Equals("CodeName"))
						{
							codeName = Convert.ToString(tinyXmlReader.content);
						}
						else if (tinyXmlReader.tagName.Equals("RefBallID"))
						{
							ballID = Convert.ToInt32(tinyXmlReader.content);
						}
						else if (tinyXmlReader.tagName.Equals("BuyLevel"))
						{
							buyLevel = Convert.ToInt32(tinyXmlReader.content);
						}
						else if (tinyXmlReader.tagName.Equals("UnlockCostType"))
						{
							unlockCostType = (CommonDefine.CostType)Convert.ToInt32(tinyXmlReader.content);
						}
						else if (tinyXmlReader.tagName.Equals("UnlockCost"))
						{
							unlockCost = Convert.ToInt32(tinyXmlReader.content);
						}
						else if (tinyXmlReader.tagName.Equals("BuyCostType"))
						{
							buyCostType = (CommonDefine.CostType)Convert.ToInt32(tinyXmlReader.content);
						}
						else if (tinyXmlReader.tagName.Equals("BuyCost"))
						{
							buyCost = Convert.ToInt32(tinyXmlReader.content);
						}
						else if (tinyXmlReader.tagName.Equals("ViewID"))
						{
							viewID = Convert.ToInt32(tinyXmlReader.content);
						}
						else if (tinyXmlReader.tagName.Equals("IsDisplay"))
						{
							isDisplay = Convert.ToInt32(tinyXmlReader.content);
						}
						else if (tinyXmlReader.tagName.Equals("IsDisplayB"))
						{
							isDisplayB = Convert.ToInt32(tinyXmlReader.content);
						}
						else if (tinyXmlReader.tagName.Equals("ISSale"))
						{
							isSale = Convert.ToInt32(tinyXmlReader.content);
						}
						else if (tinyXmlReader.tagName.Equals("CashShopID"))
						{
							cashShopID = Convert.ToInt32(tinyXmlReader.content);
						}
						else if (tinyXmlReader.tagName.Equals("Badge"))
						{
							badge = (CommonDefine.BadgeType)Convert.ToInt32(tinyXmlReader.content);
						}
						else if (tinyXmlReader.tagName.Equals("Tier"))
						{
							// Tier is parsed as unsigned here, unlike the pin and lane loaders, so
							// a negative value throws OverflowException instead of being cast.
							tier = (CommonDefine.EquipItemTier)Convert.ToUInt32(tinyXmlReader.content);
						}
						else if (tinyXmlReader.tagName.Equals("SaleBuyCost"))
						{
							saleBuyCost = Convert.ToInt32(tinyXmlReader.content);
						}
						else if (tinyXmlReader.tagName.Equals("SaleBuyCostType"))
						{
							saleBuyCostType = (CommonDefine.CostType)Convert.ToInt32(tinyXmlReader.content);
						}
					}
				}
				// Every row is stored whatever its display flags; the flags only decide whether
				// the row affects badges.
				this.m_listBallProductInfo.Add(new BallShopProductInfo(iD, codeName, ballID, buyLevel, unlockCostType, unlockCost, buyCostType, buyCost, viewID, isDisplay, isDisplayB, isSale, cashShopID, badge, tier, saleBuyCost, saleBuyCostType));
				// Only rows with IsDisplayB of 1 or 2 count toward badges. When
				// AccountManager.Instance.IsDeliberate is true, the value 2 is excluded as well,
				// which leaves only 1.
				if (!AccountManager.Instance.IsDeliberate || isDisplayB != 2)
				{
					if (isDisplayB >= 1 && isDisplayB <= 2)
					{
						// Per tier, Sale ranks above New, which ranks above Hot. A held Sale
						// stays, New yields only to Sale, Hot yields to New or Sale, and a held
						// None takes the next row's badge. For example, Hot then New then Hot in
						// one tier ends at New.
						if (this.m_BallBadgeType.ContainsKey(tier))
						{
							switch (this.m_BallBadgeType[tier])
							{
							case CommonDefine.BadgeType.Sale:
								break;
							case CommonDefine.BadgeType.New:
								if (badge == CommonDefine.BadgeType.Sale)
								{
									this.m_BallBadgeType[tier] = badge;
								}
								break;
							case CommonDefine.BadgeType.Hot:
								if (badge == CommonDefine.BadgeType.New || badge == CommonDefine.BadgeType.Sale)
								{
									this.m_BallBadgeType[tier] = badge;
								}
								break;
							default:
								if (this.m_BallBadgeType[tier] == CommonDefine.BadgeType.None)
								{
									this.m_BallBadgeType[tier] = badge;
								}
								break;
							}
						}
						else
						{
							this.m_BallBadgeType.Add(tier, badge);
						}
					}
				}
			}
		}
	}

	/// <summary>
	/// Neither the pin loader nor the lane loader clears the shared list. Clearing it once here,
	/// before both run, keeps a reload from doubling the entries.
	/// </summary>
	private void LoadCollectEquipmentInfo()
	{
		this.m_listCollectEquipmentProductInfo.Clear();
		this.LoadPinInfo();
		this.LoadLaneInfo();
	}

	/// <summary>
	/// Reads pin offers into the shared equipment list as PinShopProductInfo entries and folds
	/// their badges per tier into m_PinBadgeType.
	/// </summary>
	private void LoadPinInfo()
	{
		byte[] cacheData = ResourceManager.Instance.GetCacheData("New_RefPinShop.xts");
		byte[] data = Galnevex_Xts.Decrypt(cacheData);
		TinyXmlReader tinyXmlReader = new TinyXmlReader(Utility.ToString(data));
		while (tinyXmlReader.Read())
		{
			if (!(tinyXmlReader.tagName != "Node") && tinyXmlReader.isOpeningTag)
			{
				string codeName = string.Empty;
				int pinID = 0;
				CommonDefine.CostType activeCostType = CommonDefine.CostType.Cash;
				int activeCost = 0;
				CommonDefine.CostType directCostType = CommonDefine.CostType.Cash;
				int directCost = 0;
				int viewID = 0;
				int isDisplay = 0;
				int isDisplayB = 0;
				int buyLevel = 0;
				CommonDefine.CostType buyCostType = CommonDefine.CostType.Cash;
				int buyCost = 0;
				int subBuyCash = 0;
				int cashShopID = 0;
				CommonDefine.BadgeType badge = CommonDefine.BadgeType.None;
				CommonDefine.EquipItemTier tier = CommonDefine.EquipItemTier.Normal;
				int isSale = 0;
				CommonDefine.CostType saleBuyCostType = CommonDefine.CostType.Cash;
				int saleBuyCost = 0;
				while (tinyXmlReader.Read("Node"))
				{
					if (tinyXmlReader.isOpeningTag)
					{
						if (tinyXmlReader.tagName.Equals("CodeName"))
						{
							codeName = Convert.ToString(tinyXmlReader.content);
						}
						else if (tinyXmlReader.tagName.Equals("PinID"))
						{
							pinID = Convert.ToInt32(tinyXmlReader.content);
						}
						else if (tinyXmlReader.tagName.Equals("ActiveCostType"))
						{
							activeCostType = (CommonDefine.CostType)Convert.ToInt32(tinyXmlReader.content);
						}
						else if (tinyXmlReader.tagName.Equals("ActiveCost"))
						{
							activeCost = Convert.ToInt32(tinyXmlReader.content);
						}
						else if (tinyXmlReader.tagName.Equals("DirectCostType"))
						{
							directCostType = (CommonDefine.CostType)Convert.ToInt32(tinyXmlReader.content);
						}
						else if (tinyXmlReader.tagName.Equals("DirectCost"))
						{
							directCost = Convert.ToInt32(tinyXmlReader.content);
						}
						else if (tinyXmlReader.tagName.Equals("ViewID"))
						{
							viewID = Convert.ToInt32(tinyXmlReader.content);
						}
						else if (tinyXmlReader.tagName.Equals("IsDisplay"))
						{
							isDisplay = Convert.ToInt32(tinyXmlReader.content);
						}
						else if (tinyXmlReader.tagName.Equals("IsDisplayB"))
						{
							isDisplayB = Convert.ToInt32(tinyXmlReader.content);
						}
						else if (tinyXmlReader.tagName.Equals("BuyLevel"))
						{
							buyLevel = Convert.ToInt32(tinyXmlReader.content);
						}
						else if (tinyXmlReader.tagName.Equals("BuyCostType"))
						{
							buyCostType = (CommonDefine.CostType)Convert.ToInt32(tinyXmlReader.content);
						}
						else if (tinyXmlReader.tagName.Equals("BuyCost"))
						{
							buyCost = Convert.ToInt32(tinyXmlReader.content);
						}
						else if (tinyXmlReader.tagName.Equals("SubBuyCash"))
						{
							subBuyCash = Convert.ToInt32(tinyXmlReader.content);
						}
						else if (tinyXmlReader.tagName.Equals("CashShopID"))
						{
							cashShopID = Convert.ToInt32(tinyXmlReader.content);
						}
						else if (tinyXmlReader.tagName.Equals("Badge"))
						{
							badge = (CommonDefine.BadgeType)Convert.ToInt32(tinyXmlReader.content);
						}
						else if (tinyXmlReader.tagName.Equals("Tier"))
						{
							// Tier is parsed as signed here, so a negative value is cast to an
							// unnamed tier instead of throwing.
							tier = (CommonDefine.EquipItemTier)Convert.ToInt32(tinyXmlReader.content);
						}
						else if (tinyXmlReader.tagName.Equals("ISSale"))
						{
							isSale = Convert.ToInt32(tinyXmlReader.content);
						}
						else if (tinyXmlReader.tagName.Equals("SaleBuyCostType"))
						{
							saleBuyCostType = (CommonDefine.CostType)Convert.ToInt32(tinyXmlReader.content);
						}
						else if (tinyXmlReader.tagName.Equals("SaleBuyCost"))
						{
							saleBuyCost = Convert.ToInt32(tinyXmlReader.content);
						}
					}
				}
				// The row is stored whatever its display flags. Unlike balls, no IsDeliberate
				// check applies, so IsDisplayB values of 1 and 2 both count toward badges.
				this.m_listCollectEquipmentProductInfo.Add(new PinShopProductInfo(pinID, codeName, activeCostType, activeCost, directCostType, directCost, isDisplay, isDisplayB, viewID, buyLevel, buyCostType, buyCost, subBuyCash, cashShopID, badge, tier, isSale, saleBuyCostType, saleBuyCost));
				if (isDisplayB >= 1 && isDisplayB <= 2)
				{
					// Applies the same per-tier Sale, New, Hot priority as balls. The first
					// qualifying row of a tier stores its badge directly.
					if (this.m_PinBadgeType.ContainsKey(tier))
					{
						switch (this.m_PinBadgeType[tier])
						{
						case CommonDefine.BadgeType.Sale:
							break;
						case CommonDefine.BadgeType.New:
							if (badge == CommonDefine.BadgeType.Sale)
							{
								this.m_PinBadgeType[tier] = badge;
							}
							break;
						case CommonDefine.BadgeType.Hot:
							if (badge == CommonDefine.BadgeType.New || badge == CommonDefine.BadgeType.Sale)
							{
								this.m_PinBadgeType[tier] = badge;
							}
							break;
						default:
							if (this.m_PinBadgeType[tier] == CommonDefine.BadgeType.None)
							{
								this.m_PinBadgeType[tier] = badge;
							}
							break;
						}
					}
					else
					{
						this.m_PinBadgeType.Add(tier, badge);
					}
				}
			}
		}
	}

	/// <summary>
	/// Reads lane offers and appends them to the shared list after the pins, as LaneShopProductInfo
	/// entries. Their badges fold per tier into m_LaneBadgeType.
	/// </summary>
	private void LoadLaneInfo()
	{
		byte[] cacheData = ResourceManager.Instance.GetCacheData("New_RefLaneShop.xts");
		byte[] data = Galnevex_Xts.Decrypt(cacheData);
		TinyXmlReader tinyXmlReader = new TinyXmlReader(Utility.ToString(data));
		while (tinyXmlReader.Read())
		{
			if (!(tinyXmlReader.tagName != "Node") && tinyXmlReader.isOpeningTag)
			{
				string codeName = string.Empty;
				int laneID = 0;
				CommonDefine.CostType activeCostType = CommonDefine.CostType.Cash;
				int activeCost = 0;
				CommonDefine.CostType directCostType = CommonDefine.CostType.Cash;
				int directCost = 0;
				int viewID = 0;
				int isDisplay = 0;
				int isDisplayB = 0;
				int buyLevel = 0;
				CommonDefine.CostType buyCostType = CommonDefine.CostType.Cash;
				int buyCost = 0;
				int subBuyCash = 0;
				int cashShopID = 0;
				CommonDefine.BadgeType badge = CommonDefine.BadgeType.None;
				CommonDefine.EquipItemTier tier = CommonDefine.EquipItemTier.Normal;
				int isSale = 0;
				CommonDefine.CostType saleBuyCostType = CommonDefine.CostType.Cash;
				int saleBuyCost = 0;
				while (tinyXmlReader.Read("Node"))
				{
					if (tinyXmlReader.isOpeningTag)
					{
						if (tinyXmlReader.tagName.Equals("CodeName"))
						{
							codeName = Convert.ToString(tinyXmlReader.content);
						}
						else if (tinyXmlReader.tagName.Equals("LaneID"))
						{
							laneID = Convert.ToInt32(tinyXmlReader.content);
						}
						else if (tinyXmlReader.tagName.Equals("ActiveCostType"))
						{
							activeCostType = (CommonDefine.CostType)Convert.ToInt32(tinyXmlReader.content);
						}
						else if (tinyXmlReader.tagName.Equals("ActiveCost"))
						{
							activeCost = Convert.ToInt32(tinyXmlReader.content);
						}
						else if (tinyXmlReader.tagName.Equals("DirectCostType"))
						{
							directCostType = (CommonDefine.CostType)Convert.ToInt32(tinyXmlReader.content);
						}
						else if (tinyXmlReader.tagName.Equals("DirectCost"))
						{
							directCost = Convert.ToInt32(tinyXmlReader.content);
						}
						else if (tinyXmlReader.tagName.Equals("ViewID"))
						{
							viewID = Convert.ToInt32(tinyXmlReader.content);
						}
						else if (tinyXmlReader.tagName.Equals("IsDisplay"))
						{
							isDisplay = Convert.ToInt32(tinyXmlReader.content);
						}
						else if (tinyXmlReader.tagName.Equals("IsDisplayB"))
						{
							isDisplayB = Convert.ToInt32(tinyXmlReader.content);
						}
						else if (tinyXmlReader.tagName.Equals("BuyLevel"))
						{
							buyLevel = Convert.ToInt32(tinyXmlReader.content);
						}
						else if (tinyXmlReader.tagName.Equals("BuyCostType"))
						{
							buyCostType = (CommonDefine.CostType)Convert.ToInt32(tinyXmlReader.content);
						}
						else if (tinyXmlReader.tagName.Equals("BuyCost"))
						{
							buyCost = Convert.ToInt32(tinyXmlReader.content);
						}
						else if (tinyXmlReader.tagName.Equals("SubBuyCash"))
						{
							subBuyCash = Convert.ToInt32(tinyXmlReader.content);
						}
						else if (tinyXmlReader.tagName.Equals("CashShopID"))
						{
							cashShopID = Convert.ToInt32(tinyXmlReader.content);
						}
						else if (tinyXmlReader.tagName.Equals("Badge"))
						{
							badge = (CommonDefine.BadgeType)Convert.ToInt32(tinyXmlReader.content);
						}
						else if (tinyXmlReader.tagName.Equals("Tier"))
						{
							tier = (CommonDefine.EquipItemTier)Convert.ToInt32(tinyXmlReader.content);
						}
						else if (tinyXmlReader.tagName.Equals("ISSale"))
						{
							isSale = Convert.ToInt32(tinyXmlReader.content);
						}
						else if (tinyXmlReader.tagName.Equals("SaleBuyCostType"))
						{
							saleBuyCostType = (CommonDefine.CostType)Convert.ToInt32(tinyXmlReader.content);
						}
						else if (tinyXmlReader.tagName.Equals("SaleBuyCost"))
						{
							saleBuyCost = Convert.ToInt32(tinyXmlReader.content);
						}
					}
				}
				// The row is stored regardless of display flags. As with pins, IsDisplayB of 1 or
				// 2 makes it count toward the lane badge of its tier.
				this.m_listCollectEquipmentProductInfo.Add(new LaneShopProductInfo(laneID, codeName, activeCostType, activeCost, directCostType, directCost, isDisplay, isDisplayB, viewID, buyLevel, buyCostType, buyCost, subBuyCash, cashShopID, badge, tier, isSale, saleBuyCostType, saleBuyCost));
				if (isDisplayB >= 1 && isDisplayB <= 2)
				{
					// Applies the same per-tier fold as pins. For example, New then Sale then Hot
					// in one tier ends at Sale.
					if (this.m_LaneBadgeType.ContainsKey(tier))
					{
						switch (this.m_LaneBadgeType[tier])
						{
						case CommonDefine.BadgeType.Sale:
							break;
						case CommonDefine.BadgeType.New:
							if (badge == CommonDefine.BadgeType.Sale)
							{
								this.m_LaneBadgeType[tier] = badge;
							}
							break;
						case CommonDefine.BadgeType.Hot:
							if (badge == CommonDefine.BadgeType.New || badge == CommonDefine.BadgeType.Sale)
							{
								this.m_LaneBadgeType[tier] = badge;
							}
							break;
						default:
							if (this.m_LaneBadgeType[tier] == CommonDefine.BadgeType.None)
							{
								this.m_LaneBadgeType[tier] = badge;
							}
							break;
						}
					}
					else
					{
						this.m_LaneBadgeType.Add(tier, badge);
					}
				}
			}
		}
	}

	/// <summary>
	/// Reads the in-game item price table into m_listIngameItemProductInfo in file order.
	/// </summary>
	private void LoadIngameItemProductInfo()
	{
		this.m_listIngameItemProductInfo.Clear();
		byte[] cacheData = ResourceManager.Instance.GetCacheData("New_RefInGameShop.xts");
		byte[] data = Galnevex_Xts.Decrypt(cacheData);
		TinyXmlReader tinyXmlReader = new TinyXmlReader(Utility.ToString(data));
		while (tinyXmlReader.Read())
		{
			if (!(tinyXmlReader.tagName != "Node") && tinyXmlReader.isOpeningTag)
			{
				int id = 0;
				int itemId = 0;
				CommonDefine.CostType costType = CommonDefine.CostType.Cash;
				int costValue = 0;
				while (tinyXmlReader.Read("Node"))
				{
					if (tinyXmlReader.tagName == "ID" && tinyXmlReader.isOpeningTag)
					{
						id = Convert.ToInt32(tinyXmlReader.content);
					}
					if (tinyXmlReader.tagName == "ItemID" && tinyXmlReader.isOpeningTag)
					{
						itemId = Convert.ToInt32(tinyXmlReader.content);
					}
					if (tinyXmlReader.tagName == "CostType" && tinyXmlReader.isOpeningTag)
					{
						costType = (CommonDefine.CostType)Convert.ToInt32(tinyXmlReader.content);
					}
					if (tinyXmlReader.tagName == "Cost" && tinyXmlReader.isOpeningTag)
					{
						costValue = Convert.ToInt32(tinyXmlReader.content);
					}
				}
				// Rows are kept even with duplicate item IDs. GetIngameItemProductInfoCost returns
				// the first row whose item ID matches.
				this.m_listIngameItemProductInfo.Add(new IngameItemProductInfo(id, itemId, costType, costValue));
			}
		}
	}

	/// <summary>
	/// Searches every bucket linearly and returns the first row with this ID, or null. Dictionary
	/// enumeration order is not specified, so if two buckets held the same ID, which row wins would
	/// not be fixed.
	/// </summary>
	public CashShopInfo GetCashShopInfo(int id)
	{
		using (Dictionary<CommonDefine.ProductType, List<CashShopInfo>>.ValueCollection.Enumerator enumerator = this.m_dictCashShopInfo.Values.GetEnumerator())
		{
			while (enumerator.MoveNext())
			{
				List<CashShopInfo> infos = enumerator.Current;
				using (List<CashShopInfo>.Enumerator enumerator2 = infos.GetEnumerator())
				{
					while (enumerator2.MoveNext())
					{
						CashShopInfo info = enumerator2.Current;
						if (info.id == id)
						{
							return info;
						}
					}
				}
			}
		}
		return null;
	}

	/// <summary>
	/// Searches the same way by store product ID; null means no kept row carries that ID.
	/// </summary>
	public CashShopInfo GetCashShopInfoFromProductID(string productID)
	{
		using (Dictionary<CommonDefine.ProductType, List<CashShopInfo>>.ValueCollection.Enumerator enumerator = this.m_dictCashShopInfo.Values.GetEnumerator())
		{
			while (enumerator.MoveNext())
			{
				List<CashShopInfo> infos = enumerator.Current;
				using (List<CashShopInfo>.Enumerator enumerator2 = infos.GetEnumerator())
				{
					while (enumerator2.MoveNext())
					{
						CashShopInfo info = enumerator2.Current;
						if (info.productId == productID)
						{
							return info;
						}
					}
				}
			}
		}
		return null;
	}

	/// <summary>
	/// Returns a new array copied from the bucket. A type that LoadCashShopInfo did not create
	/// makes the indexer throw KeyNotFoundException.
	/// </summary>
	public CashShopInfo[] GetCashShopInfos(CommonDefine.ProductType type)
	{
		return this.m_dictCashShopInfo[type].ToArray();
	}

	/// <summary>
	/// Returns a copy of every row of the package in file order, or null for an unknown ID.
	/// </summary>
	public PackageItemInfo[] GetPackageItemInfos(int packageID)
	{
		if (this.m_listPackageItemInfo.ContainsKey(packageID))
		{
			return this.m_listPackageItemInfo[packageID].ToArray();
		}
		return null;
	}

	/// <summary>
	/// Returns the first row of the package in file order, or null when the ID is unknown or its
	/// list is empty.
	/// </summary>
	public PackageItemInfo GetPackageItemInfo(int packageID)
	{
		if (this.m_listPackageItemInfo.ContainsKey(packageID))
		{
			if (this.m_listPackageItemInfo[packageID].Count == 0)
			{
				return null;
			}
			return this.m_listPackageItemInfo[packageID][0];
		}
		return null;
	}

	/// <summary>
	/// Returns an empty string rather than null when the ID is unknown.
	/// </summary>
	public string GetPopupEventURL(int id)
	{
		CashShopInfo cashShopInfo = this.GetCashShopInfo(id);
		if (cashShopInfo != null)
		{
			return cashShopInfo.popupUrl;
		}
		return string.Empty;
	}

	/// <summary>
	/// Returns the live list rather than a copy. Callers see a later Load's contents, and any
	/// change they make alters this manager's state.
	/// </summary>
	public List<EquipGroupShopInfo> GetBowlingAlleyInfos()
	{
		return this.m_listBowlingAlley;
	}

	public List<EquipGroupShopInfo> GetCountryInfos()
	{
		return this.m_listCountry;
	}

	/// <summary>
	/// Searches bowling alleys first, then countries, so an ID present in both resolves to the
	/// bowling alley entry.
	/// </summary>
	public EquipGroupShopInfo GetEquipGroupInfo(int id)
	{
		for (int i = 0; i < this.m_listBowlingAlley.Count; i++)
		{
			if (this.m_listBowlingAlley[i] != null)
			{
				if (this.m_listBowlingAlley[i].ID == id)
				{
					return this.m_listBowlingAlley[i];
				}
			}
		}
		for (int j = 0; j < this.m_listCountry.Count; j++)
		{
			if (this.m_listCountry[j] != null)
			{
				if (this.m_listCountry[j].ID == id)
				{
					return this.m_listCountry[j];
				}
			}
		}
		return null;
	}

	/// <summary>
	/// Matches on PackageItemID with the same alleys-before-countries order; null when neither list
	/// has the package.
	/// </summary>
	public EquipGroupShopInfo GetEquipGroupInfoPackageID(int packageID)
	{
		for (int i = 0; i < this.m_listBowlingAlley.Count; i++)
		{
			if (this.m_listBowlingAlley[i] != null)
			{
				if (this.m_listBowlingAlley[i].PackageItemID == packageID)
				{
					return this.m_listBowlingAlley[i];
				}
			}
		}
		for (int j = 0; j < this.m_listCountry.Count; j++)
		{
			if (this.m_listCountry[j] != null)
			{
				if (this.m_listCountry[j].PackageItemID == packageID)
				{
					return this.m_listCountry[j];
				}
			}
		}
		return null;
	}

	public EquipGroupShopInfo GetBowlingAlleyInfo(int id)
	{
		for (int i = 0; i < this.m_listBowlingAlley.Count; i++)
		{
			if (this.m_listBowlingAlley[i] != null)
			{
				if (this.m_listBowlingAlley[i].ID == id)
				{
					return this.m_listBowlingAlley[i];
				}
			}
		}
		return null;
	}

	public EquipGroupShopInfo GetCountryInfo(int id)
	{
		for (int i = 0; i < this.m_listCountry.Count; i++)
		{
			if (this.m_listCountry[i] != null)
			{
				if (this.m_listCountry[i].ID == id)
				{
					return this.m_listCountry[i];
				}
			}
		}
		return null;
	}

	/// <summary>
	/// Returns a copy, so callers can reorder or filter it without touching the catalog.
	/// </summary>
	public BallShopProductInfo[] GetBallProductInfos()
	{
		return this.m_listBallProductInfo.ToArray();
	}

	/// <summary>
	/// Matches on the entry's ballId field rather than on the shop row ID, and returns the first
	/// match in file order.
	/// </summary>
	public BallShopProductInfo GetBallProductInfo(int id)
	{
		for (int i = 0; i < this.m_listBallProductInfo.Count; i++)
		{
			if (this.m_listBallProductInfo[i] != null)
			{
				if (this.m_listBallProductInfo[i].ballId == id)
				{
					return this.m_listBallProductInfo[i];
				}
			}
		}
		return null;
	}

	/// <summary>
	/// Filters the shared pin and lane list by entry type into a new array, keeping load order.
	/// </summary>
	public CollectEquipmentShopProductInfo[] GetCollectEquipmentProductInfo(CollectEquipmentShopProductInfo.Type type)
	{
		List<CollectEquipmentShopProductInfo> list = new List<CollectEquipmentShopProductInfo>();
		using (List<CollectEquipmentShopProductInfo>.Enumerator enumerator = this.m_listCollectEquipmentProductInfo.GetEnumerator())
		{
			while (enumerator.MoveNext())
			{
				CollectEquipmentShopProductInfo current = enumerator.Current;
				if (current.type == type)
				{
					list.Add(current);
				}
			}
		}
		return list.ToArray();
	}

	/// <summary>
	/// The first entry whose id matches wins, whatever its type. Since pins are appended first, a
	/// pin shadows a lane with the same id.
	/// </summary>
	public CollectEquipmentShopProductInfo GetCollectEquipmentProductInfo(int id)
	{
		using (List<CollectEquipmentShopProductInfo>.Enumerator enumerator = this.m_listCollectEquipmentProductInfo.GetEnumerator())
		{
			while (enumerator.MoveNext())
			{
				CollectEquipmentShopProductInfo current = enumerator.Current;
				if (current.id == id)
				{
					return current;
				}
			}
		}
		return null;
	}

    /// <summary>
    /// Returns a copy of the kept cash shop product IDs, in file order and including any
    /// duplicates.
    /// </summary>
    public string[] GetStoreProductIds()
    {
        return this.m_listStoreProductId.ToArray();
    }

    /// <summary>
    /// Prefers the store's formatted price from InAppManager. When that is null or empty, the table
    /// price is formatted through the ShopProductSlot_Cost_Store localization key with "USD" and
    /// the given cost, such as 4.99.
    /// </summary>
    public string GetStoreCost(string storeProductId, float defaultcost)
    {
        string formattedPrice = InAppManager.Instance.GetStoreProductFormatedPrice(storeProductId);
        if (string.IsNullOrEmpty(formattedPrice))
        {
            return Localization.Get("ShopProductSlot_Cost_Store", new object[]
            {
                "USD",
                defaultcost
            });
        }
        return formattedPrice;
    }

    /// <summary>
    /// Formats the price of the cash row with this ID. An unknown ID yields the literal "???"
    /// instead of a price.
    /// </summary>
    public string GetStoreCostForCashID(int cashShopID)
    {
        CashShopInfo cashShopInfo = ShopInfoManager.Instance.GetCashShopInfo(cashShopID);
        if (cashShopInfo != null)
        {
            return this.GetStoreCost(cashShopInfo.productId, cashShopInfo.price);
        }
        return "???";
    }

    /// <summary>
    /// The Rewind cost comes from ShardConfigInfo rather than the table. Other items are matched by
    /// casting the enum to int and comparing it with itemId, and 0 is returned when no row matches.
    /// </summary>
    public int GetIngameItemProductInfoCost(CommonDefine.InGameItem itemType)
	{
		if (itemType == CommonDefine.InGameItem.Rewind)
		{
			return ShardConfigInfo.Instance.RewindCostValue;
		}
		using (List<IngameItemProductInfo>.Enumerator enumerator = this.m_listIngameItemProductInfo.GetEnumerator())
		{
			while (enumerator.MoveNext())
			{
				IngameItemProductInfo current = enumerator.Current;
				if (current.itemId == (int)itemType)
				{
					return current.costValue;
				}
			}
		}
		return 0;
	}

	/// <summary>
	/// Stores an absolute deadline from the local clock. For example, remainTime 3600 passed at
	/// 12:00 records 13:00. Calling again for the same ID replaces the deadline.
	/// </summary>
	public void ProductRemainTime(int id, double remainTime)
	{
		if (this.m_dictProductRemainTime.ContainsKey(id))
		{
			this.m_dictProductRemainTime[id] = DateTime.Now.AddSeconds(remainTime);
		}
		else
		{
			this.m_dictProductRemainTime.Add(id, DateTime.Now.AddSeconds(remainTime));
		}
	}

	/// <summary>
	/// True for any sales policy other than Always.
	/// </summary>
	public bool IsLimitTimeProduct(int id)
	{
		CashShopInfo cashShopInfo = this.GetCashShopInfo(id);
		return cashShopInfo.shopSalesPolicy != CommonDefine.ShopSalesPolicy.Always;
	}

	/// <summary>
	/// Decides whether a cash product is still on sale. An unknown ID is false and Always is true.
	/// BeginnerLimitTime depends only on account age. NonPULimit is first checked against
	/// SaleEndDate, and every remaining policy falls through to the stored deadline.
	/// </summary>
	public bool IsInProductRemainTime(int id)
	{
		CashShopInfo cashShopInfo = this.GetCashShopInfo(id);
		if (cashShopInfo == null)
		{
			return false;
		}
		CommonDefine.ShopSalesPolicy shopSalesPolicy = cashShopInfo.shopSalesPolicy;
		if (shopSalesPolicy == CommonDefine.ShopSalesPolicy.Always)
		{
			return true;
		}
		if (shopSalesPolicy == CommonDefine.ShopSalesPolicy.BeginnerLimitTime)
		{
			// For example, an activePeriod of 86400 (24 hours) and an account lifetime of 90000
			// seconds give false.
			return AccountManager.Instance.LifeTime.TotalSeconds < (double)cashShopInfo.activePeriod;
		}
		if (shopSalesPolicy == CommonDefine.ShopSalesPolicy.NonPULimit)
		{
			DateTime saleEndDate = cashShopInfo.SaleEndDate;
			// A passed or current SaleEndDate ends the sale. Otherwise NonPULimit still has to
			// pass the stored deadline check below.
			if ((saleEndDate - DateTime.Now).TotalSeconds <= 0)
			{
				return false;
			}
		}
		DateTime endTime;
		// With no recorded deadline the product counts as on sale; otherwise it stays on sale
		// until DateTime.Now reaches the deadline.
		return !this.m_dictProductRemainTime.TryGetValue(id, out endTime) || DateTime.Now < endTime;
	}

	/// <summary>
	/// Returns the time left under the same rules as IsInProductRemainTime. The span can be
	/// negative once time has run out; for example, an activePeriod of 86400 and a lifetime of
	/// 90000 give -3600 seconds. It returns false only when no recorded deadline exists for the
	/// other policies, which includes Always.
	/// </summary>
	public bool TryGetProductRemainTime(CashShopInfo info, out TimeSpan ts)
	{
		if (info.shopSalesPolicy == CommonDefine.ShopSalesPolicy.BeginnerLimitTime)
		{
			ts = TimeSpan.FromSeconds((double)info.activePeriod - AccountManager.Instance.LifeTime.TotalSeconds);
			return true;
		}
		if (info.shopSalesPolicy == CommonDefine.ShopSalesPolicy.NonPULimit)
		{
			DateTime saleEndDate = info.SaleEndDate;
			ts = saleEndDate - DateTime.Now;
			return true;
		}
		DateTime endTime;
		if (this.m_dictProductRemainTime.TryGetValue(info.id, out endTime))
		{
			ts = endTime - DateTime.Now;
			return true;
		}
		ts = default(TimeSpan);
		return false;
	}

	/// <summary>
	/// Combines the title badges of every EquipTitleType value from Ball through BowlingAlley.
	/// While IsNewPinLane is true, nothing is combined and the result stays None. Otherwise a Sale
	/// on any title returns Sale at once, and among the other values the last non-None title in
	/// enum order wins.
	/// </summary>
	public CommonDefine.BadgeType GetMainBadgeType()
	{
		CommonDefine.BadgeType result = CommonDefine.BadgeType.None;
		for (CommonDefine.EquipTitleType equipTitleType = CommonDefine.EquipTitleType.Ball; equipTitleType <= CommonDefine.EquipTitleType.BowlingAlley; equipTitleType++)
		{
			CommonDefine.BadgeType titleBadgeType = this.GetTitleBadgeType(equipTitleType);
			if (!ABTestManager.Instance.IsNewPinLane)
			{
				if (titleBadgeType == CommonDefine.BadgeType.Sale)
				{
					result = CommonDefine.BadgeType.Sale;
					break;
				}
				if (titleBadgeType != CommonDefine.BadgeType.None)
				{
					result = titleBadgeType;
				}
			}
		}
		return result;
	}

	/// <summary>
	/// Bowling alley and country return their folded fields directly. Ball, pin and lane reduce
	/// their per-tier dictionary over the tiers from Normal through Special in enum order.
	/// </summary>
	public CommonDefine.BadgeType GetTitleBadgeType(CommonDefine.EquipTitleType title_type)
	{
		if (title_type == CommonDefine.EquipTitleType.BowlingAlley)
		{
			return this.m_BowlingAlleyBadgeType;
		}
		if (title_type == CommonDefine.EquipTitleType.Country)
		{
			return this.m_CountryBadgeType;
		}
		CommonDefine.BadgeType result = CommonDefine.BadgeType.None;
		CommonDefine.EquipItemTier equipItemTier = CommonDefine.EquipItemTier.Special;
		Dictionary<CommonDefine.EquipItemTier, CommonDefine.BadgeType> dictionary = new Dictionary<CommonDefine.EquipItemTier, CommonDefine.BadgeType>();
		switch (title_type)
		{
		case CommonDefine.EquipTitleType.Ball:
			dictionary = this.m_BallBadgeType;
			break;
		case CommonDefine.EquipTitleType.Pin:
			dictionary = this.m_PinBadgeType;
			break;
		case CommonDefine.EquipTitleType.Lane:
			dictionary = this.m_LaneBadgeType;
			break;
		default:
			return CommonDefine.BadgeType.None;
		}
		// A category with no qualifying rows at all has no tiers, so it shows no badge.
		if (dictionary.Count <= 0)
		{
			return CommonDefine.BadgeType.None;
		}
		// Without IsNewPinLane, Sale in any scanned tier wins immediately; otherwise the last tier
		// with a non-None badge wins. While IsDeliberate is true, the Special tier is ignored. For
		// example, Normal Hot and Special New give New.
		if (!ABTestManager.Instance.IsNewPinLane)
		{
			for (CommonDefine.EquipItemTier tier = CommonDefine.EquipItemTier.Normal; tier <= equipItemTier; tier++)
			{
				if (dictionary.ContainsKey(tier))
				{
					if (!AccountManager.Instance.IsDeliberate || tier != CommonDefine.EquipItemTier.Special)
					{
						if (dictionary[tier] == CommonDefine.BadgeType.Sale)
						{
							result = CommonDefine.BadgeType.Sale;
							break;
						}
						if (dictionary[tier] != CommonDefine.BadgeType.None)
						{
							result = dictionary[tier];
						}
					}
				}
			}
		}
		else
		{
			// With IsNewPinLane, New wins immediately instead of Sale, and IsDeliberate does not
			// exclude Special. For example, Normal Sale and Special Hot give Hot.
			for (CommonDefine.EquipItemTier tier = CommonDefine.EquipItemTier.Normal; tier <= equipItemTier; tier++)
			{
				if (dictionary.ContainsKey(tier))
				{
					if (dictionary[tier] == CommonDefine.BadgeType.New)
					{
						result = CommonDefine.BadgeType.New;
						break;
					}
					if (dictionary[tier] != CommonDefine.BadgeType.None)
					{
						result = dictionary[tier];
					}
				}
			}
		}
		return result;
	}

	/// <summary>
	/// Returns the folded badge held for one tier of ball, pin or lane, without the IsDeliberate or
	/// IsNewPinLane filtering of GetTitleBadgeType. It returns None for other titles and for tiers
	/// with no qualifying row.
	/// </summary>
	public CommonDefine.BadgeType GetSubBadgeType(CommonDefine.EquipTitleType title_type, CommonDefine.EquipItemTier sub_type)
	{
		Dictionary<CommonDefine.EquipItemTier, CommonDefine.BadgeType> dictionary = new Dictionary<CommonDefine.EquipItemTier, CommonDefine.BadgeType>();
		switch (title_type)
		{
		case CommonDefine.EquipTitleType.Ball:
			dictionary = this.m_BallBadgeType;
			break;
		case CommonDefine.EquipTitleType.Pin:
			dictionary = this.m_PinBadgeType;
			break;
		case CommonDefine.EquipTitleType.Lane:
			dictionary = this.m_LaneBadgeType;
			break;
		default:
			return CommonDefine.BadgeType.None;
		}
		if (dictionary.ContainsKey(sub_type))
		{
			return dictionary[sub_type];
		}
		return CommonDefine.BadgeType.None;
	}

	/// <summary>
	/// A plain stored flag that callers set and read. The shop logic here does not consult it.
	/// </summary>
	public bool NonPUSale
	{
		get
		{
			return this.m_bNonPuSale;
		}
		set
		{
			this.m_bNonPuSale = value;
		}
	}

    /// <summary>
    /// Bonus window end time, compared against server time, not the local clock used by the sale
    /// deadlines.
    /// </summary>
    public DateTime RePurchaseBonusEndTime
    {
        get
        {
            return this.dtRePurchaseBonusEndTime;
        }
        set
        {
            this.dtRePurchaseBonusEndTime = value;
        }
    }

    /// <summary>
    /// True while server time is earlier than RePurchaseBonusEndTime. With the end time left at
    /// DateTime's default, the difference is positive and the window is closed.
    /// </summary>
    public bool IsPurchaseBonusTime
    {
        get
        {
            if ((BKNetwork.Instance.ServerTime - RePurchaseBonusEndTime).TotalSeconds < 0)
            {
                return true;
            }

            return false;
        }
    }

    /// <summary>
    /// True only while the bonus window is open and the cash row is flagged isRepurchaseBonus. An
    /// unknown ID gives false.
    /// </summary>
    public bool IsPurchaseBonus(int iItemId)
    {
        bool bRet = false;
        bool bIsBonusItem = false;

        CashShopInfo info = GetCashShopInfo(iItemId);
        if( info != null)
            bIsBonusItem = info.isRepurchaseBonus;

        if (IsPurchaseBonusTime && bIsBonusItem)
        {
            bRet = true;
        }

        return bRet;
    }
    /// <summary>
    /// Creates a fresh info object on first read when none is set. Assigning null makes the next
    /// read create a new one.
    /// </summary>
    public CRepurchaseBonusInfo CRepurchaseBonusInfo
    {
        get
        {
            if(cRepurchaseBonusInfo == null)
            {
                cRepurchaseBonusInfo = new CRepurchaseBonusInfo();
            }
            return this.cRepurchaseBonusInfo;
        }
        set
        {
            this.cRepurchaseBonusInfo = value;
        }
    }
}
