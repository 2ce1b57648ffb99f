/*
 * Plain data records for the shop catalogue: cash-store listings, package contents, in-game item,
 * character, equipment-group, ball, pin and lane products, and chip refill ranges. Each class is a
 * set of public fields filled by a constructor that copies its parameters one to one, with no
 * checks, conversions or derived values, so whoever builds these records must pass arguments in
 * exactly the parameter order. No field holds a reference to another record; links between records
 * are plain integer IDs such as packageItemID, CashShopID and shopProductId, and nothing here
 * resolves them. Pin and lane products share one base class and differ only in the type tag their
 * constructors set.
 */
using System;
using UnityEngine;

/// <summary>
/// 현금으로 구매할수 있는 상품 리스트
/// </summary>
public class CashShopInfo
{
    /// <summary>
    /// Key of this listing; other records point back to it through their CashShopID or
    /// shopProductId values.
    /// </summary>
    public int id;// 아이디 		
    public CommonDefine.ProductType productType; // 상품 타입
    public string productName; // 상품이름 	
    public string productId; // 게임 스토어 소비 ID 
    public string productDesc; // 설명
    public int packageItemID; // bal 은 ID, pin 은 PIN, Lane 은 Lane ID , ingameItem 은 ingameitem id 	
    public bool isRepurchase;// 재구매 - 패키지샵에서 타입 Lan+Ball 인 재구매 상품만 true
    public CommonDefine.ShopSalesPolicy shopSalesPolicy;// 특가기준
    public CommonDefine.ButtonType buttonType; // 버튼타입 1 : 홈 2 : 패키지 3 : 장비샵 4 : 재료 샵 5 : 골드샵 6 : 캐시샵 
    public DateTime SaleEndDate; // 세일 끝나는 시각
    public float activePeriod; // 기간
    public float retailPrice; // 정가
    public float price; // 할인가
    public float discountRate; // 할인율
    public bool isBestDeal; // 베스트다
    public string shopUrl; // 노출화면
    public string popupUrl; // 팝업
    public int viewID;	// 아트 적용할 ID
    public bool isDisplay; // 버튼 표시 여부 (T/F)
    public int salePercentage; // 할인율
    public bool isRepurchaseBonus; // 재구매보너스 유무
    public int repurchaseBonusType; // 재구매보너스 공식 타입
    public long repurchaseBonusValue; // 재구매보너스 값
    /// <summary>
    /// Copies all 23 arguments into the fields of the same name. Nothing is computed or validated,
    /// so price, retailPrice, discountRate and salePercentage are kept exactly as passed and are
    /// not derived from one another here.
    /// </summary>
    public CashShopInfo(int   _id, CommonDefine.ProductType   _productType, string   _productName, string   _productId, string   _productDesc, int   _packageItemID, bool   _isRepurchase, CommonDefine.ShopSalesPolicy   _shopSalesPolicy, CommonDefine.ButtonType   _buttonType, DateTime   _SaleEndDate, float   _activePeriod, float   _retailPrice, float   _price, float   _discountRate, bool   _isBestDeal, string   _shopUrl, string   _popupUrl, int    _viewID, bool    _isDisplay, int    _salePercentage, bool    _isRepurchaseBonus, int    _repurchaseBonusType, long    _repurchaseBonusValue)
    {
        id = _id;
        productType = _productType;
        productName = _productName;
        productId = _productId;
        productDesc = _productDesc;
        packageItemID = _packageItemID;
        isRepurchase = _isRepurchase;
        shopSalesPolicy = _shopSalesPolicy;
        buttonType = _buttonType;
        SaleEndDate = _SaleEndDate;
        activePeriod = _activePeriod;
        retailPrice = _retailPrice;
        price = _price;
        discountRate = _discountRate;
        isBestDeal = _isBestDeal;
        shopUrl = _shopUrl;
        popupUrl = _popupUrl;
        viewID = _viewID;
        isDisplay = _isDisplay;
        salePercentage = _salePercentage;
        isRepurchaseBonus = _isRepurchaseBonus;
        repurchaseBonusType = _repurchaseBonusType;
        repurchaseBonusValue = _repurchaseBonusValue;
    }
}

/// <summary>
/// One reward line of a package. The base amount and EventAmount are kept as separate longs, and
/// the constructor never adds them together.
/// </summary>
public class PackageItemInfo
{
    public int id;
    public CommonDefine.PackageItemType packageItemType;
    public int itemId;
    /// <summary>
    /// Held alongside amount rather than computed from it; any comparison between the two is left
    /// to the code that reads the record.
    /// </summary>
    public long retailAmount; // 패키지 정가
    public long amount; // 지급량
    public long EventAmount; // 추가 지급량
    public int iconID;
    public PackageItemInfo(int _id, CommonDefine.PackageItemType _packageItemType, int _itemId, long _retailAmount, long _amount, long _EventAmount, int _iconID)
    {
        id = _id;
        packageItemType = _packageItemType;
        itemId = _itemId;
        retailAmount = _retailAmount;
        amount = _amount;
        EventAmount = _EventAmount;
        iconID = _iconID;
    }
}

/// <summary>
/// Price of a single in-game item, given as a currency kind plus an int amount.
/// </summary>
public class IngameItemProductInfo
{
    public int id;
    public int itemId;
    public CommonDefine.CostType costType;
    public int costValue;
    public IngameItemProductInfo(int _id, int _itemId, CommonDefine.CostType _costType, int _costValue)
    {
        id = _id;
        itemId = _itemId;
        costType = _costType;
        costValue = _costValue;
    }
}

/// <summary>
/// Character product carrying two independent prices, one for unlock and one for buy, each a cost
/// type paired with an int value.
/// </summary>
public class CharShopProductInfo
{
    public int id;
    public string codeName;
    public int CharId;
    public int buyLevel;
    public CommonDefine.CostType unlockCostType;
    public int unlockCostValue;
    public CommonDefine.CostType buyCostType;
    public int buyCostValue;
    public int viewId;
    public int displayType;
    public int salePercentage;
    public int Period;

    /// <summary>
    /// Stores every argument unchanged; buyLevel, salePercentage and Period are kept as given,
    /// without any range checks.
    /// </summary>
    public CharShopProductInfo(int   _id, string   _codeName, int   _CharId, int   _buyLevel
        , CommonDefine.CostType   _unlockCostType, int   _unlockCostValue, CommonDefine.CostType   _buyCostType, int   _buyCostValue
        , int   _viewId, int    _displayType, int    _salePercentage, int    _Period)
    {
        id = _id;
        codeName = _codeName;
        CharId = _CharId;
        buyLevel = _buyLevel;
        unlockCostType = _unlockCostType;
        unlockCostValue = _unlockCostValue;
        buyCostType = _buyCostType;
        buyCostValue = _buyCostValue;
        viewId = _viewId;
        displayType = _displayType;
        salePercentage = _salePercentage;
        Period = _Period;
    }
}

/// <summary>
/// Equipment-group product that points to package contents through PackageItemID and to a cash
/// listing through CashShopID.
/// </summary>
public class EquipGroupShopInfo
{
    public int ID;
    /// <summary>
    /// The empty-string initializer applies only until the constructor runs. The constructor always
    /// overwrites this field and ImageID with its arguments, so a null argument leaves the field
    /// null.
    /// </summary>
    public string Name = string.Empty;
    public CommonDefine.EquipGroupType EquipGroupType;
    public int PackageItemID;
    public CommonDefine.CostType CostType;
    public int CostValue;
    public bool IsDisplay;
    public int ViewID;
    public int CashShopID;
    public CommonDefine.BadgeType Badge;
    public string ImageID = string.Empty;

    public EquipGroupShopInfo(int _id, string _name, CommonDefine.EquipGroupType _EquipGroupType, int _PackageItemID, CommonDefine.CostType _CostType
        , int _CostValue, bool _IsDisplay, int _ViewID, int _CashShopID, CommonDefine.BadgeType _Badge, string _ImageID)
    {
        ID = _id;
        Name = _name;
        EquipGroupType = _EquipGroupType;
        PackageItemID = _PackageItemID;
        CostType = _CostType;
        CostValue = _CostValue;
        IsDisplay = _IsDisplay;
        ViewID = _ViewID;
        CashShopID = _CashShopID;
        Badge = _Badge;
        ImageID = _ImageID;
    }
}

/// <summary>
/// Ball product carrying three separate prices: unlock, regular buy and sale buy.
/// </summary>
public class BallShopProductInfo
{
    public int id;
    public string codeName;
    public int ballId;
    public int buyLevel;

    /// <summary>
    /// The sale price pair, stored next to the regular buy pair; the constructor does not compute
    /// one from the other.
    /// </summary>
    public CommonDefine.CostType buySaleCostType;
    public int buySaleValue;

    public CommonDefine.CostType unlockCostType;
    public int unlockCostValue;

    public CommonDefine.CostType buyCostType;
    public int buyCostValue;


    public int viewId;
    public int displayType;
    public int displayTypeB;
    public int salePercentage;
    public int CashShopID;
    public CommonDefine.BadgeType Badge;
    public CommonDefine.EquipItemTier EquipItemTier;
    /// <summary>
    /// The parameter order differs from the field order: the sale pair comes last, and value comes
    /// before type (_buySaleValue, then _buySaleCostType). Callers that pass arguments by position
    /// must follow this order.
    /// </summary>
    public BallShopProductInfo(int   _id, string   _codeName, int   _ballId, int   _buyLevel, CommonDefine.CostType   _unlockCostType, int   _unlockCostValue, CommonDefine.CostType   _buyCostType, int   _buyCostValue, int   _viewId, int    _displayType, int    _displayTypeB, int    _salePercentage, int    _CashShopID, CommonDefine.BadgeType    _Badge, CommonDefine.EquipItemTier _EquipItemTier, int _buySaleValue, CommonDefine.CostType _buySaleCostType)
    {
        id = _id;
        codeName = _codeName;
        ballId = _ballId;
        buyLevel = _buyLevel;
        unlockCostType = _unlockCostType;
        unlockCostValue = _unlockCostValue;
        buyCostType = _buyCostType;
        buyCostValue = _buyCostValue;
        viewId = _viewId;
        displayType = _displayType;
        displayTypeB = _displayTypeB;
        salePercentage = _salePercentage;
        CashShopID = _CashShopID;
        Badge = _Badge;
        EquipItemTier = _EquipItemTier;
        buySaleValue = _buySaleValue;
        buySaleCostType = _buySaleCostType;
    }
}

/// <summary>
/// Shared shape of pin and lane shop products; the two subclasses differ only in the value they
/// give to type.
/// </summary>
public class CollectEquipmentShopProductInfo
{
    /// <summary>
    /// 핀 샵과 차선 샵의 인포은 타입값 이외는 동일
    /// </summary>
    public enum Type
    {
        Pin,
        Lane,
    }
    /// <summary>
    /// The base constructor never sets this field, so it starts as Pin, the first enum member and
    /// default value, until a subclass constructor overwrites it.
    /// </summary>
    public Type type;

    /// <summary>
    /// Values of displayTypeB: 1 shown in the shop, 2 won on the spin (roulette) only.
    /// </summary>
    public static class DisplayType
    {
        public const int Display = 1;
        public const int SpinEvent = 2;
    }

    public int id;
    public string codeName;
    public CommonDefine.CostType buyCostType;
    public int buyCostValue;
    public CommonDefine.CostType directBuyCostType;
    public int directBuyCostValue;
    /// <summary>
    /// Two display codes are kept apart; DisplayType's constants apply to displayTypeB, not to this
    /// field.
    /// </summary>
    public int displayType;
    public int displayTypeB;
    public int viewId;
    public int buyLevel;
    /// <summary>
    /// A third buy pair besides buy and direct buy; all three are stored exactly as passed.
    /// </summary>
    public CommonDefine.CostType buyNewCostType;
    public int buyNewCostValue;
    public int CashBuyCost;
    public int CashShopID;
    public CommonDefine.BadgeType Badge;
    public CommonDefine.EquipItemTier EquipItemTier;
    public int salePercentage;
    public CommonDefine.CostType buySaleCostType;
    public int buySaleCostValue;

    /// <summary>
    /// The parameter names do not all match the fields: _ItemTier fills EquipItemTier and
    /// _saleCostType fills buySaleCostType. Unlike BallShopProductInfo, the sale type here comes
    /// before the sale value.
    /// </summary>
    public CollectEquipmentShopProductInfo(int   _id, string   _codeName, CommonDefine.CostType   _buyCostType, int   _buyCostValue, CommonDefine.CostType   _directBuyCostType, int   _directBuyCostValue, int    _displayType, int    _displayTypeB, int    _viewId, int    _buyLevel, CommonDefine.CostType   _buyNewCostType, int   _buyNewCostValue, int    _CashBuyCost, int    _CashShopID, CommonDefine.BadgeType    _Badge, CommonDefine.EquipItemTier    _ItemTier, int    _salePercentage, CommonDefine.CostType    _saleCostType, int    _buySaleCostValue)
    {
        id = _id;
        codeName = _codeName;
        buyCostType = _buyCostType;
        buyCostValue = _buyCostValue;
        directBuyCostType = _directBuyCostType;
        directBuyCostValue = _directBuyCostValue;
        displayType = _displayType;
        displayTypeB = _displayTypeB;
        viewId = _viewId;
        buyLevel = _buyLevel;
        buyNewCostType = _buyNewCostType;
        buyNewCostValue = _buyNewCostValue;
        CashBuyCost = _CashBuyCost;
        CashShopID = _CashShopID;
        Badge = _Badge;
        EquipItemTier = _ItemTier;
        salePercentage = _salePercentage;
        buySaleCostType = _saleCostType;
        buySaleCostValue = _buySaleCostValue;
    }
}

/// <summary>
/// Pin product; its pin ID becomes the inherited id.
/// </summary>
public class PinShopProductInfo : CollectEquipmentShopProductInfo
{
    /// <summary>
    /// Passes all nineteen arguments to the base constructor in the same order. The parameter
    /// displayTypeB has no leading underscore, but it is forwarded to the base displayTypeB like
    /// the rest.
    /// </summary>
    public PinShopProductInfo(int _pinId, string _codeName, CommonDefine.CostType _buyCostType, int _buyCostValue
        , CommonDefine.CostType _directBuyCostType, int _directBuyCostValue
        , int _displayType, int displayTypeB, int _viewId, int _buyLevel, CommonDefine.CostType _buyNewCostType, int _buyNewCostValue, int _CashBuyCost, int _CashShopID
        , CommonDefine.BadgeType _Badge, CommonDefine.EquipItemTier _ItemTier, int _salePercentage, CommonDefine.CostType _buySaleCostType, int _buySaleCostValue)
        : base(_pinId, _codeName, _buyCostType, _buyCostValue
              , _directBuyCostType, _directBuyCostValue
              , _displayType, displayTypeB, _viewId, _buyLevel, _buyNewCostType, _buyNewCostValue, _CashBuyCost, _CashShopID, _Badge, _ItemTier, _salePercentage, _buySaleCostType, _buySaleCostValue)
    {
        // Runs after the base constructor has finished, and is the only place a pin record gets
        // its tag.
        type = CollectEquipmentShopProductInfo.Type.Pin;
    }
}

public class LaneShopProductInfo : CollectEquipmentShopProductInfo
{
    /// <summary>
    /// Lane product; its signature is the same as the pin constructor's, and the lane ID becomes
    /// id.
    /// </summary>
    public LaneShopProductInfo(int _laneId, string _codeName, CommonDefine.CostType _buyCostType, int _buyCostValue
        , CommonDefine.CostType _directBuyCostType, int _directBuyCostValue
        , int _displayType, int displayTypeB, int _viewId, int _buyLevel, CommonDefine.CostType _buyNewCostType, int _buyNewCostValue, int _CashBuyCost, int _CashShopID
        , CommonDefine.BadgeType _Badge, CommonDefine.EquipItemTier _ItemTier, int _salePercentage, CommonDefine.CostType _buySaleCostType, int _buySaleCostValue)
        : base(_laneId, _codeName, _buyCostType, _buyCostValue
              , _directBuyCostType, _directBuyCostValue
              , _displayType, displayTypeB, _viewId, _buyLevel, _buyNewCostType, _buyNewCostValue, _CashBuyCost, _CashShopID, _Badge, _ItemTier, _salePercentage, _buySaleCostType, _buySaleCostValue)
    {
        // Without this assignment a lane record would keep the default tag Pin.
        type = CollectEquipmentShopProductInfo.Type.Lane;
    }
}

/// <summary>
/// Chip range linked to one shop product through shopProductId.
/// </summary>
public class RefillInfo
{
    public int id;
    /// <summary>
    /// Both bounds are stored as given; the constructor does not check that minChip is no greater
    /// than maxChip.
    /// </summary>
    public long minChip;
    public long maxChip;
    public int shopProductId;
    public RefillInfo(int   _id, long   _minChip, long   _maxChip, int   _shopProductId)
    {
        id = _id;
        minChip = _minChip;
        maxChip = _maxChip;
        shopProductId = _shopProductId;
    }

}
