/*
 * Data for the Jackpot King mode. A shared entity record of a player's identity is wrapped by the
 * current top-rank info and by each history row, and a season history lists those rows under the
 * total prize. Every string starts empty rather than null.
 */
using System;
using System.Collections.Generic;

namespace BKNetworkFrameworkCS
{
    ////////////////////////////////////////////////////////////////
    // Jackpot King
    ////////////////////////////////////////////////////////////////

    public class CJackpotKingEntityBaseInfo
    {
        public int i32PID;
        public int i32GameDBID;
        public string strUID = string.Empty;
        public string strName = string.Empty;
        public string strFacebookUID = string.Empty;
        public string strCountryCode = string.Empty;
        public short i16Level;
    }

    public class CJackpotKingTopRankInfoVer2
    {
        /// <summary>
        /// The ranker is built with its owner, so cTopRanker is not null after construction unless
        /// it is reassigned.
        /// </summary>
        public CJackpotKingEntityBaseInfo cTopRanker = new CJackpotKingEntityBaseInfo();
        public int i32TopRankerCnt;
        public short i16BestScore;
        public short i16PlayCnt;
        public long i64RewardPrize;
    }

    public class CJackpotKingTopRankerHistory
    {
        public CJackpotKingEntityBaseInfo cTopRanker = new CJackpotKingEntityBaseInfo();
        public int i32Rank;
        public short i16BestScore;
        public short i16PlayCnt;
        public long i64RewardPrize;
        public DateTime dtClearTime;
    }

    public class CJackpotKingSeasonHistoryVer2
    {
        public long i64TotalPrize;
        /// <summary>
        /// This starts as an empty list, so a season with no rows can be read without a null check.
        /// </summary>
        public List<CJackpotKingTopRankerHistory> listTopRankers = new List<CJackpotKingTopRankerHistory>();
    }

    /// <summary>
    /// The first version's season answers, still decoded by the stub.
    /// </summary>
    public class CJackpotKingTopRankInfo
    {
    }

    public class CJackpotKingSeasonHistory
    {
    }
}
