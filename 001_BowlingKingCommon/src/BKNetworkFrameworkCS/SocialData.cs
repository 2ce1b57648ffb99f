/*
 * Data for the social features: a friend's identity and status, win, lose and draw counts against
 * a friend, a friend's current stage, and player search results. It also holds gift box entries
 * and their history, and weekly challenge ids with the player's progress. Strings start empty, and
 * DateTime fields start at DateTime.MinValue.
 */
using System;
using System.Collections.Generic;

namespace BKNetworkFrameworkCS
{
    ////////////////////////////////////////////////////////////////
    // Friends, gift box, weekly challenge
    ////////////////////////////////////////////////////////////////

    public class CFriendInfo
    {
        public string strUID = string.Empty;
        public string strNickName = string.Empty;
        public string strFacebookUID = string.Empty;
        public string strCountryCode = string.Empty;
        public int i32PID;
        public byte btFriendType;
        public bool bIsAccept;
        public bool bIsBlocked;
        public bool bIsOnline;
        public bool bIsOnLineOnOff;
        /// <summary>
        /// This stays DateTime.MinValue when no login time was filled in.
        /// </summary>
        public DateTime dtLastLoginTime;
    }

    public class CFriendInfo_BattleData
    {
        public int i32WinCnt;
        public int i32LoseCnt;
        public int i32DrawCnt;
    }

    public class CSendOnLineFriendInfo
    {
        public string strUID = string.Empty;
        public int i32StageID;
    }

    public class CSearchPlayerInfo
    {
        public int i32PID;
        public string strUID = string.Empty;
        public string strNickName = string.Empty;
        public string strFacebookUID = string.Empty;
        public string strCountryCode = string.Empty;
    }

    public class CGiftBoxInfo
    {
        public long i64GiftIdx;
        /// <summary>
        /// This defaults to RewardType.None (0), not Error (-1).
        /// </summary>
        public RewardType rewardType;
        public int i32ItemID;
        public int i32ItemCnt;
        public string strSenderUID = string.Empty;
        public string strMessage = string.Empty;
        public bool bIsPester;
        public bool bCanExpired;
        /// <summary>
        /// This stays DateTime.MinValue unless it is set, whatever bCanExpired holds.
        /// </summary>
        public DateTime dtExpireDate;
    }

    public class CGiftBoxHistory
    {
        public RewardType rewardType;
        public string strFriendUID = string.Empty;
        public DateTime dtExpireDate;
    }

    public class CNetWeeklyChallenge
    {
        public int i32ChallengeID;
        public int i32StageID;
    }

    public class CNetWeeklyChallengeState
    {
        public int i32ChallengeID;
        public int i32BestScore;
        /// <summary>
        /// Clearing and receiving the reward are separate flags, so a cleared challenge can still
        /// show its reward as unclaimed.
        /// </summary>
        public bool bIsClear;
        public bool bIsRecvReward;
    }

    public class CNetWeeklyChallengeFriendState
    {
        public int i32ChallengeID;
    }
}
