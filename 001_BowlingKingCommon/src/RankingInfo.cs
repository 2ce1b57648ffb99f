/*
 * Plain data holders for league, ranking reward and ranking tier definitions, plus two comparers
 * that order current and past ranking users by total wins, highest first.
 */
using UnityEngine;
using System.Collections;
using static CommonDefine;
using System.Collections.Generic;
using System;
using BKNetworkFrameworkCS;

public class MyLeagueInfo
{
    public int nID;
    public string strName;
    public int nLvMin;
    public int nLvMax;

    public MyLeagueInfo(int _nID, string _strName, int _nLvMin, int _nLvMax)
    {
        nID = _nID;
        strName = _strName;
        nLvMin = _nLvMin;
        nLvMax = _nLvMax;
    }
}

public class RankingRewardInfo
{
    public short freeset;
    public long conditionValueMin;
    public long conditionValueMax;
    public BKNetworkFrameworkCS.RewardType rewardType;
    public int rewardKey;
    public long rewardValue;

    /// <summary>
    /// Leaves every field at its default, 0 for the numbers and the zero value of the reward type.
    /// </summary>
    public RankingRewardInfo() { }

    public RankingRewardInfo(short _freeset, long _conditionValueMin, long _conditionValueMax, BKNetworkFrameworkCS.RewardType _rewardType, int _rewardKey, long _rewardValue)
    {
        freeset = _freeset;
        conditionValueMin = _conditionValueMin;
        conditionValueMax = _conditionValueMax;
        rewardType = _rewardType;
        rewardKey = _rewardKey;
        rewardValue = _rewardValue;
    }
}

public class RankingTierInfo
{
    public short tier;
    public string name;
    /// <summary>
    /// Each tier carries a minimum and maximum condition value and the reward attached to it, with
    /// conditionType kept as text.
    /// </summary>
    public long conditionValueMin;
    public long conditionValueMax;
    public BKNetworkFrameworkCS.RewardType rewardType;
    public int rewardKey;
    public long rewardValue;

    public string conditionType;

    public RankingTierInfo(short _tier, string _name, long _conditionValueMin, long _conditionValueMax, BKNetworkFrameworkCS.RewardType _rewardType, int _rewardKey, long _rewardValue, string _conditionType)
    {
        tier = _tier;
        name = _name;
        conditionValueMin = _conditionValueMin;
        conditionValueMax = _conditionValueMax;
        rewardType = _rewardType;
        rewardKey = _rewardKey;
        rewardValue = _rewardValue;
        conditionType = _conditionType;
    }
}

//랭킹 캐릭터 소팅용클레스
class cRankingScoreComparer : IComparer<CRankingUserData>
{
    public int Compare(CRankingUserData x, CRankingUserData y)
    {
        // The arguments are swapped to sort descending. Example: TotalWin 10 against 7 gives
        // 7.CompareTo(10) = -1, so the 10-win user comes first; equal totals return 0, and
        // List.Sort keeps no fixed order for them.
        return y.TotalWin.CompareTo(x.TotalWin);
    }
}

//지난랭킹 캐릭터 소팅용 클레스
class cLastRankingScoreComparer : IComparer<CRankingUserHistory>
{
    public int Compare(CRankingUserHistory x, CRankingUserHistory y)
    {
        // Same descending order for past ranking entries, by i32TotalWin.
        return y.i32TotalWin.CompareTo(x.i32TotalWin);
    }
}
