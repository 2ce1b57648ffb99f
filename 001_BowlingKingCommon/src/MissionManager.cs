/*
 * Loads mission and mission-reward tables from cached, decrypted XML design data and tracks the
 * player's periodic mission state. Load must run before any lookup; it fills two dictionaries, one
 * keyed by mission id and one by reward sequence. m_currentProgress counts completed missions,
 * selects the current and next reward by sequence, and is reset to 0 by Update each time the
 * refresh time passes. SetCurrentMission picks the active MissionInfo, NotifyMissionProgress
 * pushes progress into it and fires the registered callback, and ReSetClearState drops it.
 */
using System.Collections.Generic;
using UnityEngine;

public class MissionManager : MonoBehaviour
{
    public delegate void VoidDelegate();

    private const string missioninfo_filename = "New_RefMission.xts";
    private const string missionrewardinfo_filename = "New_RefMission_Reward.xts";
   
    private Dictionary<int, MissionInfo> m_dictInfo = new Dictionary<int, MissionInfo>();
    private Dictionary<int, MissionRewardInfo> m_dictRewardInfo = new Dictionary<int, MissionRewardInfo>();

    private float m_progressRefreshTime;
    /// <summary>
    /// Number of missions completed in the current period, also used as the reward sequence key.
    /// </summary>
    private int m_currentProgress;
    private MissionInfo m_currentMission = null;
    private bool m_isClearCurrentMission;

    private static MissionManager s_instance;

    private VoidDelegate m_notifyProgressDelegate = null;

    /// <summary>
    /// Null until a MissionManager component has run Awake; a later Awake replaces the reference.
    /// </summary>
    public static MissionManager Instance { get { return MissionManager.s_instance; } }

    void Awake()
    {
        MissionManager.s_instance = this;
    }

    void Update()
    {
        // The refresh time starts at 0, so unless SetProgressRefreshTime ran first, the first
        // Update resets progress; each reset schedules the next one 24 * 3600 = 86400 seconds
        // later.
        if (this.m_progressRefreshTime <= TimeHelper.realtimeSinceStartup)
        {
            this.m_currentProgress = 0;
            SetProgressRefreshTime(24 * 3600);
        }
    }

    public void Load()
    {
        // Both loaders clear their dictionary first, so calling Load again replaces the tables
        // rather than merging them.
        this.LoadMissionInfo();
        this.LoadMissionRewardInfo();
    }

    void LoadMissionInfo()
    {
        this.m_dictInfo.Clear();

        byte[] data = ResourceManager.Instance.GetCacheData(missioninfo_filename);
        byte[] realdata = BraveRix.Galnevex_Xts.Decrypt(data);
        TinyXmlReader xmlReader = new TinyXmlReader(Utility.ToString(realdata));
        while (xmlReader.Read())
        {
            if (xmlReader.tagName == "Node" && xmlReader.isOpeningTag)
            {
                // These defaults remain for any child tag a Node lacks, so a Node without ID is
                // stored under id 0.
                int id = 0;
                int type = 0;
                string value = string.Empty;
                bool winFlag = false;
                string descKey = string.Empty;
                bool isProgress = false;

                // Each child tag of the current Node is matched on its own, so a repeated tag
                // overwrites the earlier value.
                while (xmlReader.Read("Node"))
                {
                    if (xmlReader.tagName == "ID" && xmlReader.isOpeningTag)
                    {
                        id = System.Convert.ToInt32(xmlReader.content);
                    }

                    if (xmlReader.tagName == "MissionType" && xmlReader.isOpeningTag)
                    {
                        type = System.Convert.ToInt32(xmlReader.content);
                    }

                    if (xmlReader.tagName == "Value" && xmlReader.isOpeningTag)
                    {
                        value = System.Convert.ToString(xmlReader.content);
                    }

                    if (xmlReader.tagName == "IsWin" && xmlReader.isOpeningTag)
                    {
                        // Only the number 1 maps to true; Convert.ToInt32 throws on non-numeric
                        // content.
                        winFlag = (System.Convert.ToInt32(xmlReader.content) == 1) ? true : false;
                    }

                    if (xmlReader.tagName == "DescriptionKey" && xmlReader.isOpeningTag)
                    {
                        descKey = System.Convert.ToString(xmlReader.content);
                    }

                    if (xmlReader.tagName == "IsProgress" && xmlReader.isOpeningTag)
                    {
                        isProgress = (System.Convert.ToInt32(xmlReader.content) == 1) ? true : false;
                    }
                }

                // Dictionary.Add throws ArgumentException if two Nodes share an ID, which stops
                // the rest of the load.
                this.m_dictInfo.Add(id, new MissionInfo(id, type, value, winFlag, descKey, isProgress));
            }
        }
    }

    private void LoadMissionRewardInfo()
    {
        this.m_dictRewardInfo.Clear();

        byte[] data = ResourceManager.Instance.GetCacheData(missionrewardinfo_filename);
        byte[] realdata = BraveRix.Galnevex_Xts.Decrypt(data);
        TinyXmlReader xmlReader = new TinyXmlReader(Utility.ToString(realdata));
        while (xmlReader.Read())
        {
            if (xmlReader.tagName == "Node" && xmlReader.isOpeningTag)
            {
                int sequence = 0;
                // RewardType stays Invalid for rows lacking the tag, and the TypeB fields default
                // the same way.
                CommonDefine.RewardCostType rewardType = CommonDefine.RewardCostType.Invalid;
                int itemId = 0;
                long amount = 0;
                
                CommonDefine.RewardCostType rewardType_typeB = CommonDefine.RewardCostType.Invalid;
                int itemId_typeB = 0;
                long amount_typeB = 0;
                
                while (xmlReader.Read("Node"))
                {
                    if (xmlReader.tagName == "Sequence" && xmlReader.isOpeningTag)
                    {
                        sequence = System.Convert.ToInt32(xmlReader.content);
                    }

                    if (xmlReader.tagName == "RewardType" && xmlReader.isOpeningTag)
                    {
                        rewardType = (CommonDefine.RewardCostType)(System.Convert.ToInt32(xmlReader.content));
                    }

                    if (xmlReader.tagName == "ItemID" && xmlReader.isOpeningTag)
                    {
                        itemId = System.Convert.ToInt32(xmlReader.content);
                    }

                    if (xmlReader.tagName == "Amount" && xmlReader.isOpeningTag)
                    {
                        amount = System.Convert.ToInt64(xmlReader.content);
                    }


                    if (xmlReader.tagName == "RewardType_TypeB" && xmlReader.isOpeningTag)
                    {
                        rewardType_typeB = (CommonDefine.RewardCostType)(System.Convert.ToInt32(xmlReader.content));
                    }

                    if (xmlReader.tagName == "ItemID_TypeB" && xmlReader.isOpeningTag)
                    {
                        itemId_typeB = System.Convert.ToInt32(xmlReader.content);
                    }

                    if (xmlReader.tagName == "Amount_TypeB" && xmlReader.isOpeningTag)
                    {
                        amount_typeB = System.Convert.ToInt64(xmlReader.content);
                    }
                }

                // Rewards are keyed by Sequence, which NextRewardInfo and CurrentRewardInfo match
                // against m_currentProgress; a duplicate Sequence throws.
                this.m_dictRewardInfo.Add(sequence, new MissionRewardInfo(sequence, rewardType, itemId, amount, rewardType_typeB, itemId_typeB, amount_typeB));
            }
        }
    }

    public MissionInfo GetMissionInfo(int nID)
    {
        MissionInfo infoStruct = new MissionInfo();
        // TryGetValue overwrites infoStruct, so an unknown id ends in the null return below.
        if (true == this.m_dictInfo.TryGetValue(nID, out infoStruct))
        {
            return infoStruct;
        }

        return null;
    }

    public MissionRewardInfo[] MissionRewardInfos()
    {
        List<MissionRewardInfo> rewardList = new List<MissionRewardInfo>();

        // The array follows dictionary enumeration order, which Dictionary does not guarantee to
        // be by sequence.
        foreach (MissionRewardInfo rewardInfo in this.m_dictRewardInfo.Values)
        {
            rewardList.Add(rewardInfo);
        }

        return rewardList.ToArray();
    }

    public MissionRewardInfo NextRewardInfo()
    {
        MissionRewardInfo rewardInfo = null;
        // Finds the reward for the next completion, e.g. progress 2 looks up sequence 3; null when
        // there is no such row.
        this.m_dictRewardInfo.TryGetValue(this.m_currentProgress + 1, out rewardInfo);

        return rewardInfo;
    }

    public MissionRewardInfo CurrentRewardInfo()
    {
        MissionRewardInfo rewardInfo = null;
        // Uses the count itself as the key, so at progress 0 it finds only a sequence-0 row,
        // otherwise null.
        this.m_dictRewardInfo.TryGetValue(this.m_currentProgress, out rewardInfo);

        return rewardInfo;
    }

    public void SetClearProgress(int progress)
    {
        this.m_currentProgress = progress;
    }

    /// <summary>
    /// time is seconds from now, not an absolute clock value.
    /// </summary>
    public void SetProgressRefreshTime(float time)
    {
        this.m_progressRefreshTime = TimeHelper.realtimeSinceStartup + time;
    }

    public void SetCurrentMission(int id)
    {
        // An unknown id leaves m_currentMission null, so later NotifyMissionProgress calls do
        // nothing; Reset zeroes the stored MissionInfo, which is reused each time the same id is
        // chosen.
        this.m_dictInfo.TryGetValue(id, out m_currentMission);
        if (m_currentMission != null)
        {
            m_currentMission.Reset();
        }
    }

    public void ReSetClearState()
    {
        // Drops the active mission without touching m_currentProgress.
        m_isClearCurrentMission = false;
        m_currentMission = null;
    }

    public void NotifyMissionProgress(int progress, bool isComplete)
    {
        if (m_currentMission != null)
        {
            m_currentMission.NotifyProgress(progress);
            // The callback runs after the mission's progress and isClear are updated but before
            // the completion count and clear flag change below.
            if (m_notifyProgressDelegate != null)
            {
                m_notifyProgressDelegate();
            }

            // isComplete comes from the caller and is independent of MissionInfo.isClear; each
            // completing call raises the count again, moving NextRewardInfo one sequence ahead.
            if (isComplete)
            {
                this.m_currentProgress++;
                m_isClearCurrentMission = true;
            }
        }
    }

    public MissionInfo CurrentMissionInfo { get { return this.m_currentMission; } }
    public int CurrentProgress { get { return this.m_currentProgress; } }
    public bool IsClearCurrentMission { get { return m_isClearCurrentMission; } }
    /// <summary>
    /// Setter only; assigning replaces any earlier callback, and null turns notification off.
    /// </summary>
    public VoidDelegate NotifyProgressDelegate { set { m_notifyProgressDelegate = value; } }
}
