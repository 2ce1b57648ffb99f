/*
 * Converts the game's data objects into a flat run of values on a Nettention.Proud Message and
 * back, with one Write overload paired with one Read overload per type. Each pair starts with a
 * presence flag through IsNull and New, then moves the fields in one fixed order. Nested objects
 * and lists of objects call back into this class's own overloads, so one object can expand into a
 * tree of flags, counts and fields. WriteList and ReadList drive the per-element overloads through
 * a delegate, and the two map pairs do the same inline. The class keeps no state; the one rule
 * between calls is that a Read must consume exactly what its Write produced, in the same order and
 * with the same types.
 */
using System;
using System.Collections.Generic;

namespace BKNetworkFrameworkCS
{
    using Nettention.Proud;

    /// <summary>
    /// Reads and writes the game's network types for the generated RMI code (Proxy writes,
    /// Stub reads), so each object comes out as it went in. Enums, DateTime and lists or maps of
    /// plain values take Nettention.Proud.Marshaler's layout. A data object is a bool (true when
    /// null) and then its fields in the order of its class; a list of them is a count (-1 when
    /// null) and then each object; a map of them is a count and then each key and object.
    /// </summary>
    public static class CMyMarshaler
    {
        /// <summary>
        /// Action and Func cannot describe a method with an out parameter, so this delegate is what
        /// lets ReadList accept the Read method groups below. The overload is chosen from T:
        /// Reader&lt;CReward&gt; binds to Read(Message, out CReward).
        /// </summary>
        delegate void Reader<T>(Message msg, out T v);

        /// <summary>
        /// Writes the presence flag and returns it so the caller can stop early. The flag is true
        /// for null, so a null object takes one bool on the wire and no fields. Example: a null
        /// CReward writes true, and Write(CReward) returns before Type, Key and Value.
        /// </summary>
        static bool IsNull(Message msg, object v)
        {
            // Goes first so that New, on the reading side, finds the flag as the first value of
            // the object.
            msg.Write(v == null);
            // The same test is returned rather than read back from the message; callers use it
            // only to decide whether to skip the fields.
            return v == null;
        }

        /// <summary>
        /// Reading counterpart of IsNull. It consumes the flag and returns either null or a fresh
        /// object from the parameterless constructor, which the caller then fills field by field
        /// through out arguments. Any field the caller does not read keeps the constructor's value.
        /// </summary>
        static T New<T>(Message msg) where T : class, new()
        {
            bool isNull;
            // Must be the first read for this object, matching the flag that IsNull wrote first.
            msg.Read(out isNull);
            // False means a full object follows in the stream; true means nothing more belongs to
            // this object.
            return isNull ? null : new T();
        }

        /// <summary>
        /// Writes a count, then each element through the per-type write delegate. For the list
        /// overloads below that delegate is this class's Write for the element type, so each
        /// element carries its own null flag.
        /// </summary>
        static void WriteList<T>(Message msg, List<T> v, Action<Message, T> write)
        {
            // -1 marks a null list, which keeps it distinct from an empty one. A null list writes
            // -1, an empty list writes 0, and a three-item list writes 3 followed by three flagged
            // elements.
            msg.Write(v == null ? -1 : v.Count);
            // Nothing follows a -1, so the reader must not expect any elements after it.
            if (v != null)
                foreach (T e in v) write(msg, e);
        }

        /// <summary>
        /// Mirror of WriteList. It reads the count, then calls the read delegate once per element
        /// and appends in wire order, so the list comes back in the order it was written.
        /// </summary>
        static void ReadList<T>(Message msg, out List<T> v, Reader<T> read)
        {
            int count;
            // Read as an int to match the int that WriteList wrote; a different width here would
            // misalign everything after it.
            msg.Read(out count);
            // Any negative count yields null, and zero yields an empty list. Example: -1 gives
            // null, 0 gives an empty list, and 3 gives a list filled by three calls to read.
            v = count < 0 ? null : new List<T>();
            // With a negative count the loop body never runs, so v.Add is not reached on a null
            // list. An element whose flag was true is added as null, which keeps the positions of
            // later elements.
            for (int i = 0; i < count; i++) { T e; read(msg, out e); v.Add(e); }
        }

        // Enums, DateTime, lists and maps of plain values
        public static void Write<T>(Message msg, T v) where T : struct, Enum { Marshaler.Write(msg, v); }
        /// <summary>
        /// The struct, Enum constraint limits this generic pair to enum types, so they do not
        /// compete with the class-typed overloads; the value is handed to Marshaler unchanged.
        /// </summary>
        public static void Read<T>(Message msg, out T v) where T : struct, Enum { Marshaler.Read(msg, out v); }
        /// <summary>
        /// Data objects with DateTime fields call Marshaler directly, so their times take the same
        /// layout as this forwarder.
        /// </summary>
        public static void Write(Message msg, DateTime v) { Marshaler.Write(msg, v); }
        public static void Read(Message msg, out DateTime v) { Marshaler.Read(msg, out v); }
        /// <summary>
        /// A list of a data type with its own overload below, such as List&lt;CReward&gt;, still
        /// binds to that overload, because C# prefers a non-generic method over a generic one when
        /// both fit the argument equally. Only lists with no dedicated overload fall through to
        /// this Marshaler forwarding, so a new data type sent in a list needs its own list pair
        /// below.
        /// </summary>
        public static void Write<T>(Message msg, List<T> v) { Marshaler.Write(msg, v); }
        /// <summary>
        /// Same preference rule on the reading side, which keeps Write and Read of one list type on
        /// the same layout.
        /// </summary>
        public static void Read<T>(Message msg, out List<T> v) { Marshaler.Read(msg, out v); }
        /// <summary>
        /// Same forwarding for maps. The two maps of data objects at the end of the class bind to
        /// their own overloads instead, by the same non-generic rule.
        /// </summary>
        public static void Write<K, V>(Message msg, Dictionary<K, V> v) { Marshaler.Write(msg, v); }
        public static void Read<K, V>(Message msg, out Dictionary<K, V> v) { Marshaler.Read(msg, out v); }

        // Data objects
        public static void Write(Message msg, CActorInfo v)
        {
            // Returning after a true flag keeps the stream aligned: the reader's New returns null
            // at the same point and reads no fields either.
            if (IsNull(msg, v)) return;
            // Field order is the wire format. Read(CActorInfo) must read these in exactly this
            // sequence with the same types, because values carry no names: swapping two ints
            // silently swaps their values, and changing a field's type shifts every later field.
            Marshaler.Write(msg, v.m_i32PID); Marshaler.Write(msg, v.m_i32ActorID);
            Marshaler.Write(msg, v.m_strUID); Marshaler.Write(msg, v.m_strNickName);
            Marshaler.Write(msg, v.m_strFacebookUID); Marshaler.Write(msg, v.m_strCountryCode);
            Marshaler.Write(msg, v.m_i32Level); Marshaler.Write(msg, v.m_i32Exp);
            // Chip and cash are the two 64-bit fields here; the reader must use 64-bit reads at
            // the same positions.
            Marshaler.Write(msg, v.m_i64Chip); Marshaler.Write(msg, v.m_i64Cash);
            Marshaler.Write(msg, v.m_i32Diamond); Marshaler.Write(msg, v.m_i32Stamina);
            Marshaler.Write(msg, v.m_i32Ticket);
        }
        public static void Read(Message msg, out CActorInfo v)
        {
            // The assignment inside the test sets the out parameter on both paths. On a true flag
            // v is left null and the method returns; otherwise v already points at the new object
            // when its fields are read into through out.
            if ((v = New<CActorInfo>(msg)) == null) return;
            // Reads mirror the writes above pair for pair, from m_i32PID through m_i32Ticket.
            Marshaler.Read(msg, out v.m_i32PID); Marshaler.Read(msg, out v.m_i32ActorID);
            Marshaler.Read(msg, out v.m_strUID); Marshaler.Read(msg, out v.m_strNickName);
            Marshaler.Read(msg, out v.m_strFacebookUID); Marshaler.Read(msg, out v.m_strCountryCode);
            Marshaler.Read(msg, out v.m_i32Level); Marshaler.Read(msg, out v.m_i32Exp);
            Marshaler.Read(msg, out v.m_i64Chip); Marshaler.Read(msg, out v.m_i64Cash);
            Marshaler.Read(msg, out v.m_i32Diamond); Marshaler.Read(msg, out v.m_i32Stamina);
            Marshaler.Read(msg, out v.m_i32Ticket);
        }

        public static void Write(Message msg, CActorInfo_Extra v)
        {
            if (IsNull(msg, v)) return;
            // The achievement list goes straight to Marshaler, while the periodic reward info goes
            // through this class's overload and adds its own presence flag inside this object's
            // bytes.
            Marshaler.Write(msg, v.m_listCompleteAchievement); Write(msg, v.m_cPeriodicRewardInfo);
            // The three ID lists also use Marshaler's layout, not WriteList, so they carry no
            // per-element null flags.
            Marshaler.Write(msg, v.m_listBallID); Marshaler.Write(msg, v.m_listPinID); Marshaler.Write(msg, v.m_listLaneID);
            // Each equipped item is a separate nested object with its own flag, so a null item
            // writes a single true and the next item follows straight after.
            Write(msg, v.m_cEquipBall); Write(msg, v.m_cEquipPin); Write(msg, v.m_cEquipLane);
            // The two tutorial counts and the win flag close the object; Read must take them last
            // in this order.
            Marshaler.Write(msg, v.m_i32BeginnerTutorialCount); Marshaler.Write(msg, v.m_i32ChallengeTutorialCount); Marshaler.Write(msg, v.m_bIsMatchingPlayWin);
        }
        public static void Read(Message msg, out CActorInfo_Extra v)
        {
            // A null CActorInfo_Extra returns here before any nested object is touched, so its
            // nested flags are not read either, just as they were not written.
            if ((v = New<CActorInfo_Extra>(msg)) == null) return;
            Marshaler.Read(msg, out v.m_listCompleteAchievement); Read(msg, out v.m_cPeriodicRewardInfo);
            Marshaler.Read(msg, out v.m_listBallID); Marshaler.Read(msg, out v.m_listPinID); Marshaler.Read(msg, out v.m_listLaneID);
            // Each nested read may leave its own field null independently of the others, matching
            // whatever flag its Write produced.
            Read(msg, out v.m_cEquipBall); Read(msg, out v.m_cEquipPin); Read(msg, out v.m_cEquipLane);
            Marshaler.Read(msg, out v.m_i32BeginnerTutorialCount); Marshaler.Read(msg, out v.m_i32ChallengeTutorialCount); Marshaler.Read(msg, out v.m_bIsMatchingPlayWin);
        }

        public static void Write(Message msg, CActorInfo_PeriodicRewardInfo v)
        {
            if (IsNull(msg, v)) return;
            // A single field, so a non-null object takes one flag plus btRewardSeq.
            Marshaler.Write(msg, v.btRewardSeq);
        }
        public static void Read(Message msg, out CActorInfo_PeriodicRewardInfo v)
        {
            if ((v = New<CActorInfo_PeriodicRewardInfo>(msg)) == null) return;
            Marshaler.Read(msg, out v.btRewardSeq);
        }

        public static void Write(Message msg, CAchievementInProgress v)
        {
            if (IsNull(msg, v)) return;
            // Achievement ID first, then progress, which Read keeps.
            Marshaler.Write(msg, v.i32AchievementID); Marshaler.Write(msg, v.i32Progress);
        }
        public static void Read(Message msg, out CAchievementInProgress v)
        {
            if ((v = New<CAchievementInProgress>(msg)) == null) return;
            Marshaler.Read(msg, out v.i32AchievementID); Marshaler.Read(msg, out v.i32Progress);
        }

        public static void Write(Message msg, CActorInfo_Opponent v)
        {
            if (IsNull(msg, v)) return;
            // Unlike CActorInfo, m_btActorType sits between the actor ID and the UID, so the two
            // layouts cannot be read with each other's method.
            Marshaler.Write(msg, v.m_i32PID); Marshaler.Write(msg, v.m_i32ActorID);
            Marshaler.Write(msg, v.m_btActorType); Marshaler.Write(msg, v.m_strUID);
            Marshaler.Write(msg, v.m_strNickName); Marshaler.Write(msg, v.m_strFacebookUID);
            Marshaler.Write(msg, v.m_strCountryCode); Marshaler.Write(msg, v.m_i32Level);
            Marshaler.Write(msg, v.m_i32Exp); Marshaler.Write(msg, v.m_i64Chip);
            Marshaler.Write(msg, v.m_i32GameCount_Won); Marshaler.Write(msg, v.m_i32GameCount_Total);
            Marshaler.Write(msg, v.m_i32LocalWinStreak); Marshaler.Write(msg, v.m_i32WinStreak);
            // The switch-account flag sits between the gained-chip total and the ranking tier;
            // moving it would shift every later field.
            Marshaler.Write(msg, v.m_i64TotalGainChip); Marshaler.Write(msg, v.m_bIsSwitchAccount);
            Marshaler.Write(msg, v.m_byteRankingTier); Marshaler.Write(msg, v.m_i32Ranking);
            Marshaler.Write(msg, v.m_i64Score); Marshaler.Write(msg, v.m_bNationalTeamMember);
            Marshaler.Write(msg, v.m_i32MainLeagueID); Marshaler.Write(msg, v.m_i32SubLeagueID);
        }
        public static void Read(Message msg, out CActorInfo_Opponent v)
        {
            // Reads back in the write order, with m_btActorType as the third value and the two
            // league IDs last.
            if ((v = New<CActorInfo_Opponent>(msg)) == null) return;
            Marshaler.Read(msg, out v.m_i32PID); Marshaler.Read(msg, out v.m_i32ActorID);
            Marshaler.Read(msg, out v.m_btActorType); Marshaler.Read(msg, out v.m_strUID);
            Marshaler.Read(msg, out v.m_strNickName); Marshaler.Read(msg, out v.m_strFacebookUID);
            Marshaler.Read(msg, out v.m_strCountryCode); Marshaler.Read(msg, out v.m_i32Level);
            Marshaler.Read(msg, out v.m_i32Exp); Marshaler.Read(msg, out v.m_i64Chip);
            Marshaler.Read(msg, out v.m_i32GameCount_Won); Marshaler.Read(msg, out v.m_i32GameCount_Total);
            Marshaler.Read(msg, out v.m_i32LocalWinStreak); Marshaler.Read(msg, out v.m_i32WinStreak);
            Marshaler.Read(msg, out v.m_i64TotalGainChip); Marshaler.Read(msg, out v.m_bIsSwitchAccount);
            Marshaler.Read(msg, out v.m_byteRankingTier); Marshaler.Read(msg, out v.m_i32Ranking);
            Marshaler.Read(msg, out v.m_i64Score); Marshaler.Read(msg, out v.m_bNationalTeamMember);
            Marshaler.Read(msg, out v.m_i32MainLeagueID); Marshaler.Read(msg, out v.m_i32SubLeagueID);
        }

        public static void Write(Message msg, CEquipBallInfo v)
        {
            if (IsNull(msg, v)) return;
            // The ball type names its field m_i32BallID, while the pin and lane types below use
            // m_i32ID; each pair moves only its one field.
            Marshaler.Write(msg, v.m_i32BallID);
        }
        public static void Read(Message msg, out CEquipBallInfo v)
        {
            if ((v = New<CEquipBallInfo>(msg)) == null) return;
            Marshaler.Read(msg, out v.m_i32BallID);
        }

        public static void Write(Message msg, CEquipPinInfo v)
        {
            if (IsNull(msg, v)) return;
            // Same one-field pattern as the ball: a flag, then the ID.
            Marshaler.Write(msg, v.m_i32ID);
        }
        public static void Read(Message msg, out CEquipPinInfo v)
        {
            if ((v = New<CEquipPinInfo>(msg)) == null) return;
            Marshaler.Read(msg, out v.m_i32ID);
        }

        public static void Write(Message msg, CEquipLaneInfo v)
        {
            if (IsNull(msg, v)) return;
            Marshaler.Write(msg, v.m_i32ID);
        }
        public static void Read(Message msg, out CEquipLaneInfo v)
        {
            if ((v = New<CEquipLaneInfo>(msg)) == null) return;
            Marshaler.Read(msg, out v.m_i32ID);
        }

        public static void Write(Message msg, CEquipInteriorInfo v)
        {
            if (IsNull(msg, v)) return;
            // Interior info follows the same flag-then-ID pattern.
            Marshaler.Write(msg, v.m_i32InteriorID);
        }
        public static void Read(Message msg, out CEquipInteriorInfo v)
        {
            if ((v = New<CEquipInteriorInfo>(msg)) == null) return;
            Marshaler.Read(msg, out v.m_i32InteriorID);
        }

        public static void Write(Message msg, CGameRecordForProfile v)
        {
            if (IsNull(msg, v)) return;
            // Game mode first, then win count, then play count.
            Marshaler.Write(msg, v.btGameMode); Marshaler.Write(msg, v.i32TotalWinCnt);
            Marshaler.Write(msg, v.i32TotalPlayCnt);
        }
        public static void Read(Message msg, out CGameRecordForProfile v)
        {
            if ((v = New<CGameRecordForProfile>(msg)) == null) return;
            Marshaler.Read(msg, out v.btGameMode); Marshaler.Read(msg, out v.i32TotalWinCnt);
            Marshaler.Read(msg, out v.i32TotalPlayCnt);
        }

        /// <summary>
        /// These types transfer only their presence flag and write no fields. The matching Read
        /// gives the other side a freshly constructed object with constructor values, or null.
        /// </summary>
        public static void Write(Message msg, CPCNormalBattleStatistics_CS v) { IsNull(msg, v); }
        public static void Read(Message msg, out CPCNormalBattleStatistics_CS v) { v = New<CPCNormalBattleStatistics_CS>(msg); }

        public static void Write(Message msg, CPCFriendBattleStatistics_CS v) { IsNull(msg, v); }
        public static void Read(Message msg, out CPCFriendBattleStatistics_CS v) { v = New<CPCFriendBattleStatistics_CS>(msg); }

        /// <summary>
        /// Same flag-only transfer as the two statistics types above.
        /// </summary>
        public static void Write(Message msg, CPCWeeklyChallengeStatistics_CS v) { IsNull(msg, v); }
        public static void Read(Message msg, out CPCWeeklyChallengeStatistics_CS v) { v = New<CPCWeeklyChallengeStatistics_CS>(msg); }

        public static void Write(Message msg, CUserMatchingInfo v)
        {
            if (IsNull(msg, v)) return;
            // The server fields come last, with strServerIP and i32Port after bChangeServer; Read
            // keeps that order.
            Marshaler.Write(msg, v.strUID); Marshaler.Write(msg, v.i32PID); Marshaler.Write(msg, v.strNickName);
            Marshaler.Write(msg, v.strFacebookUID); Marshaler.Write(msg, v.strCountryCode); Marshaler.Write(msg, v.i32StageID);
            Marshaler.Write(msg, v.i32RemainSec); Marshaler.Write(msg, v.i32ServerID); Marshaler.Write(msg, v.bChangeServer);
            Marshaler.Write(msg, v.strServerIP); Marshaler.Write(msg, v.i32Port);
        }
        public static void Read(Message msg, out CUserMatchingInfo v)
        {
            if ((v = New<CUserMatchingInfo>(msg)) == null) return;
            Marshaler.Read(msg, out v.strUID); Marshaler.Read(msg, out v.i32PID); Marshaler.Read(msg, out v.strNickName);
            Marshaler.Read(msg, out v.strFacebookUID); Marshaler.Read(msg, out v.strCountryCode); Marshaler.Read(msg, out v.i32StageID);
            Marshaler.Read(msg, out v.i32RemainSec); Marshaler.Read(msg, out v.i32ServerID); Marshaler.Read(msg, out v.bChangeServer);
            Marshaler.Read(msg, out v.strServerIP); Marshaler.Read(msg, out v.i32Port);
        }

        public static void Write(Message msg, CBowlingVector v)
        {
            if (IsNull(msg, v)) return;
            // Position then rotation. The read below groups the calls differently on its lines but
            // keeps the same sequence of six floats.
            Marshaler.Write(msg, v.fPosX); Marshaler.Write(msg, v.fPosY); Marshaler.Write(msg, v.fPosZ);
            Marshaler.Write(msg, v.fRotX); Marshaler.Write(msg, v.fRotY); Marshaler.Write(msg, v.fRotZ);
        }
        public static void Read(Message msg, out CBowlingVector v)
        {
            if ((v = New<CBowlingVector>(msg)) == null) return;
            Marshaler.Read(msg, out v.fPosX); Marshaler.Read(msg, out v.fPosY);
            Marshaler.Read(msg, out v.fPosZ); Marshaler.Read(msg, out v.fRotX);
            Marshaler.Read(msg, out v.fRotY); Marshaler.Read(msg, out v.fRotZ);
        }

        public static void Write(Message msg, CNewBowlingVector v)
        {
            if (IsNull(msg, v)) return;
            // Only the three position floats, so CNewBowlingVector and CBowlingVector bytes cannot
            // be read with each other's method.
            Marshaler.Write(msg, v.fPosX); Marshaler.Write(msg, v.fPosY); Marshaler.Write(msg, v.fPosZ);
        }
        public static void Read(Message msg, out CNewBowlingVector v)
        {
            if ((v = New<CNewBowlingVector>(msg)) == null) return;
            Marshaler.Read(msg, out v.fPosX); Marshaler.Read(msg, out v.fPosY);
            Marshaler.Read(msg, out v.fPosZ);
        }

        public static void Write(Message msg, CCollisionObstacle v)
        {
            if (IsNull(msg, v)) return;
            // Obstacle ID, effect value, then animation time.
            Marshaler.Write(msg, v.i32ObstacleID); Marshaler.Write(msg, v.fEffectValue);
            Marshaler.Write(msg, v.fAniTime);
        }
        public static void Read(Message msg, out CCollisionObstacle v)
        {
            if ((v = New<CCollisionObstacle>(msg)) == null) return;
            Marshaler.Read(msg, out v.i32ObstacleID); Marshaler.Read(msg, out v.fEffectValue);
            Marshaler.Read(msg, out v.fAniTime);
        }

        public static void Write(Message msg, CReward v)
        {
            if (IsNull(msg, v)) return;
            // Type, Key, then Value; each element in a List<CReward> carries this after its own
            // flag.
            Marshaler.Write(msg, v.Type); Marshaler.Write(msg, v.Key); Marshaler.Write(msg, v.Value);
        }
        public static void Read(Message msg, out CReward v)
        {
            if ((v = New<CReward>(msg)) == null) return;
            Marshaler.Read(msg, out v.Type); Marshaler.Read(msg, out v.Key); Marshaler.Read(msg, out v.Value);
        }

        public static void Write(Message msg, CRepurchaseBonusInfo v)
        {
            if (IsNull(msg, v)) return;
            // Bonus type first, then the 64-bit amount.
            Marshaler.Write(msg, v.RepurchaseBonusType); Marshaler.Write(msg, v.i64BonusAmount);
        }
        public static void Read(Message msg, out CRepurchaseBonusInfo v)
        {
            if ((v = New<CRepurchaseBonusInfo>(msg)) == null) return;
            Marshaler.Read(msg, out v.RepurchaseBonusType); Marshaler.Read(msg, out v.i64BonusAmount);
        }

        public static void Write(Message msg, CCashShopEventInfo v)
        {
            if (IsNull(msg, v)) return;
            // The start and end times go through Marshaler's DateTime layout, the same one that
            // Write(Message, DateTime) above forwards to.
            Marshaler.Write(msg, v.i32ProductID); Marshaler.Write(msg, v.dtStartTime);
            Marshaler.Write(msg, v.dtEndTime);
        }
        public static void Read(Message msg, out CCashShopEventInfo v)
        {
            if ((v = New<CCashShopEventInfo>(msg)) == null) return;
            Marshaler.Read(msg, out v.i32ProductID); Marshaler.Read(msg, out v.dtStartTime);
            Marshaler.Read(msg, out v.dtEndTime);
        }

        public static void Write(Message msg, CNetHiLowDelearPlayInfo v)
        {
            if (IsNull(msg, v)) return;
            // The dealer and gambler types share their first two fields; the gambler writes its
            // own card number next and then adds a win flag.
            Marshaler.Write(msg, v.btCurSectionID); Marshaler.Write(msg, v.btCurPlayStepNo);
            Marshaler.Write(msg, v.i32DealerCardNo);
        }
        public static void Read(Message msg, out CNetHiLowDelearPlayInfo v)
        {
            if ((v = New<CNetHiLowDelearPlayInfo>(msg)) == null) return;
            Marshaler.Read(msg, out v.btCurSectionID); Marshaler.Read(msg, out v.btCurPlayStepNo);
            Marshaler.Read(msg, out v.i32DealerCardNo);
        }

        public static void Write(Message msg, CNetHiLowGamblerPlayInfo v)
        {
            if (IsNull(msg, v)) return;
            Marshaler.Write(msg, v.btCurSectionID); Marshaler.Write(msg, v.btCurPlayStepNo);
            // The win flag is the last value of the gambler object.
            Marshaler.Write(msg, v.i32GamblerCardNo); Marshaler.Write(msg, v.bGamblerWin);
        }
        public static void Read(Message msg, out CNetHiLowGamblerPlayInfo v)
        {
            if ((v = New<CNetHiLowGamblerPlayInfo>(msg)) == null) return;
            Marshaler.Read(msg, out v.btCurSectionID); Marshaler.Read(msg, out v.btCurPlayStepNo);
            Marshaler.Read(msg, out v.i32GamblerCardNo); Marshaler.Read(msg, out v.bGamblerWin);
        }

        /// <summary>
        /// Flag-only transfer, as with the statistics types.
        /// </summary>
        public static void Write(Message msg, COmniataJackpotKing v) { IsNull(msg, v); }
        public static void Read(Message msg, out COmniataJackpotKing v) { v = New<COmniataJackpotKing>(msg); }

        public static void Write(Message msg, COmniataTournament v) { IsNull(msg, v); }
        public static void Read(Message msg, out COmniataTournament v) { v = New<COmniataTournament>(msg); }

        public static void Write(Message msg, CRankingInfo v)
        {
            if (IsNull(msg, v)) return;
            // Type and State come first, with the league IDs near the end.
            Marshaler.Write(msg, v.Type); Marshaler.Write(msg, v.State); Marshaler.Write(msg, v.Ranking);
            Marshaler.Write(msg, v.Score); Marshaler.Write(msg, v.Tier); Marshaler.Write(msg, v.TotalWin);
            Marshaler.Write(msg, v.ClearTime); Marshaler.Write(msg, v.i32MainLeagueID);
            // RankingReward goes through this class's overloads rather than Marshaler, so its
            // declared type picks which Write runs, and the Read below must read the same field
            // last so the matching Read runs.
            Marshaler.Write(msg, v.i32SubLeagueID); Write(msg, v.RankingReward);
        }
        public static void Read(Message msg, out CRankingInfo v)
        {
            if ((v = New<CRankingInfo>(msg)) == null) return;
            Marshaler.Read(msg, out v.Type); Marshaler.Read(msg, out v.State);
            Marshaler.Read(msg, out v.Ranking); Marshaler.Read(msg, out v.Score);
            Marshaler.Read(msg, out v.Tier); Marshaler.Read(msg, out v.TotalWin);
            Marshaler.Read(msg, out v.ClearTime); Marshaler.Read(msg, out v.i32MainLeagueID);
            Marshaler.Read(msg, out v.i32SubLeagueID); Read(msg, out v.RankingReward);
        }

        public static void Write(Message msg, CRankingUserData v)
        {
            if (IsNull(msg, v)) return;
            // The order differs from CRankingInfo: UserPID and UserUID follow Ranking, and
            // ClearTime closes the object.
            Marshaler.Write(msg, v.Ranking); Marshaler.Write(msg, v.UserPID); Marshaler.Write(msg, v.UserUID);
            Marshaler.Write(msg, v.FacebookUID); Marshaler.Write(msg, v.Nick);
            Marshaler.Write(msg, v.CountryCode); Marshaler.Write(msg, v.Level); Marshaler.Write(msg, v.Exp);
            Marshaler.Write(msg, v.Score); Marshaler.Write(msg, v.Tier); Marshaler.Write(msg, v.TotalWin);
            Marshaler.Write(msg, v.TotalGame); Marshaler.Write(msg, v.TopWinStreak);
            Marshaler.Write(msg, v.ClearTime);
        }
        public static void Read(Message msg, out CRankingUserData v)
        {
            if ((v = New<CRankingUserData>(msg)) == null) return;
            Marshaler.Read(msg, out v.Ranking); Marshaler.Read(msg, out v.UserPID);
            Marshaler.Read(msg, out v.UserUID); Marshaler.Read(msg, out v.FacebookUID);
            Marshaler.Read(msg, out v.Nick); Marshaler.Read(msg, out v.CountryCode);
            Marshaler.Read(msg, out v.Level); Marshaler.Read(msg, out v.Exp); Marshaler.Read(msg, out v.Score);
            Marshaler.Read(msg, out v.Tier); Marshaler.Read(msg, out v.TotalWin);
            Marshaler.Read(msg, out v.TotalGame); Marshaler.Read(msg, out v.TopWinStreak);
            Marshaler.Read(msg, out v.ClearTime);
        }

        public static void Write(Message msg, CRankingUserHistory v)
        {
            if (IsNull(msg, v)) return;
            Marshaler.Write(msg, v.Type); Marshaler.Write(msg, v.Ranking); Marshaler.Write(msg, v.UserPID);
            Marshaler.Write(msg, v.UserUID); Marshaler.Write(msg, v.FacebookUID); Marshaler.Write(msg, v.Nick);
            // The level here is the 16-bit i16Level, and Read must read it at the same width.
            Marshaler.Write(msg, v.CountryCode); Marshaler.Write(msg, v.i16Level);
            Marshaler.Write(msg, v.Score); Marshaler.Write(msg, v.Tier); Marshaler.Write(msg, v.i32TotalWin);
            // Two nested rewards close the object, RankingReward then TierReward, each through
            // this class's overloads; Read keeps that order.
            Marshaler.Write(msg, v.i32LeagueID); Write(msg, v.RankingReward); Write(msg, v.TierReward);
        }
        public static void Read(Message msg, out CRankingUserHistory v)
        {
            if ((v = New<CRankingUserHistory>(msg)) == null) return;
            Marshaler.Read(msg, out v.Type); Marshaler.Read(msg, out v.Ranking);
            Marshaler.Read(msg, out v.UserPID); Marshaler.Read(msg, out v.UserUID);
            Marshaler.Read(msg, out v.FacebookUID); Marshaler.Read(msg, out v.Nick);
            Marshaler.Read(msg, out v.CountryCode); Marshaler.Read(msg, out v.i16Level);
            Marshaler.Read(msg, out v.Score); Marshaler.Read(msg, out v.Tier);
            Marshaler.Read(msg, out v.i32TotalWin); Marshaler.Read(msg, out v.i32LeagueID);
            Read(msg, out v.RankingReward); Read(msg, out v.TierReward);
        }

        public static void Write(Message msg, RankingSeasonInfo v)
        {
            if (IsNull(msg, v)) return;
            Marshaler.Write(msg, v.Type); Marshaler.Write(msg, v.SeasonNumber);
            // The TimeSpan is sent as its tick count, a long in 100-nanosecond units. Example: 90
            // minutes is 5,400 seconds, written as 54,000,000,000 ticks.
            Marshaler.Write(msg, v.timeSpan.Ticks); Marshaler.Write(msg, v.RewardFreeSet);
        }
        public static void Read(Message msg, out RankingSeasonInfo v)
        {
            if ((v = New<RankingSeasonInfo>(msg)) == null) return;
            Marshaler.Read(msg, out v.Type); Marshaler.Read(msg, out v.SeasonNumber);
            // Ticks is a read-only property and cannot take an out argument, so the value goes
            // through a local first. Rebuilding from ticks returns the span exact to the tick.
            long ticks; Marshaler.Read(msg, out ticks); v.timeSpan = new TimeSpan(ticks);
            Marshaler.Read(msg, out v.RewardFreeSet);
        }

        public static void Write(Message msg, CTournamentBaseEntry v)
        {
            if (IsNull(msg, v)) return;
            // The actor's identity and level come first, then the win and loss counts, with the
            // seed last.
            Marshaler.Write(msg, v.i32ActorID); Marshaler.Write(msg, v.strUID);
            Marshaler.Write(msg, v.strFacebookUID); Marshaler.Write(msg, v.i32Level);
            Marshaler.Write(msg, v.i32WinCnt); Marshaler.Write(msg, v.i32LoseCnt);
            Marshaler.Write(msg, v.i32Seed);
        }
        public static void Read(Message msg, out CTournamentBaseEntry v)
        {
            if ((v = New<CTournamentBaseEntry>(msg)) == null) return;
            Marshaler.Read(msg, out v.i32ActorID); Marshaler.Read(msg, out v.strUID);
            Marshaler.Read(msg, out v.strFacebookUID); Marshaler.Read(msg, out v.i32Level);
            Marshaler.Read(msg, out v.i32WinCnt); Marshaler.Read(msg, out v.i32LoseCnt);
            Marshaler.Read(msg, out v.i32Seed);
        }

        public static void Write(Message msg, CTournamentMatchHistory v)
        {
            if (IsNull(msg, v)) return;
            // The three e-prefixed enum fields go to Marshaler directly, between the match ID and
            // the winner ID.
            Marshaler.Write(msg, v.i32MatchID); Marshaler.Write(msg, v.eMatchType);
            Marshaler.Write(msg, v.eMatchState); Marshaler.Write(msg, v.eWinType);
            // listMatchEntries goes through this class's Write, so its declared type picks the
            // overload; Read below reads it last as well.
            Marshaler.Write(msg, v.i32WinnerActorID); Write(msg, v.listMatchEntries);
        }
        public static void Read(Message msg, out CTournamentMatchHistory v)
        {
            if ((v = New<CTournamentMatchHistory>(msg)) == null) return;
            Marshaler.Read(msg, out v.i32MatchID); Marshaler.Read(msg, out v.eMatchType);
            Marshaler.Read(msg, out v.eMatchState); Marshaler.Read(msg, out v.eWinType);
            Marshaler.Read(msg, out v.i32WinnerActorID); Read(msg, out v.listMatchEntries);
        }

        public static void Write(Message msg, CFriendInfo v)
        {
            if (IsNull(msg, v)) return;
            // Identity strings, then the PID and friend type, then four flags, with the last login
            // time at the end.
            Marshaler.Write(msg, v.strUID); Marshaler.Write(msg, v.strNickName); Marshaler.Write(msg, v.strFacebookUID);
            Marshaler.Write(msg, v.strCountryCode); Marshaler.Write(msg, v.i32PID); Marshaler.Write(msg, v.btFriendType);
            Marshaler.Write(msg, v.bIsAccept); Marshaler.Write(msg, v.bIsBlocked); Marshaler.Write(msg, v.bIsOnline);
            Marshaler.Write(msg, v.bIsOnLineOnOff); Marshaler.Write(msg, v.dtLastLoginTime);
        }
        public static void Read(Message msg, out CFriendInfo v)
        {
            if ((v = New<CFriendInfo>(msg)) == null) return;
            Marshaler.Read(msg, out v.strUID); Marshaler.Read(msg, out v.strNickName); Marshaler.Read(msg, out v.strFacebookUID);
            Marshaler.Read(msg, out v.strCountryCode); Marshaler.Read(msg, out v.i32PID); Marshaler.Read(msg, out v.btFriendType);
            Marshaler.Read(msg, out v.bIsAccept); Marshaler.Read(msg, out v.bIsBlocked); Marshaler.Read(msg, out v.bIsOnline);
            Marshaler.Read(msg, out v.bIsOnLineOnOff); Marshaler.Read(msg, out v.dtLastLoginTime);
        }

        public static void Write(Message msg, CFriendInfo_BattleData v)
        {
            if (IsNull(msg, v)) return;
            // Win, lose and draw counts. This is the value type of the string-keyed map at the end
            // of the class.
            Marshaler.Write(msg, v.i32WinCnt); Marshaler.Write(msg, v.i32LoseCnt); Marshaler.Write(msg, v.i32DrawCnt);
        }
        public static void Read(Message msg, out CFriendInfo_BattleData v)
        {
            if ((v = New<CFriendInfo_BattleData>(msg)) == null) return;
            Marshaler.Read(msg, out v.i32WinCnt); Marshaler.Read(msg, out v.i32LoseCnt); Marshaler.Read(msg, out v.i32DrawCnt);
        }

        public static void Write(Message msg, CSendOnLineFriendInfo v)
        {
            if (IsNull(msg, v)) return;
            // UID, then stage ID.
            Marshaler.Write(msg, v.strUID); Marshaler.Write(msg, v.i32StageID);
        }
        public static void Read(Message msg, out CSendOnLineFriendInfo v)
        {
            if ((v = New<CSendOnLineFriendInfo>(msg)) == null) return;
            Marshaler.Read(msg, out v.strUID); Marshaler.Read(msg, out v.i32StageID);
        }

        public static void Write(Message msg, CSearchPlayerInfo v)
        {
            if (IsNull(msg, v)) return;
            Marshaler.Write(msg, v.i32PID); Marshaler.Write(msg, v.strUID); Marshaler.Write(msg, v.strNickName);
            Marshaler.Write(msg, v.strFacebookUID); Marshaler.Write(msg, v.strCountryCode);
        }
        public static void Read(Message msg, out CSearchPlayerInfo v)
        {
            if ((v = New<CSearchPlayerInfo>(msg)) == null) return;
            Marshaler.Read(msg, out v.i32PID); Marshaler.Read(msg, out v.strUID);
            Marshaler.Read(msg, out v.strNickName); Marshaler.Read(msg, out v.strFacebookUID);
            Marshaler.Read(msg, out v.strCountryCode);
        }

        public static void Write(Message msg, CGiftBoxInfo v)
        {
            if (IsNull(msg, v)) return;
            // The gift index is 64-bit; the reward type and item fields follow, and the expiry
            // date comes last after its flag.
            Marshaler.Write(msg, v.i64GiftIdx); Marshaler.Write(msg, v.rewardType);
            Marshaler.Write(msg, v.i32ItemID); Marshaler.Write(msg, v.i32ItemCnt);
            Marshaler.Write(msg, v.strSenderUID); Marshaler.Write(msg, v.strMessage);
            Marshaler.Write(msg, v.bIsPester); Marshaler.Write(msg, v.bCanExpired);
            Marshaler.Write(msg, v.dtExpireDate);
        }
        public static void Read(Message msg, out CGiftBoxInfo v)
        {
            if ((v = New<CGiftBoxInfo>(msg)) == null) return;
            Marshaler.Read(msg, out v.i64GiftIdx); Marshaler.Read(msg, out v.rewardType);
            Marshaler.Read(msg, out v.i32ItemID); Marshaler.Read(msg, out v.i32ItemCnt);
            Marshaler.Read(msg, out v.strSenderUID); Marshaler.Read(msg, out v.strMessage);
            Marshaler.Read(msg, out v.bIsPester); Marshaler.Read(msg, out v.bCanExpired);
            Marshaler.Read(msg, out v.dtExpireDate);
        }

        public static void Write(Message msg, CGiftBoxHistory v)
        {
            if (IsNull(msg, v)) return;
            // Reward type, friend UID, then expiry date.
            Marshaler.Write(msg, v.rewardType); Marshaler.Write(msg, v.strFriendUID);
            Marshaler.Write(msg, v.dtExpireDate);
        }
        public static void Read(Message msg, out CGiftBoxHistory v)
        {
            if ((v = New<CGiftBoxHistory>(msg)) == null) return;
            Marshaler.Read(msg, out v.rewardType); Marshaler.Read(msg, out v.strFriendUID);
            Marshaler.Read(msg, out v.dtExpireDate);
        }

        public static void Write(Message msg, CNetWeeklyChallenge v)
        {
            if (IsNull(msg, v)) return;
            // Challenge ID, then stage ID.
            Marshaler.Write(msg, v.i32ChallengeID); Marshaler.Write(msg, v.i32StageID);
        }
        public static void Read(Message msg, out CNetWeeklyChallenge v)
        {
            if ((v = New<CNetWeeklyChallenge>(msg)) == null) return;
            Marshaler.Read(msg, out v.i32ChallengeID); Marshaler.Read(msg, out v.i32StageID);
        }

        public static void Write(Message msg, CNetWeeklyChallengeState v)
        {
            if (IsNull(msg, v)) return;
            // The ID and best score come before the two flags, clear first and then reward
            // received.
            Marshaler.Write(msg, v.i32ChallengeID); Marshaler.Write(msg, v.i32BestScore);
            Marshaler.Write(msg, v.bIsClear); Marshaler.Write(msg, v.bIsRecvReward);
        }
        public static void Read(Message msg, out CNetWeeklyChallengeState v)
        {
            if ((v = New<CNetWeeklyChallengeState>(msg)) == null) return;
            Marshaler.Read(msg, out v.i32ChallengeID); Marshaler.Read(msg, out v.i32BestScore);
            Marshaler.Read(msg, out v.bIsClear); Marshaler.Read(msg, out v.bIsRecvReward);
        }

        public static void Write(Message msg, CNetWeeklyChallengeFriendState v)
        {
            if (IsNull(msg, v)) return;
            // Only the challenge ID crosses the wire for a friend's state.
            Marshaler.Write(msg, v.i32ChallengeID);
        }
        public static void Read(Message msg, out CNetWeeklyChallengeFriendState v)
        {
            if ((v = New<CNetWeeklyChallengeFriendState>(msg)) == null) return;
            Marshaler.Read(msg, out v.i32ChallengeID);
        }

        public static void Write(Message msg, CJackpotKingEntityBaseInfo v)
        {
            if (IsNull(msg, v)) return;
            // Identity fields with a 16-bit level last; the two ranker types below nest this kind
            // of data through cTopRanker.
            Marshaler.Write(msg, v.i32PID); Marshaler.Write(msg, v.i32GameDBID); Marshaler.Write(msg, v.strUID);
            Marshaler.Write(msg, v.strName); Marshaler.Write(msg, v.strFacebookUID);
            Marshaler.Write(msg, v.strCountryCode); Marshaler.Write(msg, v.i16Level);
        }
        public static void Read(Message msg, out CJackpotKingEntityBaseInfo v)
        {
            if ((v = New<CJackpotKingEntityBaseInfo>(msg)) == null) return;
            Marshaler.Read(msg, out v.i32PID); Marshaler.Read(msg, out v.i32GameDBID);
            Marshaler.Read(msg, out v.strUID); Marshaler.Read(msg, out v.strName);
            Marshaler.Read(msg, out v.strFacebookUID); Marshaler.Read(msg, out v.strCountryCode);
            Marshaler.Read(msg, out v.i16Level);
        }

        public static void Write(Message msg, CJackpotKingTopRankInfoVer2 v)
        {
            if (IsNull(msg, v)) return;
            // The nested ranker goes first with its own flag, then the count, score and play
            // count, and the 64-bit prize last.
            Write(msg, v.cTopRanker); Marshaler.Write(msg, v.i32TopRankerCnt);
            Marshaler.Write(msg, v.i16BestScore); Marshaler.Write(msg, v.i16PlayCnt);
            Marshaler.Write(msg, v.i64RewardPrize);
        }
        public static void Read(Message msg, out CJackpotKingTopRankInfoVer2 v)
        {
            if ((v = New<CJackpotKingTopRankInfoVer2>(msg)) == null) return;
            Read(msg, out v.cTopRanker); Marshaler.Read(msg, out v.i32TopRankerCnt);
            Marshaler.Read(msg, out v.i16BestScore); Marshaler.Read(msg, out v.i16PlayCnt);
            Marshaler.Read(msg, out v.i64RewardPrize);
        }

        public static void Write(Message msg, CJackpotKingTopRankerHistory v)
        {
            if (IsNull(msg, v)) return;
            // Same nested-first layout, with a rank where the type above has a ranker count, and a
            // clear time at the end.
            Write(msg, v.cTopRanker); Marshaler.Write(msg, v.i32Rank); Marshaler.Write(msg, v.i16BestScore);
            Marshaler.Write(msg, v.i16PlayCnt); Marshaler.Write(msg, v.i64RewardPrize);
            Marshaler.Write(msg, v.dtClearTime);
        }
        public static void Read(Message msg, out CJackpotKingTopRankerHistory v)
        {
            if ((v = New<CJackpotKingTopRankerHistory>(msg)) == null) return;
            Read(msg, out v.cTopRanker); Marshaler.Read(msg, out v.i32Rank);
            Marshaler.Read(msg, out v.i16BestScore); Marshaler.Read(msg, out v.i16PlayCnt);
            Marshaler.Read(msg, out v.i64RewardPrize); Marshaler.Read(msg, out v.dtClearTime);
        }

        public static void Write(Message msg, CJackpotKingSeasonHistoryVer2 v)
        {
            if (IsNull(msg, v)) return;
            // Total prize first, then the ranker list through this class's overload.
            Marshaler.Write(msg, v.i64TotalPrize); Write(msg, v.listTopRankers);
        }
        public static void Read(Message msg, out CJackpotKingSeasonHistoryVer2 v)
        {
            if ((v = New<CJackpotKingSeasonHistoryVer2>(msg)) == null) return;
            Marshaler.Read(msg, out v.i64TotalPrize); Read(msg, out v.listTopRankers);
        }

        /// <summary>
        /// Only a Read exists for this type and the one below. It consumes just the presence flag,
        /// so the object comes back with constructor values, or null.
        /// </summary>
        public static void Read(Message msg, out CJackpotKingTopRankInfo v) { v = New<CJackpotKingTopRankInfo>(msg); }

        public static void Read(Message msg, out CJackpotKingSeasonHistory v) { v = New<CJackpotKingSeasonHistory>(msg); }

        // Lists of data objects
        public static void Write(Message msg, List<CAchievementInProgress> v) { WriteList(msg, v, Write); }
        /// <summary>
        /// Each list pair hands WriteList or ReadList the element type's own overload as the
        /// delegate, so the layout is the -1 or count prefix, then each flagged element. Example: a
        /// List&lt;CReward&gt; whose first item is null and second is not writes 2, then true, then
        /// false followed by Type, Key and Value.
        /// </summary>
        public static void Read(Message msg, out List<CAchievementInProgress> v) { ReadList(msg, out v, Read); }
        public static void Write(Message msg, List<CBowlingVector> v) { WriteList(msg, v, Write); }
        public static void Read(Message msg, out List<CBowlingVector> v) { ReadList(msg, out v, Read); }
        public static void Write(Message msg, List<CCashShopEventInfo> v) { WriteList(msg, v, Write); }
        public static void Read(Message msg, out List<CCashShopEventInfo> v) { ReadList(msg, out v, Read); }
        public static void Write(Message msg, List<CFriendInfo> v) { WriteList(msg, v, Write); }
        public static void Read(Message msg, out List<CFriendInfo> v) { ReadList(msg, out v, Read); }
        public static void Write(Message msg, List<CGameRecordForProfile> v) { WriteList(msg, v, Write); }
        public static void Read(Message msg, out List<CGameRecordForProfile> v) { ReadList(msg, out v, Read); }
        public static void Write(Message msg, List<CGiftBoxHistory> v) { WriteList(msg, v, Write); }
        public static void Read(Message msg, out List<CGiftBoxHistory> v) { ReadList(msg, out v, Read); }
        public static void Write(Message msg, List<CGiftBoxInfo> v) { WriteList(msg, v, Write); }
        public static void Read(Message msg, out List<CGiftBoxInfo> v) { ReadList(msg, out v, Read); }
        public static void Write(Message msg, List<CJackpotKingTopRankerHistory> v) { WriteList(msg, v, Write); }
        /// <summary>
        /// Each history element in turn writes its nested ranker through this class's overloads, so
        /// the list expands into flags within flags.
        /// </summary>
        public static void Read(Message msg, out List<CJackpotKingTopRankerHistory> v) { ReadList(msg, out v, Read); }
        public static void Write(Message msg, List<CNetWeeklyChallenge> v) { WriteList(msg, v, Write); }
        public static void Read(Message msg, out List<CNetWeeklyChallenge> v) { ReadList(msg, out v, Read); }
        public static void Write(Message msg, List<CNetWeeklyChallengeFriendState> v) { WriteList(msg, v, Write); }
        public static void Read(Message msg, out List<CNetWeeklyChallengeFriendState> v) { ReadList(msg, out v, Read); }
        public static void Write(Message msg, List<CNetWeeklyChallengeState> v) { WriteList(msg, v, Write); }
        public static void Read(Message msg, out List<CNetWeeklyChallengeState> v) { ReadList(msg, out v, Read); }
        public static void Write(Message msg, List<CRankingUserData> v) { WriteList(msg, v, Write); }
        public static void Read(Message msg, out List<CRankingUserData> v) { ReadList(msg, out v, Read); }
        public static void Write(Message msg, List<CRankingUserHistory> v) { WriteList(msg, v, Write); }
        public static void Read(Message msg, out List<CRankingUserHistory> v) { ReadList(msg, out v, Read); }
        public static void Write(Message msg, List<CReward> v) { WriteList(msg, v, Write); }
        public static void Read(Message msg, out List<CReward> v) { ReadList(msg, out v, Read); }
        public static void Write(Message msg, List<CSearchPlayerInfo> v) { WriteList(msg, v, Write); }
        public static void Read(Message msg, out List<CSearchPlayerInfo> v) { ReadList(msg, out v, Read); }
        public static void Write(Message msg, List<CSendOnLineFriendInfo> v) { WriteList(msg, v, Write); }
        public static void Read(Message msg, out List<CSendOnLineFriendInfo> v) { ReadList(msg, out v, Read); }
        public static void Write(Message msg, List<CTournamentBaseEntry> v) { WriteList(msg, v, Write); }
        public static void Read(Message msg, out List<CTournamentBaseEntry> v) { ReadList(msg, out v, Read); }
        public static void Write(Message msg, List<CTournamentMatchHistory> v) { WriteList(msg, v, Write); }
        /// <summary>
        /// Each match history element also writes its own entries through this class's overloads,
        /// so one list can hold several levels of counts and flags.
        /// </summary>
        public static void Read(Message msg, out List<CTournamentMatchHistory> v) { ReadList(msg, out v, Read); }

        // Maps to data objects
        public static void Write(Message msg, Dictionary<string, CFriendInfo_BattleData> v)
        {
            // The count is followed by each key, written with Message's own Write, and then the
            // value through Write(CFriendInfo_BattleData). Example: a map of two entries writes 2,
            // then key, flag and three ints, then key, flag and three ints.
            msg.Write(v.Count);
            // Entries go out in the dictionary's enumeration order; the reader rebuilds them by
            // key, so the wire order does not affect the result.
            foreach (KeyValuePair<string, CFriendInfo_BattleData> e in v) { msg.Write(e.Key); Write(msg, e.Value); }
        }
        public static void Read(Message msg, out Dictionary<string, CFriendInfo_BattleData> v)
        {
            int count;
            msg.Read(out count);
            // The map is created unconditionally, so a count of zero or below returns an empty map
            // rather than null.
            v = new Dictionary<string, CFriendInfo_BattleData>();
            // The indexer assigns rather than calling Add, so a key seen twice keeps the later
            // value instead of throwing. A value whose flag was true is stored as null under its
            // key.
            for (int i = 0; i < count; i++) { string k; CFriendInfo_BattleData e; msg.Read(out k); Read(msg, out e); v[k] = e; }
        }

        public static void Write(Message msg, Dictionary<byte, CJackpotKingTopRankInfoVer2> v)
        {
            // Same layout as the string-keyed map, with a byte key written by Message before each
            // flagged value.
            msg.Write(v.Count);
            foreach (KeyValuePair<byte, CJackpotKingTopRankInfoVer2> e in v) { msg.Write(e.Key); Write(msg, e.Value); }
        }
        public static void Read(Message msg, out Dictionary<byte, CJackpotKingTopRankInfoVer2> v)
        {
            int count;
            msg.Read(out count);
            // Created unconditionally as well, so zero or a negative count gives an empty map.
            v = new Dictionary<byte, CJackpotKingTopRankInfoVer2>();
            // Same rebuild as above: the key is read before the value, and a repeated byte key
            // keeps the later value.
            for (int i = 0; i < count; i++) { byte k; CJackpotKingTopRankInfoVer2 e; msg.Read(out k); Read(msg, out e); v[k] = e; }
        }
    }
}
