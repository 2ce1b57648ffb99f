using System;
using System.Collections.Generic;

namespace BKNetworkFrameworkCS
{
    ////////////////////////////////////////////////////////////////
    // Friends, gift box, weekly challenge
    ////////////////////////////////////////////////////////////////

    public class CFriendInfo
    {
    }

    public class CFriendInfo_BattleData
    {
    }

    public class CSendOnLineFriendInfo
    {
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
        public RewardType rewardType;
        public int i32ItemID;
        public int i32ItemCnt;
        public string strSenderUID = string.Empty;
        public string strMessage = string.Empty;
        public bool bIsPester;
        public bool bCanExpired;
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
    }

    public class CNetWeeklyChallengeState
    {
        public int i32ChallengeID;
        public int i32BestScore;
        public bool bIsClear;
        public bool bIsRecvReward;
    }

    public class CNetWeeklyChallengeFriendState
    {
        public int i32ChallengeID;
    }
}
