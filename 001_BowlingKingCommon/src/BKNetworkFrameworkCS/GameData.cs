/*
 * Plain data holders for game-play messages: ball positions and rotations packed as shorts,
 * obstacle hits, rewards, repurchase bonuses, cash-shop event windows and Hi-Low card steps. The
 * classes hold only fields, and two of them are empty.
 */
using System;
using System.Collections.Generic;

namespace BKNetworkFrameworkCS
{
    ////////////////////////////////////////////////////////////////
    // Game play, rewards, shop, mini games
    ////////////////////////////////////////////////////////////////

    /// <summary>
    /// Position and rotation packed to shorts (Utility.FloatToShort / FloatToShotNoPoint).
    /// </summary>
    public class CBowlingVector
    {
        /// <summary>
        /// Every field is a short, so each float must be packed before it is stored, and the packed
        /// value must fit -32768 to 32767.
        /// </summary>
        public short fPosX;
        public short fPosY;
        public short fPosZ;
        public short fRotX;
        public short fRotY;
        public short fRotZ;
    }

    /// <summary>
    /// One point of a ball path: position only, packed to shorts.
    /// </summary>
    public class CNewBowlingVector
    {
        /// <summary>
        /// This is the same packing as CBowlingVector without the rotation, so each path point
        /// costs three shorts rather than six.
        /// </summary>
        public short fPosX;
        public short fPosY;
        public short fPosZ;
    }

    public class CCollisionObstacle
    {
        public int i32ObstacleID;
        public float fEffectValue;
        public float fAniTime;
    }

    public class CReward
    {
        /// <summary>
        /// An enum field defaults to zero, so an unset reward reads as RewardType.None, not Error
        /// (-1).
        /// </summary>
        public RewardType Type;
        public int Key;
        public int Value;
    }

    public class CRepurchaseBonusInfo
    {
        /// <summary>
        /// This starts at the Invalid member rather than the enum's zero default, so an unfilled
        /// info is recognisable as invalid.
        /// </summary>
        public BowlingKingCommon.eRepurchaseBonusType RepurchaseBonusType = BowlingKingCommon.eRepurchaseBonusType.eRepurchaseBonusType_Invalid;
        public long i64BonusAmount;
    }

    public class CCashShopEventInfo
    {
        public int i32ProductID;
        /// <summary>
        /// Both times stay DateTime.MinValue until they are set, so an unfilled event has an empty
        /// window.
        /// </summary>
        public DateTime dtStartTime;
        public DateTime dtEndTime;
    }

    public class CNetHiLowDelearPlayInfo
    {
        public byte btCurSectionID;
        public byte btCurPlayStepNo;
        public int i32DealerCardNo;
    }

    public class CNetHiLowGamblerPlayInfo
    {
        public byte btCurSectionID;
        public byte btCurPlayStepNo;
        public int i32GamblerCardNo;
        public bool bGamblerWin;
    }

    public class COmniataJackpotKing
    {
    }

    public class COmniataTournament
    {
    }
}
