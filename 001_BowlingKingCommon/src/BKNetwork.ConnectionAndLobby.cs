/*
 * Runs the game-server side of the client: connecting and logging in, joining and leaving lanes,
 * sending scores and requests, and applying server messages to the account, equipment, friend,
 * gift and shop managers. InitStub binds one handler per message onto m_stub, and Connect hands
 * that stub to the client together with m_proxy. Two states move in a set order. The net state
 * goes Connecting, Logining, then Login, or Disconnected on a failed login. The lane state goes
 * None on JoinLane, WaitPlayer on a successful join answer, WaitAction in ReadyToStart, Ready and
 * WaitServer in UpdateLane, then Game on the start notice. Every handler returns true whatever the
 * message's result.
 */
using System;
using System.Collections.Generic;
using BKNetworkFrameworkCS;
using BowlingKingCommon;
using GALNEVEX;
using Nettention.Proud;
using UnityEngine;

public partial class BKNetwork : MonoBehaviour
{
    // 로그인에 쓰는 유저 아이디 (Connect 에서 받는다)
    string m_uid = string.Empty;

    #region Stub

    /// <summary>
    /// 서버에서 오는 메시지마다 처리 함수를 stub 에 붙인다. 옛 형식의 잭팟킹 응답(RequestJackpotKingSeasonInfoAck,
    /// RequestJackpotKingTopRankingAck)은 읽는 곳이 없어 붙이지 않는다; 그 처리 함수들은 Ver2 형식을 받는다.
    /// </summary>
    void InitStub()
    {
        // Each line assigns with =, which replaces the stub's handler for that message, so calling
        // InitStub again still leaves exactly one handler per message instead of stacking them.
        m_stub.RequestLoginAck = OnRequestLoginAck;
        m_stub.NotifySendChat = OnNotifySendChat;
        m_stub.JoinLaneAck = OnJoinLaneAck;
        m_stub.ReadyToStartReq = OnReadyToStartReq;
        m_stub.NotifyStartGame = OnNotifyStartGame;
        m_stub.NotifyExpiredReadyTime = OnNotifyExpiredReadyTime;
        m_stub.NotifyExpiredStartAckTime = OnNotifyExpiredStartAckTime;
        m_stub.NotifyPlayerLeave = OnNotifyPlayerLeave;
        m_stub.NotifyExpiredRemainTime = OnNotifyExpiredRemainTime;
        m_stub.ReBattleAck = OnReBattle;
        m_stub.NotifyExpiredReBattleWaittingTime = OnNotifyExpiredReBattleWaittingTime;
        m_stub.UseItemAck = OnUseItemAck;
        m_stub.NotifyBallPath = OnNotifyBallPath;
        m_stub.NotifyPinPath = OnNotifyPinPath;
        m_stub.NotifyPlayResult = OnNotifyPlayResult;
        m_stub.NotifyNextPlayer = OnNotifyNextPlayer;
        m_stub.NotifyGameResult = OnNotifyGameResult;
        m_stub.NotifyChangeChip = OnNotifyChangeChip;
        m_stub.NotifyChangeGold = OnNotifyChangeGold;
        m_stub.NotifyChangeExp = OnNotifyChangeExp;
        m_stub.NotifyLevelUp = OnNotifyLevelUp;
        m_stub.NotifyChangeTicket = OnNotifyChangeTicket;
        m_stub.NotifyChangeLadderPoint = OnNotifyChangeLadderPoint;
        m_stub.NotifyChangeGrade = OnNotifyChangeGrade;
        m_stub.StageUserCntAck = OnStageUserCntAck;
        m_stub.NotifyBinaryBallPath = OnNotifyBinaryBallPath;
        m_stub.NotifyBinaryPinPath = OnNotifyBinaryPinPath;
        m_stub.RefreshActorDataAck = OnRefreshActorDataAck;
        m_stub.PlaySlotMachineAck = OnPlaySlotMachineAck;
        m_stub.CollectChipAck = OnCollectChipAck;
        m_stub.NotifyPayReward = OnNotifyPayReward;
        m_stub.NotifyAchievementComplete = OnNotifyAchievementComplete;
        m_stub.SendFriendsInfo = OnSendFriendsInfo;
        m_stub.NotifyOnlineFriends = OnNotifyOnlineFriends;
        m_stub.NotifyChangeFriendOnlineState = OnNotifyChangeFriendOnlineState;
        m_stub.InviteInGameFriendAck = OnInviteInGameFriendAck;
        m_stub.AcceptInviteInGameFriendAck = OnAcceptInviteInGameFriendAck;
        m_stub.RefuseInviteInGameFriendAck = OnRefuseInviteInGameFriendAck;
        m_stub.BlockFriendAck = OnBlockFriendAck;
        m_stub.UnBlockFriendAck = OnUnBlockFriendAck;
        m_stub.JoinFriendBattleAck = OnJoinFriendBattleAck;
        m_stub.NotifyReceiveFriendBattle = OnNotifyReceiveFriendBattle;
        m_stub.AcceptFriendBattleAck = OnAcceptFriendBattleAck;
        m_stub.RefuseFriendBattleAck = OnRefuseFriendBattleAck;
        m_stub.NotifyRefuseFriendBattle = OnNotifyRefuseFriendBattle;
        m_stub.NotifyExpiredFriendBattleWaittingTime = OnNotifyExpiredFriendBattleWaittingTime;
        m_stub.NotifyCancelFriendBattleByRequester = OnNotifyCancelFriendBattleByRequester;
        m_stub.ChangeInGameEquipBallAck = OnChangeInGameEquipBallAck;
        m_stub.NotifyRankingSeasonInfoAck = OnNotifyRankingSeasonInfoAck;
        m_stub.NotifyPlayerRankingInfoAck = OnNotifyPlayerRankingInfoAck;
        m_stub.NotifyRankingList = OnNotifyRankingList;
        m_stub.NotifyPlayerRankingHistoryAck = OnNotifyPlayerRankingHistoryAck;
        m_stub.NotifyPayPeriodicReward = OnNotifyPayPeriodicReward;
        m_stub.NotifyNewBallPath = OnNotifyNewBallPath;
        m_stub.NotifyNewPinPath = OnNotifyNewPinPath;
        m_stub.NotifyBinaryRoundPath = OnNotifyBinaryRoundPath;
        m_stub.NotifyMoveGameServer = OnNotifyMoveGameServer;
        m_stub.NotifyRoulette = OnNotifyRoulette;
        m_stub.NotifySingleStagePlayInfo = OnNotifySingleStagePlayInfo;
        m_stub.BuyInGameEquipBallAck = OnBuyInGameEquipBallAck;
        m_stub.NotifyChangeConsumeItem = OnNotifyChangeConsumeItem;
        m_stub.NotifySystemPopUp = OnNotifySystemPopUp;
        m_stub.NotifySearchPlayer = OnNotifySearchPlayer;
        m_stub.UserPingAck = OnUserPingAck;
        m_stub.RollBackFrameAck = OnRollBackFrameAck;
        m_stub.ChangeInGameEquipPinAck = OnChangeInGameEquipPinAck;
        m_stub.BuyInGameEquipPinAck = OnBuyInGameEquipPinAck;
        m_stub.NotifyMissionProgress = OnNotifyMissionProgress;
        m_stub.ChangeInGameEquipLaneAck = OnChangeInGameEquipLaneAck;
        m_stub.BuyInGameEquipLaneAck = OnBuyInGameEquipLaneAck;
        m_stub.RewardPinPieceAck = OnRewardPinPieceAck;
        m_stub.RewardLanePieceAck = OnRewardLanePieceAck;
        m_stub.NotifyChangeDiamond = OnNotifyChangeDiamond;
        m_stub.MiniGameHiLowStartAck = OnHiLowStartAck;
        m_stub.MiniGameHiLowPlayAck = OnMiniGameHiLowPlayAck;
        m_stub.NotifyMiniGameHiLowRewardAck = OnHiLowRewardAck;
        m_stub.NotifyUseItemSkillAck = OnUseSkillAck;
        m_stub.NotifyChangeStaminaAck = OnNotifyChangeStaminaAck;
        m_stub.NotifyWeeklyChallengeInfo = OnNotifyWeeklyChallengeInfoAck;
        m_stub.NotifyWeeklyChallengeState = OnNotifyWeeklyChallengeStateAck;
        m_stub.NotifyWeeklyChallengeReward = OnNotifyWeeklyChallengeReward;
        m_stub.NotifyWeeklyChallengeJoinWait = OnNotifyWeeklyChallengeJoinWait;
        m_stub.BuyCashStepCheckAck = OnBuyCashStepCheckAck;
        m_stub.BuyCashStepApplyAck = OnBuyCashStepApplyAck;
        m_stub.NotifyGiftBoxAck = OnNotifyGiftBoxAck;
        m_stub.NotifyInsertGift = OnNotifyInsertGift;
        m_stub.GiftBoxRecvAck = OnGiftBoxRecvAck;
        m_stub.GiftBoxSendAck = OnGiftBoxSendAck;
        m_stub.GiftBoxPesterAck = OnGiftBoxPesterAck;
        m_stub.NotifyChangeExpireTimeAck = OnNotifyChangeExpireTimeAck;
        m_stub.NotifyWeeklyChallengeFriendState = OnNotifyWeeklyChallengeFriendState;
        m_stub.CashShopEventInfoAck = OnCashShopEventInfoAck;
        m_stub.NotifyFacebookInviteFriendResult = OnNotifyFacebookInviteFriendResult;
        m_stub.JoinJackpotKingGameAck = OnJoinJackpotKingGameAck;
        m_stub.NotifyNextPlayJackpotKingGame = OnNotifyNextPlayJackpotKingGame;
        m_stub.NotifyEndJackpotKingGame = OnNotifyEndJackpotKingGame;
        m_stub.NotifyJackpotKingEntityRecord = OnNotifyJackpotKingEntityRecord;
        m_stub.NotifyStartJackpotKingSeason = OnNotifyStartJackpotKingSeason;
        m_stub.NotifyEndJackpotKingSeason = OnNotifyEndJackpotKingSeason;
        m_stub.LeaveJackpotKingGameAck = OnLeaveJackpotKingGameAck;
        m_stub.NotifyStartTournamentMatch = OnNotifyStartTournamentMatch;
        m_stub.NotifyBinaryTurnPathForTournament = OnNotifyBinaryTurnPathForTournament;
        m_stub.NotifyResultTurnForTournament = OnNotifyResultTurnForTournament;
        m_stub.NotifyStartDeathMatchForTournament = OnNotifyStartDeathMatchForTournament;
        m_stub.NotifyResultMatchForTournament = OnNotifyResultMatchForTournament;
        m_stub.NotifyResultTournament = OnNotifyResultTournament;
        m_stub.NotifyEndTournament = OnNotifyEndTournament;
        m_stub.NotifyReadyToStartTournamentMatch = OnNotifyReadyToStartTournamentMatch;
        m_stub.NotifyThrowBallPathForTournament = OnNotifyThrowBallPathForTournament;
        m_stub.NotifyFallPinPathForTournament = OnNotifyFallPinPathForTournament;
        m_stub.NotifyTournamentMatchHistory = OnNotifyTournamentMatchHistory;
        m_stub.JoinTournamentAck = OnJoinTournamentAck;
        m_stub.NotifyCompleteJoinTournament = OnNotifyCompleteJoinTournament;
        m_stub.NotifyChangeTournament2RoundTicket = OnNotifyChangeTournament2RoundTicket;
        m_stub.NotifyNewBallPathForTrickShot = OnNotifyNewBallPathForTrickShot;
        m_stub.RequestBowlingRushGameInfoAck = RequestBowlingRushGameInfoAck;
        m_stub.ContinueBowlingRushGameAck = ContinueBowlingRushGameAck;
        m_stub.JoinBowlingRushGameAck = JoinBowlingRushGameAck;
        m_stub.EndBowlingRushGameAck = EndBowlingRushGameAck;
        m_stub.RequestJackpotKingSeasonInfoAckVer2 = OnRequestJackpotKingSeasonInfoAck;
        m_stub.RequestJackpotKingTopRankingAckVer2 = OnRequestJackpotKingTopRankingAck;
        m_stub.RewardFyberAck = RewardFyberAck;
        m_stub.ChangeGameServerReq = ChangeGameServerReq;
        m_stub.ChallengeSagaSynchronizationAck = OnChallengeSagaSynchronizationAck;
        m_stub.JoinChallengeSagaGameAck = OnJoinChallengeSagaGameAck;
        m_stub.EndChallengeSagaGameAck = OnEndChallengeSagaGameAck;
        m_stub.ContinueChallengeSagaGameAck = OnContinueChallengeSagaGameAck;
        m_stub.SearchChallengeSagaMapInfoAck = OnSearchChallengeSagaMapInfoAck;
        m_stub.RestoreReceiptAck = OnRestoreReceiptAck;
        // ReadyToStartVer2Req and ReadyToStartReq both end in ReadyToStart, so the lane moves
        // through the same states whichever form the server sends.
        m_stub.ReadyToStartVer2Req = OnReadyToStartVer2Req;
        m_stub.NotifyStartTournamentMatchVer2 = OnNotifyStartTournamentMatchVer2;
        m_stub.BuyEquipGroupAck = OnBuyEquipGroupAck;
        m_stub.ChangeEquipGroupAck = OnChangeEquipGroupAck;
        m_stub.ChangeEquipInteriorAck = OnChangeEquipInteriorAck;
        m_stub.PayNonExpendableItemAck = PayNonExpendableItemAck;
        m_stub.NotifyChangeStage = OnNotifyChangeStage;
        m_stub.NotifyLoginPushToFBFriend = OnNotifyLoginPushToFBFriend;
        // The Ver2 online list is turned into the older UID-to-stage dictionary and handled by the
        // same code as NotifyOnlineFriends.
        m_stub.NotifyOnlineFriendsVer2 = OnNotifyOnlineFriendsVer2;
        m_stub.NotifyAbsentMessageFriend = OnNotifyAbsentMessageFriend;
        m_stub.NotifyPlayPinExpansionResult = OnNotifyPlayPinExpansionResult;
        m_stub.NotifyStartQuickFireGame = OnNotifyStartQuickFireGame;
        m_stub.NotifyPlayQuickFireResult = OnNotifyPlayQuickFireResult;
        m_stub.NotifyOpponentPlayQuickFireResult = OnNotifyOpponentPlayQuickFireResult;
        m_stub.NotifyQuickFireGameResult = OnNotifyQuickFireGameResult;
        m_stub.NotifyFirstPurchaseState = OnNotifyFirstPurchaseState;
    }

    #endregion

    #region Connect / Login

    /// <summary>
    /// Stores uid for Login, which sends it later together with the account token, and starts the
    /// connection with the proxy and stub attached.
    /// </summary>
    public void Connect(string uid, string ip, int port)
    {
        // Client 는 None 상태에서 한 번만 접속할 수 있으므로, 이미 쓴 Client 는 닫아 정리하고 새로 만든다.
        if (m_netState != NetState.None)
        {
            m_client.Close();
            // FrameMove runs once after Close so the old client handles its close before Init is
            // called.
            m_client.FrameMove();
            Init();
        }

        m_uid = uid;

        UnBrokenSocket.ConnectionParam param = new UnBrokenSocket.ConnectionParam();
        param.param.serverIP = ip;
        // The port is cast to ushort, so a value outside 0 to 65535 wraps; 65536 becomes 0 and
        // 70000 becomes 4464.
        param.param.serverPort = (ushort)port;
        // Attaching m_stub is what routes this connection's incoming messages to the handlers
        // bound in InitStub; m_proxy carries the outgoing calls made by the request methods.
        param.attachProxy = m_proxy;
        param.attachStub = m_stub;

        ChangeNetState(NetState.Connecting);
        m_client.Connection(param);
    }

    public void Disconnect()
    {
        // 상태를 먼저 바꾼다. Close 가 부르는 OnLeaveServer 는 다시 여기로 오지만, 닫힌 Client 의 Close 는 아무것도 하지 않는다.
        ChangeNetState(NetState.Disconnected);
        m_client.Close();
    }

    /// <summary>
    /// Sends the uid stored by Connect with the token and the returning-user flag from
    /// AccountManager. The answer comes to OnRequestLoginAck, which either loads the account and
    /// sets Login or disconnects.
    /// </summary>
    void Login()
    {
        ChangeNetState(NetState.Logining);

        m_proxy.RequestLoginVer2(HostID.HostID_Server,
            RmiContext.SecureReliableSend,
            m_uid,
            AccountManager.Instance.Token,
            AccountManager.Instance.IsReTurn);
    }

    /// <summary>
    /// Both setters only assign the field and notify nothing, so other code sees a change the next
    /// time it reads the state, as UpdateLane does on its next frame.
    /// </summary>
    void ChangeNetState(NetState state)
    {
        m_netState = state;
    }

    void ChangeLaneState(LaneState state)
    {
        m_laneState = state;
    }

    /// <summary>
    /// 매 프레임: 입장 연출이 끝나면 Ready, 핀이 안정되면 서버에 준비 완료를 알리고 시작(NotifyStartGame)을 기다린다.
    /// </summary>
    void UpdateLane()
    {
        // Each call advances at most one step, so going from WaitAction to WaitServer takes at
        // least two frames. The ready-action flag is checked first, then the game-ready flag, and
        // each is read only in its own state.
        if (m_laneState == LaneState.WaitAction && m_isGameReadyActionComplete)
        {
            ChangeLaneState(LaneState.Ready);
        }
        else if (m_laneState == LaneState.Ready && m_isGameReadyComplete)
        {
            // Sent once per game: WaitServer matches neither branch, so this line is not reached
            // again until ReadyToStart sets WaitAction once more.
            m_proxy.ReadyToStartAck(HostID.HostID_Server, RmiContext.SecureReliableSend, AccountManager.Instance.PID, true);
            ChangeLaneState(LaneState.WaitServer);
        }
    }

    #endregion

    #region Client Event

    void OnChangeServerBegin(DateTime time)
    {
        // 서버 이동 중에는 로그인 상태가 아니다. 새 서버에 붙으면 OnJoinServerComplete 가 다시 로그인한다.
        ChangeNetState(NetState.ChangeServer);
    }

    void OnChangeServerEnd(DateTime time)
    {
    }

    void OnReConnectionProc(UnBrokenSocket.ConnectionParam param)
    {
        // 재접속과 서버 이동 모두 여기서 다시 붙인다.
        m_client.ReConnection(param);
    }

    void OnUnHappyNetworkBegin(DateTime startTime)
    {
        // The unstable-network panel is optional; with none assigned, both the begin and the end
        // events do nothing.
        if (panelNetworkUnstable != null)
        {
            UIPopupPanelManager.Play(panelNetworkUnstable);
        }
    }

    void OnUnHappyNetworkEnd(DateTime startTime, DateTime endTime)
    {
        if (panelNetworkUnstable != null)
        {
            panelNetworkUnstable.Out();
        }
    }

    void OnNoRmiProcessed(RmiID rmiID)
    {
    }

    #endregion

    #region Request

    public void JoinLane(CommonDefine.GameMode gameMode, int nStageID, bool bIsNewJoin, int i32ChallengeID)
    {
        // 서버의 게임 종류로 보낸다.
        eGameMode eMode = eGameMode.NormalBattle;
        // The checks run in order, so TrickShot, Quickfire and Single come before the pin-100
        // matching check. Any other mode stays NormalBattle unless IsMatchingPin100 is true, in
        // which case it becomes PinExpansionBattle.
        if (gameMode == CommonDefine.GameMode.TrickShot)
            eMode = eGameMode.TrickShotBattle;
        else if (gameMode == CommonDefine.GameMode.Quickfire)
            eMode = eGameMode.QuickFire;
        else if (gameMode == CommonDefine.GameMode.Single)
            eMode = eGameMode.WeeklyChallenge;
        else if (GameManager.Instance.IsMatchingPin100())
            eMode = eGameMode.PinExpansionBattle;

        // 응답(JoinLaneAck)이 오기 전까지 레인은 None 이다.
        ChangeLaneState(LaneState.None);

        // The mode goes as a byte together with the stage, the new-join flag, a fixed false and
        // the challenge ID. The answer arrives in OnJoinLaneAck, which sets WaitPlayer on success.
        m_proxy.JoinLaneReq(HostID.HostID_Server,
            RmiContext.SecureReliableSend,
            (byte)eMode,
            nStageID,
            bIsNewJoin,
            false,
            i32ChallengeID);
    }

    public void LeaveLane()
    {
        // 상대가 정해지기 전이면 대기를 취소하고, 그 뒤면 레인을 나간다.
        if (m_laneState == LaneState.None || m_laneState == LaneState.WaitPlayer)
            m_proxy.NotifyCancelJoinLane(HostID.HostID_Server, RmiContext.SecureReliableSend, AccountManager.Instance.PID);
        else
            m_proxy.NotifyLeaveLane(HostID.HostID_Server, RmiContext.SecureReliableSend, AccountManager.Instance.PID);

        // The lane state is reset at once, without waiting for any answer to the cancel or leave
        // message.
        ChangeLaneState(LaneState.None);
    }

    /// <summary>
    /// Turn type, score and fall count are cast to byte, so any value above 255 wraps. The bool
    /// array is copied into a new list for the call, so a null pinState throws before anything is
    /// sent.
    /// </summary>
    public void SendScore(int nTurnType, int nScore, int nPinFallCount, bool[] pinState, bool isGutter)
    {
        m_proxy.SendScore(HostID.HostID_Server,
            RmiContext.SecureReliableSend,
            AccountManager.Instance.PID,
            (byte)nTurnType,
            (byte)nScore,
            (byte)nPinFallCount,
            new List<bool>(pinState),
            isGutter);
    }

    /// <summary>
    /// Same as SendScore except that pin states are given as bytes and copied into a list; no range
    /// check is made on the turn type or score here.
    /// </summary>
    public void SendScore_PinExpansion(int nTurnType, int nScore, int nPinFallCount, IEnumerable<byte> pinState, bool isGutter)
    {
        m_proxy.SendScore_PinExpansion(HostID.HostID_Server,
            RmiContext.SecureReliableSend,
            AccountManager.Instance.PID,
            (byte)nTurnType,
            (byte)nScore,
            (byte)nPinFallCount,
            new List<byte>(pinState),
            isGutter);
    }

    public void SendScore_QuickFire(int nPinFallCount, bool[] pinState, bool isGutter)
    {
        // 퀵파이어는 핀 상태를 byte 로 보낸다 (서 있으면 1).
        List<byte> listPinState = new List<byte>();
        // The list keeps the array's order and length; for example {true, false, true} is sent as
        // 1, 0, 1.
        foreach (bool state in pinState)
            listPinState.Add(state ? (byte)1 : (byte)0);

        // No score or turn type is sent for quick fire; the running total comes back through
        // OnNotifyPlayQuickFireResult.
        m_proxy.SendScore_QuickFire(HostID.HostID_Server, RmiContext.SecureReliableSend, AccountManager.Instance.PID, (byte)nPinFallCount, listPinState, isGutter);
    }

    public void SendChat(string strMessage)
    {
        m_proxy.SendChat(HostID.HostID_Server, RmiContext.SecureReliableSend, AccountManager.Instance.PID, strMessage);
    }

    /// <summary>
    /// The item enum goes as int. The answer reaches the m_useItemAck subscriber through
    /// OnUseItemAck, without its error code.
    /// </summary>
    public void UseItem(CommonDefine.InGameItem item, bool isPurchase)
    {
        m_proxy.UseItemReq(HostID.HostID_Server, RmiContext.SecureReliableSend, AccountManager.Instance.PID, (int)item, isPurchase);
    }

    public void StageUserCntReq()
    {
        m_proxy.StageUserCntReq(HostID.HostID_Server, RmiContext.SecureReliableSend);
    }

    /// <summary>
    /// The round is cast to byte. The answer reaches m_JoinTournamentAck, which is called once and
    /// then cleared.
    /// </summary>
    public void JoinTournamentReq(int i32StageID, int nRound)
    {
        m_proxy.JoinTournamentReq(HostID.HostID_Server, RmiContext.SecureReliableSend, i32StageID, (byte)nRound);
    }

    public void NotifyTurnScoreForTournament(int nFallPinCount, bool[] pinState, bool isGutter)
    {
        m_proxy.NotifyTurnScoreForTournament(HostID.HostID_Server, RmiContext.SecureReliableSend, (byte)nFallPinCount, new List<bool>(pinState), isGutter);
    }

    public void NotifyLeaveTournament(int i32MatchID, bool bLeaveTournament)
    {
        m_proxy.NotifyLeaveTournament(HostID.HostID_Server, RmiContext.SecureReliableSend, i32MatchID, bLeaveTournament);
    }

    public void NotifyFirstPurchase()
    {
        m_proxy.NotifyFirstPurchase(HostID.HostID_Server, RmiContext.SecureReliableSend);
    }

    #endregion

    // 서버 에러 코드의 이름을 로컬라이즈 키로 쓴다.
    void OpenErrorMessage(int nErrorCode)
    {
        // For a code with no matching enum member, ToString gives the number itself, for example
        // "12345", and that string is then used as the localization key.
        COMMON_ERROR_CODE eError = (COMMON_ERROR_CODE)nErrorCode;
        PopupUI.Instance.OpenServerMessage(Localization.Get("Error_Title"), Localization.Get(eError.ToString()), null);
    }

    #region Login / Lane

    bool OnRequestLoginAck(HostID remote, RmiContext rmiContext, bool bResult, CActorInfo MyCharInfo, List<CAchievementInProgress> listAchievementInProgress, DateTime serverTime, bool bIsViewADForJackpotKing, CActorInfo_Extra ActorInfo_Extra)
    {
        // 로그인 실패: 끊어서 PhaseTitle 이 Disconnected 를 보게 한다.
        if (bResult == false)
        {
            Disconnect();
            return true;
        }

        SetServerClientTimeSpan(serverTime);

        AccountManager account = AccountManager.Instance;
        account.ActorID = MyCharInfo.m_i32ActorID;
        account.SetCountryCode(MyCharInfo.m_strCountryCode);
        account.Level = MyCharInfo.m_i32Level;
        account.Exp = MyCharInfo.m_i32Exp;
        account.Chip = MyCharInfo.m_i64Chip;
        account.Cash = MyCharInfo.m_i64Cash;
        account.Diamond = MyCharInfo.m_i32Diamond;
        account.Ticket = MyCharInfo.m_i32Ticket;
        account.SetStamina(MyCharInfo.m_i32Stamina);
        // LoginChip, LoginCash and LoginTicket copy the same login values into separate fields, so
        // later changes to Chip, Cash and Ticket leave them as a record of the amounts at login.
        account.LoginChip = MyCharInfo.m_i64Chip;
        account.LoginCash = MyCharInfo.m_i64Cash;
        account.LoginTicket = MyCharInfo.m_i32Ticket;
        account.SetTutorialCount(ActorInfo_Extra.m_i32BeginnerTutorialCount, ActorInfo_Extra.m_i32ChallengeTutorialCount, ActorInfo_Extra.m_bIsMatchingPlayWin);

        // 업적 완료 목록과 진행률
        AchievementManager.Instance.LoadCompleteAchievementList(ActorInfo_Extra.m_listCompleteAchievement.ToArray());
        // Two parallel arrays of equal length: index i holds the i-th in-progress achievement's ID
        // and its progress. With no achievements in progress both are empty and are still passed
        // on.
        int[] listID = new int[listAchievementInProgress.Count];
        int[] listProgress = new int[listAchievementInProgress.Count];
        for (int i = 0; i < listAchievementInProgress.Count; ++i)
        {
            listID[i] = listAchievementInProgress[i].i32AchievementID;
            listProgress[i] = listAchievementInProgress[i].i32Progress;
        }
        AchievementManager.Instance.LoadProgressAchievementList(listID, listProgress);

        RewardCenterManager.Instance.LoadInfo(ActorInfo_Extra.m_cPeriodicRewardInfo);

        // 가진 장비를 넣고 장착한 것을 고른다 (AccountManager.LoadOffline 처럼). 가진 핀과 레인은 컬렉션에서 활성.
        EquipmentManager equipment = EquipmentManager.Instance;
        // Balls are only added, while pins and lanes are added and marked active in the
        // collection. The three Change calls run after every Add, so the equipped IDs are applied
        // once the owned lists are filled.
        ActorInfo_Extra.m_listBallID.ForEach(id => equipment.AddBall(id));
        ActorInfo_Extra.m_listPinID.ForEach(id => { equipment.AddPin(id); equipment.SetActiveCollectEquipment(id, true); });
        ActorInfo_Extra.m_listLaneID.ForEach(id => { equipment.AddLane(id); equipment.SetActiveCollectEquipment(id, true); });
        equipment.ChangeBall(ActorInfo_Extra.m_cEquipBall.m_i32BallID);
        equipment.ChangePin(ActorInfo_Extra.m_cEquipPin.m_i32ID);
        equipment.ChangeLane(ActorInfo_Extra.m_cEquipLane.m_i32ID);

        JackpotKingUI._bIsViewADForJackpotKing = bIsViewADForJackpotKing;

        // 친구 목록은 이 계정의 것으로 다시 받는다 (앞서 로그인한 계정의 목록이 남지 않도록).
        FriendManager.Instance.UpdateFriendInfo();

        // Login is set last, after account, achievement, reward, equipment and friend data are
        // applied, so the Login state means all of it has been loaded from this reply.
        ChangeNetState(NetState.Login);

        return true;
    }

    bool OnJoinLaneAck(HostID remote, RmiContext rmiContext, bool bResult, int nErrorCode)
    {
        // 성공하면 상대를 기다린다. 실패하면 None 그대로 두고 구독자가 처리한다.
        if (bResult)
        {
            ChangeLaneState(LaneState.WaitPlayer);
        }

        // The subscriber is called on failure too and is not cleared, so it keeps receiving every
        // later join answer until it is replaced.
        if (m_joinLaneAck != null)
        {
            m_joinLaneAck(bResult, nErrorCode);
        }

        return true;
    }

    /// <summary>
    /// 상대가 정해졌다: 상대 정보, 장애물/물음표 상자 프리셋, 미션, 보너스 배율을 세팅하고 입장 연출(WaitAction)로 간다.
    /// </summary>
    bool OnReadyToStartReq(HostID remote, RmiContext rmiContext, CActorInfo_Opponent OpponentInfo, CEquipBallInfo EquipBall, CEquipPinInfo EquipPin, CEquipLaneInfo EquipLane, int nCompleteAchievementCnt, List<int> listCompleteAchievement, Dictionary<byte, int> dicTrickShotPreset, Dictionary<byte, int> dicQuestionBoxPreset, int nMissionID, int nJackpotRate, int i32TotalTournamentPlayCnt, int i32TotalTournamentWonCnt)
    {
        // Opponent data is stored only when the PID differs from this account's, so a message
        // carrying this player's own PID leaves the opponent slot unchanged.
        if (OpponentInfo.m_i32PID != AccountManager.Instance.PID)
        {
            // The first argument is true for an AI opponent. The interior argument is 0 because
            // this form of the message carries no interior.
            BowlingPlayerManager.Instance.SetPlayerInfo(OpponentInfo.m_btActorType == (byte)BowlingKingCommon.ActorType.AI,
                OpponentInfo.m_strUID, OpponentInfo.m_i32PID, OpponentInfo.m_i32Level, OpponentInfo.m_i32Exp, OpponentInfo.m_strNickName,
                OpponentInfo.m_i64Chip, OpponentInfo.m_strCountryCode, EquipBall.m_i32BallID, EquipPin.m_i32ID, EquipLane.m_i32ID, 0,
                OpponentInfo.m_i32GameCount_Won, OpponentInfo.m_i32GameCount_Total, OpponentInfo.m_i32LocalWinStreak, OpponentInfo.m_i32WinStreak,
                OpponentInfo.m_i64TotalGainChip, OpponentInfo.m_bIsSwitchAccount, OpponentInfo.m_strFacebookUID, OpponentInfo.m_byteRankingTier,
                OpponentInfo.m_i32Ranking, OpponentInfo.m_i64Score, OpponentInfo.m_bNationalTeamMember, OpponentInfo.m_i32MainLeagueID,
                OpponentInfo.m_i32SubLeagueID, OpponentInfo.m_i32ActorID, i32TotalTournamentPlayCnt, i32TotalTournamentWonCnt);
        }

        // nJackpotRate is passed on as the bonus rate, which ReadyToStart stores with the current
        // chip amounts.
        ReadyToStart(nCompleteAchievementCnt, listCompleteAchievement, dicTrickShotPreset, dicQuestionBoxPreset, nMissionID, nJackpotRate);

        return true;
    }

    bool OnReadyToStartVer2Req(HostID remote, RmiContext rmiContext, CActorInfo_Opponent OpponentInfo, CEquipBallInfo EquipBall, CEquipPinInfo EquipPin, CEquipLaneInfo EquipLane, int nCompleteAchievementCnt, List<int> listCompleteAchievement, Dictionary<byte, int> dicTrickShotPreset, Dictionary<byte, int> dicQuestionBoxPreset, int nMissionID, List<CGameRecordForProfile> listOpponentGameRecordForProfile, CEquipInteriorInfo InteriorInfo, byte btDefenderNormalCode, byte btDefenderFallCode)
    {
        if (OpponentInfo.m_i32PID != AccountManager.Instance.PID)
        {
            // Unlike the older form, this one carries the opponent's interior and game records
            // instead of the two tournament counts.
            BowlingPlayerManager.Instance.SetPlayerInfo(OpponentInfo.m_btActorType == (byte)BowlingKingCommon.ActorType.AI,
                OpponentInfo.m_strUID, OpponentInfo.m_i32PID, OpponentInfo.m_i32Level, OpponentInfo.m_i32Exp, OpponentInfo.m_strNickName,
                OpponentInfo.m_i64Chip, OpponentInfo.m_strCountryCode, EquipBall.m_i32BallID, EquipPin.m_i32ID, EquipLane.m_i32ID, InteriorInfo.m_i32InteriorID,
                OpponentInfo.m_i32GameCount_Won, OpponentInfo.m_i32GameCount_Total, OpponentInfo.m_i32LocalWinStreak, OpponentInfo.m_i32WinStreak,
                OpponentInfo.m_i64TotalGainChip, OpponentInfo.m_bIsSwitchAccount, OpponentInfo.m_strFacebookUID, OpponentInfo.m_byteRankingTier,
                OpponentInfo.m_i32Ranking, OpponentInfo.m_i64Score, OpponentInfo.m_bNationalTeamMember, OpponentInfo.m_i32MainLeagueID,
                OpponentInfo.m_i32SubLeagueID, OpponentInfo.m_i32ActorID, listOpponentGameRecordForProfile);

            // 상대 플레이어의 인테리어와 레인에 따른 스테이지 에셋을 표시한다.
            StageLoader.Instance.SetStageRivalAssetID(InteriorInfo.m_i32InteriorID, EquipLane.m_i32ID, GameManager.Instance.IsMatchingPin100());
        }

        // The defender codes are stored whether or not the opponent block above ran.
        AccountStatisticsManager.Instance.DefenderNormalCode = btDefenderNormalCode;
        AccountStatisticsManager.Instance.DefenderFallCode = btDefenderFallCode;

        // 이 버전에는 보너스 배율이 없다.
        ReadyToStart(nCompleteAchievementCnt, listCompleteAchievement, dicTrickShotPreset, dicQuestionBoxPreset, nMissionID, 0);

        return true;
    }

    void ReadyToStart(int nCompleteAchievementCnt, List<int> listCompleteAchievement, Dictionary<byte, int> dicTrickShotPreset, Dictionary<byte, int> dicQuestionBoxPreset, int nMissionID, int nBonusRate)
    {
        // 준비 완료 플래그를 지우고 새 준비를 시작한다 (재대결도 여기로 온다).
        InitGame();

        // The managers are set up for the new game before the lane state changes, so everything
        // they need is in place by the time UpdateLane acts on WaitAction.
        AchievementManager.Instance.SetOpponentClearInfo(nCompleteAchievementCnt, listCompleteAchievement);
        HurdleManager.Instance.StartGame(dicTrickShotPreset);
        QuestionBoxManager.Instance.StartGame(dicQuestionBoxPreset);
        MissionManager.Instance.SetCurrentMission(nMissionID);

        // 판돈은 NotifyStartGame 에서 온다. 배율은 입장 연출(메가 찬스)이 먼저 읽는다.
        BowlingGameSystem.Instance.SetCurrentGameChip(BowlingGameSystem.Instance.CurrentGameEntryChip, BowlingGameSystem.Instance.CurrentGameWinChip, nBonusRate);

        ChangeLaneState(LaneState.WaitAction);
    }

    bool OnNotifyStartGame(HostID remote, RmiContext rmiContext, ulong ulLaneNumber, byte btPlaySequence, long i64EntryFee, long i64WinningPrize)
    {
        // ReadyToStart passed the previous entry and win amounts back in unchanged; here they are
        // replaced by this game's values, while the bonus rate stored in ReadyToStart is read back
        // and kept.
        BowlingGameSystem.Instance.SetCurrentGameChip(i64EntryFee, i64WinningPrize, BowlingGameSystem.Instance.CurrentGameBonusRate);
        // The first argument is true only when the play sequence byte equals Innings_First; any
        // other value gives false. The entry fee goes along with it.
        BowlingPlayerManager.Instance.PlayGame(btPlaySequence == (byte)CommonDefine.TournamentPlaySequence.Innings_First, i64EntryFee);

        // Game is reached only here and in the quick-fire start handler.
        ChangeLaneState(LaneState.Game);

        return true;
    }

    bool OnNotifyStartQuickFireGame(HostID remote, RmiContext rmiContext, ulong ulLaneNumber, long i64EntryFee, long i64WinningPrize, DateTime dtStartTime, DateTime dtServerTime)
    {
        // 퀵파이어는 둘이 동시에 던진다. 남은 시간은 서버 시간으로 잰다.
        SetServerClientTimeSpan(dtServerTime);
        BowlingGameSystem.Instance.dtQuickfireStartTime = dtStartTime;
        BowlingGameSystem.Instance.SetCurrentGameChip(i64EntryFee, i64WinningPrize, BowlingGameSystem.Instance.CurrentGameBonusRate);
        // Quick fire always passes true as the first argument, unlike OnNotifyStartGame, which
        // takes it from the play sequence.
        BowlingPlayerManager.Instance.PlayGame(true, i64EntryFee);

        ChangeLaneState(LaneState.Game);

        return true;
    }

    // 준비 또는 시작 응답 시간이 지나 레인이 없어졌다.
    bool OnNotifyExpiredReadyTime(HostID remote, RmiContext rmiContext)
    {
        ChangeLaneState(LaneState.None);
        return true;
    }

    bool OnNotifyExpiredStartAckTime(HostID remote, RmiContext rmiContext)
    {
        ChangeLaneState(LaneState.None);
        return true;
    }

    // 턴 시간 초과는 서버가 결과(NotifyPlayResult, NotifyNextPlayer)로 이어서 알려준다.
    bool OnNotifyExpiredRemainTime(HostID remote, RmiContext rmiContext, int nPID)
    {
        return true;
    }

    bool OnNotifyMoveGameServer(HostID remote, RmiContext rmiContext, string strMoveIP, int nMovePort)
    {
        // 메인 메뉴에서 ChangeNextServer 로 옮겨 간다.
        m_nextServerIP = strMoveIP;
        // The port is cast to ushort. m_isReadyNextServer marks the stored address as waiting to
        // be used.
        m_nextServerPort = (ushort)nMovePort;
        m_isReadyNextServer = true;

        return true;
    }

    #endregion

    #region Game

    /// <summary>
    /// nErrorCode is not passed on; the subscriber sees only the PID, result, item ID and remaining
    /// count.
    /// </summary>
    bool OnUseItemAck(HostID remote, RmiContext rmiContext, int nPID, bool bResult, int nErrorCode, int nItemID, int nRemainCnt)
    {
        if (m_useItemAck != null)
        {
            m_useItemAck(nPID, bResult, nItemID, nRemainCnt);
        }

        return true;
    }

    /// <summary>
    /// The turn type is dropped and the pin list is copied to an array before the subscriber is
    /// called.
    /// </summary>
    bool OnNotifyPlayResult(HostID remote, RmiContext rmiContext, int nTargetPID, byte btTurnType, byte btScore, byte btPinFallCount, List<bool> listPinState, bool nIsGutter)
    {
        if (m_notifyPlayResult != null)
        {
            m_notifyPlayResult(nTargetPID, btScore, btPinFallCount, listPinState.ToArray(), nIsGutter);
        }

        return true;
    }

    bool OnNotifyPlayPinExpansionResult(HostID remote, RmiContext rmiContext, int nTargetPID, byte btTurnType, byte btScore, byte btPinFallCount, List<byte> listPinState, bool nIsGutter)
    {
        // 핀 상태가 byte 로 오는 것만 다르다 (0 이 아니면 true).
        if (m_notifyPlayResult != null)
        {
            // Any nonzero byte counts as true; for example bytes 0, 2, 1 become false, true, true.
            m_notifyPlayResult(nTargetPID, btScore, btPinFallCount, listPinState.ConvertAll(state => state != 0).ToArray(), nIsGutter);
        }

        return true;
    }

    bool OnNotifyPlayQuickFireResult(HostID remote, RmiContext rmiContext, int nPID, byte btPinFallCount, bool bIsGutter, int i32TotalScore)
    {
        if (m_NotifyPlayQuickFireResult != null)
        {
            m_NotifyPlayQuickFireResult(nPID, btPinFallCount, bIsGutter, i32TotalScore);
        }

        return true;
    }

    /// <summary>
    /// Only the opponent's PID and total score reach the subscriber; nothing else changes here.
    /// </summary>
    bool OnNotifyOpponentPlayQuickFireResult(HostID remote, RmiContext rmiContext, int nPID, int i32OpponentPID, int i32OpponentTotalScore)
    {
        if (m_NotifyOpponentPlayQuickFireResult != null)
        {
            m_NotifyOpponentPlayQuickFireResult(nPID, i32OpponentPID, i32OpponentTotalScore);
        }

        return true;
    }

    // 공/핀 경로는 NotifyBinaryRoundPath 로 함께 온다. 따로 오는 것은 읽는 곳이 없다.
    bool OnNotifyBinaryBallPath(HostID remote, RmiContext rmiContext, int nTargetPID, string strBallPath)
    {
        return true;
    }

    bool OnNotifyBinaryPinPath(HostID remote, RmiContext rmiContext, int nTargetPID, string strPinPath)
    {
        return true;
    }

    bool OnJoinTournamentAck(HostID remote, RmiContext rmiContext, int i32ErrorCode)
    {
        if (m_JoinTournamentAck != null)
        {
            m_JoinTournamentAck(i32ErrorCode);
            // Cleared after one call so a second answer does not reach the same requester again.
            m_JoinTournamentAck = null;
        }

        return true;
    }

    /// <summary>
    /// Only the section, step, card number and win flag of the play info are passed on.
    /// </summary>
    bool OnMiniGameHiLowPlayAck(HostID remote, RmiContext rmiContext, CNetHiLowGamblerPlayInfo GamblerPlayInfo)
    {
        if (m_HiLowPlayAck != null)
        {
            m_HiLowPlayAck(GamblerPlayInfo.btCurSectionID, GamblerPlayInfo.btCurPlayStepNo, GamblerPlayInfo.i32GamblerCardNo, GamblerPlayInfo.bGamblerWin);
        }

        return true;
    }

    #endregion

    #region Account / Reward

    bool OnCollectChipAck(HostID remote, RmiContext rmiContext, bool bResult, int nErrorCode)
    {
        // On failure the error popup opens and neither the cooldown nor the callback runs.
        if (bResult == false)
        {
            OpenErrorMessage(nErrorCode);
            return true;
        }

        // 다음 수집까지 쿨타임을 다시 잰다.
        AccountManager.Instance.SetRemainCollectTime(ShardConfigInfo.Instance.CollectingCoolTime);

        // m_collectChipAck is kept after the call, unlike the tournament and ball-purchase
        // callbacks.
        if (m_collectChipAck != null)
        {
            m_collectChipAck();
        }

        return true;
    }

    bool OnNotifyPayReward(HostID remote, RmiContext rmiContext, bool bResult, int nErrorCode, byte btRewardType, byte btRewardCostType, int nItemID, int nCount)
    {
        if (bResult == false)
        {
            OpenErrorMessage(nErrorCode);
            return true;
        }

        // 받은 횟수를 세어 IsRewardPossible 의 최대 횟수를 지킨다.
        AccountRewardManager.Instance.Reward((CommonDefine.RewardType)btRewardType);

        // OnNotifyPayPeriodicReward 와 같이 소모 아이템과 공만 여기서 더한다. 재화는 NotifyChange 로 온다.
        CommonDefine.RewardCostType rewardCostType = (CommonDefine.RewardCostType)btRewardCostType;
        // Any other cost type adds nothing here, but it still counts toward the reward limit and
        // still reaches the subscriber and the popup.
        if (rewardCostType == CommonDefine.RewardCostType.ConsumeItem)
            AccountManager.Instance.AddInGameItemCount((CommonDefine.InGameItem)nItemID, nCount);
        else if (rewardCostType == CommonDefine.RewardCostType.Ball)
            EquipmentManager.Instance.AddBall(nItemID);

        if (m_notifyPayReward != null)
        {
            m_notifyPayReward((CommonDefine.RewardType)btRewardType, rewardCostType, nItemID, nCount);
        }

        // The popup opens after the subscriber runs, for every cost type.
        PopupUI.Instance.OpenRewardPopup(rewardCostType, nCount, nItemID);

        return true;
    }

    bool OnNotifyAchievementComplete(HostID remote, RmiContext rmiContext, int nAchievementID)
    {
        AchievementManager.Instance.ClearAchievement(nAchievementID);
        return true;
    }

    bool OnNotifyChangeStaminaAck(HostID remote, RmiContext rmiContext, int i32RemainStamina, long i64NextRecoveryRemainTime)
    {
        AccountManager.Instance.SetStamina(i32RemainStamina, i64NextRecoveryRemainTime);
        return true;
    }

    bool OnNotifySingleStagePlayInfo(HostID remote, RmiContext rmiContext, int i32StageID, int i32SeasonID, int i32PlayCnt)
    {
        StageManager.Instance.SetStagePlayCnt(i32StageID, i32PlayCnt);
        return true;
    }

    /// <summary>
    /// On failure neither count changes. The reward type and reward count are not used here.
    /// </summary>
    bool OnNotifyFacebookInviteFriendResult(HostID remote, RmiContext rmiContext, bool bResult, RewardType rewardType, int i32RewardCnt, int i32TotalInviteCnt, int i32DailyInviteCnt)
    {
        if (bResult)
        {
            AccountManager.Instance.SetInviteFriendCount(i32TotalInviteCnt);
            AccountManager.Instance.DailyInviteCnt = i32DailyInviteCnt;
        }

        return true;
    }

    #endregion

    #region Equipment

    bool OnChangeInGameEquipBallAck(HostID remote, RmiContext rmiContext, int nPID, bool bResult, int nErrorCode, CEquipBallInfo BallInfo)
    {
        // A failed change is dropped with no popup, unlike the group and interior handlers, which
        // open the error message.
        if (bResult == false)
            return true;

        // OnChangeInGameEquipLaneAck 와 같다: 게임 중에는 내 것만 바꾸고, 밖에서는 상점에 알린다.
        if (PhaseManager.Instance.IsInGamePhase(true, false, false))
        {
            // Inside a game, a change for any other PID is ignored.
            if (AccountManager.Instance.PID == nPID)
                EquipmentManager.Instance.ChangeBall(BallInfo.m_i32BallID);
        }
        else
        {
            EquipmentManager.Instance.ChangeBall(BallInfo.m_i32BallID);
            if (m_UpdateEquipAckDelegate != null)
                m_UpdateEquipAckDelegate();
            // The delegate is cleared after one call, so it serves only the request that set it.
            m_UpdateEquipAckDelegate = null;

            ShopManager.Instance.EquipBall();
        }

        return true;
    }

    bool OnChangeInGameEquipPinAck(HostID remote, RmiContext rmiContext, int nPID, bool bResult, int nErrorCode, int nPinID)
    {
        if (bResult == false)
            return true;

        if (PhaseManager.Instance.IsInGamePhase(true, false, false))
        {
            if (AccountManager.Instance.PID == nPID)
                EquipmentManager.Instance.ChangePin(nPinID);
        }
        else
        {
            EquipmentManager.Instance.ChangePin(nPinID);
            if (m_UpdateEquipAckDelegate != null)
                m_UpdateEquipAckDelegate();
            m_UpdateEquipAckDelegate = null;

            ShopManager.Instance.EquipPin();
        }

        return true;
    }

    bool OnBuyInGameEquipBallAck(HostID remote, RmiContext rmiContext, bool bResult, int ErrorCode, int i32BallID)
    {
        // The purchasing popup closes whether or not the purchase worked.
        ShopUI.Instance.ClosePurchasingPopup();
        if (bResult)
        {
            EquipmentManager.Instance.AddBall(i32BallID);
            ShopManager.Instance.PurchasedBall(i32BallID);
        }

        // 요청할 때 받은 콜백은 한 번만 부른다.
        if (m_BuyInGameEquipBallAckDelegate != null)
        {
            m_BuyInGameEquipBallAckDelegate(bResult, ErrorCode, i32BallID);
            m_BuyInGameEquipBallAckDelegate = null;
        }

        return true;
    }

    bool OnBuyEquipGroupAck(HostID remote, RmiContext rmiContext, bool bResult, int i32ErrorCode, int i32GroupID)
    {
        ShopUI.Instance.ClosePurchasingPopup();
        if (bResult == false)
        {
            OpenErrorMessage(i32ErrorCode);
            return true;
        }

        // The group ID is mapped to its package, and the package's items are added to what the
        // player owns rather than equipped.
        EquipGroupShopInfo groupInfo = ShopInfoManager.Instance.GetEquipGroupInfo(i32GroupID);
        bool isInterior = ApplyPackageItems(groupInfo.PackageItemID, true);
        ShopManager.Instance.PurchaseEquipGroup(isInterior);

        return true;
    }

    bool OnChangeEquipGroupAck(HostID remote, RmiContext rmiContext, bool bResult, int i32ErrorCode, int i32PackageItemID)
    {
        if (bResult == false)
        {
            OpenErrorMessage(i32ErrorCode);
            return true;
        }

        // The same package walk with isBuy false equips the items instead of adding them.
        bool isInterior = ApplyPackageItems(i32PackageItemID, false);
        ShopManager.Instance.EquipGroup(isInterior);

        return true;
    }

    /// <summary>
    /// 패키지의 공/핀/레인/인테리어를 얻거나(isBuy) 장착한다. 인테리어가 들어 있으면 true.
    /// </summary>
    bool ApplyPackageItems(int packageItemID, bool isBuy)
    {
        bool isInterior = false;
        PackageItemInfo[] infos = ShopInfoManager.Instance.GetPackageItemInfos(packageItemID);
        // A missing package gives false, so callers act as if it had no interior.
        if (infos == null)
            return false;

        // Null entries are skipped, and item types other than the four handled fall through the
        // switch with no effect.
        foreach (PackageItemInfo info in infos)
        {
            if (info == null)
                continue;

            switch (info.packageItemType)
            {
                case CommonDefine.PackageItemType.Ball:
                    if (isBuy) EquipmentManager.Instance.AddBall(info.itemId); else EquipmentManager.Instance.ChangeBall(info.itemId);
                    break;
                case CommonDefine.PackageItemType.Pin:
                    if (isBuy) { EquipmentManager.Instance.AddPin(info.itemId); EquipmentManager.Instance.SetActiveCollectEquipment(info.itemId, true); } else EquipmentManager.Instance.ChangePin(info.itemId);
                    break;
                case CommonDefine.PackageItemType.Lane:
                    if (isBuy) { EquipmentManager.Instance.AddLane(info.itemId); EquipmentManager.Instance.SetActiveCollectEquipment(info.itemId, true); } else EquipmentManager.Instance.ChangeLane(info.itemId);
                    break;
                case CommonDefine.PackageItemType.Interior:
                    if (isBuy) EquipmentManager.Instance.AddInterior(info.itemId); else EquipmentManager.Instance.ChangeInterior(info.itemId);
                    // isInterior stays true once any interior is seen; a package of one ball and
                    // one interior gives true.
                    isInterior = true;
                    break;
            }
        }

        return isInterior;
    }

    bool OnChangeEquipInteriorAck(HostID remote, RmiContext rmiContext, bool bResult, int i32ErrorCode, int i32InteriorID)
    {
        if (bResult == false)
        {
            OpenErrorMessage(i32ErrorCode);
            return true;
        }

        EquipmentManager.Instance.ChangeInterior(i32InteriorID);
        ShopManager.Instance.EquipInterior();

        return true;
    }

    #endregion

    #region Cash

    bool OnBuyCashStepCheckAck(HostID remote, RmiContext rmiContext, bool bResult, string strPurchaseToken, int i32ErrorCode)
    {
        // 확인이 되면 스토어 결제를 진행한다.
        InAppManager.Instance.RequestConsumPurchase(bResult, strPurchaseToken, i32ErrorCode);
        return true;
    }

    bool OnBuyCashStepApplyAck(HostID remote, RmiContext rmiContext, bool bResult, string strPurchaseToken, int i32ErrorCode, int i32TotalPayment, CRepurchaseBonusInfo cRepurchaseBonunInfo)
    {
        InAppManager.Instance.RequestValidation(bResult, strPurchaseToken, m_bResotre_BuyCashStepApplyReq);

        // 재구매 보너스가 붙은 결제면 알려준다.
        if (bResult && cRepurchaseBonunInfo.RepurchaseBonusType != eRepurchaseBonusType.eRepurchaseBonusType_Invalid)
        {
            PopupUI.Instance.OpenPopupRePurchasesItem(cRepurchaseBonunInfo);
        }

        return true;
    }

    bool OnRestoreReceiptAck(HostID remote, RmiContext rmiContext, int i32ErrorCode, int i32ProductID, byte btStoreType, string strPurchaseToken, CRepurchaseBonusInfo cRepurchaseBonusInfo)
    {
        // Only the error code and the token are used; the product ID, store type and bonus are not
        // read.
        InAppManager.Instance.RequestRestoreValidation((COMMON_ERROR_CODE)i32ErrorCode, strPurchaseToken);
        return true;
    }

    #endregion

    #region Gift Box

    bool OnNotifyGiftBoxAck(HostID remote, RmiContext rmiContext, bool bResult, List<CGiftBoxInfo> listGiftBoxInfo, List<CGiftBoxHistory> listSendGiftHistory, List<CGiftBoxHistory> listPesterGiftHistory)
    {
        // A failed answer leaves the stored gift lists unchanged and opens nothing.
        if (bResult == false)
            return true;

        GiftBoxManager.Instance.UpdateGiftBoxInfo(listGiftBoxInfo, listSendGiftHistory, listPesterGiftHistory);

        // GiftBoxInfoReq(true, ...) 로 요청했을 때만 선물함을 연다.
        if (m_bOpenGiftBox)
        {
            PopupUI.Instance.OpenGiftList();
        }

        return true;
    }

    bool OnNotifyInsertGift(HostID remote, RmiContext rmiContext, bool bResult, CGiftBoxInfo cGiftBoxInfo)
    {
        if (bResult)
        {
            GiftBoxManager.Instance.AddGiftBox(cGiftBoxInfo);
        }

        return true;
    }

    bool OnGiftBoxRecvAck(HostID remote, RmiContext rmiContext, bool bResult, int i32ErrorCode, long i64GiftIdx)
    {
        if (bResult == false)
        {
            OpenErrorMessage(i32ErrorCode);
            return true;
        }

        // The gift is read before removal because the reward popup below needs its fields.
        CGiftBoxInfo giftInfo = GiftBoxManager.Instance.GetGiftBox(i64GiftIdx);
        GiftBoxManager.Instance.RemoveGiftBox(i64GiftIdx);
        // The slot removed is the index held in m_nRemoveGiftSlotIndex, not one looked up from
        // i64GiftIdx, so that index has to be set before the request is sent.
        PopupUI.Instance.RemoveGiftListSlot(m_nRemoveGiftSlotIndex);

        // 조르기(선물 요청)를 들어준 것은 받은 것이 없다.
        if (giftInfo != null && m_bIsPester == false)
        {
            PopupUI.Instance.OpenRewardBox(giftInfo.rewardType, giftInfo.i32ItemID, giftInfo.i32ItemCnt, giftInfo.strMessage);
        }

        return true;
    }

    bool OnGiftBoxSendAck(HostID remote, RmiContext rmiContext, bool bResult, int i32ErrorCode, CGiftBoxHistory cSendGiftHistory)
    {
        // The count callback runs only on success, while the item callback below runs either way
        // with the result. The history's friend UID and expiry are read even on failure.
        if (bResult && m_UpdateSendItemCountAckDelegate != null)
        {
            m_UpdateSendItemCountAckDelegate();
        }

        // 보낸 곳(슬롯)이 만료 시간을 기록하고 콜백을 지운다.
        if (m_UpdateSendItemAckDelegate != null)
        {
            m_UpdateSendItemAckDelegate(bResult, cSendGiftHistory.strFriendUID, cSendGiftHistory.dtExpireDate);
        }

        return true;
    }

    bool OnGiftBoxPesterAck(HostID remote, RmiContext rmiContext, bool bResult, int i32ErrorCode, CGiftBoxHistory cPesterGiftHistory)
    {
        // Same pattern as OnGiftBoxSendAck, for a pester request: the count callback only on
        // success, the item callback always.
        if (bResult && m_UpdateReqItemCountAckDelegate != null)
        {
            m_UpdateReqItemCountAckDelegate();
        }

        if (m_UpdateReqItemAckDelegate != null)
        {
            m_UpdateReqItemAckDelegate(bResult, cPesterGiftHistory.strFriendUID, cPesterGiftHistory.dtExpireDate);
        }

        return true;
    }

    #endregion

    #region Friend

    bool OnSendFriendsInfo(HostID remote, RmiContext rmiContext, List<CFriendInfo> listFriendsInfo, Dictionary<string, CFriendInfo_BattleData> dicFriendsBattleData)
    {
        FriendManager.Instance.SetFriendsInfo(listFriendsInfo, dicFriendsBattleData);
        // 친구 목록이 열려 있으면 바로 다시 만든다.
        if (PlayWithFriendsUI.Instance.IsOpen)
            PlayWithFriendsUI.Instance.RecreateAllFriendListSlot();
        return true;
    }

    bool OnNotifyOnlineFriends(HostID remote, RmiContext rmiContext, Dictionary<string, int> dicOnlineFriends)
    {
        // The arrival time is recorded on every update, including ones that come in the Ver2 form.
        m_lastNotifyOnlineFriendsTime = TimeHelper.realtimeSinceStartup;
        FriendManager.Instance.SetOnlineFriends(dicOnlineFriends);
        return true;
    }

    bool OnNotifyOnlineFriendsVer2(HostID remote, RmiContext rmiContext, List<CSendOnLineFriendInfo> listOnlineFriends)
    {
        // A later entry with the same UID overwrites an earlier one, so a duplicate keeps its last
        // stage ID.
        Dictionary<string, int> dicOnlineFriends = new Dictionary<string, int>();
        foreach (CSendOnLineFriendInfo info in listOnlineFriends)
        {
            dicOnlineFriends[info.strUID] = info.i32StageID;
        }

        return OnNotifyOnlineFriends(remote, rmiContext, dicOnlineFriends);
    }

    bool OnNotifyChangeFriendOnlineState(HostID remote, RmiContext rmiContext, string strFriendUID, byte btType, int i32Level, long i64Chip, bool bIsOnLineOnOff)
    {
        // Any type other than Online counts as offline.
        bool isOnline = (eFriendOnlineState)btType == eFriendOnlineState.eFriendOnlineState_Online;
        FriendInfo info = FriendManager.Instance.ChangeFriendOnlineState(strFriendUID, isOnline, bIsOnLineOnOff);

        // 친구가 접속하면 알림을 띄운다.
        if (info != null && isOnline)
        {
            PlayWithFriendsUI.Instance.OpenFriendOnline(info, i64Chip, i32Level);
        }

        return true;
    }

    bool OnNotifyAbsentMessageFriend(HostID remote, RmiContext rmiContext, string strFriendUID, int i32AbsentReqStageID, DateTime dtAbsentReqTime, long i64Chip, int i32Level)
    {
        // 부재 중 도전: FriendManager.OfflineFriendAlarm 이 알림을 연다.
        PlayWithFriendManager.Instance.SetOfflineChallenger(strFriendUID, i32AbsentReqStageID, dtAbsentReqTime, i64Chip, i32Level);
        return true;
    }

    bool OnInviteInGameFriendAck(HostID remote, RmiContext rmiContext, int nFriendPID, bool bResult, int nErrorCode)
    {
        if (bResult == false)
            OpenErrorMessage(nErrorCode);
        else
            PopupUI.Instance.OpenAddFriendRequest(PopupUI.Instance.panelPopupSearchNew.AddUserName, nFriendPID);	// 확인하면 요청한 곳의 델리게이트가 불린다.

        return true;
    }

    bool OnAcceptInviteInGameFriendAck(HostID remote, RmiContext rmiContext, string strFriendUID, bool bResult, int nErrorCode)
    {
        if (bResult == false)
        {
            OpenErrorMessage(nErrorCode);
            return true;
        }

        // 받은 요청 슬롯을 지우고, 친구가 된 목록을 다시 받는다.
        PlayWithFriendsUI.Instance.DeleteAddFriendSlot(strFriendUID);
        FriendManager.Instance.UpdateFriendInfo();

        return true;
    }

    bool OnRefuseInviteInGameFriendAck(HostID remote, RmiContext rmiContext, string strFriendUID, bool bResult, int nErrorCode)
    {
        if (bResult == false)
        {
            OpenErrorMessage(nErrorCode);
            return true;
        }

        PlayWithFriendsUI.Instance.DeleteAddFriendSlot(strFriendUID);

        return true;
    }

    bool OnBlockFriendAck(HostID remote, RmiContext rmiContext, string strFriendUID, bool bResult, int nErrorCode)
    {
        return SetFriendBlocked(strFriendUID, true, bResult, nErrorCode);
    }

    bool OnUnBlockFriendAck(HostID remote, RmiContext rmiContext, string strFriendUID, bool bResult, int nErrorCode)
    {
        return SetFriendBlocked(strFriendUID, false, bResult, nErrorCode);
    }

    /// <summary>
    /// Shared by block and unblock. The friend's slot button is refreshed only if the friend is
    /// still found after the change.
    /// </summary>
    bool SetFriendBlocked(string strFriendUID, bool isBlocked, bool bResult, int nErrorCode)
    {
        if (bResult == false)
        {
            OpenErrorMessage(nErrorCode);
            return true;
        }

        FriendManager.Instance.SetBlocked(strFriendUID, isBlocked);

        FriendInfo info = FriendManager.Instance.GetFriendInfo(strFriendUID);
        if (info != null)
        {
            PlayWithFriendsUI.Instance.RefreshFriendListSlotButton(info, isBlocked);
        }

        return true;
    }

    #endregion

    #region Friend Battle

    bool OnJoinFriendBattleAck(HostID remote, RmiContext rmiContext, bool bResult, int nErrorCode)
    {
        // JoinLaneAck 와 같이 성공하면 상대의 수락(ReadyToStartReq)을 기다린다.
        if (bResult)
        {
            ChangeLaneState(LaneState.WaitPlayer);
        }

        if (m_joinFriendBattleAck != null)
        {
            m_joinFriendBattleAck(bResult, nErrorCode);
        }

        return true;
    }

    /// <summary>
    /// An accepted friend battle also waits in WaitPlayer. The subscriber is called on failure too
    /// and is not cleared.
    /// </summary>
    bool OnAcceptFriendBattleAck(HostID remote, RmiContext rmiContext, bool bResult, int nErrorCode)
    {
        if (bResult)
        {
            ChangeLaneState(LaneState.WaitPlayer);
        }

        if (m_acceptFriendBattleAck != null)
        {
            m_acceptFriendBattleAck(bResult, nErrorCode);
        }

        return true;
    }

    /// <summary>
    /// The matching info is unpacked into separate arguments, including the change-server flag, IP
    /// and port.
    /// </summary>
    bool OnNotifyReceiveFriendBattle(HostID remote, RmiContext rmiContext, CUserMatchingInfo info)
    {
        if (m_notifyReceiveFriendBattle != null)
        {
            m_notifyReceiveFriendBattle(info.strUID, info.i32PID, info.strNickName, info.strFacebookUID, info.strCountryCode,
                info.i32StageID, info.i32RemainSec, info.i32ServerID, info.bChangeServer, info.strServerIP, info.i32Port);
        }

        return true;
    }

    // 내가 보낸 거절의 응답: PlayWithFriendManager 가 이미 정리했다.
    bool OnRefuseFriendBattleAck(HostID remote, RmiContext rmiContext, bool bResult, int nErrorCode)
    {
        return true;
    }

    // 상대가 내 도전을 거절했다: 레인이 없어진다.
    bool OnNotifyRefuseFriendBattle(HostID remote, RmiContext rmiContext)
    {
        ChangeLaneState(LaneState.None);
        return true;
    }

    bool OnNotifyExpiredFriendBattleWaittingTime(HostID remote, RmiContext rmiContext, string strFriendUID)
    {
        // 받은 도전이 만료되면 정리하고, 지금 상대와의 대기가 만료되면 레인을 비운다.
        PlayWithFriendManager.OpponentInfo receiveInfo = PlayWithFriendManager.Instance.ReceiveOpponentInfo;
        if (receiveInfo != null && receiveInfo.uid == strFriendUID)
            PlayWithFriendManager.Instance.ClearRecieveFriendBattle();

        LeaveFriendBattleLane(strFriendUID);

        return true;
    }

    /// <summary>
    /// The requester cancelled: the received challenge is cleared, and the lane is cleared only if
    /// that requester is the current opponent.
    /// </summary>
    bool OnNotifyCancelFriendBattleByRequester(HostID remote, RmiContext rmiContext, string strFriendUID)
    {
        PlayWithFriendManager.Instance.CancelFriendBattleFromRequester();
        LeaveFriendBattleLane(strFriendUID);

        return true;
    }

    // 다른 게임 중에 온 알림이 그 레인을 비우지 않도록 지금 상대일 때만 비운다.
    void LeaveFriendBattleLane(string strFriendUID)
    {
        PlayWithFriendManager.OpponentInfo currentInfo = PlayWithFriendManager.Instance.CurrentOpponentInfo;
        // The UID is compared as an exact, case-sensitive string.
        if (currentInfo != null && currentInfo.uid == strFriendUID)
        {
            ChangeLaneState(LaneState.None);
        }
    }

    #endregion

    #region Challenge Saga

    // 챌린지 사가의 진행은 클라이언트가 들고 있지 않다 (요청하는 곳도 없다).
    bool OnChallengeSagaSynchronizationAck(HostID remote, RmiContext rmiContext, int i32ErrorCode, int i32TotalStarCnt)
    {
        return true;
    }

    bool OnJoinChallengeSagaGameAck(HostID remote, RmiContext rmiContext, int i32ErrorCode)
    {
        return true;
    }

    bool OnEndChallengeSagaGameAck(HostID remote, RmiContext rmiContext, int i32ErrorCode, byte btStarCnt, bool bIsReward, int i32TotalStarCnt)
    {
        return true;
    }

    bool OnContinueChallengeSagaGameAck(HostID remote, RmiContext rmiContext, int i32ErrorCode)
    {
        return true;
    }

    /// <summary>
    /// The map clear and friend info in this answer are not stored anywhere.
    /// </summary>
    bool OnSearchChallengeSagaMapInfoAck(HostID remote, RmiContext rmiContext, int i32ErrorCode, Dictionary<int, byte> dicChallengeSagaMapClearInfo, Dictionary<string, int> dicChallengeSagaMapFriendInfo)
    {
        return true;
    }

    #endregion
}
