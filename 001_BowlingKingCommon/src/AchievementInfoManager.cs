/*
 * Loads achievement definitions from two encrypted XTS resources into dictionaries and returns
 * AchievementInfo records for the UI and for progress tracking. Load must run LoadAchievementDef
 * before LoadAchievement, because LoadAchievement finds each achievement's type by looking up its
 * DefineID in the dictionary the first step fills. Both loaders decrypt the cached bytes, walk the
 * Node elements with TinyXmlReader and add one entry per Node, so a repeated key makes
 * Dictionary.Add throw. GALNEVEX.AchievementManager holds the same AchievementInfo objects by
 * reference and writes their count. After a reload, LoadAchievement asks that manager to copy the
 * new titles and descriptions onto the objects it still holds.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

#region AchievementViewInfo

/// <summary>
/// Holds one achievement definition plus progress that changes at runtime. The constructor does not
/// set count, so it starts at 0 until AchievementManager writes progress into it.
/// </summary>
public class AchievementInfo
{
    #region field

    /// <summary>
    /// Key under which AchievementInfoManager stores this record; LoadAchievement also uses it to
    /// build the default icon filename.
    /// </summary>
    public string id;
    public CommonDefine.AchievementType achievementType;            //  업적 유형
    public string iconFilename;                                     //  아이콘 파일명
    /// <summary>
    /// Current progress. AchievementManager clamps it to targetCount and sets it to targetCount
    /// when the achievement is cleared.
    /// </summary>
    public int count;
    public int targetCount;             //  목표치
    public CommonDefine.RewardCostType rewardType;                  //  보상 유형
    public int rewardItemId;                                        //  보상 아이템 아이디
    public int rewardAmountVaue;                                    //  보상 금액 / 보상 수량
    public string title;                                            //  업적명(서버에서 주는 값 UTF8(한글))    
    public string description;                                      //  업적설명(서버에서 주는 값 UTF8(한글))
    public int sort;
    /// <summary>
    /// True only when the ProgressType tag holds the integer 1.
    /// </summary>
    public bool isProgressType;
    /// <summary>
    /// AchievementUI moves an info from its banner queue to its popup queue only when this is true.
    /// </summary>
    public bool isShowPopup;
    /// <summary>
    /// Result of CommonDefine.IsValidOsType on the CanRecvReward_OSType tag. AchievementUI.Play
    /// drops the banner only when both this and ShardConfigInfo.CanRecvReward are false.
    /// </summary>
    public bool canRecvReward;

    #endregion

    #region constructor

    /// <summary>
    /// Copies each argument into its field. The reward amount is stored unchanged in
    /// rewardAmountVaue; the ABTestManager scaling is applied only when rewardAmount is read.
    /// </summary>
    public AchievementInfo(
        string _id,
        CommonDefine.AchievementType _achievementType,
        string _iconFilename,
        int _targetCount,
        CommonDefine.RewardCostType _rewardType,  									 
        int _rewardItemId,
        int _rewardAmount,
        string _title,  
        string _description,
        int _sort,
        bool _isProgressType,
        bool _isShowPopup,
        bool _canRecvReward)
    {
        id = _id;
        achievementType = _achievementType;
        iconFilename = _iconFilename;
        targetCount = _targetCount;
        rewardType = _rewardType;
        rewardItemId = _rewardItemId;
        rewardAmountVaue = _rewardAmount;
        title = _title;
        description = _description;
        sort = _sort;
        isProgressType = _isProgressType;
        isShowPopup = _isShowPopup;
        canRecvReward = _canRecvReward;
    }

    #endregion

    /// <summary>
    /// Reward amount after the optional test scaling. When ABTestManager.GetRewardAchievement is
    /// off, the stored value is returned unchanged.
    /// </summary>
    public int rewardAmount
    {
        get
        {            
            int amount = this.rewardAmountVaue;
            if (ABTestManager.Instance.GetRewardAchievement)
            {                
                if (this.rewardType == CommonDefine.RewardCostType.Chip)
                {
                    // Chips are scaled and truncated to int, then rounded up to the next hundred
                    // only when the remainder is 50 or more; smaller remainders are kept. With a
                    // base of 1000 and a percent of 1.25, 1250 has remainder 50 and becomes 1300;
                    // with 1.23, 1230 stays 1230.
                    amount = (int)(amount * ShardConfigInfo.Instance.ABTest_Achievement_RewardPercent);           //  칩은 끝자리까지                    

                    if(amount % 100 >= 50)                        
                        amount = (amount/100 *100) + 100;
                }
                else
                    amount = Mathf.RoundToInt(amount * ShardConfigInfo.Instance.ABTest_Achievement_RewardPercent);   //  반올림 값                    
            } 
            return amount;
        }
    }

    /// <summary> 업적 아이콘 Url </summary>
    public string iconUrl
    {
        // Formats the localized Achievement_IconUrl template with iconFilename, which
        // LoadAchievement sets to "icon" plus the id unless an IconFilename tag replaces it.
        get { return Localization.Get("Achievement_IconUrl", iconFilename); }
    }

    /// <summary> 업적 보상 아이콘 SpriteName </summary>
    public string rewardIconSpriteName
    {
        get
        {
            // Only Gold and Ticket get their own sprites. Chip, ConsumeItem, Ball and any other
            // value all fall back to Chip.
            switch (rewardType)
            {
                case CommonDefine.RewardCostType.Gold: return "CashBig";
                case CommonDefine.RewardCostType.Chip: return "Chip";
                case CommonDefine.RewardCostType.Ticket: return "AchievementTicket";
                case CommonDefine.RewardCostType.ConsumeItem: return "Chip";
                case CommonDefine.RewardCostType.Ball: return "Chip";
            }
            return "Chip";
        }
    }    

}

#endregion //  AchievementViewInfo

#region AchievementInfoManager

/// <summary> 업적 데이터 매니저 </summary>
public class AchievementInfoManager
{
    /// <summary> 업적 Xts 파일명 </summary>
    private const string achievementdefinfo_filename = "New_RefAchievementDef.xts";
    private const string achievementinfo_filename = "New_RefAchievement.xts";
    
    /// <summary> 업적 정보 </summary>
    private Dictionary<string, CommonDefine.AchievementType> m_dictAchievementDefInfo = new Dictionary<string, CommonDefine.AchievementType>();
    /// <summary>
    /// Achievement records keyed by ID string. LoadAchievement fills it and RemoveAchievement drops
    /// entries from it.
    /// </summary>
    private Dictionary<string, AchievementInfo> m_dictAchievementInfo = new Dictionary<string, AchievementInfo>();    

    /// <summary>
    /// Created lazily on the first read of Instance.
    /// </summary>
    private static AchievementInfoManager s_instance = null;
    /// <summary>인스턴스/// <summary>
    public static AchievementInfoManager  Instance
    {
        get
        {
            if (s_instance == null)
            {
                s_instance = new AchievementInfoManager();
            }
            return s_instance;
        }
    }

    /// <summary> 로드 </summary>
    public void Load() 
    { 
        // Order matters: LoadAchievement looks up each DefineID in the dictionary filled here, so
        // a definition missing from that file makes the indexer throw KeyNotFoundException.
        LoadAchievementDef();
        LoadAchievement(); 
    }
    /// <summary> 업적 정의 로드 </summary>
    private void LoadAchievementDef()
    {
        // Cleared first so a reload replaces the entries instead of merging; without it, Add would
        // throw on the keys already present.
        m_dictAchievementDefInfo.Clear();                        

        byte[] dataArray = ResourceManager.Instance.GetCacheData(achievementdefinfo_filename);
        // Bytes from the resource cache are decrypted and then converted to a string for the XML
        // reader.
        byte[] decrypt = BraveRix.Galnevex_Xts.Decrypt(dataArray);
        TinyXmlReader tinyXmlReader = new TinyXmlReader(Utility.ToString(decrypt));
        while (tinyXmlReader.Read())
        {
            // Each opening Node tag starts one record. The inner Read("Node") loop collects its
            // child tags, and the pair is added once that loop ends.
            if (tinyXmlReader.tagName == "Node" && tinyXmlReader.isOpeningTag)
            {
                string key = string.Empty;
                CommonDefine.AchievementType type = CommonDefine.AchievementType.Invalid;

                while (tinyXmlReader.Read("Node"))
                {
                    if (tinyXmlReader.tagName == "ID" && tinyXmlReader.isOpeningTag)
                    {
                        key = System.Convert.ToString(tinyXmlReader.content);
                    }
                    if (tinyXmlReader.tagName == "TypeID" && tinyXmlReader.isOpeningTag)
                    {
                        // TypeID is parsed as an integer and cast to the enum with no range check;
                        // a Node without TypeID keeps Invalid.
                        type = (CommonDefine.AchievementType)System.Convert.ToInt32(tinyXmlReader.content);
                    }                  
                }

                // A second Node with the same ID makes Add throw and stops the load.
                this.m_dictAchievementDefInfo.Add(key, type);
            }
        }
    }
    /// <summary> 업적 로드 </summary>
    private void LoadAchievement()
    {
        // Cleared for the same reason as in LoadAchievementDef, so a reload does not hit duplicate
        // keys.
        m_dictAchievementInfo.Clear();

        byte[] dataArray = ResourceManager.Instance.GetCacheData(achievementinfo_filename);
        byte[] decrypt = BraveRix.Galnevex_Xts.Decrypt(dataArray);
        TinyXmlReader tinyXmlReader = new TinyXmlReader(Utility.ToString(decrypt));
        while (tinyXmlReader.Read())
        {
            if (tinyXmlReader.tagName == "Node" && tinyXmlReader.isOpeningTag)
            {
                string id = string.Empty;
                string defineId = string.Empty;
                CommonDefine.AchievementType type = CommonDefine.AchievementType.Invalid;
                int targetValue = 0;
                CommonDefine.RewardCostType rewardType = CommonDefine.RewardCostType.Invalid;
                int rewardItemId = 0;
                int rewardAmount = 0;
                string title = string.Empty;
                string description = string.Empty;
                int sort = 0;
                bool isProgressType = false;
                string iconFilename = string.Empty;                
                // PopupOnOff and CanRecvReward_OSType default to true, so a Node without these
                // tags shows popups and may receive rewards.
                bool isShowPopup = true;
                bool canRecvReward_OSType = true;

                while (tinyXmlReader.Read("Node"))
                {
                    if (tinyXmlReader.tagName == "ID" && tinyXmlReader.isOpeningTag)
                    {
                        id = System.Convert.ToString(tinyXmlReader.content);
                        // Sets the default icon name. An IconFilename tag replaces it only if it
                        // comes after ID, because every ID tag resets this value.
                        iconFilename = string.Format("icon{0}", id);
                    }
                    if (tinyXmlReader.tagName == "DefineID" && tinyXmlReader.isOpeningTag)
                    {
                        defineId = System.Convert.ToString(tinyXmlReader.content);                        
                        // Throws KeyNotFoundException if the definition file has no entry for this
                        // DefineID.
                        type = m_dictAchievementDefInfo[defineId];
                    }
                    if (tinyXmlReader.tagName == "TargetValue" && tinyXmlReader.isOpeningTag)
                    {
                        targetValue = System.Convert.ToInt32(tinyXmlReader.content);
                    }
                    if (tinyXmlReader.tagName == "RewardType" && tinyXmlReader.isOpeningTag)
                    {
                        rewardType = (CommonDefine.RewardCostType)System.Convert.ToInt32(tinyXmlReader.content);
                    }
                    if (tinyXmlReader.tagName == "RewardItemID" && tinyXmlReader.isOpeningTag)
                    {
                        rewardItemId = System.Convert.ToInt32(tinyXmlReader.content);
                    }
                    if (tinyXmlReader.tagName == "RewardAmount" && tinyXmlReader.isOpeningTag)
                    {
                        rewardAmount = System.Convert.ToInt32(tinyXmlReader.content);
                    }
                    if (tinyXmlReader.tagName == "Title" && tinyXmlReader.isOpeningTag)
                    {
                        title = System.Convert.ToString(tinyXmlReader.content);
                        // The raw Title text is a localization key; the stored title is the result
                        // of looking it up.
                        title = DesignDataLocalization.Instance.Get(title); //  지역화 데이터 조회
                    }
                    if (tinyXmlReader.tagName == "Description" && tinyXmlReader.isOpeningTag)
                    {
                        description = System.Convert.ToString(tinyXmlReader.content);
                        description = DesignDataLocalization.Instance.Get(description); //  지역화 데이터 조회
                    }
                    if (tinyXmlReader.tagName == "Sort" && tinyXmlReader.isOpeningTag)
                    {
                        sort = System.Convert.ToInt32(tinyXmlReader.content);
                    }
                    if (tinyXmlReader.tagName == "ProgressType" && tinyXmlReader.isOpeningTag)
                    {
                        // Only the value 1 counts as true; any other integer is false. PopupOnOff
                        // below uses the same rule but is parsed as Int16.
                        isProgressType = System.Convert.ToInt32(tinyXmlReader.content) == 1 ? true : false;
                    }
                    if (tinyXmlReader.tagName == "IconFilename" && tinyXmlReader.isOpeningTag)
                    {
                        iconFilename = System.Convert.ToString(tinyXmlReader.content);
                    }
                    if (tinyXmlReader.tagName == "PopupOnOff" && tinyXmlReader.isOpeningTag)
                    {
                        isShowPopup = System.Convert.ToInt16(tinyXmlReader.content) == 1 ? true : false;
                    }
                    if (tinyXmlReader.tagName == "CanRecvReward_OSType" && tinyXmlReader.isOpeningTag)
                    {
                        canRecvReward_OSType = CommonDefine.IsValidOsType(System.Convert.ToString(tinyXmlReader.content));
                    }
                }
                
                // Add throws on a repeated ID, as in LoadAchievementDef.
                m_dictAchievementInfo.Add(id, new AchievementInfo( 
                    id,
                    type,
                    iconFilename,
                    targetValue, 
                    rewardType, 
                    rewardItemId, 
                    rewardAmount, 
                    title, 
                    description, 
                    sort, 
                    isProgressType, 
                    isShowPopup,
                    canRecvReward_OSType));                                
            }
        }

        // AchievementManager's progress dictionary still holds the AchievementInfo objects from
        // before this reload. This call copies the newly localized title and description onto
        // those objects.
        GALNEVEX.AchievementManager.Instance.RefreshProgressAchievementList();
    }

    /// <summary>
    /// Removes the entry only from this catalogue; AchievementManager keeps its own in-progress
    /// entry until its RemoveAchievement is called. Unknown ids are ignored.
    /// </summary>
    public void RemoveAchievement(string idnr)
    {
        if (m_dictAchievementInfo.ContainsKey(idnr))
        {
            m_dictAchievementInfo.Remove(idnr);
        }
    }

    private class cViewIdComparer : IComparer<AchievementInfo>
    {
        public int Compare(AchievementInfo x, AchievementInfo y)
        {
            // Orders by sort in ascending order; nothing breaks ties.
            return x.sort.CompareTo(y.sort);
        }        
    }

    public AchievementInfo[] GetAchievement()
    {
        AchievementInfo[] infoArray = new AchievementInfo[m_dictAchievementInfo.Values.Count];
        m_dictAchievementInfo.Values.CopyTo(infoArray, 0);

        // Array.Sort is not stable, so entries with equal sort values come out in no fixed order.
        // The array is new on each call, but its elements are the shared records.
        System.Array.Sort(infoArray, new cViewIdComparer());

        return infoArray;

    }

    public AchievementInfo GetAchievement(string id)
    {
        AchievementInfo v;
        // Returns null for an unknown id instead of throwing.
        // AchievementManager.LoadProgressAchievementList relies on this to skip ids that are not
        // in the catalogue.
        if (!m_dictAchievementInfo.TryGetValue(id, out v))
            return null;
        else
            return v;
    }

    /// <summary> 업적 개수 </summary>
    public int AchievementCount {
        get { return m_dictAchievementInfo.Count; }
    }
}

#endregion // AchievementInfoManager
