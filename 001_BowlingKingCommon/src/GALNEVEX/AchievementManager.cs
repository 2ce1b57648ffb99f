/*
 * Tracks the player's achievement state on top of the definitions in AchievementInfoManager: a
 * list of cleared IDs, newest first, and a dictionary of in-progress AchievementInfo objects that
 * it shares by reference with that catalogue. Both come from the server through
 * LoadCompleteAchievementList and LoadProgressAchievementList, and IsLogin is true only after both
 * have loaded. Gameplay calls such as Strike, Gutter or EndGame add to or overwrite the count of
 * every in-progress record of a type, clamped to its target. ClearAchievement moves a record from
 * the in-progress dictionary to the cleared list and queues its banner in AchievementUI. Logout
 * resets the player's lists and flags but not the opponent data.
 */
using UnityEngine;
using System.Collections.Generic;

namespace GALNEVEX {
/// <summary> 업적 매니저 </summary>
public class AchievementManager
{
    /// <summary>
    /// Each flag is set only when its loader receives usable input. IsLogin ANDs the two, and
    /// Logout resets both.
    /// </summary>
    private bool m_isLoadCompleteAchievementList;
    private bool m_isLoadProgressAchievementList;
    
    /// <summary> 달성한 업적 목록 </summary>
    private List<string> m_listClearInfo = new List<string>();
    /// <summary> 달성가능한 업적 목록 (주기적 체크) </summary>
    private Dictionary<string, AchievementInfo> m_dictCheckInfo = new Dictionary<string, AchievementInfo>();

    /// <summary> 상대의 클리어 개수 </summary>
    private int m_opponentClearCount;
    /// <summary> 상대의 클리어 정보 (5개) </summary>
    private List<string> m_listOpponentClearInfo = new List<string>();
    
    private static AchievementManager s_instance = null;
    /// <summary>인스턴스/// <summary>
    public static AchievementManager  Instance
    {
        get
        {
            if (s_instance == null)
            {
                s_instance = new AchievementManager();
            }
            return s_instance;
        }
    }
    private AchievementManager() { }

    // 업적 진행 (+1)
    private void IncreaseAchievementProgress(CommonDefine.AchievementType type)
    {
        IncreaseAchievementProgress(type, 1);
    }
    // 업적 진행 (+count)
    private void IncreaseAchievementProgress(CommonDefine.AchievementType type, int count)
    {
        // Adds count to every in-progress record of the type and clamps at targetCount; for
        // example, 8 + 5 with a target of 10 ends at 10. Reaching the target does not clear the
        // record; that happens only through ClearAchievement.
        foreach (var info in m_dictCheckInfo.Values)
        {
            if (info.achievementType == type)
            {
                info.count += count;
                if (info.count > info.targetCount)
                {
                    info.count = info.targetCount;
                }
            }
        }
    }    
    // 업적 진행 (~count)
    private void UpdateAchievementProgress(CommonDefine.AchievementType type, int count)
    {
        // Overwrites the count with an absolute total, so it can also lower a count. It skips
        // records that already hold that value and clamps at targetCount; for example, a total of
        // 15 against a target of 10 is stored as 10.
        foreach (var info in m_dictCheckInfo.Values)
        {
            if (info.achievementType == type && count != info.count)
            {
                info.count = count;
                if (info.count > info.targetCount)
                {
                    info.count = info.targetCount;
                }
            }
        }
    }    

    /// <summary> 해당 업적 타입을 가진 업적이 다 Clear 되었는지. true(다 Clear 됨) </summary>
    private bool IsAllClear(CommonDefine.AchievementType type)
    {
        // Cleared records are removed from m_dictCheckInfo, so this returns true once no record of
        // the type is still in progress. It also returns true while the dictionary is empty, for
        // example before loading or after Logout.
        foreach (var info in m_dictCheckInfo.Values)
        {
            if (info.achievementType == type)
            {
                return false;
            }
        }
        return true;
    }    

    public void Logout()
    {
        m_isLoadCompleteAchievementList = false;
        m_isLoadProgressAchievementList = false;

        m_listClearInfo.Clear();
        m_dictCheckInfo.Clear();
    }
    
    /// <summary> 업적 완료 목록 </summary>
    public void LoadCompleteAchievementList(int[] listId)
    {
        // On null input the list stays empty and the method returns before setting the loaded
        // flag.
        m_listClearInfo.Clear();
        if (listId == null)
        {
            return;
        }
        // Clear 된 것들이 Insert 된 순서대로 들어옴
        foreach (var id in listId)
        {
            // IDs are stored as strings to match the keys used by AchievementInfoManager.
            m_listClearInfo.Add(System.Convert.ToString(id));
        }        
        m_isLoadCompleteAchievementList = true;
    }
    /// <summary> 업적 진행률 목록 </summary>
    public void LoadProgressAchievementList(int[] listId, int[] listProgress)
    {
        // On null input or arrays of different length, the dictionary stays empty and the loaded
        // flag is not set.
        m_dictCheckInfo.Clear();
        if (listId == null || listProgress == null)
        {
            return;
        }
        if (listId.Length != listProgress.Length)
        {
            return;
        }

        for (int i = 0; i < listId.Length; ++i)
        {
            string key = System.Convert.ToString(listId[i]);            
            // IDs unknown to AchievementInfoManager are skipped, so the catalogue must be loaded
            // first. A repeated ID in listId makes Add throw.
            AchievementInfo info = AchievementInfoManager.Instance.GetAchievement(key);
            if (info != null)
            {
                // Writes progress onto the record shared with AchievementInfoManager, so reads
                // through either manager see it.
                info.count = listProgress[i];
                m_dictCheckInfo.Add(key, info);                
            }
        }
        m_isLoadProgressAchievementList = true;
    }

    public void RemoveAchievement(string idnr)
    {
        if (m_dictCheckInfo.ContainsKey(idnr))
        {
            m_dictCheckInfo.Remove(idnr);
        }
    }

    public void RefreshProgressAchievementList()
    {
        if (m_dictCheckInfo == null) return;
        // Only properties of the stored objects change, not the dictionary itself, so enumerating
        // it while doing this is allowed.
        foreach (var num in m_dictCheckInfo)
        {
            var info = AchievementInfoManager.Instance.GetAchievement(num.Key);
            if (info != null)
            {
                m_dictCheckInfo[num.Key].title = info.title;
                m_dictCheckInfo[num.Key].description = info.description;
            }
        }
    }

    /// <summary> 업적 완료 </summary>
    public void ClearAchievement(int id)
    {
        string key = System.Convert.ToString(id);
        // A repeated clear of the same ID is ignored.
        if (m_listClearInfo.Contains(key))
        {
            return;
        }

        //  로그인 완료 후 호출
        if (IsLogin)
        {        
            var info = m_dictCheckInfo.ContainsKey(key) ? m_dictCheckInfo[key] : null;
            if (info != null)
            {
                // Only IDs still in the in-progress dictionary get a banner. The record is then
                // set to its target and moved to the front of the cleared list, which keeps that
                // list newest first for GetLatestCompleteInfo.
                AchievementUI.Instance.Play(info);
                info.count = info.targetCount;
                m_listClearInfo.Insert(0, key);
                m_dictCheckInfo.Remove(key);
                // A ball reward is also added to the local equipment right away.
                if (info.rewardType == CommonDefine.RewardCostType.Ball)
                    EquipmentManager.Instance.AddBall(info.rewardItemId);
            }
        }


    }
    
    /// <summary> 스트라이크 </summary>
    public void Strike(int strikeCount)
    {
        // Strike, Spare, StrikeCombo, Score, Win, WinStreak, TotalWinning, LevelUp and PlayTime
        // take running totals that overwrite the count. Strike, Spare and StrikeCombo also report
        // to GameCenterManager.
        UpdateAchievementProgress(CommonDefine.AchievementType.Strike, strikeCount);

        GameCenterManager.Instance.ReportAchievement_Strike(strikeCount);
    }
    /// <summary> 스페어 </summary>
    public void Spare(int spareCount)
    {
        UpdateAchievementProgress(CommonDefine.AchievementType.Spare, spareCount);

        GameCenterManager.Instance.ReportAchievement_Spare(spareCount);
    }
    /// <summary> 스트라이크 콤보 </summary>
    public void StrikeCombo(int combo)
    {
        UpdateAchievementProgress(CommonDefine.AchievementType.StrikeStreak, combo);

        GameCenterManager.Instance.ReportAchievement_StrikeCombo(combo);
    }

    /// <summary> 점수 </summary>
    public void Score(int score)
    {
        UpdateAchievementProgress(CommonDefine.AchievementType.Score, score);        
    }

    /// <summary> 게임 종료 </summary>
    public void EndGame(bool isWin, int winCount, int winStreak)
    {
        // A win overwrites the Win and WinStreak counts with the given totals; a loss adds one to
        // Defeat.
        if (isWin)
        {
            UpdateAchievementProgress(CommonDefine.AchievementType.Win, winCount);
            UpdateAchievementProgress(CommonDefine.AchievementType.WinStreak, winStreak);
        }
        else
        {
            IncreaseAchievementProgress(CommonDefine.AchievementType.Defeat);
        }        
    }

    /// <summary> 구터 </summary>
    public void Gutter()
    {
        IncreaseAchievementProgress(CommonDefine.AchievementType.Gutter);
    }

    /// <summary> 누적 칩 </summary>
    public void TotalWinning(int chip)
    {
        UpdateAchievementProgress(CommonDefine.AchievementType.TotalWinning, chip);
    }

    /// <summary> 낙하 핀 갯수 </summary>
    public void FalledPin(int count)
    {
        IncreaseAchievementProgress(CommonDefine.AchievementType.FallenPin, count);
    }
        
    /// <summary> 캐릭터 구매 </summary>
    public void PurchaseChar(int count)
    {
    }

    /// <summary> 볼 구매 </summary>
    public void PurchaseBall(int count)
    {
        IncreaseAchievementProgress(CommonDefine.AchievementType.OwnedBall, count);
    }

    /// <summary> 아이템 사용 </summary>
    public void UseCSItem()
    {
        IncreaseAchievementProgress(CommonDefine.AchievementType.UseCSItem);
    }
        
    /// <summary> 스테이지 플레이 </summary>
    public void PlayAtStage(int stageId)
    {
        // Two pairs of stage IDs share a type (2 and 41, 7 and 42). Any stage ID not listed
        // returns without touching progress.
        int type = 0;
        switch (stageId)
        {
            case 1: type = (int)CommonDefine.AchievementType.Cleared_Stage_Lanes; break;
            case 2: case 41: type = (int)CommonDefine.AchievementType.Cleared_Stage_Cone; break;
            case 3: type = (int)CommonDefine.AchievementType.Cleared_Stage_BowlingAlley; break;
            case 4: type = (int)CommonDefine.AchievementType.Cleared_Stage_Arcade; break;
            case 5: type = (int)CommonDefine.AchievementType.Cleared_Stage_PazaFracktal; break;
            case 6: type = (int)CommonDefine.AchievementType.Cleared_Stage_WaterLane; break;
            case 7: case 42: type = (int)CommonDefine.AchievementType.Cleared_Stage_BowlIT; break;
            case 8: type = (int)CommonDefine.AchievementType.Cleared_Stage_Superstition; break;
            case 9: type = (int)CommonDefine.AchievementType.Cleared_Stage_BetaTestStage; break;
            case 10: type = (int)CommonDefine.AchievementType.Cleared_Stage_UnknownStage; break;
            case 22: type = (int)CommonDefine.AchievementType.Cleared_Stage_HauntedShip; break;
            case 51: type = (int)CommonDefine.AchievementType.Cleared_Stage_MiddleEast; break;
            case 52: type = (int)CommonDefine.AchievementType.Cleared_Stage_Thailand; break;
            case 53: type = (int)CommonDefine.AchievementType.Cleared_Stage_Africa; break;
            default: return;
        }
        
        IncreaseAchievementProgress((CommonDefine.AchievementType)type);
    }

    /// <summary> 레벨업 </summary>
    public void LevelUp(int level)
    {
        UpdateAchievementProgress(CommonDefine.AchievementType.LevelUp, level);
    }

    /// <summary> 플레이어 플레이 시간(시간 단위) </summary>
    public void SetPlayTime(int time_hour)
    {
        UpdateAchievementProgress(CommonDefine.AchievementType.PlayTime, time_hour);
    }

    /// <summary> BigWin 발생 </summary>
    public void SM_BigWin()
    {
        IncreaseAchievementProgress(CommonDefine.AchievementType.SM_BigWin);
    }

    /// <summary> MegaWin 발생 </summary>
    public void SM_MegaWin()
    {
        IncreaseAchievementProgress(CommonDefine.AchievementType.SM_MegaWin);
    }

    /// <summary> 재도전 </summary>
    public void Rematch()
    {
        IncreaseAchievementProgress(CommonDefine.AchievementType.Rematch);
    }

    /// <summary> 친구와 플레이 </summary>
    public void PlayWithFriend()
    {
        IncreaseAchievementProgress(CommonDefine.AchievementType.PlayWithFriend);
    }

    /// <summary> 친구와 플레이 승리 </summary>
    public void PlayWithFriend_Win()
    {
        IncreaseAchievementProgress(CommonDefine.AchievementType.PlayWithFriend_Win);
    }

    /// <summary> 해당 타입은 업적 완료 후 이게 호출됨. </summary>
    public void NotifyAchievement(CommonDefine.AchievementType type)
    {
        //  달성할 수 있는 업적이 없으면 패스
        if (IsAllClear(type))
        {
            return;
        }

        BKNetwork.Instance.NotifyAchievement(type);

        IncreaseAchievementProgress(type);
    }

    /// <summary> 업적 진행 정도 (완료된 업적은 목표치, 진행 정보가 없으면 0) </summary>
    public int GetCurrentProgress(string id)
    {
        // A cleared ID reports the catalogue's targetCount. An ID that is neither cleared nor in
        // progress reports 0.
        if (IsClear(id))
        {
            return AchievementInfoManager.Instance.GetAchievement(id).targetCount;
        }
        else
        {
            AchievementInfo info = m_dictCheckInfo.ContainsKey(id) ? m_dictCheckInfo[id] : null;
            if (info != null)
            {
                return info.count;
            }
        }
        return 0;
    }

    /// <summary> 달성 여부 (true / false) </summary>
    public bool IsClear(string id)
    {
        return m_listClearInfo.Contains(id);
    }

    /// <summary> 상대의 클리어 정보 설정 </summary>
    public void SetOpponentClearInfo(int count, List<int> list)
    {
        m_opponentClearCount = count; //  클리어한 개수
        m_listOpponentClearInfo.Clear();
        // Keeps at most the first five entries, stored as strings to match the catalogue keys.
        for (int i = 0; i < list.Count && i < 5; ++i)
        {
            m_listOpponentClearInfo.Add(System.Convert.ToString(list[i])); //  달성 정보 
        }
    }
    
    /// <summary> 최근 5개 클리어 정보 </summary>
    public AchievementInfo[] GetLatestCompleteInfo()
    {
        List<AchievementInfo> list = new List<AchievementInfo>();
        // The first five entries of the cleared list are the newest ones. GetAchievement returns
        // null for an ID missing from the catalogue, so the array can contain null elements; the
        // same holds for the opponent version below.
        for (int i = 0; i < 5 && i < m_listClearInfo.Count; ++i)
        {
            list.Add(AchievementInfoManager.Instance.GetAchievement(m_listClearInfo[i]));
        }

        return list.ToArray();
    }

    /// <summary> 상대의 최근 5개 클리어 정보 </summary>
    public AchievementInfo[] GetOpponentLatestCompleteInfo()
    {
        List<AchievementInfo> list = new List<AchievementInfo>();
        for (int i = 0; i < 5 && i < m_listOpponentClearInfo.Count; ++i)
        {
            list.Add(AchievementInfoManager.Instance.GetAchievement(m_listOpponentClearInfo[i]));
        }

        return list.ToArray();
    }

    #region property

    /// <summary> 로그인 여부 (2가지 경우를 다 받았으면, true) </summary>
    public bool IsLogin
    {
        // True only after both server lists have loaded; ClearAchievement checks this before doing
        // anything.
        get { return m_isLoadCompleteAchievementList && m_isLoadProgressAchievementList; }
    }

    /// <summary> 클리어한 개수 </summary>
    public int ClearCount
    {
        get { return m_listClearInfo.Count; }
    }

    /// <summary> 상대의 클리어한 개수 </summary>
    public int OpponentClearCount
    {
        get { return m_opponentClearCount; }
    }

    #endregion
    
}

} // namespace GALNEVEX
