/*
 * Runs the shop purchase flow as one shared object. Purchase stores the product and parameter in
 * flight, asks InAppManager to buy it and opens a purchasing popup. The store result arrives
 * through InAppManager's completion event at the private three-argument PurchaseComplete. That
 * handler clears the in-flight state, then either shows an error popup or records the package
 * contents, notifies the one optional listener and reports revenue. Between OpenShop and
 * CloseShop, the purchase and equip methods collect the kinds of actor data that changed, and
 * CloseShop sends them in a single refresh request. The class also keeps a per-session sold-out
 * list and per-product purchase counts.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using GALNEVEX;

public class ShopManager
{
    /// <summary>
    /// Names the one server error code that gets its own retry popup in the result handler; the
    /// other codes there are compared as bare numbers.
    /// </summary>
    enum ErrorCode
    {
        Error_AlreadyExist_End_Failed_Transaction_2706 = 2706,
    }

    /// <summary>
    /// Signature of the single optional listener for store results; product is looked up from the
    /// store's product ID, and bRestore is InAppManager's restore flag at call time.
    /// </summary>
    public delegate void PurchaseCompleteDelegate(bool isSuccess, CashShopInfo product, bool bRestore);
    /// <summary>
    /// Product of the purchase in flight: set by Purchase and cleared when a store result is
    /// handled outside the Title phase, which is what IsProcessing reports.
    /// </summary>
    private CashShopInfo m_processProductInfo;
    /// <summary>
    /// Passed to the store with the purchase, then read back by the result handler and handed to
    /// the public PurchaseComplete.
    /// </summary>
    private long m_processProductParam1;
    private PurchaseCompleteDelegate m_purchaseCompleteDelegate;

    /// <summary>
    /// Change kinds gathered since OpenShop and sent by CloseShop; only the public PurchaseComplete
    /// checks for duplicates, so the other methods can add repeats.
    /// </summary>
    private List<CommonDefine.ChangeActorData> m_lastChangeActorData = new List<CommonDefine.ChangeActorData>();
    /// <summary>
    /// Shop ids of bought products that cannot be bought again; IsSoldOut reads it and Login clears
    /// it.
    /// </summary>
    private List<int> m_oneTimePurchased = new List<int>();
    /// <summary>
    /// Purchase count per shop product id, overwritten by SetPurchaseCount and raised by one per
    /// recorded purchase; Login does not clear it.
    /// </summary>
    private Dictionary<int, int> m_dictPurchaseCount = new Dictionary<int, int>();
    /// <summary>
    /// Last id passed to the one-argument Purchase, so PurchaseLast can repeat it; -1 means none
    /// yet.
    /// </summary>
    private int m_shopProductId = -1;

    /// <summary>
    /// Zeroed by every Purchase, set to the ball id by PurchasedBall, read once and zeroed by
    /// PurchasedPackageItem.
    /// </summary>
    private int m_PurchaseBallID;
    /// <summary>
    /// Popup level captured by Purchase or SetCurPopupLevel for the special-ball popup; -1 when
    /// nothing is captured.
    /// </summary>
    private int m_CurrPopupLevel = -1;

    /// <summary>
    /// Set by PayNonExpendableItemDelegate before it hands a restore result back to InAppManager,
    /// so the result handler shows restore notices instead of the normal purchase flow; only the
    /// success branch clears it.
    /// </summary>
    private bool m_isRestoreiOSAlreadyTransaction = false;

    private static ShopManager s_instance;

    private ShopManager()
    {
        Init();
    }

    #region Static
    /// <summary>
    /// Created on first access, and creating it subscribes the store callbacks in Init, so the
    /// callbacks are live only after something has read Instance.
    /// </summary>
    public static ShopManager Instance
    {
        get
        {
            if (s_instance == null)
                s_instance = new ShopManager();
            return s_instance;
        }
    }
    #endregion
    private void Init()
    {
        // Store results reach the private handler with the (bool, string, int) signature, not the
        // public PurchaseComplete overload.
        InAppManager.OnPurchaseCompleteEvent += PurchaseComplete;

        BKNetwork.Instance.PayNonExpendableItemDelegate = PayNonExpendableItemDelegate;
    }

    /// <summary>
    /// Clears only the sold-out list; purchase counts survive a new login.
    /// </summary>
    public void Login()
    {
        m_oneTimePurchased.Clear();
    }

    /// <summary>
    /// Starts a fresh list of changed actor data for this shop visit.
    /// </summary>
    public void OpenShop()
    {
        m_lastChangeActorData.Clear();
    }

    public void CloseShop()
    {
        // A request goes out only when something changed; any repeats in the list are sent as they
        // are.
        if (m_lastChangeActorData.Count > 0)
            BKNetwork.Instance.RefreshActorDataReq(m_lastChangeActorData.ToArray());

        m_lastChangeActorData.Clear();
    }

    /// <summary>
    /// Given to the error-2706 popup as its retry action; it always retries with param1 of 0.
    /// </summary>
    public void PurchaseLast()
    {
        if (m_shopProductId >= 0)
            Purchase(m_shopProductId, 0);
    }

    /// <summary>
    /// Only this overload remembers the id, so PurchaseLast repeats only purchases started here.
    /// </summary>
    public void Purchase(int shopProductId)
    {
        m_shopProductId = shopProductId;
        Purchase(shopProductId, 0);
    }

    public void Purchase(int shopProductId, long param1)
    {
        CashShopInfo info = ShopInfoManager.Instance.GetCashShopInfo(shopProductId);

        // An unknown id does nothing: no state change and no popup.
        if (info == null)
            return;
        // Zeroed so a later PurchasedPackageItem treats this as a purchase that did not come from
        // PurchasedBall.
        m_PurchaseBallID = 0;

        m_CurrPopupLevel = UIPopupPanelManager.CurrentLevel;

        m_processProductInfo = info;
        m_processProductParam1 = param1;

        // The store call is made before the purchasing popup opens; the popup is shown in restore
        // mode while InAppManager is restoring.
        PurchaseStore(info, param1);
        ShopUI.Instance.OpenPurchasingPopup(InAppManager.Instance.IsRestore);
    }
    /// <summary>
    /// Buying a character marks both Char and Actor for refresh at CloseShop, updates the shop UI
    /// and adds one to the character-purchase achievement.
    /// </summary>
    public void PurchasedChar()
    {
        m_lastChangeActorData.Add(CommonDefine.ChangeActorData.Char);
        m_lastChangeActorData.Add(CommonDefine.ChangeActorData.Actor);
        ShopUI.Instance.PurchaseCharSuccess();

        //Achievement
        AchievementManager.Instance.PurchaseChar(1);
    }

    /// <summary>
    /// Equipping marks only Char, whereas buying also marks Actor.
    /// </summary>
    public void EquipChar()
    {
        m_lastChangeActorData.Add(CommonDefine.ChangeActorData.Char);
        ShopUI.Instance.EquipChar();
    }

    public void PurchasedBall(int ball_id)
    {
        m_lastChangeActorData.Add(CommonDefine.ChangeActorData.Ball);
        m_lastChangeActorData.Add(CommonDefine.ChangeActorData.Actor);
        // A nonzero id here makes PurchasedPackageItem skip its ownership check.
        m_PurchaseBallID = ball_id;
        ShopUI.Instance.PurchaseSuccess(ShopUI.State.Ball);

        //Achievement
        AchievementManager.Instance.PurchaseBall(1);
    }

    public void EquipBall()
    {
        m_lastChangeActorData.Add(CommonDefine.ChangeActorData.Ball);
        ShopUI.Instance.EquipBall();
    }

    public void EquipInterior()
    {
        m_lastChangeActorData.Add(CommonDefine.ChangeActorData.Interior);
    }

    /// <summary>
    /// Ball, Pin and Lane are always marked; Interior only when isInterior is true.
    /// </summary>
    public void EquipGroup(bool isInterior)
    {
        m_lastChangeActorData.Add(CommonDefine.ChangeActorData.Ball);
        m_lastChangeActorData.Add(CommonDefine.ChangeActorData.Pin);
        m_lastChangeActorData.Add(CommonDefine.ChangeActorData.Lane);
        if (isInterior)
            m_lastChangeActorData.Add(CommonDefine.ChangeActorData.Interior);
    }

    /// <summary>
    /// Marks the same kinds as EquipGroup, with no Actor entry, then shows the equipment purchase
    /// success.
    /// </summary>
    public void PurchaseEquipGroup(bool isInterior)
    {
        m_lastChangeActorData.Add(CommonDefine.ChangeActorData.Ball);
        m_lastChangeActorData.Add(CommonDefine.ChangeActorData.Pin);
        m_lastChangeActorData.Add(CommonDefine.ChangeActorData.Lane);
        if (isInterior)
            m_lastChangeActorData.Add(CommonDefine.ChangeActorData.Interior);

        ShopUI.Instance.PurchaseSuccess(ShopUI.State.Equipment);
    }

    public void PurchasedPin()
    {
        m_lastChangeActorData.Add(CommonDefine.ChangeActorData.Pin);
        m_lastChangeActorData.Add(CommonDefine.ChangeActorData.Actor);
        ShopUI.Instance.PurchaseSuccess(ShopUI.State.Pin);
    }

    public void EquipPin()
    {
        m_lastChangeActorData.Add(CommonDefine.ChangeActorData.Pin);
    }

    public void PurchasedLane()
    {
        m_lastChangeActorData.Add(CommonDefine.ChangeActorData.Lane);
        m_lastChangeActorData.Add(CommonDefine.ChangeActorData.Actor);
        ShopUI.Instance.PurchaseSuccess(ShopUI.State.Lane);
    }

    public void EquipLane()
    {
        m_lastChangeActorData.Add(CommonDefine.ChangeActorData.Lane);
    }

    /// <summary>
    /// Ball and pin counts only; lanes are not counted.
    /// </summary>
    public int GetPossibleBuyCount()
    {
        return GetPossibleBallBuyCount() + GetPossiblePinBuyCount();
    }

    /// <summary>
    /// Counts ball products that are not owned, are shown under the active A/B variant (display
    /// type 1) and can be paid from the current balance.
    /// </summary>
    public int GetPossibleBallBuyCount()
    {
        int count = 0;
        BallShopProductInfo[] infos = ShopInfoManager.Instance.GetBallProductInfos();

        if (infos != null)
        {
            bool isDisplayable = false;
            CommonDefine.CostType costType = CommonDefine.CostType.Cash;
            long costValue = 0;
            bool isNewPinLaneAbTest = ABTestManager.Instance.IsNewPinLane;
            for (int i = 0; i < infos.Length; i++)
            {
                if (infos[i] == null)
                    continue;

                if (EquipmentManager.Instance.IsMyBall(infos[i].ballId))
                    continue;

                // The A/B flag decides which display field is checked: displayTypeB in the new
                // variant, displayType otherwise.
                if (isNewPinLaneAbTest)
                {
                    if (infos[i].displayTypeB != 1)
                        continue;
                }
                else
                {
                    if (infos[i].displayType != 1)
                        continue;
                }

                // When the buy level is above the account level, the unlock cost is checked
                // instead of the buy cost; e.g. buyLevel 10 at account level 7 uses unlockCostType
                // and unlockCostValue.
                isDisplayable = infos[i].buyLevel > AccountManager.Instance.Level;
                if (isDisplayable)
                {
                    costType = infos[i].unlockCostType;
                    costValue = infos[i].unlockCostValue;
                }
                else
                {
                    costType = infos[i].buyCostType;
                    costValue = infos[i].buyCostValue;
                }
                switch (costType)
                {
                    case CommonDefine.CostType.Cash:
                        if (AccountManager.Instance.Cash >= costValue)
                            count++;
                        break;
                    case CommonDefine.CostType.Chip:
                        if (AccountManager.Instance.Chip >= costValue)
                            count++;
                        break;
                    case CommonDefine.CostType.Diamond:
                        if (AccountManager.Instance.Diamond >= costValue)
                            count++;
                        break;
                    // Real-money products count whatever the balance; cost types not listed in the
                    // switch add nothing.
                    case CommonDefine.CostType.CashPurchase:
                        count++;
                        break;
                }
            }
        }
        return count;
    }

    /// <summary>
    /// Pins are judged on buy cost alone, with no level check.
    /// </summary>
    public int GetPossiblePinBuyCount()
    {
        int count = 0;
        CollectEquipmentShopProductInfo[] infos = ShopInfoManager.Instance.GetCollectEquipmentProductInfo(CollectEquipmentShopProductInfo.Type.Pin);
        if (infos != null && infos.Length > 0)
        {
            bool isNewPinLaneAbTest = ABTestManager.Instance.IsNewPinLane;
            for (int i = 0; i < infos.Length; i++)
            {
                if (infos[i] == null)
                    continue;

                if (EquipmentManager.Instance.IsMyCollectEquipment(infos[i].id))
                    continue;

                if (isNewPinLaneAbTest)
                {
                    if (infos[i].displayTypeB != 1)
                        continue;
                }
                else
                {
                    if (infos[i].displayType != 1)
                        continue;
                }

                // Any cost type other than Cash is compared with the chip balance, so a Diamond
                // price of 50 counts when Chip is at least 50.
                bool isCash = infos[i].buyCostType == CommonDefine.CostType.Cash;
                long price = infos[i].buyCostValue;
                if ((isCash && AccountManager.Instance.Cash >= price) || (!isCash && AccountManager.Instance.Chip >= price))
                {
                    ++count;
                }
            }
        }

        return count;
    }

    /// <summary>
    /// Returns on the first product with a nonzero sale percentage in the six listed types, then
    /// checks balls; Special and DailyNonPUItem products are not checked.
    /// </summary>
    public bool HasSaleItem()
    {
        foreach (var type in new CommonDefine.ProductType[] {
            CommonDefine.ProductType.Cash,
            CommonDefine.ProductType.Chip,
            CommonDefine.ProductType.Ticket,
            CommonDefine.ProductType.InGameItem,
            CommonDefine.ProductType.Diamond,
            CommonDefine.ProductType.Stamina
        })
        {
            if (HasSaleItem(type)) return true;
        }

        if (HasSaleBallItem() == true) return true;

        return false;
    }

    public bool HasSaleItem(CommonDefine.ProductType type)
    {
        var items = ShopInfoManager.Instance.GetCashShopInfos(type);
        foreach (var item in items)
        {
            // Any nonzero percentage counts, negative included.
            if (item.salePercentage != 0) return true;
        }

        return false;
    }

    public bool HasSaleBallItem()
    {
        var items = ShopInfoManager.Instance.GetBallProductInfos();
        foreach (var item in items)
        {
            if (item.salePercentage != 0) return true;
        }

        return false;
    }

    /// <summary>
    /// The stored id is consumed so it affects one call only. A negative value returns. Zero, left
    /// by Purchase, returns when itemID is already owned, and then the popup level is not reset. A
    /// positive value from PurchasedBall opens the special-ball popup at the captured level, then
    /// resets that level to -1.
    /// </summary>
    public void PurchasedPackageItem(int itemID)
    {
        int type = m_PurchaseBallID;
        m_PurchaseBallID = 0;

        if (type < 0)
            return;

        if (type == 0 && EquipmentManager.Instance.IsMyBall(itemID))
            return;

        ShopUI.Instance.PurchaseSpecialBall(itemID, m_CurrPopupLevel);
        m_CurrPopupLevel = -1;
    }

    /// <summary>
    /// Maps each package item to the kind of actor data it changes and then records the purchase
    /// for sold-out and count tracking.
    /// </summary>
    public void PurchaseComplete(CashShopInfo cashShopInfo, long param, bool isAddChangeActorData)
    {
        PackageItemInfo[] itemPackage = ShopInfoManager.Instance.GetPackageItemInfos(cashShopInfo.packageItemID);

        // A missing or empty package returns early, which also skips the sold-out and count
        // updates below.
        if (itemPackage == null || itemPackage.Length == 0)
            return;

        int ballID = -1;
        for (int i = 0; i < itemPackage.Length; i++)
        {
            if (itemPackage[i] == null)
                continue;
            CommonDefine.ChangeActorData actorData = CommonDefine.ChangeActorData.Invalid;
            switch (itemPackage[i].packageItemType)
            {
                case CommonDefine.PackageItemType.Cash:
                    actorData = CommonDefine.ChangeActorData.Actor;
                    break;
                case CommonDefine.PackageItemType.Chip:
                    actorData = CommonDefine.ChangeActorData.Actor;
                    break;
                case CommonDefine.PackageItemType.Ticket:
                    actorData = CommonDefine.ChangeActorData.Actor;
                    break;
                case CommonDefine.PackageItemType.InGameItem:
                    actorData = CommonDefine.ChangeActorData.ConsumeItem;
                    break;

                case CommonDefine.PackageItemType.Ball:
                    if (cashShopInfo.productType == CommonDefine.ProductType.Special)
                        ballID = itemPackage[i].itemId;
                    else if (cashShopInfo.productType == CommonDefine.ProductType.DailyNonPUItem)
                        ballID = itemPackage[i].itemId;
                    actorData = CommonDefine.ChangeActorData.Ball;
                    break;
                case CommonDefine.PackageItemType.RefillChip:
                    actorData = CommonDefine.ChangeActorData.Actor;
                    break;
                case CommonDefine.PackageItemType.Diamond:
                    actorData = CommonDefine.ChangeActorData.Actor;
                    break;
            }
            // Item types not listed in the switch stay Invalid and are skipped; a kind is added at
            // most once here, and only when the caller asks.
            if (isAddChangeActorData && actorData != CommonDefine.ChangeActorData.Invalid && m_lastChangeActorData.Contains(actorData) == false)
                m_lastChangeActorData.Add(actorData);
        }

        // Products that cannot be bought again become sold out and lose their shop event.
        if (cashShopInfo.isRepurchase == false)
            AddOneTimePurchase(cashShopInfo.id);

        // The first purchase of an id starts its count at 1.
        if (m_dictPurchaseCount.ContainsKey(cashShopInfo.id))
            ++m_dictPurchaseCount[cashShopInfo.id];
        else
            m_dictPurchaseCount.Add(cashShopInfo.id, 1);
    }

    /// <summary>
    /// Replaces any earlier listener rather than adding one; while one is set, successful purchases
    /// do not open the default success popup.
    /// </summary>
    public void AddPurchaseCompleteDelegate(PurchaseCompleteDelegate dele)
    {
        m_purchaseCompleteDelegate = dele;
    }

    public void DeletePurchaseCompleteDelegate()
    {
        m_purchaseCompleteDelegate = null;
    }

    /// <summary>
    /// Sends the account UID, param1, the shop id and the store product id to InAppManager.
    /// </summary>
    private void PurchaseStore(CashShopInfo info, long param1)
    {
		InAppManager.Instance.ConsumPurchase(AccountManager.Instance.UID, param1, info.id, info.productId);
    }

    public void AddOneTimePurchase(int id)
    {
        // Adding an id twice leaves a repeat in the list; IsSoldOut still answers correctly.
        m_oneTimePurchased.Add(id);
        // 한번만 구매 가능한 상점 항목은 구매시 이벤트 제거
        ShopUI.Instance.DeleteEvent(id);
    }

    public bool IsSoldOut(int id)
    {
        return m_oneTimePurchased.Contains(id);
    }

    /// <summary>
    /// Overwrites the count rather than adding to it.
    /// </summary>
    public void SetPurchaseCount(int id, int count)
    {
        if (m_dictPurchaseCount.ContainsKey(id))
            m_dictPurchaseCount[id] = count;
        else
            m_dictPurchaseCount.Add(id, count);
    }

    public bool TryGetShortRemainTime(out TimeSpan ts)
    {
        return _TrayGetShortRemainTime(out ts, CommonDefine.ProductType.Special);
    }

    public bool TryGetShortRemainTimeNonpu(out TimeSpan ts)
    {
        return _TrayGetShortRemainTime(out ts, CommonDefine.ProductType.DailyNonPUItem);
    }

    /// <summary>
    /// Finds the shortest positive remaining time among products of the given type. With remaining
    /// times of 0, 30 minutes and 2 hours, ts becomes 30 minutes and the result is true. If none is
    /// positive, it returns false with ts at zero.
    /// </summary>
    public bool _TrayGetShortRemainTime(out TimeSpan ts, CommonDefine.ProductType type)
    {
        var items = ShopInfoManager.Instance.GetCashShopInfos(type);
        var result = false;

        ts = new TimeSpan();
        foreach (var item in items)
        {
            TimeSpan value;

            // Products whose remaining time cannot be read are skipped.
            if (ShopInfoManager.Instance.TryGetProductRemainTime(item, out value))
            {
                if (value.TotalSeconds <= 0) continue;      // 0보다 작거나 같으면 구매가능한 것으로 판단하도록 한다.

                if (result == false || ts > value)
                {
                    ts = value;
                    result = true;
                }
            }
        }

        return result;
    }


    public int GetPurchaseCount(int id)
    {
        int count = 0;
        // An id with no record reads as 0.
        m_dictPurchaseCount.TryGetValue(id, out count);

        return count;
    }

    /// <summary>
    /// Adds up the recorded counts of every product of the given type.
    /// </summary>
    public int GetPurchaseCountFromProductType(CommonDefine.ProductType type)
    {
        var records = ShopInfoManager.Instance.GetCashShopInfos(type);
        var count = 0;

        foreach (var item in records)
        {
            count += GetPurchaseCount(item.id);
        }

        return count;
    }

    public void SetCurPopupLevel()
    {
        m_CurrPopupLevel = UIPopupPanelManager.CurrentLevel;
    }

    private void PurchaseComplete(bool isSuccess, string responseData, int error_code)
    {
        // Results that arrive in the Title phase are dropped with the popup and in-flight state
        // left as they are.
        if (PhaseManager.Instance.CurrentPhase == CommonDefine.Phase.Title)
        {
            return;
        }

        ShopUI.Instance.ClosePurchasingPopup();
        // The product comes from the store's current product ID, not from m_processProductInfo.
        CashShopInfo product = ShopInfoManager.Instance.GetCashShopInfoFromProductID(InAppManager.Instance.ProductID);
        long param = m_processProductParam1;

        // Cleared before branching, so IsProcessing turns false on failure as well as success.
        m_processProductInfo = null;
        m_processProductParam1 = 0;

        if (isSuccess == false)
        {
            // The first matching case wins: 2702 on a deliberate account, restore mode, the iOS
            // restore flag, -88888, 2706 with a retry through PurchaseLast, then a generic error
            // for anything but -99999, which shows nothing.
            if (error_code == 2702 && AccountManager.Instance.IsDeliberate)
            {
                PopupUI.Instance.OpenPaymentLimit();
            }
            else if (InAppManager.Instance.IsRestore)
            {
                if (error_code == -88888)
                    PopupUI.Instance.OpenPurchaseErrorGuide(InAppManager.Instance.OpenPurchaseErrorGuide);
                else
                    PopupUI.Instance.OpenRestorePurchaseError();
            }
            else if (m_isRestoreiOSAlreadyTransaction)
                PopupUI.Instance.OpenNotice(Localization.Get("PanelPopupFail_RestorePurchase_Title"), Localization.Get("PanelPopupFail_RestorePurchase_Msg"));
            else if (error_code == -88888)
                PopupUI.Instance.OpenPurchaseErrorGuide(InAppManager.Instance.OpenPurchaseErrorGuide);
            else if( error_code == (int)ErrorCode.Error_AlreadyExist_End_Failed_Transaction_2706)
                PopupUI.Instance.OpenPopupRePurchaseTimeover(PurchaseLast);
            else if (error_code != -99999)
                PopupUI.Instance.OpenPurchaseError();

            // The listener hears about every failure, even one with no popup; failures skip the
            // revenue steps below.
            if (m_purchaseCompleteDelegate != null)
                m_purchaseCompleteDelegate(false, product, InAppManager.Instance.IsRestore);
            return;
        }
        else
        {
            // A successful restore result clears the flag and shows a notice that opens the gift
            // box; no package bookkeeping is done and the listener is not called.
            if (m_isRestoreiOSAlreadyTransaction)
            {
                m_isRestoreiOSAlreadyTransaction = false;
                PopupUI.Instance.OpenNotice(Localization.Get("Setting_Recover_Purchases"), Localization.Get("Setting_Recover_Purchases_IOS_Success"), OpenGiftBox);
            }
            else
            {//실제 결제 성공
                // Passing true lets the package contents add their change kinds for CloseShop.
                PurchaseComplete(product, param, true);
                ShopUI.Instance.PurchaseSuccess(product);

                if (m_purchaseCompleteDelegate != null)
                    m_purchaseCompleteDelegate(true, product, InAppManager.Instance.IsRestore);
                else
                    OpenPopupPurchaseComplete(true, product, InAppManager.Instance.IsRestore);
            }
        }

        // Runs after both success branches, the restore case included.
        AccountManager.Instance.ADFree();

        AdJustManager.Instance.Revenue(product.price, product.productId, 0, AccountManager.Instance.Level);

        // Checked before AddPurchaseCount, so the first-purchase event fires only when the count
        // is still 0.
        if (AccountManager.Instance.PurchaseCount == 0)
            SendFirstPurchaseEvent();

        AccountManager.Instance.AddPurchaseCount();
    }

    /// <summary>
    /// Looks the product up again from the store's product ID, reports it as the first purchase and
    /// clears the account's first-purchase flag.
    /// </summary>
    public void SendFirstPurchaseEvent()
    {
        CashShopInfo product = ShopInfoManager.Instance.GetCashShopInfoFromProductID(InAppManager.Instance.ProductID);
        AdJustManager.Instance.First_Revenue(product.price, product.productId);
        AccountManager.Instance.IsFirstPurchase = false;
    }

    /// <summary>
    /// Default success popup used when no listener is set; the failure branch chooses between the
    /// restore error and the generic error.
    /// </summary>
    private void OpenPopupPurchaseComplete(bool isSuccess, CashShopInfo product, bool bRestore = false)
    {
        if (isSuccess)
            PopupUI.Instance.OpenPopupPurchasesSuccessItem(product, bRestore);
        else
        {
            if (bRestore)
                PopupUI.Instance.OpenRestorePurchaseError();
            else
                PopupUI.Instance.OpenPurchaseError();
        }
    }

    /// <summary>
    /// Handles the framework's result for restoring non-consumable purchases, first clearing the
    /// settings restore flag and the purchasing popup.
    /// </summary>
    private void PayNonExpendableItemDelegate(bool bResult, int ErrorCode)
    {
        InAppManager.Instance.SettinginfoRestore = false;

        ShopUI.Instance.ClosePurchasingPopup();


        if (bResult == true)
        {

            // During a store purchase, the flag is set and the result is handed back to
            // InAppManager, so if it reaches the result handler, that handler uses the restore
            // notices instead of the normal purchase flow.
            if (InAppManager.Instance.IsPlayPurchase)
            {

                // open Giftbox
                m_isRestoreiOSAlreadyTransaction = true;
                InAppManager.Instance.PurchaseComplete(bResult, string.Empty);

            }
            else
                PopupUI.Instance.OpenNotice(Localization.Get("Setting_Recover_Purchases"), Localization.Get("Setting_Recover_Purchases_IOS_Success"), OpenGiftBox);
        }
        else
        {
            if (InAppManager.Instance.IsPlayPurchase)
            {
                // open Giftbox
                m_isRestoreiOSAlreadyTransaction = true;
                InAppManager.Instance.PurchaseComplete(bResult, string.Empty);
            }
            else
            {
                // Any other error code shows the general restore-failure notice.
                if (ErrorCode == 3303)//이미 처리되었음. 혹은 처치된 내용이 없음
                {
                    PopupUI.Instance.OpenNotice(Localization.Get("Setting_Recover_Purchases"), Localization.Get("Setting_Recover_Purchases_IOS_No_Nonconsum"));
                }
                else
                {
                    PopupUI.Instance.OpenNotice(Localization.Get("PanelPopupFail_RestorePurchase_Title"), Localization.Get("PanelPopupFail_RestorePurchase_Msg"));
                }
            }
        }
    }

    /// <summary>
    /// Asks the server for gift box info, used as the close action of the restore success notices.
    /// </summary>
    private void OpenGiftBox()
    {
        BKNetwork.Instance.GiftBoxInfoReq(true, true);
    }


    public bool IsProcessing
    {
        get { return m_processProductInfo != null; }
    }
}
