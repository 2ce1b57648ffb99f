/*
 * Loads special-offer deal rows from a decrypted XML table, decides which deals to pop up at a
 * given show location, and shows them one at a time. Load fills a list for each location and
 * restores today's per-deal show counts from PlayerPrefs. Play runs a location's deals through
 * IsAllConditionCheck and queues only those that share the highest order. Update drains the queue
 * through PlayNext whenever neither offer popup is up; each shown deal bumps its daily counter,
 * which Save writes back. LoseStageID and PlayStageSelect set state that the conditions read, and
 * Play clears the lost stage after every call.
 */
using UnityEngine;
using System.Collections.Generic;
using MiniJSON;
using System;

public class HotDealManager : MonoBehaviour
{
    // ============================================================================================
    //  Private Field
    // ============================================================================================
    private const string hotdealinfo_filename = "New_RefHotDeal.xts";

    /// <summary>
    /// PlayerPrefs keys for the day number of the last save and for the JSON list of per-deal show
    /// counts for that day.
    /// </summary>
    private const string playerpref_hdsavedaycount = "hdsavedaycount";
    private const string playerprefs_dayshowcount = "dayshowcount";

    /// <summary>
    /// Property names of each object in the saved show-count JSON, which has the form [{key:12,
    /// value:2}].
    /// </summary>
    private const string json_key = "key";
    private const string json_value = "value";

    /// <summary>
    /// Day number from Utility.DayCount that the in-memory show counts belong to; a mismatch on
    /// Save or on load discards the counts.
    /// </summary>
    private int m_lastSaveDayCount;

    /// <summary>
    /// Deals grouped by ShowLocation. Load seeds a list for each of seven locations, so Play at any
    /// other location returns 0, and a row with any other location makes AddHotDealInfo throw
    /// KeyNotFoundException.
    /// </summary>
    private Dictionary<CommonDefine.HotDealShowLocation, List<HotDealInfo>> m_dictHotDealInfo = new Dictionary<CommonDefine.HotDealShowLocation, List<HotDealInfo>>();
    /// <summary>
    /// Every loaded deal in file order, exposed live through GetlistHotDealInfo.
    /// </summary>
    private List<HotDealInfo> m_listHotDealInfo = new List<HotDealInfo>();
    /// <summary>
    /// Number of times each deal id has been shown on the current day, keyed by HotDealInfo.id.
    /// </summary>
    private Dictionary<int, int> m_dictHotDealDayShowCount = new Dictionary<int, int>();

    /// <summary>
    /// Deals chosen by Play and waiting for Update to show them; each Play call appends to the
    /// queue rather than replacing it.
    /// </summary>
    private Queue<HotDealInfo> m_qShowHotDealInfo = new Queue<HotDealInfo>();

    /// <summary>
    /// Ranges each deal had when it last passed all conditions. This is held in memory only, is not
    /// cleared by Load, and is read by IsCheckValue.
    /// </summary>
    private Dictionary<int, LastCheckValue> m_dictLastCheckValue = new Dictionary<int, LastCheckValue>();

    /// <summary>
    /// Stage id from the last PlayStageSelect, tested by the StageSelect condition.
    /// </summary>
    private int m_curSelectStage = 0;
    /// <summary>
    /// Stage the player just lost, set through LoseStageID; -1 means none. Play and Logout reset
    /// it, so a lost stage affects only the next Play.
    /// </summary>
    private int m_nLoseStageID = -1;

    private static HotDealManager s_instance = null;
    // ============================================================================================
    //  Variables 
    // ============================================================================================

    // ============================================================================================
    //  Function
    // ============================================================================================

    public static HotDealManager Instance
    {
        // Returns the instance registered in Awake, or creates a game object carrying the
        // component when none exists yet.
        get
        {
            if (s_instance == null)
            {
                s_instance = Utility.EditmodeCreateGameObject<HotDealManager>("HotDealManager");
            }
            return s_instance;
        }
    }

    /// <summary>
    /// Both popup panels belong to PrefabManager; this class only sets their product id and asks
    /// UIPopupPanelManager to show them.
    /// </summary>
    public PanelPopupSpecialOfferPackage panelPopupSpecialOfferPackage
    {
        get
        {
            return PrefabManager.Instance.panelPopupSpecialOfferPackage;
        }
    }

    public PanelPopupSpecialOfferNew panelPopupSpecialOfferNew
    {
        get
        {
            return PrefabManager.Instance.panelPopupSpecialOfferNew;
        }
    }

    /// <summary>
    /// Returns the internal list itself, so a caller that modifies it changes the manager's data.
    /// </summary>
    public List<HotDealInfo> GetlistHotDealInfo
    {
        get
        {
            return m_listHotDealInfo;
        }
    }

    private void Awake()
    {
        // Registers a scene-placed instance so Instance does not build a second one.
        s_instance = this;
    }

    private void Update()
    {
        // 띄우고 싶은 핫딜이 있는 경우 다른 팝업이 뜨지 않는 타이밍에 띄운다.
        if (PanelPopupSpecialOfferPackage.IsPopup == false && m_qShowHotDealInfo.Count > 0 && PanelPopupSpecialOfferNew.IsPopup == false)
        {
            // At most one deal is dequeued per frame, and PlayNext adds its own check on the
            // package panel's active state.
            PlayNext();
        }
    }

    public void Logout()
    {
        // Clears the pending lost stage on logout.
        m_nLoseStageID = -1;
    }

    #region Load
    /// <summary>
    /// Rebuilds all deal data and must run before Play, since Play finds no location lists until
    /// then. Each Node element becomes one HotDealInfo. Child tags that are absent keep the
    /// defaults declared below, and non-numeric tag content makes Convert throw.
    /// </summary>
    public void Load()
    {
        // Clearing first lets Load run again without duplicate-key errors from the Add calls
        // below.
        m_dictHotDealInfo.Clear();
        m_listHotDealInfo.Clear();

        m_dictHotDealInfo.Add(CommonDefine.HotDealShowLocation.MainMenu, new List<HotDealInfo>());
        m_dictHotDealInfo.Add(CommonDefine.HotDealShowLocation.Result, new List<HotDealInfo>());
        m_dictHotDealInfo.Add(CommonDefine.HotDealShowLocation.StageSelect, new List<HotDealInfo>());
        m_dictHotDealInfo.Add(CommonDefine.HotDealShowLocation.SlotMachineEnd, new List<HotDealInfo>());
        m_dictHotDealInfo.Add(CommonDefine.HotDealShowLocation.RouletteEnd, new List<HotDealInfo>());
        m_dictHotDealInfo.Add(CommonDefine.HotDealShowLocation.BowlingRushEnd, new List<HotDealInfo>());
        m_dictHotDealInfo.Add(CommonDefine.HotDealShowLocation.JackpotKingEnd, new List<HotDealInfo>());

        // The cached file is decrypted and converted to a string before XML parsing.
        byte[] data = ResourceManager.Instance.GetCacheData(hotdealinfo_filename);
        byte[] binData = BraveRix.Galnevex_Xts.Decrypt(data);
        string decryptData = Utility.ToString(binData);

        TinyXmlReader xmlReader = new TinyXmlReader(decryptData);

        while (xmlReader.Read())
        {
            if (xmlReader.tagName == "Node" && xmlReader.isOpeningTag)
            {
                int id = 0;
                int productId = 0;

                CommonDefine.HotDealCondition condition1 = CommonDefine.HotDealCondition.Invalid;
                long conditionValueMin1 = 0;
                long conditionValueMax1 = 0;
                bool isRecheck1 = false;

                CommonDefine.HotDealCondition condition2 = CommonDefine.HotDealCondition.Invalid;
                long conditionValueMin2 = 0;
                long conditionValueMax2 = 0;
                bool isRecheck2 = false;

                bool isOrCheck = false;                
                float probability = 0.0f;
                // A DayOfWeek of -1 means any day in IsDayShowPossible, and an Invalid condition
                // makes IsConditionOk return false for that slot.
                int dayOfWeek = -1;
                int order = 0;
                // Stays Invalid when the row has no ShowLocation tag, and AddHotDealInfo cannot
                // index that value.
                CommonDefine.HotDealShowLocation location = CommonDefine.HotDealShowLocation.Invalid;
                int dayShowCount = 0;
                bool isDisplay = false;
                int nABTestType = 0;

                // Walks the child tags of the current Node and matches each one by name.
                while (xmlReader.Read("Node"))
                {
                    if (xmlReader.tagName == "ID" && xmlReader.isOpeningTag)
                    {
                        id = Convert.ToInt32(xmlReader.content);
                    }
                    if (xmlReader.tagName == "productId" && xmlReader.isOpeningTag)
                    {
                        productId = Convert.ToInt32(xmlReader.content);
                    }
                    if (xmlReader.tagName == "Condition1" && xmlReader.isOpeningTag)
                    {
                        condition1 = (CommonDefine.HotDealCondition)Convert.ToInt32(xmlReader.content);
                    }
                    if (xmlReader.tagName == "ConditionValueMin1" && xmlReader.isOpeningTag)
                    {
                        conditionValueMin1 = Convert.ToInt64(xmlReader.content);
                    }
                    if (xmlReader.tagName == "ConditionValueMax1" && xmlReader.isOpeningTag)
                    {
                        conditionValueMax1 = Convert.ToInt64(xmlReader.content);
                    }
                    if (xmlReader.tagName == "IsRecheck1" && xmlReader.isOpeningTag)
                    {
                        // Flag columns count as true only for the value 1; any other number is
                        // false.
                        isRecheck1 = Convert.ToInt32(xmlReader.content) == 1;
                    }
                    if (xmlReader.tagName == "Condition2" && xmlReader.isOpeningTag)
                    {
                        condition2 = (CommonDefine.HotDealCondition)Convert.ToInt32(xmlReader.content);
                    }
                    if (xmlReader.tagName == "ConditionValueMin2" && xmlReader.isOpeningTag)
                    {
                        conditionValueMin2 = Convert.ToInt64(xmlReader.content);
                    }
                    if (xmlReader.tagName == "ConditionValueMax2" && xmlReader.isOpeningTag)
                    {
                        conditionValueMax2 = Convert.ToInt64(xmlReader.content);
                    }
                    if (xmlReader.tagName == "IsRecheck2" && xmlReader.isOpeningTag)
                    {
                        isRecheck2 = Convert.ToInt32(xmlReader.content) == 1;
                    }
                    if (xmlReader.tagName == "AndOr" && xmlReader.isOpeningTag)
                    {
                        isOrCheck = Convert.ToInt32(xmlReader.content) == 1;
                    }                    
                    if (xmlReader.tagName == "Probability" && xmlReader.isOpeningTag)
                    {
                        // A table value of 25 becomes 0.25, while 150 is clamped to 1 and -5 to 0.
                        probability = Mathf.Clamp01(Convert.ToSingle(xmlReader.content) / 100.0f);    // 확률은 100을 기준으로 체크한다. Clamp01
                    }
                    if (xmlReader.tagName == "DayOfWeek" && xmlReader.isOpeningTag)
                    {
                        dayOfWeek = Convert.ToInt32(xmlReader.content);
                    }
                    if (xmlReader.tagName == "Order" && xmlReader.isOpeningTag)
                    {
                        order = Convert.ToInt32(xmlReader.content);
                    }
                    if (xmlReader.tagName == "ShowLocation" && xmlReader.isOpeningTag)
                    {
                        location = (CommonDefine.HotDealShowLocation)Convert.ToInt32(xmlReader.content);
                    }
                    if (xmlReader.tagName == "DayShowCount" && xmlReader.isOpeningTag)
                    {
                        dayShowCount = Convert.ToInt32(xmlReader.content);
                    }
                    if (xmlReader.tagName == "IsDisplay" && xmlReader.isOpeningTag)
                    {
                        isDisplay = Convert.ToInt32(xmlReader.content) == 1;
                    }
                    if (xmlReader.tagName == "ABTestType" && xmlReader.isOpeningTag)
                    {
                        nABTestType = Convert.ToInt32(xmlReader.content);
                    }
                }

                AddHotDealInfo(new HotDealInfo(id, productId,
                                                        condition1, conditionValueMin1, conditionValueMax1, isRecheck1,
                                                        condition2, conditionValueMin2, conditionValueMax2, isRecheck2,
                                                        isOrCheck, probability, dayOfWeek, order, location, dayShowCount,
                                                        isDisplay, nABTestType));
            }
        }

        // Show counts are restored after the deal table and replace any counts held in memory.
        LoadDayShowCount();
    }
    #endregion

    #region Play
    /// <summary>
    /// Returns the number of deals queued, or 0 when the location has no list.
    /// </summary>
    public int Play(CommonDefine.HotDealShowLocation location)
    {
        List<HotDealInfo> listInfo;
        if (!m_dictHotDealInfo.TryGetValue(location, out listInfo))
        {
            return 0;
        }

        List<HotDealInfo> listPlay = new List<HotDealInfo>();

        foreach (HotDealInfo info in listInfo)
        {
            if (IsAllConditionCheck(info))
            {
                listPlay.Add(info);
                // Recorded even when the order cut below drops the deal, so IsCheckValue will
                // treat it as having passed.
                AddLastCheck(info);
            }
        }

        // Sorts by order, highest first. List.Sort is not stable, so deals with equal order have
        // no guaranteed relative order.
        listPlay.Sort(new Comparison<HotDealInfo>(SortInfoOrder));

        // Only deals that share the highest order are queued: with orders 5, 5, 3 the two 5s are
        // queued and the loop stops at 3. Because maxOrder starts at -1, a top order below -1
        // queues nothing.
        int playCount = 0;
        int maxOrder = -1;
        foreach (HotDealInfo info in listPlay)
        {
            if (info.order < maxOrder)
            {
                break;
            }

            m_qShowHotDealInfo.Enqueue(info);
            maxOrder = info.order;
            playCount++;
        }

        // The lost stage is used up by this call whether or not anything was queued.
        m_nLoseStageID = -1;

        return playCount;
    }

    public int PlayMainmenu()
    {
        return Play(CommonDefine.HotDealShowLocation.MainMenu);
    }

    public int PlayStageSelect(int stageId)
    {
        // Stores the stage id before Play so that the StageSelect condition tests it.
        m_curSelectStage = stageId;
        return Play(CommonDefine.HotDealShowLocation.StageSelect);
    }
    #endregion //Play

    public int LoseStageID
    {
        set
        {
            // Read by CheckNewValue and by the LoseStage condition until the next Play or Logout.
            m_nLoseStageID = value;
        }
    }

    #region Local Save
    /// <summary>
    /// Called after each shown deal. If the day number changed since the last save, the counters
    /// are dropped before writing. The day and the counters are then stored as a JSON list of
    /// key/value objects.
    /// </summary>
    private void Save()
    {
        int nDayCount = Utility.DayCount();

        // 날짜가 바뀌면 Save를 지운다.
        if (m_lastSaveDayCount != nDayCount)
        {
            m_dictHotDealDayShowCount.Clear();
            m_lastSaveDayCount = nDayCount;
        }

        List<object> listNode = new List<object>();

        foreach (KeyValuePair<int, int> pair in m_dictHotDealDayShowCount)
        {
            Dictionary<string, object> node = new Dictionary<string, object>();
            node.Add(json_key, pair.Key);
            node.Add(json_value, pair.Value);

            listNode.Add(node);
        }

        PlayerPrefs.SetInt(playerpref_hdsavedaycount, m_lastSaveDayCount);
        PlayerPrefs.SetString(playerprefs_dayshowcount, MiniJSON.Json.Serialize(listNode));
    }

    /// <summary>
    /// Restores today's show counts from PlayerPrefs; an empty or missing string leaves the
    /// dictionary empty.
    /// </summary>
    private void LoadDayShowCount()
    {
        m_dictHotDealDayShowCount.Clear();

        // PlayerPrefs.GetInt returns 0 when the key was never saved.
        m_lastSaveDayCount = PlayerPrefs.GetInt(playerpref_hdsavedaycount);
        int dayCount = Utility.DayCount();

        // 날짜가 바뀌었으면 지운다.
        if (m_lastSaveDayCount != dayCount)
        {
            // Blanks the stored list but keeps m_lastSaveDayCount at the old day, so the next Save
            // also sees the change and rolls the counters over.
            PlayerPrefs.SetString(playerprefs_dayshowcount, string.Empty);
            m_dictHotDealDayShowCount.Clear();
            return;
        }

        string strData = PlayerPrefs.GetString(playerprefs_dayshowcount, string.Empty);

        if (string.IsNullOrEmpty(strData))
        {
            return;
        }

        // The string must be the JSON list written by Save. Each node's key and value become one
        // entry, and a repeated key makes Dictionary.Add throw.
        List<object> listNode = (List<object>)MiniJSON.Json.Deserialize(strData);

        foreach (object obj in listNode)
        {
            Dictionary<string, object> node = (Dictionary<string, object>)obj;

            int key = Convert.ToInt32(node[json_key]);
            int value = Convert.ToInt32(node[json_value]);

            m_dictHotDealDayShowCount.Add(key, value);
        }
    }
    #endregion //Local Save

    #region Internal
    /// <summary>
    /// Indexes by location without a check, so the location must be one of the seven lists seeded
    /// in Load.
    /// </summary>
    private void AddHotDealInfo(HotDealInfo info)
    {
        m_dictHotDealInfo[info.location].Add(info);
        m_listHotDealInfo.Add(info);
    }

    /// <summary>
    /// Shows the oldest queued deal and counts the showing toward its daily cap.
    /// </summary>
    private void PlayNext()
    {
        if (m_qShowHotDealInfo.Count == 0)
        {
            return;
        }

        // The deal stays queued while the package panel is active and is retried on a later frame.
        if(panelPopupSpecialOfferPackage._activeSelf)
        {
            return;
        }

        HotDealInfo info = m_qShowHotDealInfo.Dequeue();

        // 이벤트는 새로운 핫딜로 표시
        if (CheckNewType(info) )
        {
            // Deals with a CheckCash or CheckChip condition in either slot go to the new-style
            // panel, and all others go to the package panel.
            panelPopupSpecialOfferNew.SetProductId(info.productId);
            UIPopupPanelManager.PlayPopup(panelPopupSpecialOfferNew);
        }
        else
        {
            panelPopupSpecialOfferPackage.SetProductId(info.productId);
            UIPopupPanelManager.PlayPopup(panelPopupSpecialOfferPackage);
        }

        // The count feeds the daily cap in IsDayShowPossible, and Save persists it right away.
        if (m_dictHotDealDayShowCount.ContainsKey(info.id))
        {
            m_dictHotDealDayShowCount[info.id]++;
        }
        else
        {
            m_dictHotDealDayShowCount.Add(info.id, 1);
        }

        Save();
    }

    /// <summary>
    /// Returns true only when every gate passes, checked in this order: display flag, A/B group,
    /// lost-stage gate, recheck rule, daily cap and weekday, a random roll, and purchasability. The
    /// two conditions are then combined. The random roll comes after the cheaper checks and is
    /// redrawn on every Play.
    /// </summary>
    private bool IsAllConditionCheck(HotDealInfo info)
    {
        if (info.isDisplay == false)
        {
            return false;
        }

        if (CheckABTest(info) == false)
        {
            return false;
        }

        if (CheckNewValue(info) == false)
        {
            return false;
        }

        if (IsCheckValue(info) == false)
        {
            return false;
        }

        if (IsDayShowPossible(info) == false)
        {
            return false;
        }

        if (IsInProbability(info) == false)
        {
            return false;
        }        

        if (IsBuyPossible(info.productId) == false)
        {
            return false;
        }

        // Both conditions are evaluated up front, and an Invalid condition evaluates to false.
        bool condition1 = IsConditionOk(info.productId, info.condition1, info.conditionValueMin1, info.conditionValueMax1, info);
        bool condition2 = IsConditionOk(info.productId, info.condition2, info.conditionValueMin2, info.conditionValueMax2, info);

        // With no second condition, the first decides alone. If condition1 is true and condition2
        // is Invalid, the result is true. If condition1 is false, the deal fails either way,
        // because Invalid counts as false.
        if (info.condition2 == CommonDefine.HotDealCondition.Invalid && condition1)
        {
            return true;
        }

        // An AndOr value of 1 means either condition is enough; otherwise both must hold.
        if (info.isOrCheck)
        {
            if(condition1 || condition2)
            {
                return true;
            }
        }

        if (info.isOrCheck == false && condition1 && condition2)
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// Chooses which popup panel shows the deal.
    /// </summary>
    private bool CheckNewType(HotDealInfo info)
    {
        if (info.condition1 == CommonDefine.HotDealCondition.CheckCash || info.condition2 == CommonDefine.HotDealCondition.CheckCash)
        {
            return true;
        }

        if(info.condition1 == CommonDefine.HotDealCondition.CheckChip || info.condition2 == CommonDefine.HotDealCondition.CheckChip)
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// Extra gate for deals driven by a lost stage. UserLevel plus CheckCash deals need a pending
    /// lost stage of 0 or above and no owned premium ball. Deals whose first condition is LoseStage
    /// need a lost stage id above 0.
    /// </summary>
    private bool CheckNewValue(HotDealInfo info)
    {
        if (info.condition1 == CommonDefine.HotDealCondition.UserLevel && info.condition2 == CommonDefine.HotDealCondition.CheckCash)
        {
            return m_nLoseStageID >= 0 && !IsMyCashBall();
        }
        else if(info.condition1 == CommonDefine.HotDealCondition.LoseStage)
        {
            return m_nLoseStageID > 0;
        }

        return true;
    }

    /// <summary>
    /// An nABTestType of 2 passes only when ABTestManager's GetRewardAchievement is true, and 1
    /// passes only when it is false. Any other value passes.
    /// </summary>
    private bool CheckABTest(HotDealInfo info)
    {
        bool bIsABTestOn = true;

        if (info.nABTestType == 2)  // A 전용
        {
            return bIsABTestOn == ABTestManager.Instance.GetRewardAchievement;
        }
        else if (info.nABTestType == 1)  // B 전용
        {
            return bIsABTestOn != ABTestManager.Instance.GetRewardAchievement;
        }

        return true;
    }
    
    /// <summary>
    /// True when the player owns any ball whose shop product is Premium tier; null entries in the
    /// array are skipped.
    /// </summary>
    private bool IsMyCashBall()
    {
        BallShopProductInfo[] infos = ShopInfoManager.Instance.GetBallProductInfos();

        if (infos != null)
        {
            for (int i = 0; i < infos.Length; ++i)
            {
                if (infos[i] == null)
                {
                    continue;
                }

                if (infos[i].EquipItemTier == CommonDefine.EquipItemTier.Premium && EquipmentManager.Instance.IsMyBall(infos[i].ballId))
                {
                    return true;
                }
            }
        }

        return false;
    }
    
    /// <summary>
    /// Evaluates one condition against live account state, mostly as a range test in
    /// UIUtility.IsConditionValueOk. LifeTime and PlayTime ranges are scaled by GetConditionValue
    /// first, and condition values not listed in the switch return false.
    /// </summary>
    private bool IsConditionOk(int productId,
                                                CommonDefine.HotDealCondition condition,
                                                long conditionValueMin,
                                                long conditionValueMax,
                                                HotDealInfo info)
    {
        bool rtnType = false;

        switch (condition)
        {
            case CommonDefine.HotDealCondition.Invalid:
                rtnType = false;
                break;
            case CommonDefine.HotDealCondition.PlayCount:
                rtnType = UIUtility.IsConditionValueOk(AccountManager.Instance.GamePlayCount, GetConditionValue(condition, conditionValueMin), GetConditionValue(condition, conditionValueMax));
                break;
            case CommonDefine.HotDealCondition.Level:
                rtnType = UIUtility.IsConditionValueOk(AccountManager.Instance.Level, GetConditionValue(condition, conditionValueMin), GetConditionValue(condition, conditionValueMax));
                break;
            case CommonDefine.HotDealCondition.PlayTime:
                rtnType = UIUtility.IsConditionValueOk((int)AccountStatisticsManager.Instance.PlayTime, GetConditionValue(condition, conditionValueMin), GetConditionValue(condition, conditionValueMax));
                break;
            case CommonDefine.HotDealCondition.LifeTime:
                rtnType = UIUtility.IsConditionValueOk((int)AccountManager.Instance.LifeTime.TotalSeconds, GetConditionValue(condition, conditionValueMin), GetConditionValue(condition, conditionValueMax));
                break;
            case CommonDefine.HotDealCondition.Allin:
                rtnType = UIUtility.IsConditionValueOk(AccountStatisticsManager.Instance.AllinCount, GetConditionValue(condition, conditionValueMin), GetConditionValue(condition, conditionValueMax));
                break;
            // NonBuyUser and BuyUser ignore the range and test only the ad-free flag.
            case CommonDefine.HotDealCondition.NonBuyUser:
                rtnType = AccountManager.Instance.IsADFree == false;
                break;
            case CommonDefine.HotDealCondition.BuyUser:
                rtnType = AccountManager.Instance.IsADFree == true;
                break;
            case CommonDefine.HotDealCondition.StageSelect:
                rtnType = UIUtility.IsConditionValueOk(m_curSelectStage, GetConditionValue(condition, conditionValueMin), GetConditionValue(condition, conditionValueMax));
                break;
            case CommonDefine.HotDealCondition.LowChip:
                rtnType = UIUtility.IsConditionValueOk(AccountManager.Instance.Chip, GetConditionValue(condition, conditionValueMin), GetConditionValue(condition, conditionValueMax));
                break;
            case CommonDefine.HotDealCondition.WinStreak:
                rtnType = UIUtility.IsConditionValueOk(AccountStatisticsManager.Instance.CurrentWinStreak, GetConditionValue(condition, conditionValueMin), GetConditionValue(condition, conditionValueMax));
                break;
            case CommonDefine.HotDealCondition.LoseStreak:
                rtnType = UIUtility.IsConditionValueOk(AccountStatisticsManager.Instance.CurrentLoseStreak, GetConditionValue(condition, conditionValueMin), GetConditionValue(condition, conditionValueMax));
                break;
            case CommonDefine.HotDealCondition.EquipmentFullSet:
                rtnType = UIUtility.IsConditionValueOk(EquipmentManager.Instance.CanActiveCount(), GetConditionValue(condition, conditionValueMin), GetConditionValue(condition, conditionValueMax));
                break;
            case CommonDefine.HotDealCondition.PackageTimeRemainHour:
                TimeSpan timeSpan;
                // Uses whole hours left on this deal's own cash-shop product, truncated, so 5 h 40
                // min counts as 5. When TryGetProductRemainTime returns false, the condition
                // fails.
                if (ShopInfoManager.Instance.TryGetProductRemainTime(ShopInfoManager.Instance.GetCashShopInfo(productId), out timeSpan))
                {
                    rtnType = UIUtility.IsConditionValueOk((int)timeSpan.TotalHours,
                                                                                    GetConditionValue(condition, conditionValueMin),
                                                                                    GetConditionValue(condition, conditionValueMax));
                }
                else
                {
                    rtnType = false;
                }
                break;
            case CommonDefine.HotDealCondition.UserLevel:
                rtnType = UIUtility.IsConditionValueOk(AccountManager.Instance.Level, conditionValueMin, conditionValueMax);
                break;
            case CommonDefine.HotDealCondition.CheckCash:
                if (info.condition1 == CommonDefine.HotDealCondition.UserLevel)
                {
                    // 1000 이상 번호의 패키지는 UserLevel + Cash조건으로만 사용이 가능하고 다른조건으로는 조건을 맞추기 힘들어 21판 이하에서 갯수에 연연하지는 체크를 하지 않음.
                    if (info.productId >= 1000)
                    {
                        // Only a lower bound applies here: with a min of 100, any cash of 100 or
                        // more passes whatever the max is.
                        rtnType = conditionValueMin <= AccountManager.Instance.Cash;
                    }
                    else
                    {
                        rtnType = UIUtility.IsConditionValueOk(AccountManager.Instance.Cash, conditionValueMin, conditionValueMax);
                    }
                }
                else
                {
                    rtnType = UIUtility.IsConditionValueOk(AccountManager.Instance.Cash, conditionValueMin, conditionValueMax);
                }
                break;
            case CommonDefine.HotDealCondition.LoseStage:
                // Compares the pending lost stage exactly against the minimum, and the max is
                // ignored.
                rtnType = m_nLoseStageID == conditionValueMin;
                break; 
            case CommonDefine.HotDealCondition.CheckChip:
                rtnType = UIUtility.IsConditionValueOk(AccountManager.Instance.Chip, conditionValueMin, conditionValueMax);
                break;
            case CommonDefine.HotDealCondition.CheckTicket:
                rtnType = UIUtility.IsConditionValueOk(AccountManager.Instance.Ticket, conditionValueMin, conditionValueMax);
                break;
            case CommonDefine.HotDealCondition.ForceSuccess:
                // Always true, which leaves the decision to the other gates and the second
                // condition.
                rtnType = true;
                break;
            case CommonDefine.HotDealCondition.TotalPurchase:
                rtnType = UIUtility.IsConditionValueOk(AccountManager.Instance.PurchasePrice, conditionValueMin, conditionValueMax);
                break;
            case CommonDefine.HotDealCondition.PurchaseLast:
                long purchaseDate = AccountManager.Instance.GetPurchaseDate();
                // The purchase date is decoded with DateTime.FromBinary, and whole days since then
                // are tested, so 47 hours ago counts as 1 day.
                DateTime purchaseTime = DateTime.FromBinary(purchaseDate);
                TimeSpan diff = DateTime.Now - purchaseTime;

                int day = diff.Days;
                
                rtnType = UIUtility.IsConditionValueOk(day, conditionValueMin, conditionValueMax);
                break;
        }

        return rtnType;
    }

    /// <summary>
    /// Snapshot of a deal's two condition ranges at the moment it last passed.
    /// </summary>
    private class LastCheckValue
    {
        public int id;

        public long conditionValueMin1;
        public long conditionValueMax1;

        public long conditionValueMin2;
        public long conditionValueMax2;

        public LastCheckValue(int _id, long _conditionValueMin1, long _conditionValueMax1, long _conditionValueMin2, long _conditionValueMax2)
        {
            id = _id;
            conditionValueMin1 = _conditionValueMin1;
            conditionValueMax1 = _conditionValueMax1;
            conditionValueMin2 = _conditionValueMin2;
            conditionValueMax2 = _conditionValueMax2;
        }
    }

    /// <summary>
    /// Stores the snapshot for the deal's id, or overwrites an existing one.
    /// </summary>
    private void AddLastCheck(HotDealInfo info)
    {
        LastCheckValue value = new LastCheckValue(info.id, info.conditionValueMin1, info.conditionValueMax1, info.conditionValueMin2, info.conditionValueMax2);

        if (m_dictLastCheckValue.ContainsKey(info.id))
        {
            m_dictLastCheckValue[info.id] = value;
        }
        else
        {
            m_dictLastCheckValue.Add(info.id, value);                       
        }
    }

    /// <summary>
    /// Lets a deal that has passed before through again only under its recheck flags. It is refused
    /// if the first range matches with isRecheck1 false, or if the second range matches with
    /// isRecheck2 false. The snapshot comes from the same deal's values, so with unchanged ranges a
    /// passed deal needs both flags set to pass again.
    /// </summary>
    private bool IsCheckValue(HotDealInfo info)
    {
        LastCheckValue lastCheckValue;

        // 없으면 표시
        if (m_dictLastCheckValue.TryGetValue(info.id, out lastCheckValue) == false)
        {
            return true;
        }

        if (info.isRecheck1 == false && lastCheckValue.conditionValueMin1 == info.conditionValueMin1 && lastCheckValue.conditionValueMax1 == info.conditionValueMax1)
        {
            return false;
        }

        if (info.isRecheck2 == false && lastCheckValue.conditionValueMin2 == info.conditionValueMin2 && lastCheckValue.conditionValueMax2 == info.conditionValueMax2)
        {
            return false;
        }

        return true;
    }

    /// <summary>
    /// Daily cap check. A DayShowCount of 0 means unlimited and also skips the weekday test.
    /// Otherwise the deal shows only while today's count is below the cap and DayOfWeek is -1 or
    /// today's System.DayOfWeek number (Sunday 0 to Saturday 6). For example, a cap of 2 with 2
    /// shows today fails.
    /// </summary>
    private bool IsDayShowPossible(HotDealInfo info)
    {
        int dayShowCount = 0;

        // An id not shown today leaves the count at 0.
        m_dictHotDealDayShowCount.TryGetValue(info.id, out dayShowCount);

        if (info.dayShowCount == 0)
        {
            return true;
        }

        int today = (int)DateTime.Now.DayOfWeek;

        return info.dayShowCount > dayShowCount && (info.dayOfWeek == today || info.dayOfWeek == -1);
    }

    /// <summary>
    /// Unity's float Random.Range includes both ends, so a probability of 1 always passes.
    /// </summary>
    private bool IsInProbability(HotDealInfo info)
    {
        return UnityEngine.Random.Range(0.0f, 1.0f) <= info.probability;
    }

    /// <summary>
    /// Product ids of 1000 and above skip every check and pass.
    /// </summary>
    private bool IsBuyPossible(int shopProductId)
    {
        if (shopProductId < 1000)
        {
            // A lower id must exist in the cash shop, still be within its sale time, and not be
            // sold out.
            CashShopInfo info = ShopInfoManager.Instance.GetCashShopInfo(shopProductId);
            if (info == null)
            {
                return false;
            }

            if (ShopInfoManager.Instance.IsInProductRemainTime(info.id) == false)
            {
                return false;
            }

            if (ShopManager.Instance.IsSoldOut(info.id))
            {
                return false;
            }

            // [GALNEVEX-2829] 경연 지옥 개선 2차 정책(차수:R2). '칩', '코인', '샷', '공' 등의 정액(금액) PU 상품 노출 금지 & '칩', '코인', '샷' 포함 PU 패키지 노출 금지
            if (AccountManager.Instance.IsDeliberate)
            {
                // For accounts with the IsDeliberate flag, chip and ticket products are refused.
                if (info.productType == CommonDefine.ProductType.Chip || info.productType == CommonDefine.ProductType.Ticket)
                {
                    return false;
                }

                if (info.productType == CommonDefine.ProductType.Special && info.productType == CommonDefine.ProductType.DailyNonPUItem)
                {
                    PackageItemInfo[] items = ShopInfoManager.Instance.GetPackageItemInfos(info.packageItemID);

                    if (items != null && items.Length > 0)
                    {
                        for (int j = 0; j < items.Length; ++j)
                        {
                            if (items[j].packageItemType != CommonDefine.PackageItemType.Chip && items[j].packageItemType != CommonDefine.PackageItemType.Ticket)
                            {
                                return true;
                            }
                        }

                        return false;
                    }
                }
            }
        }

        return true;
    }

    /// <summary>
    /// Converts table units for time conditions. LifeTime values are days multiplied by 86400 to
    /// give seconds for LifeTime.TotalSeconds, so 3 becomes 259200. PlayTime values are multiplied
    /// by 3600, the seconds in an hour. Other conditions pass through unchanged.
    /// </summary>
    private long GetConditionValue(CommonDefine.HotDealCondition condition, long value)
    {
        switch (condition)
        {
            case CommonDefine.HotDealCondition.LifeTime:
                value *= 86400L;
                break;
            case CommonDefine.HotDealCondition.PlayTime:
                value *= 3600L;
                break;
        }
        return value;
    }

    private int SortInfoOrder(HotDealInfo a, HotDealInfo b)
    {
        // Negating the comparison gives descending order.
        return a.order.CompareTo(b.order) * -1;
    }
    #endregion
}
