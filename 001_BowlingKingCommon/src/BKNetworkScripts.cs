/*
 * Turns game, social, shop and mini-game actions into remote calls on m_proxy, and every call goes
 * to HostID_Server with RmiContext.SecureReliableSend. Most methods only forward their arguments,
 * narrowing enums and bools to bytes where the call needs it. Some methods first save a callback
 * delegate, an ad position, a slot index or a flag in a field. Because each of these is a plain
 * assignment, only the values from the latest request are kept. Ball and pin transforms are packed
 * into short-encoded vectors taken round-robin from two reusable pools, and the server join and
 * leave callbacks update the net and lane state.
 */
using BKNetworkFrameworkCS;
using Nettention.Proud;
using System;
using System.Collections.Generic;
using UnityEngine;
using BowlingKingCommon;

public partial class BKNetwork : MonoBehaviour
{
    // 전시품 오브젝트와 충돌시 볼링공 경로
    public void SendTrickShotBallPath(float time, Transform t, CCollisionObstacle event_obstacle)
    {
        // The path is sent only in trick-shot mode. In any other mode the call does nothing, so
        // callers need not check the mode themselves.
        if (GameManager.Instance.IsTrickShot())
        {
            // The elapsed time is packed into a short with Utility.FloatToShort, the same
            // conversion NewSendPinPath uses for its time.
            short sTime = Utility.FloatToShort(time);

            // Only the ball's position goes out, because TransformToNewBowlingVector copies no
            // rotation. The hurdle play time and the obstacle that was hit ride along in the same
            // message.
            m_proxy.NewSendBallPathForTrickShot(
                HostID.HostID_Server,
                RmiContext.SecureReliableSend,
                AccountManager.Instance.PID,
                sTime,
                TransformToNewBowlingVector(t),
                HurdleManager.Instance.GetHurdlePlayTime(),
                event_obstacle
            );
        }
    }

    // SendPinPath 하나로 합치기
    public void SendPinPath(short pathIndex, List<Transform> transforms)
    {
        // The list is new on each call, but its elements are pooled objects from
        // GetEmptyBowlingVector. The pool hands objects out round-robin, so it must hold at least
        // as many objects as there are transforms. Otherwise one object would appear twice in the
        // list, and its later values would overwrite its earlier ones.
        List<CBowlingVector> bowlingVectorList = new List<CBowlingVector>();

        foreach (Transform t in transforms)
        {
            // Each transform becomes one vector with its position and its euler rotation, kept in
            // the same order as the input list.
            bowlingVectorList.Add(TransformToBowlingVector(t));
        }

        // This message identifies the path by pathIndex rather than by a time value, and it always
        // includes the player's PID.
        m_proxy.SendPinPath(
            HostID.HostID_Server,
            RmiContext.SecureReliableSend,
            AccountManager.Instance.PID,
            pathIndex,
            bowlingVectorList);
    }

    // 핀이 넘어질 때
    public void NewSendPinPath(float time, List<Transform> transforms)
    {
        // The list is built the same way as in SendPinPath, so the same pool-size rule applies to
        // the number of transforms.
        List<CBowlingVector> bowlingVectorList = new List<CBowlingVector>();

        foreach (Transform t in transforms)
        {
            bowlingVectorList.Add(TransformToBowlingVector(t));
        }

        // An empty transform list sends nothing at all, so the server never receives a pin path
        // with no entries.
        if (bowlingVectorList.Count == 0)
            return;
        
        // 시간을 실수에서 단정도로 수정
        short sTime = Utility.FloatToShort(time);
        // Tournament mode uses its own message, which carries no PID. Every other mode sends the
        // PID with the time and the vectors.
        if (GameManager.Instance.CurrentGameMode == CommonDefine.GameMode.Tournament)
        {
            m_proxy.NotifyFallPinPathForTournament(
                HostID.HostID_Server,
                RmiContext.SecureReliableSend,
                sTime,
                bowlingVectorList);
        }
        else
        {
            m_proxy.NewSendPinPath(
                HostID.HostID_Server,
                RmiContext.SecureReliableSend,
                AccountManager.Instance.PID,
                sTime,
                bowlingVectorList);
        }
    }

    /// <summary>
    /// Asks the server for a rematch, identified only by the player's PID.
    /// </summary>
    public void ReBattle()
    {
        m_proxy.ReBattleReq(
            HostID.HostID_Server,
            RmiContext.SecureReliableSend,
            AccountManager.Instance.PID);
    }

    // 게임 씬 시작
    public void InitGame()
    {
        // Resets the two flags that GameReadyActionComplete and GameReadyComplete set, so each
        // game scene starts with neither step marked as done. The m_isSawVideo flag is not reset
        // here.
        m_isGameReadyActionComplete = false;
        m_isGameReadyComplete = false;
    }

    // 게임 시작 연출이 끝남
    public void GameReadyActionComplete()
    {
        // Set only here and cleared only by InitGame.
        m_isGameReadyActionComplete = true;
    }

    // 초기 핀이 안정화됨
    public void GameReadyComplete()
    {
        // Set only here and cleared only by InitGame.
        m_isGameReadyComplete = true;
    }

    // 동영상 보심
    public void VideoComplete()
    {
        // Nothing in this file clears this flag once it is set.
        m_isSawVideo = true;
    }

    public void RefreshActorDataReq(CommonDefine.ChangeActorData[] datas)
    {
        // Each enum value is narrowed to one byte before sending. An empty array therefore sends
        // an empty list.
        List<Byte> byteList = new List<byte>();

        foreach (CommonDefine.ChangeActorData data in datas)
        {
            byteList.Add((Byte)data);
        }

        // The server receives only the byte codes of what changed, not the new values.
        m_proxy.RefreshActorDataReq(
            HostID.HostID_Server,
            RmiContext.SecureReliableSend,
            byteList
            );
    }
    public void PlaySlotMachineReq(CommonDefine.SlotMachineTicketType ticketType)
    {
        // The ticket type travels as its byte value.
        m_proxy.PlaySlotMachineReq(
            HostID.HostID_Server,
            RmiContext.SecureReliableSend,
            (byte)ticketType
            );
    }

    public void CollectChipReq(CommonDefine.CollectType collectType)
    {
        m_proxy.CollectChipReq(
            HostID.HostID_Server,
            RmiContext.SecureReliableSend,
            (byte)collectType
            );
    }

    public void PeriodicRewardReq(CommonDefine.PeriodicRewardType _PeriodicRewardType, string strAdPos = "", NotifyPayPeriodicRewardDelegate notifyPayPeriodicReward = null)
    {
        // The delegate is assigned, not added, so a later call replaces the earlier callback.
        // Leaving the default null clears any callback already stored.
        m_notifyPayPeriodicReward = notifyPayPeriodicReward;

        // The ad position defaults to an empty string. NotifyADReward writes the same field, so
        // whichever of the two runs last decides the stored value.
        m_strAdPos = strAdPos;
        m_proxy.PeriodicRewardReq(
            HostID.HostID_Server,
            RmiContext.SecureReliableSend,
            (byte)_PeriodicRewardType
            );
    }

    // Network Test 
    public void SendFrameInfo_Test(string strFrameInfo)
    {
        // Sends a free-form frame-info string as a network test.
        m_proxy.SendFrameInfo_Test(
            HostID.HostID_Server,
            RmiContext.SecureReliableSend,
            strFrameInfo
            );
    }

    // 1. Pin - 패널티 횟수 없는 모드 - 핀확장(줄) 상태에서 핀확장(간격)을 받았을 때. - 서버가 할 필요없이 프레임이 밀린 데이터를 싱크 맞추면 된다.
    // 2. 상대방 닉네임, 닉네임 변경
    public void SendFrameInfo_PinExpansion(string strFrameInfo)
    {
        // Only the string is forwarded; no frame state is changed on this side.
        m_proxy.SendFrameInfo_PinExpansion(
            HostID.HostID_Server,
            RmiContext.SecureReliableSend,
            strFrameInfo
            );
    }

    public void NotifyFacebookLogin(string facebookId, string nickName)
    {
        m_proxy.NotifyFacebookLogin(
            HostID.HostID_Server,
            RmiContext.SecureReliableSend,
            facebookId,
            nickName
            );
    }

    public void NotifyFacebookInviteFriends(List<string> listFacebookUID)
    {
        // The invite count is saved before sending, so an empty list stores 0.
        m_nInviteCount = listFacebookUID.Count;

        m_proxy.NotifyFacebookInviteFriends(
            HostID.HostID_Server,
            RmiContext.SecureReliableSend,
            listFacebookUID
            );
    }

    public void NotifyTwitterLogin()
    {
        // When the shard config does not allow rewards, the call returns without sending anything.
        // NotifyStoreRate is gated by the same flag.
        if (!ShardConfigInfo.Instance.CanRecvReward) { return; }

        m_proxy.NotifyTwitterLogin(
            HostID.HostID_Server,
            RmiContext.SecureReliableSend
            );
    }

    public void NotifyStoreRate()
    {
        // This uses the same CanRecvReward gate as NotifyTwitterLogin.
        if (!ShardConfigInfo.Instance.CanRecvReward) { return; }

        m_proxy.NotifyStoreRate(
            HostID.HostID_Server,
            RmiContext.SecureReliableSend
            );
    }

    public void NotifyFacebookLikeIt()
    {
        // The Facebook like has its own gate flag, separate from CanRecvReward.
        if (!ShardConfigInfo.Instance.CanRecvFacebookLikeReward) { return; }

        m_proxy.NotifyFacebookLikeIt(
            HostID.HostID_Server,
            RmiContext.SecureReliableSend
            );
    }

    public void NotifyFacebookFeedMsg()
    {
        // The feed message is gated by its own flag as well.
        if (!ShardConfigInfo.Instance.CanRecvFacebookFeedReward) { return; }

        m_proxy.NotifyFacebookFeedMsg(
            HostID.HostID_Server,
            RmiContext.SecureReliableSend
            );
    }

    public void NotifyAchievement(CommonDefine.AchievementType type)
    {
        // The achievement type is sent as a byte.
        m_proxy.NotifyAchievement(
            HostID.HostID_Server,
            RmiContext.SecureReliableSend,
            (byte)type
            );
    }

    public void RequestFriendsInfo(List<string> listFacebookFriends)
    {
        // The list of Facebook friend IDs is forwarded as it is.
        m_proxy.RequestFriendsInfo(
            HostID.HostID_Server,
            RmiContext.SecureReliableSend,
            listFacebookFriends
            );
    }

    public void InviteInGameFriendReq(int nFriendPID)
    {
        m_proxy.InviteInGameFriendReq(
            HostID.HostID_Server,
            RmiContext.SecureReliableSend,
            nFriendPID);
    }

    public void AcceptInviteInGameFriendReq(string friendUID, int nFriendPID)
    {
        m_proxy.AcceptInviteInGameFriendReq(
            HostID.HostID_Server,
            RmiContext.SecureReliableSend,
            friendUID,
            nFriendPID);
    }

    public void RefuseInviteInGameFriendReq(string friendUID, int nFriendPID)
    {
        m_proxy.RefuseInviteInGameFriendReq(
           HostID.HostID_Server,
           RmiContext.SecureReliableSend,
           friendUID,
           nFriendPID);
    }

    public void BlockFriendReq(string friendUID)
    {
        m_proxy.BlockFriendReq(
           HostID.HostID_Server,
           RmiContext.SecureReliableSend,
           friendUID);
    }

    public void UnBlockFriendReq(string friendUID)
    {
        m_proxy.UnBlockFriendReq(
           HostID.HostID_Server,
           RmiContext.SecureReliableSend,
           friendUID);
    }

    public void JoinFriendBattleReq(string friendUID, int nFriendPID, int stageID, bool isFriendBattle)
    {
        // The lane state is cleared before the join request goes out. NotifyCancelFriendBattle
        // does the same, so joining and cancelling both leave the lane in None.
        ChangeLaneState(LaneState.None);

        m_proxy.JoinFriendBattleReq(
            HostID.HostID_Server,
            RmiContext.SecureReliableSend,
            friendUID,
            nFriendPID,
            stageID,
            isFriendBattle);
    }

    public void NotifyCancelFriendBattle(string friendUID, int stageID)
    {
        // This is the same reset JoinFriendBattleReq does before sending.
        ChangeLaneState(LaneState.None);

        m_proxy.NotifyCancelFriendBattle(
            HostID.HostID_Server,
            RmiContext.SecureReliableSend,
            friendUID,
            stageID
            );
    }

    public void AcceptFriendBattleReq(string friendUID, int stageId)
    {
        m_proxy.AcceptFriendBattleReq(
            HostID.HostID_Server,
            RmiContext.SecureReliableSend,
            friendUID,
            stageId
            );
    }

    public void RefuseFriendBattleReq(string friendUID, int nServerID, int stageId)
    {
        // Unlike the accept request, the refusal also carries a server ID.
        m_proxy.RefuseFriendBattleReq(
            HostID.HostID_Server,
            RmiContext.SecureReliableSend,
            friendUID,
            nServerID,
            stageId
            );
    }

    public void NotifyChangeStage(bool isApplicationPause)
    {
        // The bool is encoded as a byte: true becomes 1 and false becomes 0.
        byte byteIsApplicationPause = isApplicationPause ? (byte)1 : (byte)0;
        m_proxy.NotifyChangeStage(HostID.HostID_Server,
            RmiContext.SecureReliableSend,
            byteIsApplicationPause
            );
    }

    public void RequestOnlineFriendStageInfo()
    {
        m_proxy.RequestOnlineFriendStageInfo(HostID.HostID_Server,
            RmiContext.SecureReliableSend
            );
    }

    public void BuyEquipGroupReq(int groupID)
    {
        // Buys a whole equipment group by its ID.
        m_proxy.BuyEquipGroupReq(HostID.HostID_Server,
            RmiContext.SecureReliableSend,
            groupID
            );
    }

    public void ChangeEquipGroupReq(int packageitemID)
    {
        m_proxy.ChangeEquipGroupReq(HostID.HostID_Server,
            RmiContext.SecureReliableSend,
            packageitemID
            );
    }

    public void ChangeEquipInteriorReq(int interiorID, bool isRelease)
    {
        // isRelease is sent as a bool next to the interior ID.
        m_proxy.ChangeEquipInteriorReq(HostID.HostID_Server,
            RmiContext.SecureReliableSend,
            interiorID,
            isRelease
            );
    }

    public void ChangeInGameEquipBallReq(int pid, int ballID)
    {
        // The target PID is passed in rather than read from AccountManager.
        m_proxy.ChangeInGameEquipBallReq(HostID.HostID_Server,
            RmiContext.SecureReliableSend,
            pid,
            ballID
            );
    }

    public void BuyInGameEquipBallReq(int ballID, CommonDefine.CostType eType = CommonDefine.CostType.Chip, BuyInGameEquipBallAckDelegate pBuyInGameEquipBallAckDelegate = null)
    {
        // The byte is 0 when IsInGamePhase(true, true, false) returns true and 1 otherwise. For
        // example, a purchase made during that in-game phase sends 0. BuyInGameEquipPinReq and
        // BuyInGameEquipLaneReq compute the byte the same way.
        byte isStartPhaseByte = PhaseManager.Instance.IsInGamePhase(true, true, false) ? (byte)0 : (byte)1;

        // The cost type defaults to Chip and the ack delegate defaults to null. Both are stored by
        // assignment, so each purchase replaces the values saved by the previous one. The cost
        // type itself is not part of the message.
        m_buyCostType = eType;
        m_BuyInGameEquipBallAckDelegate = pBuyInGameEquipBallAckDelegate;

        m_proxy.BuyInGameEquipBallReq(HostID.HostID_Server,
            RmiContext.SecureReliableSend,
            ballID,
            isStartPhaseByte
            );
    }

    public void ChangeInGameEquipPinReq(int pid, int pinId)
    {
        m_proxy.ChangeInGameEquipPinReq(HostID.HostID_Server,
            RmiContext.SecureReliableSend,
            pid,
            pinId
            );
    }

    public void BuyInGameEquipPinReq(int pinId,bool isDirectBuy)
    {
        // Same phase byte as BuyInGameEquipBallReq: 0 during that in-game phase, 1 otherwise.
        byte isStartPhaseByte = PhaseManager.Instance.IsInGamePhase(true, true, false) ? (byte)0 : (byte)1;

        // isDirectBuy is sent as a bool, while the phase goes as a byte.
        m_proxy.BuyInGameEquipPinReq(HostID.HostID_Server,
            RmiContext.SecureReliableSend,
            pinId,
            isDirectBuy,
            isStartPhaseByte
            );
    }

    public void RequestJackpotKingTopRankingReq(RequestJackpotKingTopRankingAckDelegate pJackpotKingTopRankingAck)
    {
        // Replaces any ranking callback stored by an earlier request.
        m_JackpotKingTopRankingAck = pJackpotKingTopRankingAck;

        m_proxy.RequestJackpotKingTopRankingReq(HostID.HostID_Server,
                RmiContext.SecureReliableSend
                );
    }

    public void RequestJackpotKingSeasonInfoReq(RequestJackpotKingSeasonInfoAckDelegate pJackpotKingSeasonInfoAck)
    {
        // Replaces any season-info callback stored by an earlier request.
        m_JackpotKingSeasonInfoAck = pJackpotKingSeasonInfoAck;

        m_proxy.RequestJackpotKingSeasonInfoReq(HostID.HostID_Server,
                RmiContext.SecureReliableSend
                );
    }

    public void JoinJackpotKingGameReq(JoinJackpotKingGameAckDelegate pJoinJackpotKingGameAck, EMINI_GAME_COST_TYPE eType)
    {
        // The callback is replaced before the request goes out.
        m_JoinJackpotKingGameAck = pJoinJackpotKingGameAck;
        // This goes through the Ver2 call, with the cost type narrowed to a byte.
        m_proxy.JoinJackpotKingGameReqVer2(HostID.HostID_Server,
                RmiContext.SecureReliableSend,
                (Byte)eType
                );
    }

    public void NotifyPlayJackpotKingGame(byte btFallPinCnt)
    {

        // Sends the number of fallen pins as one byte.
        m_proxy.NotifyPlayJackpotKingGame(HostID.HostID_Server,
                RmiContext.SecureReliableSend,
                btFallPinCnt
                );
    }

    public void ChangeNextServer()
    {
        // Does nothing until m_isReadyNextServer is true. The fields for the next server's IP and
        // port are not set in this file.
        if (m_isReadyNextServer == false) { return; }

        // The server is switched first and the flag is cleared afterwards. A second call then
        // returns early instead of switching again.
        ChangeServer(m_nextServerIP,m_nextServerPort);
        m_isReadyNextServer = false;
    }
    public void ChangeServer(string serverIP, ushort port)
    {
        // Passes the address and port straight to m_client. No readiness check happens here,
        // unlike in ChangeNextServer.
        m_client.ChangeServer(serverIP,port);
    }

    public void NotifyADReward(int i32Type, string strAdPos)
    {
        // This overwrites the ad position that PeriodicRewardReq may have stored.
        m_strAdPos = strAdPos;

        m_proxy.NotifyADReward(HostID.HostID_Server,
                RmiContext.SecureReliableSend,
                i32Type
                );
    }

    public void RequestRankingList(RankingType rankingType, int startIndex, int endIndex)
    {
        // The start and end indexes are passed unchanged; no range check is done on them here.
        m_proxy.RequestRankingList(HostID.HostID_Server,
                RmiContext.SecureReliableSend,
                rankingType,
                startIndex,
                endIndex
                );
    }

    public void NotifyTwitterFeedMsg(byte btFeedType)
    {
        // The feed type is a raw byte chosen by the caller.
        m_proxy.NotifyTwitterFeedMsg(HostID.HostID_Server,
                RmiContext.SecureReliableSend,
                btFeedType
                );
    }

    public void RequestRankingReward()
    {
        m_proxy.RequestRankingReward(HostID.HostID_Server,
                RmiContext.SecureReliableSend
                );
    }

    public void ReqeuestRouletteStart(int i32SectionID, int i32AutoCount)
    {
        // Sends the section and the auto-spin count together.
        m_proxy.ReqeuestRouletteStart(HostID.HostID_Server,
                RmiContext.SecureReliableSend,
                i32SectionID,
                i32AutoCount
                );
    }

    public void UseItemSkillReq(int i32ItemID, int i32EffectID)
    {
        // Sends the item ID together with the effect ID.
        m_proxy.UseItemSkillReq(HostID.HostID_Server,
                RmiContext.SecureReliableSend,
                i32ItemID,
                i32EffectID
                );
    }


    public void WeeklyChallengeRewardReq(int i32ChallengeID)
    {

        // Claims the reward for the given challenge ID.
        m_proxy.WeeklyChallengeRewardReq(HostID.HostID_Server,
                RmiContext.SecureReliableSend,
                i32ChallengeID
                );
    }


    public void RestoreReceiptReq(int i32ProductID, byte btStoreType, string strPurchaseToken, string strPurchaseInfo)
    {
        // Forwards the store type, token and purchase info unchanged, with no local checks.
        m_proxy.RestoreReceiptReq(HostID.HostID_Server,
                RmiContext.SecureReliableSend,
                i32ProductID,
                btStoreType,
                strPurchaseToken,
                strPurchaseInfo
               );
    }
    public void BuyCashStepApplyReq(string strToUID, int i32ProductID, byte btStoreType, string strPurchaseToken, string strPurchaseInfo, bool bResotre)
    {
        // The restore flag is saved in a field before the request is sent; it is not part of the
        // message itself.
        m_bResotre_BuyCashStepApplyReq = bResotre;
         
        m_proxy.BuyCashStepApplyReq(HostID.HostID_Server,
                RmiContext.SecureReliableSend,
                strToUID,
                i32ProductID,
                btStoreType,
                strPurchaseToken,
                strPurchaseInfo
               );
    }

    public void BuyCashStepCheckReq(string strToUID, int i32ProductID)
    {

        // This is the first version of the check, without the bonus-user flag.
        m_proxy.BuyCashStepCheckReq(HostID.HostID_Server,
                RmiContext.SecureReliableSend,
                strToUID,
                i32ProductID
               );
    }

    public void BuyCashStepCheckReqVer2(string strToUID, int i32ProductID, bool bBonusUser)
    {
        // The same check as above, with a bonus-user flag added.
        m_proxy.BuyCashStepCheckReqVer2(HostID.HostID_Server,
                RmiContext.SecureReliableSend,
                strToUID,
                i32ProductID,
                bBonusUser
               );
    }

    //////////////////////////선물함//////////////////////////

    public void GiftBoxInfoReq(bool bOpenGiftBox, bool bPopOpenGiftBox = true)
    {
        // Both gift-box flags are saved before the request. bPopOpenGiftBox defaults to true.
        m_bPopOpenGiftBox = bPopOpenGiftBox;
        m_bOpenGiftBox = bOpenGiftBox;

        m_proxy.GiftBoxInfoReq(HostID.HostID_Server,
                RmiContext.SecureReliableSend
                );
    }

    public void GiftBoxSendReq(string strRecvUID, BKNetworkFrameworkCS.RewardType rewardType, int nRemoveGiftSlotIndex = -1)
    {
        // The default of -1 is stored when the caller gives no slot index. The index is never sent
        // to the server.
        m_nRemoveGiftSlotIndex = nRemoveGiftSlotIndex;

        m_proxy.GiftBoxSendReq(HostID.HostID_Server,
                RmiContext.SecureReliableSend,
                strRecvUID,
                rewardType
                );
    }

    public void GiftBoxRecvReq(long i32GiftBoxIDX, int nRemoveGiftSlotIndex, bool bIsPester)
    {
        // GiftBoxSendReq writes this same slot field, so a send and a receive request made back to
        // back share one stored index. The pester flag is kept only on this side.
        m_nRemoveGiftSlotIndex = nRemoveGiftSlotIndex;
        m_bIsPester = bIsPester;

        m_proxy.GiftBoxRecvReq(HostID.HostID_Server,
                RmiContext.SecureReliableSend,
                i32GiftBoxIDX
                );
    }

    //독촉
    public void GiftBoxPesterReq(string strTargetUID, BKNetworkFrameworkCS.RewardType rewardType)
    {
        // Sends the target UID and the reward type for the reminder.
        m_proxy.GiftBoxPesterReq(HostID.HostID_Server,
                RmiContext.SecureReliableSend,
                strTargetUID,
                rewardType
                );
    }

    ///////////////////캐시보너스 //////////////////////
    public void CashShopEventInfoReq(CashShopEventInfoAckDelegate CashShopEventInfoAck)
    {
        // The callback is replaced before the request goes out.
        m_CashShopEventInfoAck = CashShopEventInfoAck;

        m_proxy.CashShopEventInfoReq(HostID.HostID_Server,
                RmiContext.SecureReliableSend
                );
    }



    
    //추천인 보상
    public void NotifyPickupQuestionBox(int id)
    {
        // Sends the ID of the box that was picked up.
        m_proxy.NotifyPickupQuestionBox(HostID.HostID_Server,
                RmiContext.SecureReliableSend,
                id
                );
    }

    public void StartRound()
    {
        // In tournament mode the throw is reported with NotifyThrowBallForTournament. Every other
        // mode uses StartRound.
        if (GameManager.Instance.CurrentGameMode == CommonDefine.GameMode.Tournament)
        {
            m_proxy.NotifyThrowBallForTournament(HostID.HostID_Server,
                RmiContext.SecureReliableSend
                );
        }
        else
        {
            m_proxy.StartRound(HostID.HostID_Server,
                RmiContext.SecureReliableSend
                );
        }
    }

    public void ReqeuestSearchPlayer(string strName)
    {
        // The name is forwarded as typed, with no trimming.
        m_proxy.ReqeuestSearchPlayer(HostID.HostID_Server,
                RmiContext.SecureReliableSend,
                strName
                );
    }


    // 유저별 핑요청
    public void UserPingReq(List<int> listUserPID)
    {
        // Asks the server for ping data about the listed PIDs.
        m_proxy.UserPingReq(
            HostID.HostID_Server,
            RmiContext.SecureReliableSend,
            listUserPID);
    }

    /*
        프레임 롤백
    */
    public void RollBackFrameReq(bool bIsSkillRollBack)
    {
        // The skill-rollback flag is saved before the request is sent; it is not part of the
        // message.
        m_bIsSkillRollBack = bIsSkillRollBack;

        //  프레임 롤백은 움직임을 막는다.
        PopupUI.Instance.OpenTouchDefence();

        // The touch defence opened above is not closed in this method.
        m_proxy.RollBackFrameReq(
            HostID.HostID_Server,
            RmiContext.SecureReliableSend
        );
    }

    public void NotifyFacebookInviteQuiescenceFriends(string FacebookUID)
    {
        // Sends a single Facebook UID per call.
        m_proxy.NotifyFacebookInviteQuiescenceFriends(
            HostID.HostID_Server,
            RmiContext.SecureReliableSend,
            FacebookUID
        );
    }

    public void ChangeActorOption(byte btOptionType, string strValue)
    {
        // The option type is a byte and its value travels as a string.
        m_proxy.ChangeActorOption(
            HostID.HostID_Server,
            RmiContext.SecureReliableSend,
            btOptionType,
            strValue
        );
    }

    public void ChangeInGameEquipLaneReq(int nPID, int nLaneID)
    {
        // The player PID is passed in by the caller.
        m_proxy.ChangeInGameEquipLaneReq(HostID.HostID_Server,
            RmiContext.SecureReliableSend,
            nPID,
            nLaneID
            );
    }

    public void BuyInGameEquipLaneReq(int i32LaneID, bool bDirectBuy)
    {
        // Same phase byte as the ball and pin purchases: 0 during that in-game phase, 1 otherwise.
        byte isStartPhaseByte = PhaseManager.Instance.IsInGamePhase(true, true, false) ? (byte)0 : (byte)1;

        m_proxy.BuyInGameEquipLaneReq(HostID.HostID_Server,
            RmiContext.SecureReliableSend,
            i32LaneID,
            bDirectBuy,
            isStartPhaseByte
            );
    }

    //start 핀복권
    public void ReselectRewardPieceReq(int i32StageID, int i32EquipID, byte btReselectCnt)
    {
        // The reselect count is sent as a byte next to the stage and equip IDs.
        m_proxy.ReselectRewardPieceReq(HostID.HostID_Server,
            RmiContext.SecureReliableSend,
            i32StageID,
            i32EquipID,
            btReselectCnt
            );

    }
    //end 핀복권

    //start HI LOW
    public void MiniGameHiLowStartReq(byte btSectionID)
    {
        // Starts a Hi-Low game for the given section ID.
        m_proxy.MiniGameHiLowStartReq(HostID.HostID_Server,
            RmiContext.SecureReliableSend,
             btSectionID
            );
    }
    public void MiniGameHiLowPlayReq(byte choice)
    {
        // The player's choice is sent as a raw byte.
        m_proxy.MiniGameHiLowPlayReq(HostID.HostID_Server,
            RmiContext.SecureReliableSend,
             choice
            );
    }
    public void MiniGameHiLowEndReq()
    {
        // Ends the Hi-Low game; the request carries no arguments.
        m_proxy.MiniGameHiLowEndReq(HostID.HostID_Server,
            RmiContext.SecureReliableSend
            );

    }
    //end HI LOW

    //start bowling rush
    public void RequestBowlingRushGameInfoReq()
    {
        // Asks for Bowling Rush info; the request carries no arguments.
        m_proxy.RequestBowlingRushGameInfoReq(HostID.HostID_Server,
            RmiContext.SecureReliableSend
            );
    }

    public void JoinBowlingRushGameReq(EMINI_GAME_COST_TYPE costType)
    {
        // The cost type is narrowed to a byte.
        m_proxy.JoinBowlingRushGameReq(HostID.HostID_Server,
            RmiContext.SecureReliableSend,
            (Byte)costType
            );
    }

    public void EndBowlingRushGameReq(int i32TotalScore, int i32TotalChip, int i32Distance, int i32FallPinCnt, int i32ObtainChipCnt)
    {
        // All five result values are reported by the client exactly as the caller gives them.
        m_proxy.EndBowlingRushGameReq(HostID.HostID_Server,
            RmiContext.SecureReliableSend,
            i32TotalScore,
            i32TotalChip,
            i32Distance,
            i32FallPinCnt,
            i32ObtainChipCnt
            );
    }

    public void ContinueBowlingRushGameReq()
    {
        // Asks to continue the Bowling Rush game; the request carries no arguments.
        m_proxy.ContinueBowlingRushGameReq(HostID.HostID_Server,
            RmiContext.SecureReliableSend
            );
    }
    //end bowling rush

    //start 비소모성 아이템 결제 요청
    public void PayNonExpendableItemReq(List<string> listTransactionID)
    {
        // Sends the whole list of transaction IDs in one request.
        m_proxy.PayNonExpendableItemReq(HostID.HostID_Server,
            RmiContext.SecureReliableSend,
            listTransactionID
            );
            
    }

    //end 비소모성 아이템 결제 요청

    //start 오퍼월 클릭 요청
    public void NotifyOfferwallClick(byte btProvider)
    {
        // The provider is identified by a raw byte.
        m_proxy.NotifyOfferwallClick(HostID.HostID_Server,
            RmiContext.SecureReliableSend,
            btProvider
            );

    }
    //end 오퍼월 클릭 요청

    //start 메타보노 레벨 조건 달성 그룹 정보 전송
	public void NotifyLibraGroup(Dictionary<int, BKNetworkFrameworkCS.ELIBRA_GROUP_TYPE> dicLibraGroup)
    {
        // The dictionary is forwarded as it is.
        m_proxy.NotifyLibraGroup(HostID.HostID_Server,
           RmiContext.SecureReliableSend,
           dicLibraGroup
           );
    }

    //start 어뷰어 카운트 
    public void NotifyDetectAbusingUser(byte game_mode, int count)
    {
        // Sends the game mode byte together with the detection count.
        m_proxy.NotifyDetectAbusingUser(HostID.HostID_Server,
            RmiContext.SecureReliableSend,
            game_mode,
            count);
    }
    //end 어뷰어 카운트

    //start 어뷰어 어플리케이션
    public void NotifyDetectAbusingApplication(byte gamemode, List<string> appNames, bool isRooting)
    {
        // Sends the app names with the rooting flag.
        m_proxy.NotifyDetectAbusingApplication(HostID.HostID_Server,
            RmiContext.SecureReliableSend,
            gamemode,
            appNames,
            isRooting);
    }
    //end 어뷰어 어플리케이션

    //start Fyber Offerwall------------------
    public void RewardFyberReq(string transationID,int itemCnt)
    {
        // The reward type is always Cash and the fourth argument is always 0. Only the transaction
        // ID and the item count change from call to call.
        m_proxy.RewardFyberReq(HostID.HostID_Server,
            RmiContext.SecureReliableSend,
            transationID,
            BKNetworkFrameworkCS.RewardType.Cash,
            0,
            itemCnt);
    }
    //end Fyber Offerwall--------------------

    //start 캐시샵 A/B 테스트 타입 서버 전송
    public void NotifyABTestType(Dictionary<EABTEST_TYPE, bool> dicABTestConfig)
    {
        // Sends the whole A/B config dictionary in one message.
        m_proxy.NotifyABTestType(HostID.HostID_Server,
            RmiContext.SecureReliableSend,
            dicABTestConfig);
    }
    //end 캐시샵 A/B 테스트 타입 서버 전송

    //start 게임서버 변경 응답 
    public void ChangeGameServerAck(ECHANGE_SERVER_TYPE eChangeServerType)
    {
        // Replies to the server with the requested change type.
        m_proxy.ChangeGameServerAck(HostID.HostID_Server,
            RmiContext.SecureReliableSend,
            eChangeServerType);
    }
    //end


    #region Add / Delete Delegate

    public void AddNotifySendChatDelegate(NotifySendChatDelegate notifySendChat)
    {
        // Handlers added with += stack, so several listeners can be registered at once. Each
        // Delete removes one matching registration.
        m_notifySendChat += notifySendChat;
    }

    public void DeleteNotifySendChatDelegate(NotifySendChatDelegate notifySendChat)
    {
        m_notifySendChat -= notifySendChat;
    }

    public void AddCollectChipAck(CollectChipAckDelegate collectChipAck)
    {
        // Uses the same add and remove pattern as the chat delegate.
        m_collectChipAck += collectChipAck;
    }

    public void DeleteCollectChipAck(CollectChipAckDelegate collectChipAck)
    {
        m_collectChipAck -= collectChipAck;
    }

    public void AddUseItemAck(UseItemAckDelegete useItemAck)
    {
        // Uses the same add and remove pattern.
        m_useItemAck += useItemAck;
    }

    public void DeleteUseItemAck(UseItemAckDelegete useItemAck)
    {
        m_useItemAck -= useItemAck;
    }

    public void AddUseSkillAck(NotifyUseItemSkillAckDelegate UseSkillAck)
    {
        // Uses the same add and remove pattern.
        m_UseSkillAck += UseSkillAck;
    }

    public void DeleteUseSkillAck(NotifyUseItemSkillAckDelegate UseSkillAck)
    {
        m_UseSkillAck -= UseSkillAck;
    }

    public void SetNotifyWeeklyChallengeReward(NotifyWeeklyChallengeRewardDelegate ChallengeReward)
    {
        // Set methods assign rather than add, so only the most recent handler is kept. Passing
        // null clears it.
        m_WeeklyChallengeReward = ChallengeReward;
    }

    public void SetUpdateEquipAckDelegate(UpdateEquipAckDelegate EquipAckDelegate)
    {
        // Replaces the handler, like the other Set methods.
        m_UpdateEquipAckDelegate = EquipAckDelegate;
    }

    public void SetUpdateSendItemAckDelegate(UpdateSendItemAckDelegate _UpdateSendItemAckDelegate)
    {
        m_UpdateSendItemAckDelegate = _UpdateSendItemAckDelegate;
    }

    public void SetUpdateReqItemAckDelegate(UpdateReqItemAckDelegate _UpdateReqItemAckDelegate)
    {
        m_UpdateReqItemAckDelegate = _UpdateReqItemAckDelegate;
    }

    public void SetUpdatetSendItemCountAckDelegate(UpdateSendItemCountAckDelegate _UpdateSendItemCountAckDelegate)
    {
        m_UpdateSendItemCountAckDelegate = _UpdateSendItemCountAckDelegate;
    }

    public void SetUpdateReqItemCountAckDelegate(UpdateReqItemCountAckDelegate _UpdateReqItemCountAckDelegate)
    {
        m_UpdateReqItemCountAckDelegate = _UpdateReqItemCountAckDelegate;
    }

    public void AddNotifyPayReward(NotifyPayRewardDelegate notifyPayReward)
    {
        // This handler is multicast, so the matching Delete call must pass the same delegate to
        // remove it.
        m_notifyPayReward += notifyPayReward;
    }

    public void DeleteNotifyPayReward(NotifyPayRewardDelegate notifyPayReward)
    {
        m_notifyPayReward -= notifyPayReward;
    }

    public void AddNotifyReceiveFriendBattle(NotifyReceiveFriendBattleDelegate notifyReceiveFriendBattle)
    {
        // Multicast, removed by DeleteNotifyReceiveFriendBattle.
        m_notifyReceiveFriendBattle += notifyReceiveFriendBattle;
    }

    public void DeleteNotifyReceiveFriendBattle(NotifyReceiveFriendBattleDelegate notifyReceiveFriendBattle)
    {
        m_notifyReceiveFriendBattle -= notifyReceiveFriendBattle;
    }

    #endregion

    #region Proud Vector

    // Private func
    CBowlingVector TransformToBowlingVector(Transform t)
    {
        // The returned object is shared through the pool. Every field is overwritten here, so no
        // values from an earlier use survive.
        CBowlingVector ret = GetEmptyBowlingVector();
        // SendBallPath 에서 쓰이므로 최대한 빠르게 처리하기 위해 Vector3 만들지 않음
        ret.fPosX = Utility.FloatToShort(t.position.x);
        // Each axis is packed separately to avoid building a temporary Vector3.
        ret.fPosY = Utility.FloatToShort(t.position.y);
        ret.fPosZ = Utility.FloatToShort(t.position.z);
        // Unity's eulerAngles are in degrees within 0 to 360.
        Vector3 e = t.rotation.eulerAngles;
        // Rotation uses FloatToShotNoPoint, while position uses FloatToShort.
        // BowlingVectorToTransform must decode each field with the matching inverse.
        ret.fRotX = Utility.FloatToShotNoPoint(e.x);
        ret.fRotY = Utility.FloatToShotNoPoint(e.y);
        ret.fRotZ = Utility.FloatToShotNoPoint(e.z);
        return ret;
    }

    // Private func
    CNewBowlingVector TransformToNewBowlingVector(Transform t)
    {
        // Only the three position fields are written on this pooled object.
        CNewBowlingVector ret = GetEmptyNewBowlingVector();
        // SendBallPath 에서 쓰이므로 최대한 빠르게 처리하기 위해 Vector3 만들지 않음
        ret.fPosX = Utility.FloatToShort(t.position.x);
        ret.fPosY = Utility.FloatToShort(t.position.y);
        ret.fPosZ = Utility.FloatToShort(t.position.z);

        return ret;
    }

    Vector3 NewBowlingVectorToVector(CNewBowlingVector bowlingVector)
    {
        // This reverses the position encoding of TransformToNewBowlingVector with ShortToFloat on
        // each axis.
        return new Vector3(Utility.ShortToFloat(bowlingVector.fPosX), Utility.ShortToFloat(bowlingVector.fPosY), Utility.ShortToFloat(bowlingVector.fPosZ));
    }

    // TransformToBowlingVector 의 역변환: 위치는 ShortToFloat, 회전(오일러 각)은 ShortToFloatNoPoint 로 푼다.
    void BowlingVectorToTransform(CBowlingVector bowlingVector, out Vector3 position, out Quaternion rotation)
    {
        position = new Vector3(Utility.ShortToFloat(bowlingVector.fPosX), Utility.ShortToFloat(bowlingVector.fPosY), Utility.ShortToFloat(bowlingVector.fPosZ));
        rotation = Quaternion.Euler(Utility.ShortToFloatNoPoint(bowlingVector.fRotX), Utility.ShortToFloatNoPoint(bowlingVector.fRotY), Utility.ShortToFloatNoPoint(bowlingVector.fRotZ));
    }

    CBowlingVector GetEmptyBowlingVector()
    {
        // The object is removed from the front and pushed straight back onto the tail, so the pool
        // never shrinks and hands out its objects in rotation. For example, with A, B, C queued,
        // the first call returns A and leaves B, C, A; the fourth call returns A again. An empty
        // pool makes Dequeue throw.
        CBowlingVector bowlingVector = m_qBowlingVectorPool.Dequeue();
        m_qBowlingVectorPool.Enqueue(bowlingVector);

        return bowlingVector;
    }

    CNewBowlingVector GetEmptyNewBowlingVector()
    {
        // Rotates through the new-vector pool in the same round-robin way as
        // GetEmptyBowlingVector.
        CNewBowlingVector bowlingVector = m_qNewBowlingVectorPool.Dequeue();
        m_qNewBowlingVectorPool.Enqueue(bowlingVector);

        return bowlingVector;
    }
    
    #endregion

    #region Network Callback

    void OnJoinServerComplete(ErrorInfo errorInfo)
    {
        // On success the state becomes Connected and Login runs right away. Any other error type
        // marks the client as Disconnected.
        if (errorInfo.errorType == ErrorType.ErrorType_Ok)
        {
            ChangeNetState(NetState.Connected);
            Login();
        }
        else
        {
            ChangeNetState(NetState.Disconnected);
        }

        // The lane state is reset to None after every join attempt, whether it succeeded or
        // failed.
        ChangeLaneState(LaneState.None);
    }

    void OnLeaveServer(ErrorInfo errorInfo)
    {
        // The error type is saved before Disconnect runs.
        m_ErrorType = errorInfo.errorType;

        Disconnect();
    }

    /// <summary>
    /// The body is empty, so server errors cause no action here.
    /// </summary>
    void OnErrorServer(ErrorInfo errorInfo)
    {
    }
    
    /// <summary>
    /// Log text is dropped because the body is empty.
    /// </summary>
    void OnDebugLog(String log)
    {
    }

    /// <summary>
    /// The body is empty, so exceptions reported to this callback have no effect here.
    /// </summary>
    void OnException(Exception e)
    {
    }

    #endregion
}
