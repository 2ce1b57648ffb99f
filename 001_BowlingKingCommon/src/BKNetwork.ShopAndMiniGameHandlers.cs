/*
 * Handles server replies and notifications for shop purchases, rankings, periodic rewards,
 * equipment pieces, mini-games and server hand-off, and exposes the connection state and the
 * callback slots those handlers use. Each handler either pushes received values into a singleton
 * manager or UI, or forwards them to a delegate field that callers fill through the write-only
 * properties further down. Many handlers clear their delegate after one call, so the caller must
 * set it again before each request; others leave it in place for repeated notifications. Every
 * handler returns true whatever the outcome. Server time is kept as an offset from the local
 * clock, set by SetServerClientTimeSpan and read through ServerTime.
 */
using System;
using UnityEngine;
using System.Linq;
using Nettention.Proud;
using BKNetworkFrameworkCS;
using BowlingKingCommon;
using System.Collections.Generic;

public partial class BKNetwork : MonoBehaviour {
    /// <summary>
    /// Closes the purchasing popup first so it is dismissed on both success and failure; on failure
    /// nothing else happens and ErrorCode is not examined. On success the pin is added, marked as
    /// collected and active, the one-shot equip delegate fires, and the shop is told.
    /// </summary>
    bool OnBuyInGameEquipPinAck(HostID remote, RmiContext rmiContext, bool bResult, int ErrorCode, int i32PinID) {
        ShopUI.Instance.ClosePurchasingPopup();
        if (bResult) {
            EquipmentManager.Instance.AddPin(i32PinID);

            EquipmentManager.Instance.SetCollectEquipmentCollection(i32PinID, true);
            EquipmentManager.Instance.SetActiveCollectEquipment(i32PinID, true);

            // The delegate is nulled even when it was already null, so each purchase needs a fresh
            // registration before the reply arrives; a second reply without one does nothing here.
            if (m_UpdateEquipAckDelegate != null) {
                m_UpdateEquipAckDelegate();
            }
            m_UpdateEquipAckDelegate = null;

            ShopManager.Instance.PurchasedPin();

            // Under this test branch the bought pin is equipped at once by sending a change
            // request; its result comes back through a separate reply handler.
            if (ABTestManager.Instance.IsNewPinLane) {
                ChangeInGameEquipPinReq(AccountManager.Instance.PID, i32PinID);
            }

            string productId = i32PinID.ToString();
            string productType = "Pin";
            string hardPriceType = "diamond";
            if (ABTestManager.Instance.IsNewPinLane) {
                hardPriceType = ABTestManager.Instance.GetSoftBuyCostType.ToString();
                hardPriceType = hardPriceType.ToLower();
            }
        }

        return true;
    }

    /// <summary>
    /// Stores the season description in RankManager as received, replacing whatever season data it
    /// held.
    /// </summary>
    bool OnNotifyRankingSeasonInfoAck(HostID remote, RmiContext rmiContext, RankingSeasonInfo seasonInfo) {
        RankManager.Instance.SetSeasonInfo(seasonInfo);

        return true;
    }

    /// <summary>
    /// The score type byte is passed through unchanged so RankManager can keep the player's info
    /// per score type.
    /// </summary>
    bool OnNotifyPlayerRankingInfoAck(HostID remote, RmiContext rmiContext, CRankingInfo rankingInfo, byte btScoreType) {
        RankManager.Instance.SetMyInfo(rankingInfo, btScoreType);

        return true;
    }

    /// <summary>
    /// RankManager receives the list with its ranking type, result type and score type, which
    /// decide where the list is stored.
    /// </summary>
    bool OnNotifyRankingList(HostID remote, RmiContext rmiContext, RankingType rankingType, RankingListResultType resultType, List<CRankingUserData> rankingList, byte btScoreType) {
        RankManager.Instance.SetRankingList(resultType, rankingType, rankingList, btScoreType);

        return true;
    }

    /// <summary>
    /// The player's own history is always stored; the top-user list is stored only when it has at
    /// least one entry.
    /// </summary>
    bool OnNotifyPlayerRankingHistoryAck(HostID remote, RmiContext rmiContext, CRankingUserHistory rankingHistory, List<CRankingUserHistory> listTopUserRankingHistory) {
        RankManager.Instance.SetMyHistoryInfo(rankingHistory);

        // The ranking type of the whole list is taken from its first entry, so an empty list skips
        // the call and leaves the previous last-ranking list in place.
        if (0 < listTopUserRankingHistory.Count) {
            RankManager.Instance.SetLastRankingList(listTopUserRankingHistory[0].Type, listTopUserRankingHistory);
        }

        return true;
    }

    /// <summary>
    /// Applies a periodic reward reply: on success it reports an ad event when an ad position is
    /// set, updates local inventory for some cost types, records the reward sequence, fires the
    /// one-shot callback and opens a reward popup; on failure it shows a localized error.
    /// </summary>
    bool OnNotifyPayPeriodicReward(HostID remote, RmiContext rmiContext, bool bResult, int nErrorCode, byte btRewardType, byte btRewardCostType, int nItemID, int nCount, byte btRewardSeq,
                                   int nRemainTime) {
        // The bytes are cast straight to the enums; a value with no named member still casts and
        // simply matches none of the branches below.
        CommonDefine.PeriodicRewardType rewardType = (CommonDefine.PeriodicRewardType)btRewardType;
        CommonDefine.RewardCostType rewardCostType = (CommonDefine.RewardCostType)btRewardCostType;

        if (bResult) {
            // The ad event is sent only when m_strAdPos holds a non-empty string set elsewhere.
            if (false == string.IsNullOrEmpty(m_strAdPos)) {
                // itemType starts as the enum name and the branches override it; for example
                // Stamina is reported as "Heart", while Ball keeps the enum name and only fills
                // itemId. itemId stays empty for every type except ConsumeItem and Ball.
                string itemType = rewardCostType.ToString();
                string itemId = string.Empty;
                if (CommonDefine.RewardCostType.Cash == rewardCostType) {
                    itemType = "Cash";
                }
                else if (CommonDefine.RewardCostType.Chip == rewardCostType) {
                    itemType = "Chip";
                }
                else if (CommonDefine.RewardCostType.Ticket == rewardCostType) {
                    itemType = "Ticket";
                }
                else if (CommonDefine.RewardCostType.Diamond == rewardCostType) {
                    itemType = "Diamond";
                }
                else if (CommonDefine.RewardCostType.Stamina == rewardCostType) {
                    itemType = "Heart";
                }
                else if (CommonDefine.RewardCostType.ConsumeItem == rewardCostType) {
                    itemType = "Item";
                    itemId = nItemID.ToString();
                }
                else if (CommonDefine.RewardCostType.Ball == rewardCostType) {
                    itemId = nItemID.ToString();
                }

                GameGoliath.Instance.EventVideoAds(m_strAdPos, nCount, itemType, itemId, "get_reward");
            }

            // Only consumable items and balls are added to local state in this handler; other cost
            // types such as Cash or Diamond fall through without a change here.
            switch (rewardCostType) {
                case CommonDefine.RewardCostType.ConsumeItem:
                    // nItemID is cast to the in-game item enum, so it must be a valid item value
                    // for the count to land on the right item.
                    AccountManager.Instance.AddInGameItemCount((CommonDefine.InGameItem)nItemID, nCount);
                    break;

                case CommonDefine.RewardCostType.Ball:
                    EquipmentManager.Instance.AddBall(nItemID);
                    break;

            }

            // The sequence byte from the server becomes the stored reward count for this reward
            // type, replacing rather than incrementing it.
            AccountRewardManager.Instance.SetPeriodicRewardCount((CommonDefine.PeriodicRewardType)btRewardType, btRewardSeq);
            // The callback receives the reward type and is then cleared, so it fires for one
            // successful reply only.
            if (m_notifyPayPeriodicReward != null) {
                m_notifyPayPeriodicReward((CommonDefine.PeriodicRewardType)btRewardType);
                m_notifyPayPeriodicReward = null;
            }


            // Only the progressive reward type refreshes the reward center with the remaining time
            // and closes the touch guard that blocks input while waiting.
            if (CommonDefine.PeriodicRewardType.ePeriodicRewardType_Progressive == rewardType) {
                RewardCenterManager.Instance.OnUpdateContinuedRewardCenter(nRemainTime);
                UIPopupPanelManager.Instance.CloseTouchDefence();
            }

            // Every successful reward ends with the reward popup, after all state updates, so the
            // popup sees the updated counts.
            PopupUI.Instance.OpenRewardPopup(rewardCostType, nCount, nItemID);
        }
        else {
            // The error integer is cast to the common error enum and its name is used as the
            // localization key; the already-received-all case gets a notice title, every other
            // error the generic error title.
            COMMON_ERROR_CODE errorCode = (COMMON_ERROR_CODE)nErrorCode;
            if (COMMON_ERROR_CODE.ERROR_PERIODIC_REWARD_ALREADY_RECEIVED_ALL_REWARD == errorCode) {
                PopupUI.Instance.OpenServerMessage(Localization.Get("PanelPopupFail_Notice"), Localization.Get(errorCode.ToString()), null);
            }
            else {
                PopupUI.Instance.OpenServerMessage(Localization.Get("Error_Title"), Localization.Get(errorCode.ToString()), null);
            }
        }

        return true;
    }

    /// <summary>
    /// Only the first reward in the list reaches the delegate, and the delegate is not cleared, so
    /// it stays registered for later spins.
    /// </summary>
    bool OnNotifyRoulette(HostID remote, RmiContext rmiContext, RouletteResultType resultType, List<CReward> rewardInfo) {
        if (m_rouletteStartAck != null) {
            m_rouletteStartAck(resultType, rewardInfo[0]);
        }
        return true;
    }


    /// <summary>
    /// The caption and message are shown exactly as the server sent them, without localization.
    /// </summary>
    bool OnNotifySystemPopUp(HostID remote, RmiContext rmiContext, string strCation, string strMessage) {
        PopupUI.Instance.OpenServerMessage(strCation, strMessage, null);
        return true;
    }

    /// <summary>
    /// Persistent callback: the search results are forwarded as received and the delegate stays
    /// registered.
    /// </summary>
    bool OnNotifySearchPlayer(HostID remote, RmiContext rmiContext, List<CSearchPlayerInfo> searchPlayers) {
        if (m_searchPlayerAck != null) {
            m_searchPlayerAck(searchPlayers);
        }
        return true;
    }

    /// <summary>
    /// Forwards the ping dictionary as received; the delegate remains set for later ping replies.
    /// </summary>
    bool OnUserPingAck(HostID remote, RmiContext rmiContext, Dictionary<int, int> dicUserPing) {
        if (m_userPingAck != null) {
            m_userPingAck(dicUserPing);
        }

        return true;
    }

    /// <summary>
    /// Adds the m_bIsSkillRollBack flag, set elsewhere, to the server's result so the receiver
    /// knows which kind of rollback was asked for.
    /// </summary>
    bool OnRollBackFrameAck(HostID remote, RmiContext rmiContext, bool bResult, int nStartFrameIdx) {
        if (m_rollBackFrameAck != null) {
            m_rollBackFrameAck(bResult, nStartFrameIdx, m_bIsSkillRollBack);
        }

        // The touch guard is closed even when no delegate is registered, so input is never left
        // blocked by this reply.
        PopupUI.Instance.CloseTouchDefence();

        return true;
    }

    /// <summary>
    /// nMissionID is not forwarded; MissionManager receives only the progress value and completion
    /// flag.
    /// </summary>
    bool OnNotifyMissionProgress(HostID remote, RmiContext rmiContext, int nMissionID, int nProgress, bool bComplete) {
        MissionManager.Instance.NotifyMissionProgress(nProgress, bComplete);

        return true;
    }

    /// <summary>
    /// A failed change is ignored. During the in-game phase the lane is changed for the player with
    /// nPID, and local equipment follows only when that player is this account.
    /// </summary>
    bool OnChangeInGameEquipLaneAck(HostID remote, RmiContext rmiContext, int nPID, bool bResult, int nErrorCode, int nLaneID) {
        if (bResult) {
            if (PhaseManager.Instance.IsInGamePhase(true, false, false)) {
                BowlingPlayerManager.Instance.ChangeLane(nPID, nLaneID);

                if (AccountManager.Instance.PID == nPID) {
                    EquipmentManager.Instance.ChangeLane(nLaneID);
                }
            }
            else {
                EquipmentManager.Instance.ChangeLane(nLaneID);
                if (m_UpdateEquipAckDelegate != null) {
                    m_UpdateEquipAckDelegate();
                }
                m_UpdateEquipAckDelegate = null;

                ShopManager.Instance.EquipLane();
            }
        }

        return true;
    }

    /// <summary>
    /// Same flow as the pin purchase, with lanes, plus a soft-purchase report to AdJustManager
    /// built from the lane id, the cost type, the test-driven price and the account level.
    /// </summary>
    bool OnBuyInGameEquipLaneAck(HostID remote, RmiContext rmiContext, bool bResult, int ErrorCode, int i32LaneID) {
        ShopUI.Instance.ClosePurchasingPopup();
        if (bResult) {
            EquipmentManager.Instance.AddLane(i32LaneID);

            EquipmentManager.Instance.SetCollectEquipmentCollection(i32LaneID, true);
            EquipmentManager.Instance.SetActiveCollectEquipment(i32LaneID, true);

            if (m_UpdateEquipAckDelegate != null) {
                m_UpdateEquipAckDelegate();
            }
            m_UpdateEquipAckDelegate = null;

            ShopManager.Instance.PurchasedLane();

            if (ABTestManager.Instance.IsNewPinLane) {
                ChangeInGameEquipLaneReq(AccountManager.Instance.PID, i32LaneID);
            }
            
            string productId = i32LaneID.ToString();
            string productType = "Lane";
            // The price type defaults to "diamond"; under the new pin-lane test it becomes the
            // lowercased name of the configured soft cost type.
            string hardPriceType = "diamond";
            if (ABTestManager.Instance.IsNewPinLane) {
                hardPriceType = ABTestManager.Instance.GetSoftBuyCostType.ToString();
                hardPriceType = hardPriceType.ToLower();
            }
            int softPurchasePrice = ABTestManager.Instance.GetSoftPurchaseCost;
            int customerLevel = AccountManager.Instance.Level;

            // The fifth argument is passed as a fixed 0 for every lane purchase.
            AdJustManager.Instance.OmSoftPurchase(productId, productType, hardPriceType, softPurchasePrice, 0, customerLevel);
        }

        return true;
    }

    /// <summary>
    /// Records a pin piece reward: the pin is added, becomes the current collect target, and the
    /// slot flags are set for the UI before the new collection string is stored.
    /// </summary>
    bool OnRewardPinPieceAck(HostID remote, RmiContext rmiContext, bool bResult, int ErrorCode, int i32PinID, string strCollection, byte btGainSlot) {

        if (bResult) {
            EquipmentManager.Instance.AddPin(i32PinID);
            EquipmentManager.Instance.CurrentCollectEquipmentId = i32PinID;

            CollectEquipmentInfo cInfo = EquipmentManager.Instance.GetCollectEquipmentInfo(i32PinID);
            // The slot check reads the collection info before SetCollectEquipmentCollection stores
            // the server's string, so IsUnlockNewSlot is true only when btGainSlot was not yet
            // collected before this reward.
            EquipmentManager.Instance.IsUnlockNewSlot = !cInfo.IsCollectSlot(btGainSlot);
            EquipmentManager.Instance.CurrentUnlockSlotNumber = btGainSlot;

            EquipmentManager.Instance.SetCollectEquipmentCollection(i32PinID, strCollection);
            // IsCollectPiece is set last, after all piece state is in place, so anything that
            // reacts to the flag sees the updated slot and collection.
            EquipmentManager.Instance.IsCollectPiece = true;
        }

        return true;
    }

    /// <summary>
    /// Lane version of the pin piece reward with the same order of steps; a failed reply changes
    /// nothing.
    /// </summary>
    bool OnRewardLanePieceAck(HostID remote, RmiContext rmiContext, bool bResult, int ErrorCode, int i32LaneID, string strCollection, byte btGainSlot) {

        if (bResult) {
            EquipmentManager.Instance.AddLane(i32LaneID);
            EquipmentManager.Instance.CurrentCollectEquipmentId = i32LaneID;

            CollectEquipmentInfo cInfo = EquipmentManager.Instance.GetCollectEquipmentInfo(i32LaneID);
            EquipmentManager.Instance.IsUnlockNewSlot = !cInfo.IsCollectSlot(btGainSlot);
            EquipmentManager.Instance.CurrentUnlockSlotNumber = btGainSlot;

            EquipmentManager.Instance.SetCollectEquipmentCollection(i32LaneID, strCollection);
            EquipmentManager.Instance.IsCollectPiece = true;
        }

        return true;
    }

    /// <summary>
    /// The server sends the remaining total, so the local diamond count is replaced rather than
    /// adjusted.
    /// </summary>
    bool OnNotifyChangeDiamond(HostID remote, RmiContext rmiContext, int i32RemainDiamond) {
        AccountManager.Instance.SetDiamond(i32RemainDiamond);

        return true;
    }

    bool OnCashShopEventInfoAck(HostID remote, RmiContext rmiContext, List<CCashShopEventInfo> listCashShopEventInfo) {

        // A null list returns early before the delegate is cleared, so a registered callback stays
        // waiting for the next reply.
        if (null == listCashShopEventInfo) {
            return true;
        }

        ShopUI.Instance.SetCashShopEventInfoz(listCashShopEventInfo);

        // After the shop UI holds the event info, the one-shot callback fires and is cleared.
        if (m_CashShopEventInfoAck != null) {
            m_CashShopEventInfoAck();
        }

        m_CashShopEventInfoAck = null;

        return true;
    }

    /// <summary>
    /// Acknowledged with no local change; the character id and expire time are not used.
    /// </summary>
    bool OnNotifyChangeExpireTimeAck(HostID remote, RmiContext rmiContext, int i32CharId, DateTime dtExpireTime) {

        return true;
    }

    /// <summary>
    /// One-shot: cleared only when it was set, right after it receives the total prize and top
    /// ranks.
    /// </summary>
    bool OnRequestJackpotKingTopRankingAck(HostID remote, RmiContext rmiContext, long i64TotalPrize, Dictionary<byte, CJackpotKingTopRankInfoVer2> DicTopRankInfo) {
        if (null != m_JackpotKingTopRankingAck) {
            m_JackpotKingTopRankingAck(i64TotalPrize, DicTopRankInfo);
            m_JackpotKingTopRankingAck = null;
        }

        return true;
    }

    /// <summary>
    /// Passes the whole season reply through to a one-shot callback and clears it after the call.
    /// </summary>
    bool OnRequestJackpotKingSeasonInfoAck(HostID remote, RmiContext rmiContext, DateTime dtStartDate, DateTime dtEndDate, long i64TotalPrize, Dictionary<byte, CJackpotKingTopRankInfoVer2> DicTopRankInfo, CJackpotKingSeasonHistoryVer2 cHistory, short i16BestScore, short i16PlayCnt) {
        if (null != m_JackpotKingSeasonInfoAck) {
            m_JackpotKingSeasonInfoAck(dtStartDate, dtEndDate, i64TotalPrize, DicTopRankInfo, cHistory, i16BestScore, i16PlayCnt);
            m_JackpotKingSeasonInfoAck = null;
        }

        return true;
    }

    /// <summary>
    /// An error code of 1 counts as success here; the callback then fires once and is cleared.
    /// </summary>
    bool OnJoinJackpotKingGameAck(HostID remote, RmiContext rmiContext, int i32ErrorCode, int i32StageID, Dictionary<byte, int> DicTrickShotPresetID, DateTime dtRefreshPlayTime) {
        if (i32ErrorCode == 1) {
            if (null != m_JoinJackpotKingGameAck) {
                m_JoinJackpotKingGameAck(i32ErrorCode, i32StageID, DicTrickShotPresetID, dtRefreshPlayTime);
                m_JoinJackpotKingGameAck = null;
            }
        }
        else {
            // On failure the touch guard is closed and the error enum name is used as the message
            // key; the join callback stays registered.
            UIPopupPanelManager.Instance.CloseTouchDefence();

            COMMON_ERROR_CODE eError = (COMMON_ERROR_CODE)i32ErrorCode;
            PopupUI.Instance.OpenServerMessage(Localization.Get("Error_Title"), Localization.Get(eError.ToString()), null);
        }

        return true;
    }

    /// <summary>
    /// Same success code of 1 as joining, but this callback is not cleared, so it serves every
    /// frame of a game.
    /// </summary>
    bool OnNotifyNextPlayJackpotKingGame(HostID remote, RmiContext rmiContext, int i32ErrorCode, byte btNextFrame, byte btTurnType) {
        if (i32ErrorCode == 1) {
            if (null != m_NotifyNextPlayJackpotKingGameAck) {
                m_NotifyNextPlayJackpotKingGameAck(i32ErrorCode, btNextFrame, btTurnType);
            }
        }
        else {
            COMMON_ERROR_CODE eError = (COMMON_ERROR_CODE)i32ErrorCode;
            PopupUI.Instance.OpenServerMessage(Localization.Get("Error_Title"), Localization.Get(eError.ToString()), null);
        }

        return true;
    }

    /// <summary>
    /// The end-of-game callback is not cleared either; on any code other than 1 only the error
    /// popup appears.
    /// </summary>
    bool OnNotifyEndJackpotKingGame(HostID remote, RmiContext rmiContext, int i32ErrorCode, short i16Score, int i32RewardChip, COmniataJackpotKing cOmniata) {
        if (i32ErrorCode == 1) {
            if (null != m_NotifyEndJackpotKingGameAck) {
                m_NotifyEndJackpotKingGameAck(i32ErrorCode, i16Score, i32RewardChip, cOmniata);
            }
        }
        else {
            COMMON_ERROR_CODE eError = (COMMON_ERROR_CODE)i32ErrorCode;
            PopupUI.Instance.OpenServerMessage(Localization.Get("Error_Title"), Localization.Get(eError.ToString()), null);
        }

        return true;
    }

    /// <summary>
    /// Persistent callbacks: the record and season notices below fire each time the server sends
    /// them.
    /// </summary>
    bool OnNotifyJackpotKingEntityRecord(HostID remote, RmiContext rmiContext, short i16BestScore, short i16PlayCnt) {
        if (null != m_NotifyJackpotKingEntityRecordAck) {
            m_NotifyJackpotKingEntityRecordAck(i16BestScore, i16PlayCnt);
        }

        return true;
    }

    bool OnNotifyStartJackpotKingSeason(HostID remote, RmiContext rmiContext) {
        if (null != m_NotifyStartJackpotKingSeasonAck) {
            m_NotifyStartJackpotKingSeasonAck();
        }

        return true;
    }

    bool OnNotifyEndJackpotKingSeason(HostID remote, RmiContext rmiContext) {
        if (null != m_NotifyEndJackpotKingSeasonAck) {
            m_NotifyEndJackpotKingSeasonAck();
        }

        return true;
    }

    /// <summary>
    /// One-shot: the leave result is handed over once and the delegate is cleared.
    /// </summary>
    bool OnLeaveJackpotKingGameAck(HostID remote, RmiContext rmiContext, bool bResult) {
        if (null != m_LeaveJackpotKingGameAckDelegate) {
            m_LeaveJackpotKingGameAckDelegate(bResult);
            m_LeaveJackpotKingGameAckDelegate = null;
        }

        return true;
    }

    /// <summary>
    /// Clears the tournament leave callback after calling it, so a later reply without a new
    /// registration does nothing.
    /// </summary>
    bool OnLeaveTournamentAck(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext)
    {
        if(null != m_LeaveTournamentAckDelegate)
        {
            m_LeaveTournamentAckDelegate();
            m_LeaveTournamentAckDelegate = null;
        }

        return true;
    }

    /// <summary>
    /// The bowling rush handlers below all hand their reply to a one-shot delegate and clear it, so
    /// each request needs its own registration.
    /// </summary>
    bool RequestBowlingRushGameInfoAck(HostID remote, RmiContext rmiContext, bool bResult, DateTime dtRefreshPlayTime, short i16RemainPlayCnt, short i16RemainViewADCnt) {
        if (null != m_RequestBowlingRushGameInfoAckDelegate) {
            m_RequestBowlingRushGameInfoAckDelegate(bResult, dtRefreshPlayTime, i16RemainPlayCnt, i16RemainViewADCnt);
            m_RequestBowlingRushGameInfoAckDelegate = null;
        }

        return true;
    }

    bool JoinBowlingRushGameAck(HostID remote, RmiContext rmiContext, int i32ErrorCode) {
        if (null != m_JoinBowlingRushGameAckDelegate) {
            m_JoinBowlingRushGameAckDelegate(i32ErrorCode);
            m_JoinBowlingRushGameAckDelegate = null;
        }

        return true;
    }

    bool EndBowlingRushGameAck(HostID remote, RmiContext rmiContext, int i32ErrorCode, int i32TotalScore, int i32TotalChip) {
        if (null != m_EndBowlingRushGameAckDelegate) {
            m_EndBowlingRushGameAckDelegate(i32ErrorCode, i32TotalScore, i32TotalChip);
            m_EndBowlingRushGameAckDelegate = null;
        }

        return true;
    }

    bool ContinueBowlingRushGameAck(HostID remote, RmiContext rmiContext, int i32ErrorCode) {
        if (null != m_ContinueBowlingRushGameAckDelegate) {
            m_ContinueBowlingRushGameAckDelegate(i32ErrorCode);
            m_ContinueBowlingRushGameAckDelegate = null;
        }

        return true;
    }

    /// <summary>
    /// The result flag goes to a one-shot delegate, which is then cleared.
    /// </summary>
    bool RewardFyberAck(HostID remote, RmiContext rmiContext, bool bResult) {
        if (null != m_RewardFyberAckDelegate) {
            m_RewardFyberAckDelegate(bResult);
            m_RewardFyberAckDelegate = null;
        }

        return true;
    }

    /// <summary>
    /// The server tells the client to move to another game server; the change type, address and
    /// port go to a one-shot delegate that does the switch.
    /// </summary>
    bool ChangeGameServerReq(HostID remote, RmiContext rmiContext, ECHANGE_SERVER_TYPE eChangeServerType, string strServerIP, int i32ServerPort) {
        if (null != m_ChangeGameServerReqDelegate) {
            m_ChangeGameServerReqDelegate(eChangeServerType, strServerIP, i32ServerPort);
            m_ChangeGameServerReqDelegate = null;
        }

        return true;
    }

    /// <summary>
    /// Only the result and error code are forwarded; the item dictionary is not used, and the
    /// delegate stays registered.
    /// </summary>
    bool PayNonExpendableItemAck(HostID remote, RmiContext rmiContext, bool bResult, int i32ErrorCode, Dictionary<string, int> dicPayNonExpendableItem) {
        if (null != m_PayNonExpendableItemAckDelegate) {
            m_PayNonExpendableItemAckDelegate(bResult, i32ErrorCode);
        }

        return true;
    }

    /// <summary>
    /// Forwards the friend id list as received to a persistent callback.
    /// </summary>
    bool OnNotifyLoginPushToFBFriend(HostID remote, RmiContext rmiContext, List<string> listSendFBFriendUIDs) {
        if (null != m_notifyLoginPushToFBFriend) {
            m_notifyLoginPushToFBFriend(listSendFBFriendUIDs);
        }

        return true;
    }
    
    /// <summary>
    /// The popup flag is reset before logout so a later disconnect can open the popup again.
    /// </summary>
    void OnDisconnectOk() {
        m_isOpenDisconnectPopup = false;



        AccountManager.Instance.Logout();
    }



    /// <summary>
    /// Stores server time minus local time; for example, server 10 seconds ahead of the local clock
    /// gives an offset of +10 s, and ServerTime later adds those 10 s to DateTime.Now.
    /// </summary>
    public void SetServerClientTimeSpan(DateTime ServerNowTime) {
        m_serverClientTimeSpan = ServerNowTime - DateTime.Now;
    }

    /// <summary>
    /// Needs a client object, and counts every state other than Disconnected, None and Connecting
    /// as connected, so any later state such as Login qualifies.
    /// </summary>
    public bool IsConnected {
        get {
            if (null == m_client) {
                return false;
            }
            return NetState.Disconnected != m_netState && NetState.None != m_netState && NetState.Connecting != m_netState;
        }
    }

    /// <summary>
    /// Logged in means connected and in exactly the Login state.
    /// </summary>
    public bool IsLogin {
        get {
            if (false == IsConnected) {
                return false;
            }
            return NetState.Login == m_netState;
        }
    }
    /// <summary>
    /// Any lane state other than None counts as being in a lane.
    /// </summary>
    public bool IsInLane {
        get {
            return LaneState.None != m_laneState;
        }
    }

    public NetState CurrentNetState {
        get {
            return m_netState;
        }
    }

    public LaneState CurrentLaneState {
        get {
            return m_laneState;
        }
    }

    /// <summary>
    /// Write-only callback slots: each assignment replaces the previous delegate, and assigning
    /// null turns the callback off; the handlers read the backing fields.
    /// </summary>
    public NotifyBallPathDelegate NotifyBallPath {
        set {
            m_notifyBallPath = value;
        }
    }

    public NotifyPinPathDelegate NotifyPinPath {
        set {
            m_notifyPinPath = value;
        }
    }

    public NotifyNewBallPathDelegate NotifyNewBallPath {
        set {
            m_notifyNewBallPath = value;
        }
    }

    public NotifyTrickShotBallPathDelegate NotifyTrickShotBallPath {
        set {
            m_notifyTrickShotBallPath = value;
        }
    }

    public NotifyNewPinPathDelegate NotifyNewPinPath {
        set {
            m_notifyNewPinPath = value;
        }
    }

    public NotifyBinaryBallRoundDelegate NotifyBinaryRoundPath {
        set {
            m_notifyBinaryRoundPath = value;
        }
    }

    public NotifyChangeStageDelegate SetNotifyChangeStage {
        set {
            m_notifyChangeStage = value;
        }
    }

    public NotifyPlayResultDelegate NotifyPlayResult {
        set {
            m_notifyPlayResult = value;
        }
    }
    public NotifyGameResultDelegate NotifyGameResult {
        set {
            m_notifyGameResult = value;
        }
    }
    public NotifyQuickFireGameResultDelegate NotifyQuickFireResult {
        set {
            m_notifyQuickFireResult = value;
        }
    }

    public NotifyNextPlayerDelegate NotifyNextPlayer {
        set {
            m_notifyNextPlayer = value;
        }
    }

    public JoinTournamentAckDelegate JoinTournamentAck {
        set {
            m_JoinTournamentAck = value;
        }
    }

    public NotifyResultTurnForTournamentDelegate NotifyResultTurnForTournament {
        set {
            m_NotifyResultTurnForTournament = value;
        }
    }

    public NotifyResultMatchForTournamentDelegate NotifyResultMatchForTournament {
        set {
            m_NotifyResultMatchForTournament = value;
        }
    }

    public NotifyStartDeathMatchForTournamentDelegate NotifyStartDeathMatchForTournament {
        set {
            m_NotifyStartDeathMatchForTournament = value;
        }
    }

    public NotifyTournamentMatchHistoryDelegate NotifyTournamentMatchHistory {
        set {
            m_NotifyTournamentMatchHistory = value;
        }
    }

    public NotifyEndTournamentDelegate NotifyEndTournament {
        set {
            m_NotifyEndTournament = value;
        }
    }

    public NotifyResultTournamentDelegate NotifyResultTournament {
        set {
            m_NotifyResultTournament = value;
        }
    }

    public NotifyReadyToStartTournamentMatchDelegate NotifyReadyToStartTournamentMatch {
        set {
            m_NotifyReadyToStartTournamentMatch = value;
        }
    }

    public NotifyStartTournamentMatchDelegate NotifyStartTournamentMatch {
        set {
            m_NotifyStartTournamentMatch = value;
        }
    }

    public JoinLaneAckDelegate JoinLaneAck {
        set {
            m_joinLaneAck = value;
        }
    }

    public ReBattleAckDelegate ReBattleAck {
        set {
            m_reBattleAck = value;
        }
    }

    public NotifyExpiredReBattleWaittingTimeDelegate NotifyExpiredReBattleWaittingTime {
        set {
            m_notifyExpiredReBattleWaittingTime = value;
        }
    }

    public RefreshActorDataAckDelegate RefreshActorDataAck {
        set {
            m_refreshActorDataAck = value;
        }
    }

    public PlaySlotMachineAckDelegate PlaySlotMachineAck {
        set {
            m_playSlotMachineAck = value;
        }
    }

    public HiLowStartAckDelegate HiLowStartAck {
        set {
            m_HiLowStartAck = value;
        }
    }

    public HiLowPlayAckDelegate HiLowPlayAck {
        set {
            m_HiLowPlayAck = value;
        }
    }

    public NotifyHiLowRewardAckDelegate HiLowRewardAck {
        set {
            m_HiLowRewardAck = value;
        }
    }

    public JoinFriendBattleAckDelegate JoinFriendBattleAck {
        set {
            m_joinFriendBattleAck = value;
        }
    }

    public AcceptFriendBattleAckDelegate AcceptFriendBattleAck {
        set {
            m_acceptFriendBattleAck = value;
        }
    }

    public RouletteStartAckDelegate RouletteStartAck {
        set {
            m_rouletteStartAck = value;
        }
    }

    public SearchPlayerAckDelegate SearchPlayerAck {
        set {
            m_searchPlayerAck = value;
        }
    }

    public UserPingAckDelegate UserPingAck {
        set {
            m_userPingAck = value;
        }
    }

    public RollBackFrameAckDelegate RollBackFrameAck {
        set {
            m_rollBackFrameAck = value;
        }
    }

    /// <summary>
    /// Read-only view of the time stamp kept for the last online-friends notification.
    /// </summary>
    public float LastNotifyOnlineFriendsTime {
        get {
            return m_lastNotifyOnlineFriendsTime;
        }
    }

    public NotifyJackpotKingEntityRecordDelegate NotifyJackpotKingEntityRecordAck {
        set {
            m_NotifyJackpotKingEntityRecordAck = value;
        }
    }

    public NotifyStartJackpotKingSeasonDelegate NotifyStartJackpotKingSeasonAck {
        set {
            m_NotifyStartJackpotKingSeasonAck = value;
        }
    }

    public NotifyEndJackpotKingSeasonDelegate NotifyEndJackpotKingSeasonAck {
        set {
            m_NotifyEndJackpotKingSeasonAck = value;
        }
    }

    public NotifyNextPlayJackpotKingGameDelegate NotifyNextPlayJackpotKingGameAck {
        set {
            m_NotifyNextPlayJackpotKingGameAck = value;
        }
    }

    public NotifyEndJackpotKingGameDelegate NotifyEndJackpotKingGameAck {
        set {
            m_NotifyEndJackpotKingGameAck = value;
        }
    }

    public LeaveJackpotKingGameAckDelegate LeaveJackpotKingGameAck {
        set {
            m_LeaveJackpotKingGameAckDelegate = value;
        }
    }

    public RequestBowlingRushGameInfoAckDelegate RequestBowlingRushInfoAck {
        set {
            m_RequestBowlingRushGameInfoAckDelegate = value;
        }
    }

    public JoinBowlingRushGameAckDelegate JoinBowlingRushAck {
        set {
            m_JoinBowlingRushGameAckDelegate = value;
        }
    }

    public EndBowlingRushGameAckDelegate EndBowlingRushAck {
        set {
            m_EndBowlingRushGameAckDelegate = value;
        }
    }

    public ContinueBowlingRushGameAckDelegate ContinueBowlingRushAck {
        set {
            m_ContinueBowlingRushGameAckDelegate = value;
        }
    }

    /// <summary>
    /// Fills the slot read by RewardFyberAck, which clears it after one call.
    /// </summary>
    public RewardFyberAckDelegate deleagteRewardFyberAck {
        set {
            m_RewardFyberAckDelegate = value;
        }
    }

    public ChangeGameServerReqDelegate ChangeGameServerRequest {
        set {
            m_ChangeGameServerReqDelegate = value;
        }
    }

    public BuyInGameEquipBallAckDelegate BuyInGameEquipBallDelegate {
        set {
            m_BuyInGameEquipBallAckDelegate = value;
        }
    }

    public PayNonExpendableItemAckDelegate PayNonExpendableItemDelegate {
        set {
            m_PayNonExpendableItemAckDelegate = value;
        }
    }

    public NotifyLoginPushToFBFriendDelegate NotifyLoginPushToFBFriend {
        set {
            m_notifyLoginPushToFBFriend = value;
        }
    }

    public NotifyPlayQuickFireResultDelegate NotifyPlayQuickFireResult {
        set {
            m_NotifyPlayQuickFireResult = value;
        }
    }
    public NotifyOpponentPlayQuickFireResultDelegate NotifyOpponentPlayQuickFireResult {
        set {
            m_NotifyOpponentPlayQuickFireResult = value;
        }
    }
    


    /// <summary>
    /// Exposes m_isReadyNextServer, which is set outside this part of the class.
    /// </summary>
    public bool IsReadyNextServer {
        get {
            return m_isReadyNextServer;
        }
    }

    /// <summary>
    /// Recomputed on each read from the local clock plus the stored offset, so it tracks the local
    /// clock between updates.
    /// </summary>
    public DateTime ServerTime {
        get {
            return DateTime.Now + m_serverClientTimeSpan;
        }
    }

    /// <summary>
    /// Looked up through PrefabManager on every access rather than cached in a field.
    /// </summary>
    BowlingRail bowlingRail {
        get {
            return PrefabManager.Instance.bowlingRail;
        }
    }
}
