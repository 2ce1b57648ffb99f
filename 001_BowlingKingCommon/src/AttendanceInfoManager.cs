using UnityEngine;
using System.Collections.Generic;

/// <summary> 출석 보상 정보 클래스 </summary>
public class AttendacneRewardInfo
{
    /// <summary>
    /// One day's attendance reward.
    /// </summary>
    public int RewardAttendanceDays;                         //  출석일
    public CommonDefine.AttendanceRewardType RewardAttendanceType;  //  출석 유형
    public CommonDefine.InGameItem itemId;                //  출석 보상 아이템 고유 번호
    public int Count;                                   //  출석 보상 수량


    public AttendacneRewardInfo(int RewardAttendanceDays, CommonDefine.AttendanceRewardType RewardAttendanceType, CommonDefine.InGameItem itemId, int Count)
    {
        this.RewardAttendanceDays = RewardAttendanceDays;
        this.RewardAttendanceType = RewardAttendanceType;
        this.itemId = itemId;
        this.Count = Count;
    }
}

/// <summary> 출석 보상 관련 매니저 </summary>
public class AttendanceManager
{
    /// <summary> 현재 출석 수 </summary>
    private int m_CurrentAttendanceDays;
    /// <summary> 다음 출석 시간(초단위,24시간이후에도 출석이 가능하면 0) </summary>
    private int m_RemainNextAttendanceTime;
    /// <summary> 출석 유효시간(초단위) </summary>
    private int m_RemainExpireAttendanceTime;

    /// <summary> 출석 보상 정보 저장 공간</summary>
    private Dictionary<string, AttendacneRewardInfo> dicRewardinfo;

    //------------------------------------------------------------------------------------------------
    private static AttendanceManager s_instance = null;
    /// <summary>인스턴스/// <summary>
    public static AttendanceManager Instance
    {
        get
        {
            if (s_instance == null)
            {
                s_instance = new AttendanceManager();
            }
            return s_instance;
        }
    }
    
    /// <summary> 출석 데이터 셋팅 </summary>
    public void Set(Dictionary<string, AttendacneRewardInfo> Rewardinfo, int CurrentAttendanceDays, int RemainNextAttendanceTime, int RemainExpireAttendanceTime)
    {
        // The dictionary reference is kept, not copied, so later changes by the caller show up
        // here.
        dicRewardinfo = Rewardinfo;
        m_CurrentAttendanceDays = CurrentAttendanceDays;
        // The times are seconds as received. Nothing here counts them down, so they stay as set
        // until the next Set.
        m_RemainNextAttendanceTime = RemainNextAttendanceTime;
        m_RemainExpireAttendanceTime = RemainExpireAttendanceTime;
    }

    /// <summary> 출석 보상 정보 </summary>
    public AttendacneRewardInfo GetRewardInfo(string day)
    {
        // Throws NullReferenceException if Set has not been called yet. An unknown day returns
        // null.
        if (!dicRewardinfo.ContainsKey(day))
            return null;

        return dicRewardinfo[day];
    }
    
    #region Property

    /// <summary> CurrentAttendanceDays </summary>
    public int GetCurrentDays
    {
        get { return m_CurrentAttendanceDays; }
    }
    /// <summary> m_RemainNextAttendanceTime </summary>
    public int GetRemainNextAttendanceTime
    {
        get { return m_RemainNextAttendanceTime; }
    }
    /// <summary> m_RemainExpireAttendanceTime </summary>
    public int GetRemainExpireAttendanceTime
    {
        get { return m_RemainExpireAttendanceTime; }
    }

    #endregion
}
