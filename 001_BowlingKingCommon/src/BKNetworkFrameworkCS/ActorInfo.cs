/*
 * Plain data holders with public fields and no behavior: the account and opponent records, the
 * extras that accompany the account, achievement progress, per-mode game records, and matching
 * details that include a server address and port. Only CActorInfo_Extra references other types
 * here, composing CActorInfo_PeriodicRewardInfo and the ball, pin and lane equip classes. String,
 * list and nested-object fields start as string.Empty or fresh instances, so a newly constructed
 * object has no null members; numbers start at zero and bools at false.
 */
using System;
using System.Collections.Generic;

namespace BKNetworkFrameworkCS
{
    ////////////////////////////////////////////////////////////////
    // Actor
    ////////////////////////////////////////////////////////////////

    /// <summary>
    /// The player's own account, sent at login (RequestLoginAck).
    /// </summary>
    public class CActorInfo
    {
        public int m_i32PID;
        public int m_i32ActorID;
        /// <summary>
        /// These strings start empty rather than null, so code reading a fresh instance can compare
        /// or concatenate them without a null check, unless something later assigns null.
        /// </summary>
        public string m_strUID = string.Empty;
        public string m_strNickName = string.Empty;
        public string m_strFacebookUID = string.Empty;
        public string m_strCountryCode = string.Empty;
        public int m_i32Level;
        public int m_i32Exp;
        /// <summary>
        /// Chip and cash are 64-bit, while diamond, stamina and ticket below are 32-bit, so only
        /// the first two can hold values above 2,147,483,647.
        /// </summary>
        public long m_i64Chip;
        public long m_i64Cash;
        public int m_i32Diamond;
        public int m_i32Stamina;
        public int m_i32Ticket;
    }

    /// <summary>
    /// What login carries besides CActorInfo: the completed achievements
    /// (AchievementManager.LoadCompleteAchievementList), the periodic reward step
    /// (RewardCenterManager.LoadInfo), the owned and equipped ball, pins and lanes
    /// (EquipmentManager), and the tutorial counts (AccountManager.SetTutorialCount).
    /// </summary>
    public class CActorInfo_Extra
    {
        /// <summary>
        /// Each list starts empty, so a record with nothing filled in still iterates safely as zero
        /// items.
        /// </summary>
        public List<int> m_listCompleteAchievement = new List<int>();
        public CActorInfo_PeriodicRewardInfo m_cPeriodicRewardInfo = new CActorInfo_PeriodicRewardInfo();
        public List<int> m_listBallID = new List<int>();
        public List<int> m_listPinID = new List<int>();
        public List<int> m_listLaneID = new List<int>();
        /// <summary>
        /// Until filled, each equipped item is a fresh object whose ID field is 0.
        /// </summary>
        public CEquipBallInfo m_cEquipBall = new CEquipBallInfo();
        public CEquipPinInfo m_cEquipPin = new CEquipPinInfo();
        public CEquipLaneInfo m_cEquipLane = new CEquipLaneInfo();
        public int m_i32BeginnerTutorialCount;
        public int m_i32ChallengeTutorialCount;
        public bool m_bIsMatchingPlayWin;
    }

    public class CActorInfo_PeriodicRewardInfo
    {
        /// <summary>
        /// Held as a byte, so the step ranges 0 to 255; in an unchecked context 255 plus 1 wraps to
        /// 0.
        /// </summary>
        public byte btRewardSeq;
    }

    public class CAchievementInProgress
    {
        public int i32AchievementID;
        public int i32Progress;
    }

    /// <summary>
    /// The opponent of a match, as BKNetwork hands it to BowlingPlayerManager.SetPlayerInfo.
    /// </summary>
    public class CActorInfo_Opponent
    {
        public int m_i32PID;
        public int m_i32ActorID;
        /// <summary>
        /// Byte-typed fields such as this one and m_byteRankingTier hold only 0 to 255.
        /// </summary>
        public byte m_btActorType;
        public string m_strUID = string.Empty;
        public string m_strNickName = string.Empty;
        public string m_strFacebookUID = string.Empty;
        public string m_strCountryCode = string.Empty;
        public int m_i32Level;
        public int m_i32Exp;
        public long m_i64Chip;
        public int m_i32GameCount_Won;
        public int m_i32GameCount_Total;
        public int m_i32LocalWinStreak;
        public int m_i32WinStreak;
        public long m_i64TotalGainChip;
        public bool m_bIsSwitchAccount;
        public byte m_byteRankingTier;
        public int m_i32Ranking;
        public long m_i64Score;
        public bool m_bNationalTeamMember;
        public int m_i32MainLeagueID;
        public int m_i32SubLeagueID;
    }

    public class CEquipBallInfo
    {
        public int m_i32BallID;
    }

    public class CEquipPinInfo
    {
        public int m_i32ID;
    }

    public class CEquipLaneInfo
    {
        public int m_i32ID;
    }

    public class CEquipInteriorInfo
    {
        public int m_i32InteriorID;
    }

    public class CGameRecordForProfile
    {
        public byte btGameMode;
        public int i32TotalWinCnt;
        public int i32TotalPlayCnt;
    }

    /// <summary>
    /// These three statistics classes declare no fields, so their instances carry no data.
    /// </summary>
    public class CPCNormalBattleStatistics_CS
    {
    }

    public class CPCFriendBattleStatistics_CS
    {
    }

    public class CPCWeeklyChallengeStatistics_CS
    {
    }

    public class CUserMatchingInfo
    {
        public string strUID = string.Empty;
        public int i32PID;
        public string strNickName = string.Empty;
        public string strFacebookUID = string.Empty;
        public string strCountryCode = string.Empty;
        /// <summary>
        /// The server fields start as empty IP, port 0, ID 0 and bChangeServer false.
        /// </summary>
        public int i32StageID;
        public int i32RemainSec;
        public int i32ServerID;
        public bool bChangeServer;
        public string strServerIP = string.Empty;
        public int i32Port;
    }
}
