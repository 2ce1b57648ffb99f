/*
 * Loads the equipment reference tables from cached resource files and answers lookups against
 * them. The tables cover interiors, balls, pins, lanes and reselection costs. Each loader reads
 * bytes through ResourceManager.GetCacheData, passes them through Galnevex_Xts.Decrypt, turns them
 * into text with Utility.ToString, and walks the text tag by tag with TinyXmlReader, building one
 * record per Node element. Load must run before any lookup, and its call order matters because
 * every equipment loader also adds to one shared substitute-cost dictionary in which the first
 * entry for an ID wins. Several queries ask EquipmentManager what the player owns, and
 * EquipmentManager in turn keeps the very pin and lane objects held here.
 */
using System.Collections.Generic;
using System.IO;
using BraveRix;
using UnityEngine;

public class EquipmentInfoManager
{
    /// <summary>
    /// Names passed to ResourceManager.GetCacheData; the interior table's name is written inline in
    /// LoadInteriorInfo instead.
    /// </summary>
    const string ballinfo_filename = "New_RefBall.xts";
    const string pininfo_filename = "New_RefPin.xts";
    const string laneinfo_filename = "New_RefLane.xts";
    const string collectionreselectinfo_filename = "New_RefRewardReselection.xts";

    static EquipmentInfoManager s_instance = null;
    /// <summary>
    /// Created on first access; every caller shares this one instance and the tables it has loaded.
    /// </summary>
    public static EquipmentInfoManager Instance {
        get { 
            if (s_instance ==  null) {
                s_instance = new EquipmentInfoManager();
            }
            return s_instance;
        }
    }

    /// <summary>
    /// Substitute cost per item ID for interiors, balls, pins and lanes together; since all four
    /// tables share this one key space, an ID that appears in two tables keeps the cost from
    /// whichever loader ran first.
    /// </summary>
    private Dictionary<int, ItemSubstituteInfo> m_dictItemSubstituteInfos = new Dictionary<int, ItemSubstituteInfo>();

    // ==========================================================
    private Dictionary<int, InteriorInfo> m_dicInteriorInfos = new Dictionary<int, InteriorInfo>();
    /// <summary>
    /// Searched linearly by GetBallInfo, so with repeated IDs the earliest record wins.
    /// </summary>
    List<BallInfo> m_listBallInfos = new List<BallInfo>();
    /// <summary>
    /// Holds PinInfo and LaneInfo objects in one list, pins first, because LoadPinInfo runs before
    /// LoadLaneInfo.
    /// </summary>
    List<CollectEquipmentInfo> m_listCollectEquipmentInfos = new List<CollectEquipmentInfo>();
    /// <summary>
    /// Keyed by each row's SelectCnt value, which GetCollectEquipmentReselectInfo looks up
    /// directly.
    /// </summary>
    Dictionary<int, CollectionReselectInfo> m_dictCollectionReselectInfos = new Dictionary<int, CollectionReselectInfo>();
    // ==========================================================
    
    public void Load() {
        // Cleared here and not inside the loaders, because each loader only adds to it; the order
        // below (interiors, balls, pins, lanes) decides which table's cost a shared ID keeps.
        m_dictItemSubstituteInfos.Clear();
        
        LoadInteriorInfo();
        LoadBallInfo();
        LoadCollectEquipmentInfo();

        // Reads only reselection rows and adds nothing to the substitute-cost dictionary.
        LoadCollectionReselectInfo();
    }

    /// <summary>
    /// Replaces the ball list and the pin/lane list with one default entry each, using IDs from
    /// ShardConfigInfo, so ball and pin/lane lookups have data without reading the resource files;
    /// interior, reselection and substitute tables are left as they were.
    /// </summary>
    public void LoadOffLine()
    {
        m_listBallInfos.Clear();
        // Arguments follow the BallInfo order used in LoadBallInfo: empty code name and name,
        // asset bundle "1", throw power 750 to 800, tilt 0.9 left and right, mass 1, throw height
        // 0, empty description.
        m_listBallInfos.Add(new BallInfo(ShardConfigInfo.Instance.DefalutBallID, string.Empty , string.Empty, "1", 750f, 800f, 0.9f, 0.9f, 1f,0f, string.Empty));

        m_listCollectEquipmentInfos.Clear();
        // Tier 0, effect group 0, empty prerequisite text and a null stage-condition array,
        // matching what LoadPinInfo produces for a Node without those tags.
        m_listCollectEquipmentInfos.Add(new PinInfo(ShardConfigInfo.Instance.DefalutPinID, 0, string.Empty, string.Empty, string.Empty, "2001", 0, string.Empty, string.Empty, string.Empty, null));
        m_listCollectEquipmentInfos.Add(new LaneInfo(ShardConfigInfo.Instance.DefalutLaneID, 0, string.Empty, string.Empty, string.Empty, "3001", 0, string.Empty, string.Empty, string.Empty, string.Empty, null));
    }

    /// <summary>
    /// Rebuilds the interior dictionary from the interior file and adds each interior's substitute
    /// cost unless its ID is already present.
    /// </summary>
    private void LoadInteriorInfo() {
        m_dicInteriorInfos.Clear();

        // == byte to xml
        byte[] cacheBytes = ResourceManager.Instance.GetCacheData("New_RefInterior.xts");
        // Decrypt works on the whole cached file before any parsing, so the XML reader only ever
        // sees the decrypted text.
        byte[] decryptbytes = BraveRix.Galnevex_Xts.Decrypt(cacheBytes);

        TinyXmlReader xml = new TinyXmlReader(Utility.ToString(decryptbytes));
        while (xml.Read())							// 다음 tag 를 읽는다.
        {
            // Only an opening Node tag starts a record; any other tag outside a Node is skipped by
            // the outer loop.
            if (xml.tagName == "Node" && xml.isOpeningTag)
            {
                // These values are kept when the tag is missing from a Node; for example, a Node
                // without CameraWidth gets 30, and one without SubstituteCostType gets Chip,
                // whereas pins and lanes default to Gold.
                int id = 0;
                string Name = string.Empty;
                string Interior_descr = string.Empty;                
                CommonDefine.RewardCostType substituteCostType = CommonDefine.RewardCostType.Chip;
                int substituteCost = 0;
                int effectGroupID = 0;
                int cameraWidth = 30;

                string AssetBundleID = string.Empty;
                while (xml.Read("Node"))				// </Node> 을 만나기 전까지 while 문을 돈다.
                {
                    // Closing tags carry no content worth reading, so only opening tags reach the
                    // tag-name checks below.
                    if (!xml.isOpeningTag)
                    {
                        continue;
                    }

                    else if (xml.tagName.Equals("ID"))
                    {
                        // Convert.ToInt32 throws on text that is not an integer, which stops the
                        // whole load partway through.
                        id = System.Convert.ToInt32(xml.content);
                    }
                    else if (xml.tagName.Equals("Name"))
                    {
                        Name = System.Convert.ToString(xml.content);
                    }
                    else if (xml.tagName.Equals("SubstituteCostType"))
                    {
                        // The integer is cast to the enum without a range check, so a number
                        // outside the defined members is still stored.
                        substituteCostType = (CommonDefine.RewardCostType)System.Convert.ToInt32(xml.content);
                    }
                    else if (xml.tagName.Equals("SubstituteCost"))
                    {
                        substituteCost = System.Convert.ToInt32(xml.content);
                    }
                    else if (xml.tagName.Equals("EffectGroupID"))
                    {
                        effectGroupID = System.Convert.ToInt32(xml.content);
                    }
                    else if (xml.tagName.Equals("Interior_Desc"))
                    {
                        Interior_descr = System.Convert.ToString(xml.content);   
                    }
                    else if (xml.tagName.Equals("AssetBundleID"))
                    {
                        AssetBundleID = System.Convert.ToString(xml.content);
                    }
                    else if (xml.tagName.Equals("CameraWidth"))
                    {
                        cameraWidth = System.Convert.ToInt32(xml.content);
                    }

                }
                // Dictionary.Add throws ArgumentException on a repeated key, so interior IDs must
                // be unique in the file; a Node without an ID tag is stored under 0.
                m_dicInteriorInfos.Add(id, new InteriorInfo(id, Name, effectGroupID, Interior_descr, AssetBundleID, cameraWidth));

                // Keeps an earlier entry for the same ID; interiors load first, so on an empty
                // dictionary every interior adds its own cost.
                if(false == m_dictItemSubstituteInfos.ContainsKey(id))
                {
                    m_dictItemSubstituteInfos.Add(id, new ItemSubstituteInfo(substituteCostType, substituteCost));
                }
            }
        }
    }

    /// <summary>
    /// Rebuilds the ball list, scaling the percentage fields to fractions, and adds each ball's
    /// substitute cost unless the ID already has one.
    /// </summary>
    private void LoadBallInfo() {
        m_listBallInfos.Clear();

        // == byte to xml
        byte[] cacheBytes = ResourceManager.Instance.GetCacheData(ballinfo_filename);
        byte[] decryptbytes = BraveRix.Galnevex_Xts.Decrypt(cacheBytes);

        TinyXmlReader xml = new TinyXmlReader(Utility.ToString(decryptbytes));
        while (xml.Read())							// 다음 tag 를 읽는다.
        {
            if (xml.tagName == "Node" && xml.isOpeningTag)
            {
                int id = 0;
                string codeName = string.Empty;
                string name = string.Empty;
                string AssetBundleID = string.Empty;
                
                int substituteCostType = 0;
                int substituteCost = 0;
                // Defaults for tags absent from a Node; the throw-height default 0.1 is what a
                // file value of 10 becomes after the division below.
                float throwPowerMin = 800f;
                float throwPowerMax = 900f;
                float tiltPowerLeft = 1f;
                float tiltPowerRight = 1f;
                float ballmass = 1f;
                float throwHeight = 0.1f;
                string description = string.Empty;

                // Each tag is tested with its own if, not an else-if chain; since the tag names
                // are distinct, at most one branch runs per tag.
                while (xml.Read("Node"))				// </Node> 을 만나기 전까지 while 문을 돈다.
                {
                    if (xml.tagName == "ID" && xml.isOpeningTag)
                    {
                        id = System.Convert.ToInt32(xml.content);
                    }

                    if (xml.tagName == "CodeName" && xml.isOpeningTag)
                    {
                        codeName = System.Convert.ToString(xml.content);
                    }

                    if (xml.tagName == "Name" && xml.isOpeningTag)
                    {
                        name = System.Convert.ToString(xml.content);
                    }

                    if (xml.tagName == "AssetBundleID" && xml.isOpeningTag)
                    {
                        AssetBundleID = System.Convert.ToString(xml.content);
                    }

                    if (xml.tagName == "SubstituteCostType" && xml.isOpeningTag)
                    {
                        substituteCostType = System.Convert.ToInt32(xml.content);
                    }

                    if (xml.tagName == "SubstituteCost" && xml.isOpeningTag)
                    {
                        substituteCost = System.Convert.ToInt32(xml.content);
                    }

                    if (xml.tagName == "ThrowPower_Min" && xml.isOpeningTag)
                    {
                        // Throw power is used as read, with no scaling, unlike the tilt, mass and
                        // height fields.
                        throwPowerMin = (float)System.Convert.ToDouble(xml.content);
                    }

                    if (xml.tagName == "ThrowPower_Max" && xml.isOpeningTag)
                    {
                        throwPowerMax = (float)System.Convert.ToDouble(xml.content);
                    }

                    if (xml.tagName == "TiltPower_L" && xml.isOpeningTag)
                    {
                        // The file stores tilt as a percentage; for example, 90 becomes 0.9 here.
                        tiltPowerLeft = (float)System.Convert.ToDouble(xml.content) / 100f;
                    }

                    if (xml.tagName == "TiltPower_R" && xml.isOpeningTag)
                    {
                        tiltPowerRight = (float)System.Convert.ToDouble(xml.content) / 100f;
                    }

                    if (xml.tagName == "BallMass" && xml.isOpeningTag)
                    {
                        // Mass is also a percentage in the file: 150 becomes 1.5.
                        ballmass = (float)System.Convert.ToDouble(xml.content) / 100f;
                    }

                    if (xml.tagName == "ThrowHeight" && xml.isOpeningTag)
                    {
                        throwHeight = (float)System.Convert.ToDouble(xml.content) / 100f;
                    }

                    if (xml.tagName == "Bowling_Desc" && xml.isOpeningTag)
                    {
                        description = System.Convert.ToString(xml.content);
                    }
                }

                // The list accepts repeated IDs without error, unlike the interior dictionary;
                // lookups return the first one.
                m_listBallInfos.Add(new BallInfo(id, codeName , name, 
                    AssetBundleID, throwPowerMin, throwPowerMax, tiltPowerLeft, tiltPowerRight, ballmass,throwHeight, description));

                // Substitute cost is cast from a raw int to RewardCostType here, with no range
                // check.
                if(false == m_dictItemSubstituteInfos.ContainsKey(id))
                {
                    m_dictItemSubstituteInfos.Add(id, new ItemSubstituteInfo((CommonDefine.RewardCostType)substituteCostType, substituteCost));
                }
            }
        }
    }

    /// <summary>
    /// The list is cleared once here, so LoadPinInfo and LoadLaneInfo both append and neither
    /// clears; calling either alone would add to the old contents.
    /// </summary>
    private void LoadCollectEquipmentInfo() {
        m_listCollectEquipmentInfos.Clear();
        LoadPinInfo();
        LoadLaneInfo();
    }

    /// <summary>
    /// Appends pin records to the shared list and their substitute costs, for IDs not already
    /// present, to the substitute dictionary.
    /// </summary>
    private void LoadPinInfo() {
        byte[] cacheBytes = ResourceManager.Instance.GetCacheData(pininfo_filename);
        byte[] decryptbytes = BraveRix.Galnevex_Xts.Decrypt(cacheBytes);

        TinyXmlReader xml = new TinyXmlReader(Utility.ToString(decryptbytes));
        while (xml.Read())							// 다음 tag 를 읽는다.
        {
            if (xml.tagName == "Node" && xml.isOpeningTag)
            {
                int id = 0;
                int tier = 0;
                string codeName = string.Empty;
                string name = string.Empty;
                string description = string.Empty;
                string assetBundleId = string.Empty;
                
                int effectGroupId = 0;
                string gainStageId = string.Empty;
                string prerequisitePinId = string.Empty;

                // Pins and lanes default to Gold, whereas interiors default to Chip.
                CommonDefine.RewardCostType substituteCostType = CommonDefine.RewardCostType.Gold;
                int substituteCost = 0;

                string newDescription = string.Empty;
                // Stays null for a Node with no StageCondition tag rather than becoming an empty
                // array.
                string[] stageCondition = null;

                while (xml.Read("Node"))				// </Node> 을 만나기 전까지 while 문을 돈다.
                {
                    if (!xml.isOpeningTag)
                    {
                        continue;
                    }
                    
                    else if (xml.tagName.Equals("ID"))
                    {
                        id = System.Convert.ToInt32(xml.content);
                    }
                    else if (xml.tagName.Equals("Tier"))
                    {
                        tier = System.Convert.ToInt32(xml.content);
                    }
                    else if (xml.tagName.Equals("CodeName"))
                    {
                        codeName = System.Convert.ToString(xml.content);
                    }
                    else if (xml.tagName.Equals("EffectGroupID"))
                    {
                        effectGroupId = System.Convert.ToInt32(xml.content);
                    }
                    else if (xml.tagName.Equals("Name"))
                    {
                        name = System.Convert.ToString(xml.content);
                    }
                    else if (xml.tagName.Equals("AssetBundleID"))
                    {
                        assetBundleId = System.Convert.ToString(xml.content);
                    }
                    else if (xml.tagName.Equals("Description"))
                    {
                        description = System.Convert.ToString(xml.content);
                    }
                    else if (xml.tagName.Equals("GainStageID"))
                    {
                        gainStageId = System.Convert.ToString(xml.content);
                    }
                    else if (xml.tagName.Equals("PrerequisitePinID"))
                    {
                        prerequisitePinId = System.Convert.ToString(xml.content);
                    }
                    else if (xml.tagName.Equals("SubstituteCostType"))
                    {
                        substituteCostType = (CommonDefine.RewardCostType)System.Convert.ToInt32(xml.content);
                    }
                    else if (xml.tagName.Equals("SubstituteCost"))
                    {
                        substituteCost = System.Convert.ToInt32(xml.content);
                    }
                    else if (xml.tagName.Equals("NewDescription"))
                    {
                        newDescription = System.Convert.ToString(xml.content);
                    }
                    else if (xml.tagName.Equals("StageCondition"))
                    {
                        string idString = System.Convert.ToString(xml.content);
                        // RemoveEmptyEntries drops blank pieces; for example, "101,,102," gives
                        // ["101", "102"].
                        stageCondition = idString.Split(new[] {','}, System.StringSplitOptions.RemoveEmptyEntries);
                    }
                }
                // A record is added for every Node even when the ID tag is missing, in which case
                // the ID is 0.
                m_listCollectEquipmentInfos.Add(new PinInfo(id, tier, codeName, name, description, 
                    assetBundleId, effectGroupId, gainStageId, prerequisitePinId, newDescription, stageCondition));

                if(false == m_dictItemSubstituteInfos.ContainsKey(id))
                {
                    m_dictItemSubstituteInfos.Add(id, new ItemSubstituteInfo(substituteCostType, substituteCost));
                }
            }
        }
    }

    /// <summary>
    /// Same parsing as LoadPinInfo, but it reads PrerequisiteLaneID and adds UnderAssetBundleID,
    /// which LaneInfo takes as an extra argument.
    /// </summary>
    private void LoadLaneInfo() {
        byte[] cacheBytes = ResourceManager.Instance.GetCacheData(laneinfo_filename);
        byte[] decryptbytes = BraveRix.Galnevex_Xts.Decrypt(cacheBytes);

        TinyXmlReader xml = new TinyXmlReader(Utility.ToString(decryptbytes));
        while (xml.Read())							// 다음 tag 를 읽는다.
        {
            if (xml.tagName == "Node" && xml.isOpeningTag)
            {
                int id = 0;
                int tier = 0;
                string codeName = string.Empty;
                string name = string.Empty;
                string description = string.Empty;
                string assetBundleId = string.Empty;
                string underAssetBundleID = string.Empty;
                
                int effectGroupId = 0;
                string gainStageId = string.Empty;
                string prerequisiteLaneId = string.Empty;
                
                CommonDefine.RewardCostType substituteCostType = CommonDefine.RewardCostType.Gold;
                int substituteCost = 0;
                
                string newDescription = string.Empty;
                // Null unless the Node has a StageCondition tag, as for pins.
                string[] stageCondition = null;

                while (xml.Read("Node"))				// </Node> 을 만나기 전까지 while 문을 돈다.
                {
                    if (!xml.isOpeningTag)
                    {
                        continue;
                    }

                    else if (xml.tagName.Equals("ID"))
                    {
                        id = System.Convert.ToInt32(xml.content);
                    }
                    else if (xml.tagName.Equals("Tier"))
                    {
                        tier = System.Convert.ToInt32(xml.content);
                    }
                    else if (xml.tagName.Equals("CodeName"))
                    {
                        codeName = System.Convert.ToString(xml.content);
                    }
                    else if (xml.tagName.Equals("EffectGroupID"))
                    {
                        effectGroupId = System.Convert.ToInt32(xml.content);
                    }
                    else if (xml.tagName.Equals("Name"))
                    {
                        name = System.Convert.ToString(xml.content);
                    }
                    else if (xml.tagName.Equals("AssetBundleID"))
                    {
                        assetBundleId = System.Convert.ToString(xml.content);
                    }
                    else if (xml.tagName.Equals("Description"))
                    {
                        description = System.Convert.ToString(xml.content);
                    }
                    else if (xml.tagName.Equals("GainStageID"))
                    {
                        gainStageId = System.Convert.ToString(xml.content);
                    }
                    else if (xml.tagName.Equals("PrerequisiteLaneID"))
                    {
                        prerequisiteLaneId = System.Convert.ToString(xml.content);
                    }
                    else if (xml.tagName.Equals("UnderAssetBundleID"))
                    {
                        underAssetBundleID = System.Convert.ToString(xml.content);
                    }
                    else if (xml.tagName.Equals("SubstituteCostType"))
                    {
                        substituteCostType = (CommonDefine.RewardCostType)System.Convert.ToInt32(xml.content);
                    }
                    else if (xml.tagName.Equals("SubstituteCost"))
                    {
                        substituteCost = System.Convert.ToInt32(xml.content);
                    }
                    else if (xml.tagName.Equals("NewDescription"))
                    {
                        newDescription = System.Convert.ToString(xml.content);
                    }
                    else if (xml.tagName.Equals("StageCondition"))
                    {
                        string idString = System.Convert.ToString(xml.content);
                        stageCondition = idString.Split(new[] {','}, System.StringSplitOptions.RemoveEmptyEntries);
                    }
                }
                // Appended after all pins, because LoadCollectEquipmentInfo calls this loader
                // second.
                m_listCollectEquipmentInfos.Add(new LaneInfo(id, tier, codeName, name, description, 
                    assetBundleId, effectGroupId, gainStageId, prerequisiteLaneId, underAssetBundleID, newDescription, stageCondition));

                if(false == m_dictItemSubstituteInfos.ContainsKey(id))
                {
                    m_dictItemSubstituteInfos.Add(id, new ItemSubstituteInfo(substituteCostType, substituteCost));
                }
            }
        }
    }

    /// <summary>
    /// Rebuilds the reselection-cost dictionary keyed by select count; it has no ID and adds
    /// nothing to the substitute dictionary.
    /// </summary>
    private void LoadCollectionReselectInfo()
    {
        m_dictCollectionReselectInfos.Clear();

        byte[] cacheBytes = ResourceManager.Instance.GetCacheData(collectionreselectinfo_filename);
        byte[] decryptbytes = BraveRix.Galnevex_Xts.Decrypt(cacheBytes);

        TinyXmlReader xml = new TinyXmlReader(Utility.ToString(decryptbytes));
        while (xml.Read())							// 다음 tag 를 읽는다.
        {
            if (xml.tagName == "Node" && xml.isOpeningTag)
            {
                // A Node without SelectCnt is keyed as 0, and one without CostType is priced in
                // Cash.
                int selectCnt = 0;
                CommonDefine.CostType costType = CommonDefine.CostType.Cash;
                int cost = 0;
                int sale = 0;

                while (xml.Read("Node"))				// </Node> 을 만나기 전까지 while 문을 돈다.
                {
                    if (xml.tagName == "SelectCnt" && xml.isOpeningTag)
                    {
                        selectCnt = System.Convert.ToInt32(xml.content);
                    }

                    if (xml.tagName == "CostType" && xml.isOpeningTag)
                    {
                        costType = (CommonDefine.CostType)System.Convert.ToInt32(xml.content);
                    }

                    if (xml.tagName == "Cost" && xml.isOpeningTag)
                    {
                        cost = System.Convert.ToInt32(xml.content);
                    }

                    if (xml.tagName == "Sale" && xml.isOpeningTag)
                    {
                        sale = System.Convert.ToInt32(xml.content);
                    }
                }

                // Dictionary.Add throws on a repeated SelectCnt, so each count may appear only
                // once in the file.
                m_dictCollectionReselectInfos.Add(selectCnt, new CollectionReselectInfo(selectCnt, costType, cost, sale));
            }
        }        
    }

    /// <summary>
    /// Returns null for an unknown ID, which is what ChangeInterior then stores as the current
    /// interior.
    /// </summary>
    public InteriorInfo GetInteriorInfo(int id) {
        if (m_dicInteriorInfos.ContainsKey(id))
        {
            return m_dicInteriorInfos[id];
        }
        return null;
    }

    /// <summary>
    /// Tries the requested ID, then the configured default ball, then the first ball loaded; for
    /// example, with balls 1 and 7 loaded and default 1, asking for 5 returns ball 1.
    /// </summary>
    public BallInfo GetBallInfo(int id)
    {
        for (int i = 0; i < m_listBallInfos.Count; i++) {
            if (m_listBallInfos[i].id == id) {
                return m_listBallInfos[i];
            }
        }
        for (int i = 0; i < m_listBallInfos.Count; i++) {
            if (m_listBallInfos[i].id == ShardConfigInfo.Instance.DefalutBallID) {
                return m_listBallInfos[i];
            }
        }
        // Null only when no balls have been loaded.
        return m_listBallInfos.Count > 0 ? m_listBallInfos[0]: null;
    }

    /// <summary>
    /// Null when no table supplied a cost for this ID.
    /// </summary>
    public ItemSubstituteInfo GetItemSubstituteInfo(int id)
    {
        if(m_dictItemSubstituteInfos.ContainsKey(id))
        {
            return m_dictItemSubstituteInfos[id];
        }
        return null;
    }

    /// <summary>
    /// Searches pins and lanes together, so an ID used by both returns the pin, which comes earlier
    /// in the list.
    /// </summary>
    public CollectEquipmentInfo GetCollectEquipmentInfo(int id) {
        for (int i = 0; i < m_listCollectEquipmentInfos.Count; i++) {
            if (m_listCollectEquipmentInfos[i].id == id) {
                return m_listCollectEquipmentInfos[i];
            }
        }

        return null;
    }

    /// <summary>
    /// Builds a new list on each call, in load order; changing it leaves the catalog alone, but its
    /// elements are the shared catalog objects.
    /// </summary>
    public List<CollectEquipmentInfo> CollectEquipmentInfos(CollectEquipmentInfo.Type type)
    {
        List<CollectEquipmentInfo> collectionEquipmentInfos = new List<CollectEquipmentInfo>();
        foreach (CollectEquipmentInfo info in m_listCollectEquipmentInfos)
        {
            if (info.type == type)
            {
                collectionEquipmentInfos.Add(info);
            }
        }
        return collectionEquipmentInfos;
    }

    /// <summary>
    /// Finds the pins and lanes that getEquipId completes. A candidate is one the player does not
    /// yet own (or has not activated) that lists getEquipId among its prerequisites; it is returned
    /// only if every other prerequisite is already owned. The method returns null when nothing
    /// lists the ID, and an empty list when some items list it but none is fully satisfied.
    /// </summary>
    public List<CollectEquipmentInfo> GetUnlockCollectEquipment(int getEquipId)
    {
        // Compared as text, because the prerequisite IDs are read from the file as strings.
        string strGetEquipId = getEquipId.ToString();
        List<CollectEquipmentInfo> checkList = new List<CollectEquipmentInfo>();
        foreach (CollectEquipmentInfo info in m_listCollectEquipmentInfos)
        {
            // Items whose entry is active in EquipmentManager are already owned and need no
            // unlock.
            if (EquipmentManager.Instance.IsMyCollectEquipment(info.id))
            {
                continue;
            }

            foreach (string preId in info.PrerequisiteIds)
            {
                if (preId == strGetEquipId)
                {
                    checkList.Add(info);
                    // One match is enough to make this item a candidate, so the item is not added
                    // twice.
                    break;
                }
            }   
        }

        if (checkList.Count == 0)
        {
            return null;
        }

        List<CollectEquipmentInfo> retList = new List<CollectEquipmentInfo>();
        foreach (CollectEquipmentInfo info in checkList)
        {
            bool isAllComp = true;
            // The given ID is removed from the raw prerequisite text before splitting; for
            // example, "2001,2002" with ID 2001 becomes ",2002", giving ["2002"].
            string[] arrIds = info.prerequisiteId.Replace(strGetEquipId, string.Empty).Split(new[] {','}, System.StringSplitOptions.RemoveEmptyEntries);
            foreach (string idStr in arrIds)
            {
                int id = 0;
                // A piece that is not an integer is skipped, so it never blocks the unlock.
                if (!int.TryParse(idStr, out id))
                {
                    continue;
                }

                if (EquipmentManager.Instance.IsMyCollectEquipment(id))
                {
                    continue;
                }

                // Any unowned remaining prerequisite clears the flag; the loop keeps going, but
                // the result is already settled.
                isAllComp = false;
            }

            if (isAllComp)
            {
                retList.Add(info);
            }
        }

        return retList;
    }

    /// <summary>
    /// Starts at 1, so an empty reselection table still reports one selection.
    /// </summary>
    public int CollectEquipmentMaxReselectCount()
    {
        int maxCnt = 1;
        foreach (CollectionReselectInfo info in m_dictCollectionReselectInfos.Values)
        {
            maxCnt = Mathf.Max(maxCnt, info.selectCount);
        }

        return maxCnt;
    }

    /// <summary>
    /// Null when no row was loaded for this count.
    /// </summary>
    public CollectionReselectInfo GetCollectEquipmentReselectInfo(int count)
    {
        if(m_dictCollectionReselectInfos.ContainsKey(count))
        {
            return m_dictCollectionReselectInfos[count];
        }
        return null;
    }

    /// <summary>
    /// Picks at random one catalog pin or lane that the player has an inactive entry for, has tier
    /// 0, is not complete and has at most 2 pieces left; returns its ID, or 0 when none qualifies.
    /// </summary>
    public int GetInstantActiveEquipmentIdInStage()
    {
        List<CollectEquipmentInfo> listRetEquip = new List<CollectEquipmentInfo>();
        foreach (CollectEquipmentInfo info in m_listCollectEquipmentInfos)
        {
            if (EquipmentManager.Instance.IsMyCollectEquipment(info.id))
            {
                continue;
            }

            // The item must also be in the player's pin or lane dictionary, that is, added earlier
            // through AddPin or AddLane.
            CollectEquipmentInfo userEquipment = EquipmentManager.Instance.GetCollectEquipmentInfo(info.id);
            if (null == userEquipment)
            {
                continue;
            }

            if (info.tier != 0)
            {
                continue;    
            }

            if (userEquipment.IsComplete)
            {
                continue;
            }

            // Only items within two pieces of completion qualify; an item with 3 pieces remaining
            // is skipped.
            if (userEquipment.RemainPieceCount > 2)
            {
                continue;
            }

            listRetEquip.Add(info);
        }

        if (listRetEquip.Count == 0)
        {
            // 0 stands for no qualifying item, so callers must not treat it as a real ID.
            return 0;
        }

        // UnityEngine.Random.Range with int arguments excludes the upper bound, so every index
        // from 0 to Count - 1 can be chosen.
        return listRetEquip[Random.Range(0, listRetEquip.Count)].id;
    }

    string BallInfoFilePath
    {
        // Combines Unity's temporary cache folder with the ball file name.
        get { return Path.Combine(Application.temporaryCachePath, ballinfo_filename); }
    }

    /// <summary>
    /// Returns the list itself, not a copy, so changes made by a caller change the catalog.
    /// </summary>
    public List<BallInfo> BallInfos {get{return m_listBallInfos;}}
}
