/*
 * Data for rankings: a player's own standing in one ranking, the rows of a live list, the rows of
 * a finished season with the rewards they earned, and a season's number and span. Each carries a
 * RankingType from Enums. The rewards are CReward objects made together with their owner, and the
 * strings start empty.
 */
using System;
using System.Collections.Generic;

namespace BKNetworkFrameworkCS
{
    ////////////////////////////////////////////////////////////////
    // Ranking
    ////////////////////////////////////////////////////////////////

    /// <summary>
    /// The player's own standing in one ranking.
    /// </summary>
    public class CRankingInfo
    {
        /// <summary>
        /// Type defaults to 0, which is RankingType.Single, not None (-1), so an unset info reads
        /// as Single.
        /// </summary>
        public RankingType Type;
        /// <summary>
        /// State defaults to Unregistered (0) until it is set.
        /// </summary>
        public RankingState State;
        public int Ranking;
        public long Score;
        public byte Tier;
        public int TotalWin;
        public DateTime ClearTime;
        public int i32MainLeagueID;
        public int i32SubLeagueID;
        /// <summary>
        /// The reward is created with the info, so it is never null unless reassigned, and it
        /// starts with Type None.
        /// </summary>
        public CReward RankingReward = new CReward();
    }

    /// <summary>
    /// One row of a ranking list.
    /// </summary>
    public class CRankingUserData
    {
        public int Ranking;
        public int UserPID;
        public string UserUID = string.Empty;
        public string FacebookUID = string.Empty;
        public string Nick = string.Empty;
        public string CountryCode = string.Empty;
        public short Level;
        public int Exp;
        public long Score;
        public byte Tier;
        public int TotalWin;
        public int TotalGame;
        public int TopWinStreak;
        public DateTime ClearTime;
    }

    /// <summary>
    /// One row of a finished season's ranking, with the rewards it earned.
    /// </summary>
    public class CRankingUserHistory
    {
        /// <summary>
        /// An unset row also defaults to RankingType.Single (0).
        /// </summary>
        public RankingType Type;
        public int Ranking;
        public int UserPID;
        public string UserUID = string.Empty;
        public string FacebookUID = string.Empty;
        public string Nick = string.Empty;
        public string CountryCode = string.Empty;
        public short i16Level;
        public long Score;
        public byte Tier;
        public int i32TotalWin;
        public int i32LeagueID;
        public CReward RankingReward = new CReward();
        /// <summary>
        /// The tier reward is a separate CReward, so one history row can carry a ranking reward and
        /// a tier reward at once.
        /// </summary>
        public CReward TierReward = new CReward();
    }

    public class RankingSeasonInfo
    {
        public RankingType Type;
        public int SeasonNumber;
        public TimeSpan timeSpan;
        public int RewardFreeSet;
    }
}
