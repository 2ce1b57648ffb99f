/*
 * Holds the player's equipment and current selections. Interiors and balls are kept as ID lists,
 * while pins and lanes are kept as dictionaries of CollectEquipmentInfo objects fetched from
 * EquipmentInfoManager. Because AddPin and AddLane store the same objects EquipmentInfoManager
 * keeps in its catalog, changing isActive or the collected pieces here also changes what
 * EquipmentInfoManager's queries see; EquipmentInfoManager.Load must therefore run before those
 * adds, or they find nothing. A pin or lane counts as owned only when its entry exists and
 * isActive is true. The Change methods set the current items, and the Current...Id properties read
 * through those selections.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class EquipmentManager
{
    static EquipmentManager s_instance;
    public static EquipmentManager Instance {
        get {
            if (s_instance == null) {
                s_instance = new EquipmentManager();
            }
            return s_instance;
        }
    }

    /// <summary>
    /// Null until the matching Change method assigns them, and the Id properties read straight
    /// through them.
    /// </summary>
    BallInfo m_currentBallInfo;
    PinInfo m_currentPinInfo;
    LaneInfo m_currentLaneInfo;
    InteriorInfo m_currInteriorInfo;

    int m_currentCollectEquipmentId; // 가상의 수령 조각 EquipmentId
    int m_currentUnlockSlotNumber;   // 가상의 슬롯 조각 Slot Id
    bool m_isCollectPiece;           // 수령 조각인가.
    bool m_isUnlockNewSlot;
    
    /// <summary>
    /// Duplicates are kept out by AddInterior and AddBall, which add an ID only when it is absent.
    /// </summary>
    List<int> m_listInterior = new List<int>();		            // 가진 interior Id 리스트. 
    List<int> m_listBalls = new List<int>();		            // 가진 Ball ID 리스트.
    /// <summary>
    /// Having an entry here does not mean the pin is owned; IsMyPin also requires its isActive
    /// flag.
    /// </summary>
    Dictionary<int, CollectEquipmentInfo> m_dictPin = new Dictionary<int, CollectEquipmentInfo>();		// 가진 Pin ID 리스트.
    Dictionary<int, CollectEquipmentInfo> m_dictLane = new Dictionary<int, CollectEquipmentInfo>();		// 가진 Lane ID 리스트.

    /// <summary>
    /// Leaves the current selections and the instant-data fields as they were.
    /// </summary>
    public void ClearEquipment() {
        m_listInterior.Clear();
        m_listBalls.Clear();
        m_dictPin.Clear();
        m_dictLane.Clear();
    }

    /// <summary>
    /// Returns true only when the ID was newly added, false when it was already owned.
    /// </summary>
    public bool AddInterior(int id)
    {
        if(false == m_listInterior.Contains(id))
        {
            m_listInterior.Add(id);
            return true;
        }
        return false;
    }

    public bool IsMyInterior(int id) {
        for (int i = 0; i < m_listInterior.Count; i++) {
            if (m_listInterior[i] == id) { 
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// An unknown ID stores null, after which CurrentInteriorID reports 0.
    /// </summary>
    public void ChangeInterior(int id) {
        m_currInteriorInfo = EquipmentInfoManager.Instance.GetInteriorInfo(id);
    }
    
    /// <summary>
    /// True only when every ball, pin, lane and interior in the group's package is owned. Null
    /// package entries and other item types are ignored, so a package with none of these four kinds
    /// counts as owned.
    /// </summary>
    public bool IsMyEquipmentGroup(EquipGroupShopInfo group_info)
    {
        if (group_info == null)
        {
            return false;
        }

        // A null package array gives false, while an empty array falls through to true.
        PackageItemInfo[] pkgInfos = ShopInfoManager.Instance.GetPackageItemInfos(group_info.PackageItemID);

        if (pkgInfos != null)
        {
            for (int i = 0; i < pkgInfos.Length; i++)
            {
                if (pkgInfos[i] == null)
                {
                    continue;
                }
                
                switch (pkgInfos[i].packageItemType)
                {
                    case CommonDefine.PackageItemType.Ball:
                        if (IsMyBall(pkgInfos[i].itemId) == false)
                        {
                            return false;
                        }
                        break;
                    case CommonDefine.PackageItemType.Pin:
                        if (IsMyPin(pkgInfos[i].itemId) == false)
                        {
                            return false;
                        }
                        break;
                    case CommonDefine.PackageItemType.Lane:
                        if (IsMyLane(pkgInfos[i].itemId) == false)
                        {
                            return false;
                        }
                        break;
                    case CommonDefine.PackageItemType.Interior:
                        if (IsMyInterior(pkgInfos[i].itemId) == false)
                        {
                            return false;
                        }
                        break;
                }
            }

            return true;
        }
        return false;
    }

    /// <summary>
    /// True only when none of the package's balls, pins, lanes or interiors is owned; null entries
    /// and other item types are ignored, and a null group or package gives false.
    /// </summary>
    public bool IsNotHaveMyEquipmentGroup(EquipGroupShopInfo group_info)
    {
        if (group_info == null)
        {
            return false;
        }

        PackageItemInfo[] pkgInfos = ShopInfoManager.Instance.GetPackageItemInfos(group_info.PackageItemID);
        if (pkgInfos != null)
        {
            for (int i = 0; i < pkgInfos.Length; i++)
            {
                if (pkgInfos[i] == null)
                {
                    continue;
                }
                
                switch (pkgInfos[i].packageItemType)
                {
                    case CommonDefine.PackageItemType.Ball:
                        if (IsMyBall(pkgInfos[i].itemId))
                        {
                            return false;
                        }
                        break;
                    case CommonDefine.PackageItemType.Pin:
                        if (IsMyPin(pkgInfos[i].itemId))
                        {
                            return false;
                        }
                        break;
                    case CommonDefine.PackageItemType.Lane:
                        if (IsMyLane(pkgInfos[i].itemId))
                        {
                            return false;
                        }
                        break;
                    case CommonDefine.PackageItemType.Interior:
                        if (IsMyInterior(pkgInfos[i].itemId))
                        {
                            return false;
                        }
                        break;
                }            
            }

            return true;
        }
        return false;
    }

    public bool AddBall(int id)
    {
        if(false == m_listBalls.Contains(id))
        {
            m_listBalls.Add(id);
            return true;
        }
        return false;
    }

    public bool IsMyBall(int id) {
        for (int i = 0; i < m_listBalls.Count; i++) {
            if (m_listBalls[i] == id) {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Because GetBallInfo falls back to the default or first ball, an unknown ID still selects a
    /// ball as long as any balls are loaded.
    /// </summary>
    public void ChangeBall(int ballId) {
        m_currentBallInfo = EquipmentInfoManager.Instance.GetBallInfo(ballId);
    }

    public bool IsMyPin(int id) {
        if (m_dictPin.ContainsKey(id)) {
            return m_dictPin[id].isActive;
        }
        return false;
    }

    /// <summary>
    /// Does nothing when the catalog has no such ID, for example before EquipmentInfoManager.Load;
    /// the item's type is not checked, so whatever the catalog returns for the ID is stored.
    /// </summary>
    public void AddPin(int id) {
        if (!m_dictPin.ContainsKey(id)) {
            CollectEquipmentInfo info = EquipmentInfoManager.Instance.GetCollectEquipmentInfo(id);
            if (info == null) {
                return ;
            }
            m_dictPin.Add(id, info);
        }
    }

    public bool IsMyLane(int id) {
        if (m_dictLane.ContainsKey(id)) {
            return m_dictLane[id].isActive;
        }
        return false;
    }

    public void AddLane(int id) {
        if (!m_dictLane.ContainsKey(id)) {
            CollectEquipmentInfo info = EquipmentInfoManager.Instance.GetCollectEquipmentInfo(id);
            if (info == null) {
                return ;
            }
            m_dictLane.Add(id, info);
        }
    }

    /// <summary>
    /// Missing or inactive pins leave the current pin unchanged; the cast requires the stored entry
    /// to be a PinInfo.
    /// </summary>
    public void ChangePin(int pinId) {
        if (m_dictPin.ContainsKey(pinId) == false) {
            return;
        }
        CollectEquipmentInfo info = m_dictPin[pinId];
        if (info == null) {
            return;
        }
        if (info.isActive == false) {
            return;
        }
        m_currentPinInfo = (PinInfo)info;
    }
    
    /// <summary>
    /// Same rules as ChangePin, but with lanes; the entry must be a LaneInfo for the cast.
    /// </summary>
    public void ChangeLane(int laneId) {
        if (m_dictLane.ContainsKey(laneId) == false) {
            return;
        }
        CollectEquipmentInfo info = m_dictLane[laneId];
        if (info == null) {
            return;
        }
        if (info.isActive == false) {
            return;
        }
        m_currentLaneInfo = (LaneInfo)info;
    }

    /// <summary>
    /// Sets pieces from a text string without marking the item complete.
    /// </summary>
    public void SetCollectEquipmentCollection(int id, string collection)
    {
        SetCollectEquipmentCollection(id, collection, false);
    }

    /// <summary>
    /// Passes an empty string, so complete = false here clears every piece.
    /// </summary>
    public void SetCollectEquipmentCollection(int id, bool complete)
    {
        SetCollectEquipmentCollection(id, string.Empty, complete);
    }

    /// <summary>
    /// Sets the collected-piece flags of an owned pin or lane: all 1 when complete, otherwise one
    /// flag per character of the collection text. Pins are checked before lanes, and the expected
    /// text length comes from the matching piece count in ShardConfigInfo. An ID found in neither
    /// dictionary is ignored.
    /// </summary>
    public void SetCollectEquipmentCollection(int id, string collection, bool complete)
    {
        CollectEquipmentInfo info = null;
        int collectCount = 0;
        if (m_dictPin.ContainsKey(id))
        {
            info = m_dictPin[id];
            collectCount = ShardConfigInfo.Instance.PinCollectPieceCount;
        }
        else if (m_dictLane.ContainsKey(id))
        {
            info = m_dictLane[id];
            collectCount = ShardConfigInfo.Instance.LaneCollectPieceCount;
        }

        if (info == null)
        {
            return;
        }

        if (complete)
        {
            // ..모두 1로 셋팅한다.
            for(int i = 0; i < info.arrCollectPiece.Length; ++i)
            {
                info.arrCollectPiece[i] = 1;
            }
        }
        else if (collection.Length == 0 || collection.Length != collectCount)
        {
            // Text that is empty or has the wrong length clears every piece; for example, "101"
            // when 4 pieces are expected gives [0,0,0,0].
            for (int i = 0; i < info.arrCollectPiece.Length; ++i)
            {
                info.arrCollectPiece[i] = 0;
            }
        }
        else
        {
            for (int i = 0; i < info.arrCollectPiece.Length; ++i)
            {
                // Only the character '1' marks a piece; for example, "1010" gives [1,0,1,0], and
                // any other character counts as 0.
                info.arrCollectPiece[i] = (byte)(collection[i] == '1' ? 1 : 0);
            }
        }
    }

    /// <summary>
    /// Pins are checked first; an ID in neither dictionary is ignored.
    /// </summary>
    public void SetActiveCollectEquipment(int id, bool isActive)
    {
        if (m_dictPin.ContainsKey(id))
        {
            m_dictPin[id].isActive = isActive;
        }
        else if (m_dictLane.ContainsKey(id))
        {
            m_dictLane[id].isActive = isActive;
        }
    }

    /// <summary>
    /// Returns the shared catalog object, so changes made through it are visible in
    /// EquipmentInfoManager as well.
    /// </summary>
    public CollectEquipmentInfo GetCollectEquipmentInfo(int id)
    {
        if (m_dictPin.ContainsKey(id))
        {
            return m_dictPin[id];
        }
        else if (m_dictLane.ContainsKey(id))
        {
            return m_dictLane[id];
        }
        return null;
    }

    /// <summary>
    /// Combines IsMyPin and IsMyLane in one lookup; a known but inactive item counts as not owned.
    /// </summary>
    public bool IsMyCollectEquipment(int id)
    {
        if (m_dictPin.ContainsKey(id))
        {
            return m_dictPin[id].isActive;
        }
        else if (m_dictLane.ContainsKey(id))
        {
            return m_dictLane[id].isActive;
        }
        return false;
    }

    /// <summary>
    /// Counts pins whose pieces are complete, whether or not they are already active.
    /// </summary>
    public int CanActivePinCount()
    {
        int count = 0;
        foreach(CollectEquipmentInfo equipment in m_dictPin.Values)
        {
            if(equipment.IsComplete)
            {
                count++;
            }
        }
        return count;
    }

    public int CanActiveLaneCount()
    {
        int count = 0;
        foreach(CollectEquipmentInfo equipment in m_dictLane.Values)
        {
            if(equipment.IsComplete)
            {
                count++;
            }
        }
        return count;
    }

    public int CanActiveCount()
    {
        return CanActivePinCount() + CanActiveLaneCount();
    }

    /// <summary>
    /// Reads through m_currentBallInfo, so ChangeBall must have selected a ball first.
    /// </summary>
    public int CurrentBallId {get {return m_currentBallInfo.id;}}
    public BallInfo CurrentBallInfo {get {return m_currentBallInfo;}}

    public int BallCount {get {return m_listBalls.Count;}}
    public List<int> BallIds {get {return m_listBalls;}}

    public int CurrentPinId {get {return m_currentPinInfo.id;}}
    public PinInfo CurrentPinInfo {get {return m_currentPinInfo;}}

    /// <summary>
    /// Counts only active pins, unlike CanActivePinCount, which counts complete ones.
    /// </summary>
    public int PinCount
    {
        get
        {
            int iCount = 0;
            foreach(CollectEquipmentInfo info in m_dictPin.Values)
            {
                if (true == info.isActive)
                {
                    ++iCount;
                }
            }
            return iCount;
        }
    }

    /// <summary>
    /// Needs a lane chosen through ChangeLane before it is read.
    /// </summary>
    public int CurrentLaneId {get {return m_currentLaneInfo.id;}}
    public LaneInfo CurrentLaneInfo {get {return m_currentLaneInfo;}}

    public int LaneCount
    {
        get
        {
            int iCount = 0;
            foreach(CollectEquipmentInfo info in m_dictLane.Values)
            {
                if (true == info.isActive)
                {
                    ++iCount;
                }
            }
            return iCount;
        }
    }

    public int CurrentInteriorID {
        // Gives 0 when no interior is selected, or when ChangeInterior was given an unknown ID.
        get { return m_currInteriorInfo == null ? 0 : m_currInteriorInfo.ID; }
    }
    public int InteriorCount {get {return m_listInterior.Count;}}
    public InteriorInfo CurrInteriorInfo {get {return m_currInteriorInfo;}}

    // == 인스탄트촬영 관련 데이터======
    public int CurrentCollectEquipmentId { get { return m_currentCollectEquipmentId; } set { m_currentCollectEquipmentId = value; } }
    /// <summary>
    /// These values are stored as given, with no checks, and are only read back through the same
    /// properties.
    /// </summary>
    public int CurrentUnlockSlotNumber { get { return m_currentUnlockSlotNumber; } set { m_currentUnlockSlotNumber = value; } }
    public bool IsCollectPiece { get { return m_isCollectPiece; } set { m_isCollectPiece = value; } }
    public bool IsUnlockNewSlot { get { return m_isUnlockNewSlot; } set { m_isUnlockNewSlot = value; } }
}
