/*
 * Serializes server-to-client remote calls into ProudNet messages and hands them to the proxy's
 * send routine. Each method creates a new Message, copies the core's simple-packet setting onto
 * it, writes a fixed RmiID (4126 through 4141, one per call name), writes its arguments in
 * parameter order, and calls RmiSend from the RmiProxy base. Most call names come in two overloads
 * that share one ID and one payload layout: one takes a single HostID and wraps it in a
 * one-element array, and the other passes the caller's HostID array straight through. Primitives
 * and strings go through the library's Marshaler, while collections, DateTime and the
 * BKNetworkFrameworkCS classes go through CMyMarshaler. The receiving side has to read the fields
 * in exactly this order.
 */
using System;

namespace BowlingKingGS2C {
    public partial class Proxy : Nettention.Proud.RmiProxy
    {
        /// <summary>
        /// Sends ID 4126 to every host in remotes, with an error code followed by a total star
        /// count, both Int32. This call takes only an array of targets, so a caller with one host
        /// builds the array itself. The bool it returns is whatever RmiSend reports.
        /// </summary>
        public bool ChallengeSagaSynchronizationAck(Nettention.Proud.HostID[] remotes,Nettention.Proud.RmiContext rmiContext, System.Int32 i32ErrorCode, System.Int32 i32TotalStarCnt)
        {
            // A new Message for each call means nothing written by an earlier send carries into
            // this payload. The proxy keeps no per-message state between calls.
            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            // Copies the core's current packet mode onto this message before any field is written.
            // A later change to the core's mode therefore affects only messages built after that
            // change.
            __msg.SimplePacketMode = base.core.IsSimplePacketMode();
            // The cast turns the literal into the wire identifier the receiver dispatches on. Each
            // call name in this range has its own value, and both overloads of a name share it.
            Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)4126;

            // The ID is written ahead of every argument so that a reader can choose the handler
            // before it unpacks the payload.
            __msg.Write(__rmiID);
            // Arguments follow in parameter order: the error code, then the total star count. Both
            // are Int32, so swapping these two lines would still compile, but the receiver would
            // then read each value as the other.
            Nettention.Proud.Marshaler.Write(__msg, i32ErrorCode);
            Nettention.Proud.Marshaler.Write(__msg, i32TotalStarCnt);
            // Hands the finished message, the target array and the context to the base class. The
            // remotes array is passed through unchanged.
            return RmiSend(remotes,rmiContext,__msg,"", __rmiID);
        }
        
        /// <summary>
        /// Single-target form of ID 4127, whose payload is only an Int32 error code.
        /// </summary>
        public bool JoinChallengeSagaGameAck(Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext, System.Int32 i32ErrorCode)
        {
            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = base.core.IsSimplePacketMode();
            Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)4127;

            __msg.Write(__rmiID);
            Nettention.Proud.Marshaler.Write(__msg, i32ErrorCode);
            // Wraps the one HostID in a fresh one-element array so that both overloads use the
            // same RmiSend path. For a target h, the call becomes RmiSend([h], rmiContext, __msg,
            // ...).
            Nettention.Proud.HostID[] __remote = new Nettention.Proud.HostID[1];
            __remote[0] = remote;
            return RmiSend(__remote,rmiContext,__msg,"", __rmiID);
        }
        
        /// <summary>
        /// Array form of ID 4127. It writes the same bytes as the single-target overload and
        /// differs only in who receives them.
        /// </summary>
        public bool JoinChallengeSagaGameAck(Nettention.Proud.HostID[] remotes,Nettention.Proud.RmiContext rmiContext, System.Int32 i32ErrorCode)
        {
            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = base.core.IsSimplePacketMode();
            Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)4127;

            __msg.Write(__rmiID);
            Nettention.Proud.Marshaler.Write(__msg, i32ErrorCode);
            return RmiSend(remotes,rmiContext,__msg,"", __rmiID);
        }
        
        /// <summary>
        /// ID 4128 carries four fields in this order: an Int32 error code, a Byte star count, a
        /// Boolean reward flag and an Int32 total star count. Because the star count is a Byte, it
        /// can only be 0 to 255 on the wire. Any narrowing from a wider type happens at the call
        /// site, not here.
        /// </summary>
        public bool EndChallengeSagaGameAck(Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext, System.Int32 i32ErrorCode, System.Byte btStarCnt, System.Boolean bIsReward, System.Int32 i32TotalStarCnt)
        {
            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = base.core.IsSimplePacketMode();
            Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)4128;

            __msg.Write(__rmiID);
            Nettention.Proud.Marshaler.Write(__msg, i32ErrorCode);
            // The Byte and the Boolean sit between two Int32 fields, and the reader consumes them
            // in sequence. Inserting a new field anywhere shifts everything after it for an
            // unchanged reader.
            Nettention.Proud.Marshaler.Write(__msg, btStarCnt);
            Nettention.Proud.Marshaler.Write(__msg, bIsReward);
            Nettention.Proud.Marshaler.Write(__msg, i32TotalStarCnt);
            // Same one-element wrapping as the other single-target overloads. The payload above is
            // already complete at this point.
            Nettention.Proud.HostID[] __remote = new Nettention.Proud.HostID[1];
            __remote[0] = remote;
            return RmiSend(__remote,rmiContext,__msg,"", __rmiID);
        }
        
        /// <summary>
        /// Array form of 4128, with the identical four-field layout.
        /// </summary>
        public bool EndChallengeSagaGameAck(Nettention.Proud.HostID[] remotes,Nettention.Proud.RmiContext rmiContext, System.Int32 i32ErrorCode, System.Byte btStarCnt, System.Boolean bIsReward, System.Int32 i32TotalStarCnt)
        {
            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = base.core.IsSimplePacketMode();
            Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)4128;

            __msg.Write(__rmiID);
            Nettention.Proud.Marshaler.Write(__msg, i32ErrorCode);
            Nettention.Proud.Marshaler.Write(__msg, btStarCnt);
            Nettention.Proud.Marshaler.Write(__msg, bIsReward);
            Nettention.Proud.Marshaler.Write(__msg, i32TotalStarCnt);
            return RmiSend(remotes,rmiContext,__msg,"", __rmiID);
        }
        
        /// <summary>
        /// ID 4129 sends just an error code, the same shape as 4127. On the wire, only the RmiID
        /// tells a continue reply from a join reply.
        /// </summary>
        public bool ContinueChallengeSagaGameAck(Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext, System.Int32 i32ErrorCode)
        {
            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = base.core.IsSimplePacketMode();
            Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)4129;

            __msg.Write(__rmiID);
            Nettention.Proud.Marshaler.Write(__msg, i32ErrorCode);
            // The lone target is wrapped here exactly as in the join reply, so the two calls
            // differ only in the ID written above.
            Nettention.Proud.HostID[] __remote = new Nettention.Proud.HostID[1];
            __remote[0] = remote;
            return RmiSend(__remote,rmiContext,__msg,"", __rmiID);
        }
        
        /// <summary>
        /// Array form of 4129, with the same single Int32 payload.
        /// </summary>
        public bool ContinueChallengeSagaGameAck(Nettention.Proud.HostID[] remotes,Nettention.Proud.RmiContext rmiContext, System.Int32 i32ErrorCode)
        {
            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = base.core.IsSimplePacketMode();
            Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)4129;

            __msg.Write(__rmiID);
            Nettention.Proud.Marshaler.Write(__msg, i32ErrorCode);
            return RmiSend(remotes,rmiContext,__msg,"", __rmiID);
        }
        
        /// <summary>
        /// ID 4130 sends an error code, then two dictionaries: one keyed by Int32 with Byte values,
        /// and one keyed by String with Int32 values. This method adds no null or empty check of
        /// its own and forwards whatever dictionaries it is given to CMyMarshaler.
        /// </summary>
        public bool SearchChallengeSagaMapInfoAck(Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext, System.Int32 i32ErrorCode, System.Collections.Generic.Dictionary<System.Int32, System.Byte> dicChallengeSagaMapClearInfo, System.Collections.Generic.Dictionary<System.String, System.Int32> dicChallengeSagaMapFriendInfo)
        {
            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = base.core.IsSimplePacketMode();
            Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)4130;

            __msg.Write(__rmiID);
            Nettention.Proud.Marshaler.Write(__msg, i32ErrorCode);
            // The clear-info dictionary is written before the friend-info one. Their key types
            // differ, so a reader expecting the other order would misparse both.
            BKNetworkFrameworkCS.CMyMarshaler.Write(__msg, dicChallengeSagaMapClearInfo);
            BKNetworkFrameworkCS.CMyMarshaler.Write(__msg, dicChallengeSagaMapFriendInfo);
            Nettention.Proud.HostID[] __remote = new Nettention.Proud.HostID[1];
            __remote[0] = remote;
            return RmiSend(__remote,rmiContext,__msg,"", __rmiID);
        }
        
        /// <summary>
        /// Array form of 4130, with the same error code and two dictionaries in the same order.
        /// </summary>
        public bool SearchChallengeSagaMapInfoAck(Nettention.Proud.HostID[] remotes,Nettention.Proud.RmiContext rmiContext, System.Int32 i32ErrorCode, System.Collections.Generic.Dictionary<System.Int32, System.Byte> dicChallengeSagaMapClearInfo, System.Collections.Generic.Dictionary<System.String, System.Int32> dicChallengeSagaMapFriendInfo)
        {
            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = base.core.IsSimplePacketMode();
            Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)4130;

            __msg.Write(__rmiID);
            Nettention.Proud.Marshaler.Write(__msg, i32ErrorCode);
            BKNetworkFrameworkCS.CMyMarshaler.Write(__msg, dicChallengeSagaMapClearInfo);
            BKNetworkFrameworkCS.CMyMarshaler.Write(__msg, dicChallengeSagaMapFriendInfo);
            return RmiSend(remotes,rmiContext,__msg,"", __rmiID);
        }
        
        /// <summary>
        /// ID 4131 writes, in order, an error code, a product ID, a store-type Byte, a
        /// purchase-token string and a CRepurchaseBonusInfo object. The string goes through the
        /// library Marshaler and the object through CMyMarshaler, so the two writers are
        /// interleaved within one payload.
        /// </summary>
        public bool RestoreReceiptAck(Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext, System.Int32 i32ErrorCode, System.Int32 i32ProductID, System.Byte btStoreType, System.String strPurchaseToken, BKNetworkFrameworkCS.CRepurchaseBonusInfo cRepurchaseBonusInfo)
        {
            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = base.core.IsSimplePacketMode();
            Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)4131;

            __msg.Write(__rmiID);
            Nettention.Proud.Marshaler.Write(__msg, i32ErrorCode);
            Nettention.Proud.Marshaler.Write(__msg, i32ProductID);
            Nettention.Proud.Marshaler.Write(__msg, btStoreType);
            Nettention.Proud.Marshaler.Write(__msg, strPurchaseToken);
            // The bonus-info object is the last field, appended by CMyMarshaler after the token
            // string.
            BKNetworkFrameworkCS.CMyMarshaler.Write(__msg, cRepurchaseBonusInfo);
            Nettention.Proud.HostID[] __remote = new Nettention.Proud.HostID[1];
            __remote[0] = remote;
            return RmiSend(__remote,rmiContext,__msg,"", __rmiID);
        }
        
        /// <summary>
        /// Array form of 4131, with the same five-field layout.
        /// </summary>
        public bool RestoreReceiptAck(Nettention.Proud.HostID[] remotes,Nettention.Proud.RmiContext rmiContext, System.Int32 i32ErrorCode, System.Int32 i32ProductID, System.Byte btStoreType, System.String strPurchaseToken, BKNetworkFrameworkCS.CRepurchaseBonusInfo cRepurchaseBonusInfo)
        {
            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = base.core.IsSimplePacketMode();
            Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)4131;

            __msg.Write(__rmiID);
            Nettention.Proud.Marshaler.Write(__msg, i32ErrorCode);
            Nettention.Proud.Marshaler.Write(__msg, i32ProductID);
            Nettention.Proud.Marshaler.Write(__msg, btStoreType);
            Nettention.Proud.Marshaler.Write(__msg, strPurchaseToken);
            BKNetworkFrameworkCS.CMyMarshaler.Write(__msg, cRepurchaseBonusInfo);
            return RmiSend(remotes,rmiContext,__msg,"", __rmiID);
        }
        
        /// <summary>
        /// ID 4132 has the largest payload in this group, with 13 fields. They are: opponent info,
        /// ball, pin and lane equipment objects, an Int32 achievement count, an Int32 list, two
        /// Byte-to-Int32 preset dictionaries, an Int32 mission ID, a list of profile game records,
        /// interior info, and two Byte codes.
        /// </summary>
        public bool ReadyToStartVer2Req(Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext, BKNetworkFrameworkCS.CActorInfo_Opponent OpponentInfo, BKNetworkFrameworkCS.CEquipBallInfo EquipBall, BKNetworkFrameworkCS.CEquipPinInfo EquipPin, BKNetworkFrameworkCS.CEquipLaneInfo EquipLane, System.Int32 nCompleteAchievementCnt, System.Collections.Generic.List<System.Int32> listCompleteAchievement, System.Collections.Generic.Dictionary<System.Byte, System.Int32> dicTrickShotPreset, System.Collections.Generic.Dictionary<System.Byte, System.Int32> dicQuestionBoxPreset, System.Int32 nMissionID, System.Collections.Generic.List<BKNetworkFrameworkCS.CGameRecordForProfile> listOpponentGameRecordForProfile, BKNetworkFrameworkCS.CEquipInteriorInfo InteriorInfo, System.Byte btDefenderNormalCode, System.Byte btDefenderFallCode)
        {
            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = base.core.IsSimplePacketMode();
            Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)4132;

            __msg.Write(__rmiID);
            BKNetworkFrameworkCS.CMyMarshaler.Write(__msg, OpponentInfo);
            BKNetworkFrameworkCS.CMyMarshaler.Write(__msg, EquipBall);
            BKNetworkFrameworkCS.CMyMarshaler.Write(__msg, EquipPin);
            BKNetworkFrameworkCS.CMyMarshaler.Write(__msg, EquipLane);
            // The achievement count is written as given, separately from the list. Nothing here
            // compares it with listCompleteAchievement.Count, so the caller must supply a count
            // and list that agree if the receiver relies on that.
            Nettention.Proud.Marshaler.Write(__msg, nCompleteAchievementCnt);
            BKNetworkFrameworkCS.CMyMarshaler.Write(__msg, listCompleteAchievement);
            // Both preset dictionaries are Dictionary<Byte, Int32>. Swapping these two lines would
            // compile and serialize without error, yet the trick-shot presets would arrive in the
            // question-box slot.
            BKNetworkFrameworkCS.CMyMarshaler.Write(__msg, dicTrickShotPreset);
            BKNetworkFrameworkCS.CMyMarshaler.Write(__msg, dicQuestionBoxPreset);
            Nettention.Proud.Marshaler.Write(__msg, nMissionID);
            BKNetworkFrameworkCS.CMyMarshaler.Write(__msg, listOpponentGameRecordForProfile);
            BKNetworkFrameworkCS.CMyMarshaler.Write(__msg, InteriorInfo);
            // The two defender codes are adjacent Bytes, and their order is the only thing that
            // tells them apart to the reader.
            Nettention.Proud.Marshaler.Write(__msg, btDefenderNormalCode);
            Nettention.Proud.Marshaler.Write(__msg, btDefenderFallCode);
            Nettention.Proud.HostID[] __remote = new Nettention.Proud.HostID[1];
            __remote[0] = remote;
            return RmiSend(__remote,rmiContext,__msg,"", __rmiID);
        }
        
        /// <summary>
        /// Array form of 4132. All 13 fields are written in the same order as the single-target
        /// overload.
        /// </summary>
        public bool ReadyToStartVer2Req(Nettention.Proud.HostID[] remotes,Nettention.Proud.RmiContext rmiContext, BKNetworkFrameworkCS.CActorInfo_Opponent OpponentInfo, BKNetworkFrameworkCS.CEquipBallInfo EquipBall, BKNetworkFrameworkCS.CEquipPinInfo EquipPin, BKNetworkFrameworkCS.CEquipLaneInfo EquipLane, System.Int32 nCompleteAchievementCnt, System.Collections.Generic.List<System.Int32> listCompleteAchievement, System.Collections.Generic.Dictionary<System.Byte, System.Int32> dicTrickShotPreset, System.Collections.Generic.Dictionary<System.Byte, System.Int32> dicQuestionBoxPreset, System.Int32 nMissionID, System.Collections.Generic.List<BKNetworkFrameworkCS.CGameRecordForProfile> listOpponentGameRecordForProfile, BKNetworkFrameworkCS.CEquipInteriorInfo InteriorInfo, System.Byte btDefenderNormalCode, System.Byte btDefenderFallCode)
        {
            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = base.core.IsSimplePacketMode();
            Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)4132;

            __msg.Write(__rmiID);
            BKNetworkFrameworkCS.CMyMarshaler.Write(__msg, OpponentInfo);
            BKNetworkFrameworkCS.CMyMarshaler.Write(__msg, EquipBall);
            BKNetworkFrameworkCS.CMyMarshaler.Write(__msg, EquipPin);
            BKNetworkFrameworkCS.CMyMarshaler.Write(__msg, EquipLane);
            Nettention.Proud.Marshaler.Write(__msg, nCompleteAchievementCnt);
            BKNetworkFrameworkCS.CMyMarshaler.Write(__msg, listCompleteAchievement);
            BKNetworkFrameworkCS.CMyMarshaler.Write(__msg, dicTrickShotPreset);
            BKNetworkFrameworkCS.CMyMarshaler.Write(__msg, dicQuestionBoxPreset);
            Nettention.Proud.Marshaler.Write(__msg, nMissionID);
            BKNetworkFrameworkCS.CMyMarshaler.Write(__msg, listOpponentGameRecordForProfile);
            BKNetworkFrameworkCS.CMyMarshaler.Write(__msg, InteriorInfo);
            Nettention.Proud.Marshaler.Write(__msg, btDefenderNormalCode);
            Nettention.Proud.Marshaler.Write(__msg, btDefenderFallCode);
            return RmiSend(remotes,rmiContext,__msg,"", __rmiID);
        }
        
        /// <summary>
        /// ID 4133 opens like 4132: opponent info, three equipment objects, an Int32 count, and an
        /// Int32 list. It then diverges, with one preset dictionary, a Byte player sequence, the
        /// profile records and interior info, for ten fields in all. Despite the common prefix, a
        /// 4133 payload cannot be read with the 4132 layout.
        /// </summary>
        public bool NotifyStartTournamentMatchVer2(Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext, BKNetworkFrameworkCS.CActorInfo_Opponent cOpponentInfo, BKNetworkFrameworkCS.CEquipBallInfo cEquipBall, BKNetworkFrameworkCS.CEquipPinInfo cEquipPin, BKNetworkFrameworkCS.CEquipLaneInfo cEquipLane, System.Int32 i32OpponentCompleteAchieveCnt, System.Collections.Generic.List<System.Int32> listOpponentCompleteAchievement, System.Collections.Generic.Dictionary<System.Byte, System.Int32> DicQuestionBoxPresetInfo, System.Byte btPlayerSeq, System.Collections.Generic.List<BKNetworkFrameworkCS.CGameRecordForProfile> listOpponentGameRecordForProfile, BKNetworkFrameworkCS.CEquipInteriorInfo InteriorInfo)
        {
            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = base.core.IsSimplePacketMode();
            Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)4133;

            __msg.Write(__rmiID);
            BKNetworkFrameworkCS.CMyMarshaler.Write(__msg, cOpponentInfo);
            BKNetworkFrameworkCS.CMyMarshaler.Write(__msg, cEquipBall);
            BKNetworkFrameworkCS.CMyMarshaler.Write(__msg, cEquipPin);
            BKNetworkFrameworkCS.CMyMarshaler.Write(__msg, cEquipLane);
            // As in 4132, the opponent's achievement count is sent separately from the list, with
            // no check that the two agree.
            Nettention.Proud.Marshaler.Write(__msg, i32OpponentCompleteAchieveCnt);
            BKNetworkFrameworkCS.CMyMarshaler.Write(__msg, listOpponentCompleteAchievement);
            BKNetworkFrameworkCS.CMyMarshaler.Write(__msg, DicQuestionBoxPresetInfo);
            // The player-sequence Byte sits between the dictionary and the records list. In 4132
            // that position holds the Int32 mission ID instead.
            Nettention.Proud.Marshaler.Write(__msg, btPlayerSeq);
            BKNetworkFrameworkCS.CMyMarshaler.Write(__msg, listOpponentGameRecordForProfile);
            BKNetworkFrameworkCS.CMyMarshaler.Write(__msg, InteriorInfo);
            Nettention.Proud.HostID[] __remote = new Nettention.Proud.HostID[1];
            __remote[0] = remote;
            return RmiSend(__remote,rmiContext,__msg,"", __rmiID);
        }
        
        /// <summary>
        /// Array form of 4133, with the same ten-field layout.
        /// </summary>
        public bool NotifyStartTournamentMatchVer2(Nettention.Proud.HostID[] remotes,Nettention.Proud.RmiContext rmiContext, BKNetworkFrameworkCS.CActorInfo_Opponent cOpponentInfo, BKNetworkFrameworkCS.CEquipBallInfo cEquipBall, BKNetworkFrameworkCS.CEquipPinInfo cEquipPin, BKNetworkFrameworkCS.CEquipLaneInfo cEquipLane, System.Int32 i32OpponentCompleteAchieveCnt, System.Collections.Generic.List<System.Int32> listOpponentCompleteAchievement, System.Collections.Generic.Dictionary<System.Byte, System.Int32> DicQuestionBoxPresetInfo, System.Byte btPlayerSeq, System.Collections.Generic.List<BKNetworkFrameworkCS.CGameRecordForProfile> listOpponentGameRecordForProfile, BKNetworkFrameworkCS.CEquipInteriorInfo InteriorInfo)
        {
            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = base.core.IsSimplePacketMode();
            Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)4133;

            __msg.Write(__rmiID);
            BKNetworkFrameworkCS.CMyMarshaler.Write(__msg, cOpponentInfo);
            BKNetworkFrameworkCS.CMyMarshaler.Write(__msg, cEquipBall);
            BKNetworkFrameworkCS.CMyMarshaler.Write(__msg, cEquipPin);
            BKNetworkFrameworkCS.CMyMarshaler.Write(__msg, cEquipLane);
            Nettention.Proud.Marshaler.Write(__msg, i32OpponentCompleteAchieveCnt);
            BKNetworkFrameworkCS.CMyMarshaler.Write(__msg, listOpponentCompleteAchievement);
            BKNetworkFrameworkCS.CMyMarshaler.Write(__msg, DicQuestionBoxPresetInfo);
            Nettention.Proud.Marshaler.Write(__msg, btPlayerSeq);
            BKNetworkFrameworkCS.CMyMarshaler.Write(__msg, listOpponentGameRecordForProfile);
            BKNetworkFrameworkCS.CMyMarshaler.Write(__msg, InteriorInfo);
            return RmiSend(remotes,rmiContext,__msg,"", __rmiID);
        }
        
        /// <summary>
        /// ID 4134 leads with a Boolean result, then the Int32 error code and the Int32 group ID.
        /// Here the flag comes before the error code, unlike the challenge-saga replies, which
        /// start with the error code and carry no flag.
        /// </summary>
        public bool BuyEquipGroupAck(Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext, System.Boolean bResult, System.Int32 i32ErrorCode, System.Int32 i32GroupID)
        {
            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = base.core.IsSimplePacketMode();
            Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)4134;

            __msg.Write(__rmiID);
            Nettention.Proud.Marshaler.Write(__msg, bResult);
            Nettention.Proud.Marshaler.Write(__msg, i32ErrorCode);
            Nettention.Proud.Marshaler.Write(__msg, i32GroupID);
            Nettention.Proud.HostID[] __remote = new Nettention.Proud.HostID[1];
            __remote[0] = remote;
            return RmiSend(__remote,rmiContext,__msg,"", __rmiID);
        }
        
        /// <summary>
        /// Array form of 4134, with the same Boolean, Int32, Int32 sequence.
        /// </summary>
        public bool BuyEquipGroupAck(Nettention.Proud.HostID[] remotes,Nettention.Proud.RmiContext rmiContext, System.Boolean bResult, System.Int32 i32ErrorCode, System.Int32 i32GroupID)
        {
            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = base.core.IsSimplePacketMode();
            Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)4134;

            __msg.Write(__rmiID);
            Nettention.Proud.Marshaler.Write(__msg, bResult);
            Nettention.Proud.Marshaler.Write(__msg, i32ErrorCode);
            Nettention.Proud.Marshaler.Write(__msg, i32GroupID);
            return RmiSend(remotes,rmiContext,__msg,"", __rmiID);
        }
        
        /// <summary>
        /// ID 4135 has the same Boolean, Int32, Int32 layout as 4134, so either payload decodes
        /// without error as the other. Only the RmiID keeps a package item ID from being read as a
        /// group ID.
        /// </summary>
        public bool ChangeEquipGroupAck(Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext, System.Boolean bResult, System.Int32 i32ErrorCode, System.Int32 i32PackageItemID)
        {
            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = base.core.IsSimplePacketMode();
            Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)4135;

            __msg.Write(__rmiID);
            Nettention.Proud.Marshaler.Write(__msg, bResult);
            Nettention.Proud.Marshaler.Write(__msg, i32ErrorCode);
            Nettention.Proud.Marshaler.Write(__msg, i32PackageItemID);
            Nettention.Proud.HostID[] __remote = new Nettention.Proud.HostID[1];
            __remote[0] = remote;
            return RmiSend(__remote,rmiContext,__msg,"", __rmiID);
        }
        
        /// <summary>
        /// Array form of 4135, with the same three fields.
        /// </summary>
        public bool ChangeEquipGroupAck(Nettention.Proud.HostID[] remotes,Nettention.Proud.RmiContext rmiContext, System.Boolean bResult, System.Int32 i32ErrorCode, System.Int32 i32PackageItemID)
        {
            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = base.core.IsSimplePacketMode();
            Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)4135;

            __msg.Write(__rmiID);
            Nettention.Proud.Marshaler.Write(__msg, bResult);
            Nettention.Proud.Marshaler.Write(__msg, i32ErrorCode);
            Nettention.Proud.Marshaler.Write(__msg, i32PackageItemID);
            return RmiSend(remotes,rmiContext,__msg,"", __rmiID);
        }
        
        /// <summary>
        /// ID 4136 repeats the three-field layout of 4134 and 4135, with an interior ID in the last
        /// slot.
        /// </summary>
        public bool ChangeEquipInteriorAck(Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext, System.Boolean bResult, System.Int32 i32ErrorCode, System.Int32 i32InteriorID)
        {
            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = base.core.IsSimplePacketMode();
            Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)4136;

            __msg.Write(__rmiID);
            Nettention.Proud.Marshaler.Write(__msg, bResult);
            Nettention.Proud.Marshaler.Write(__msg, i32ErrorCode);
            Nettention.Proud.Marshaler.Write(__msg, i32InteriorID);
            Nettention.Proud.HostID[] __remote = new Nettention.Proud.HostID[1];
            __remote[0] = remote;
            return RmiSend(__remote,rmiContext,__msg,"", __rmiID);
        }
        
        /// <summary>
        /// Array form of 4136, with the same three fields.
        /// </summary>
        public bool ChangeEquipInteriorAck(Nettention.Proud.HostID[] remotes,Nettention.Proud.RmiContext rmiContext, System.Boolean bResult, System.Int32 i32ErrorCode, System.Int32 i32InteriorID)
        {
            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = base.core.IsSimplePacketMode();
            Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)4136;

            __msg.Write(__rmiID);
            Nettention.Proud.Marshaler.Write(__msg, bResult);
            Nettention.Proud.Marshaler.Write(__msg, i32ErrorCode);
            Nettention.Proud.Marshaler.Write(__msg, i32InteriorID);
            return RmiSend(remotes,rmiContext,__msg,"", __rmiID);
        }
        
        /// <summary>
        /// ID 4137 writes the result flag and error code, then a String-to-Int32 dictionary via
        /// CMyMarshaler. That is the same dictionary type as the friend info in 4130.
        /// </summary>
        public bool PayNonExpendableItemAck(Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext, System.Boolean bResult, System.Int32 i32ErrorCode, System.Collections.Generic.Dictionary<System.String, System.Int32> dicPayNonExpendableItem)
        {
            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = base.core.IsSimplePacketMode();
            Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)4137;

            __msg.Write(__rmiID);
            Nettention.Proud.Marshaler.Write(__msg, bResult);
            Nettention.Proud.Marshaler.Write(__msg, i32ErrorCode);
            BKNetworkFrameworkCS.CMyMarshaler.Write(__msg, dicPayNonExpendableItem);
            Nettention.Proud.HostID[] __remote = new Nettention.Proud.HostID[1];
            __remote[0] = remote;
            return RmiSend(__remote,rmiContext,__msg,"", __rmiID);
        }
        
        /// <summary>
        /// Array form of 4137, with the flag, error code and dictionary in the same order.
        /// </summary>
        public bool PayNonExpendableItemAck(Nettention.Proud.HostID[] remotes,Nettention.Proud.RmiContext rmiContext, System.Boolean bResult, System.Int32 i32ErrorCode, System.Collections.Generic.Dictionary<System.String, System.Int32> dicPayNonExpendableItem)
        {
            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = base.core.IsSimplePacketMode();
            Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)4137;

            __msg.Write(__rmiID);
            Nettention.Proud.Marshaler.Write(__msg, bResult);
            Nettention.Proud.Marshaler.Write(__msg, i32ErrorCode);
            BKNetworkFrameworkCS.CMyMarshaler.Write(__msg, dicPayNonExpendableItem);
            return RmiSend(remotes,rmiContext,__msg,"", __rmiID);
        }
        
        /// <summary>
        /// ID 4138 carries a single Byte, so the state value can only be 0 through 255 on the wire.
        /// </summary>
        public bool NotifyChangeStage(Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext, System.Byte btState)
        {
            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = base.core.IsSimplePacketMode();
            Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)4138;

            __msg.Write(__rmiID);
            Nettention.Proud.Marshaler.Write(__msg, btState);
            Nettention.Proud.HostID[] __remote = new Nettention.Proud.HostID[1];
            __remote[0] = remote;
            return RmiSend(__remote,rmiContext,__msg,"", __rmiID);
        }
        
        /// <summary>
        /// Array form of 4138; every listed host receives the same one-Byte payload.
        /// </summary>
        public bool NotifyChangeStage(Nettention.Proud.HostID[] remotes,Nettention.Proud.RmiContext rmiContext, System.Byte btState)
        {
            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = base.core.IsSimplePacketMode();
            Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)4138;

            __msg.Write(__rmiID);
            Nettention.Proud.Marshaler.Write(__msg, btState);
            return RmiSend(remotes,rmiContext,__msg,"", __rmiID);
        }
        
        /// <summary>
        /// ID 4139 sends a list of strings and nothing else. The whole list goes through
        /// CMyMarshaler as one field, and one message is sent however many entries it holds.
        /// </summary>
        public bool NotifyLoginPushToFBFriend(Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext, System.Collections.Generic.List<System.String> listSendFBFriendUIDs)
        {
            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = base.core.IsSimplePacketMode();
            Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)4139;

            __msg.Write(__rmiID);
            BKNetworkFrameworkCS.CMyMarshaler.Write(__msg, listSendFBFriendUIDs);
            Nettention.Proud.HostID[] __remote = new Nettention.Proud.HostID[1];
            __remote[0] = remote;
            return RmiSend(__remote,rmiContext,__msg,"", __rmiID);
        }
        
        /// <summary>
        /// Array form of 4139, writing the same single list field.
        /// </summary>
        public bool NotifyLoginPushToFBFriend(Nettention.Proud.HostID[] remotes,Nettention.Proud.RmiContext rmiContext, System.Collections.Generic.List<System.String> listSendFBFriendUIDs)
        {
            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = base.core.IsSimplePacketMode();
            Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)4139;

            __msg.Write(__rmiID);
            BKNetworkFrameworkCS.CMyMarshaler.Write(__msg, listSendFBFriendUIDs);
            return RmiSend(remotes,rmiContext,__msg,"", __rmiID);
        }
        
        /// <summary>
        /// ID 4140 sends one list of CSendOnLineFriendInfo objects. Each element's layout is
        /// whatever CMyMarshaler writes for that class.
        /// </summary>
        public bool NotifyOnlineFriendsVer2(Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext, System.Collections.Generic.List<BKNetworkFrameworkCS.CSendOnLineFriendInfo> listOnlieFriends)
        {
            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = base.core.IsSimplePacketMode();
            Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)4140;

            __msg.Write(__rmiID);
            BKNetworkFrameworkCS.CMyMarshaler.Write(__msg, listOnlieFriends);
            Nettention.Proud.HostID[] __remote = new Nettention.Proud.HostID[1];
            __remote[0] = remote;
            return RmiSend(__remote,rmiContext,__msg,"", __rmiID);
        }
        
        /// <summary>
        /// Array form of 4140, with the same single list field.
        /// </summary>
        public bool NotifyOnlineFriendsVer2(Nettention.Proud.HostID[] remotes,Nettention.Proud.RmiContext rmiContext, System.Collections.Generic.List<BKNetworkFrameworkCS.CSendOnLineFriendInfo> listOnlieFriends)
        {
            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = base.core.IsSimplePacketMode();
            Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)4140;

            __msg.Write(__rmiID);
            BKNetworkFrameworkCS.CMyMarshaler.Write(__msg, listOnlieFriends);
            return RmiSend(remotes,rmiContext,__msg,"", __rmiID);
        }
        
        /// <summary>
        /// ID 4141 takes a single HostID only. It writes five fields in order: a friend UID string,
        /// an Int32 stage ID, a DateTime, an Int64 chip value and an Int32 level.
        /// </summary>
        public bool NotifyAbsentMessageFriend(Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext, System.String strFriendUID, System.Int32 i32AbsentReqStageID, System.DateTime dtAbsentReqTime, System.Int64 i64Chip, System.Int32 i32Level)
        {
            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = base.core.IsSimplePacketMode();
            Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)4141;

            __msg.Write(__rmiID);
            Nettention.Proud.Marshaler.Write(__msg, strFriendUID);
            Nettention.Proud.Marshaler.Write(__msg, i32AbsentReqStageID);
            // The DateTime is routed through CMyMarshaler rather than the library Marshaler, so
            // its wire form is decided there, between the stage ID and the chip value.
            BKNetworkFrameworkCS.CMyMarshaler.Write(__msg, dtAbsentReqTime);
            // i64Chip is the only Int64 field in these calls. A reader that took it as Int32 would
            // misread the level written after it.
            Nettention.Proud.Marshaler.Write(__msg, i64Chip);
            Nettention.Proud.Marshaler.Write(__msg, i32Level);
            // As in the other single-target forms, the lone HostID is wrapped in a one-element
            // array before sending.
            Nettention.Proud.HostID[] __remote = new Nettention.Proud.HostID[1];
            __remote[0] = remote;
            return RmiSend(__remote,rmiContext,__msg,"", __rmiID);
        }
        
    }
}
