/*
 * Client-side handlers for server notifications and replies on the network object, covering
 * tournament flow, lane game results, ball and pin replays, account values, mini-games and weekly
 * challenges. Each handler gets already-decoded message arguments. It either writes them into
 * singleton managers such as TournamentManager, AccountManager, WeeklyChallengeInfo and
 * BowlingPlayerManager, or passes them to a delegate field that game and UI code may have
 * registered. Wire formats are converted on the way: bytes become enums, CBowlingVector becomes
 * position and rotation, and short timelines become floats. The result handlers and the
 * player-leave handler share m_laneState through ChangeLaneState. Every handler returns true.
 */
using System.Collections.Generic;
using BKNetworkFrameworkCS;
using UnityEngine;
using Nettention.Proud;
using BowlingKingCommon;
using GALNEVEX;

public partial class BKNetwork : MonoBehaviour
{
    // 조인 토너먼트 알림
    bool OnNotifyCompleteJoinTournament(HostID remote, RmiContext rmiContext, int i32TournamentID, List<CTournamentMatchHistory> listMatches)
    {
        // Stores the whole match list for this tournament ID in TournamentManager. No delegate
        // fires here, so screens that need the list must read it back from the manager.
        TournamentManager.Instance.SetMatchesInfo(i32TournamentID, listMatches);

        return true;
    }

    // 토너먼트 매치 결과 알림
    bool OnNotifyTournamentMatchHistory(HostID remote, RmiContext rmiContext, CTournamentMatchHistory cMatchHistory)
    {
        // UpdateMatchesInfo merges the single incoming match result into the stored list and
        // returns the local player's own match entry. Listeners receive that returned entry, not
        // the raw cMatchHistory from the server.
        CTournamentMatchHistory cMyMatchInfo = TournamentManager.Instance.UpdateMatchesInfo(cMatchHistory);

        // Delegates in this class are optional. When none is registered, the notification only
        // changes manager state, or has no effect at all.
        if (m_NotifyTournamentMatchHistory != null)
        {
            m_NotifyTournamentMatchHistory(cMyMatchInfo);
        }

        return true;
    }

    // 토너먼트 대전을 하기위해 서버에 Ready를 요청한 후 데스매치를 시작하라는 통보
    bool OnNotifyStartDeathMatchForTournament(HostID remote, RmiContext rmiContext, int nPlayerActorID, byte btDeathMatchRoundCnt)
    {
        // Passes the actor ID and the death-match round count straight to the listener. Nothing is
        // stored on the client side.
        if( m_NotifyStartDeathMatchForTournament != null )
        {
            m_NotifyStartDeathMatchForTournament(nPlayerActorID, btDeathMatchRoundCnt);
        }

        return true;
    }

    // 토너먼트 2라운드 티켓 변경 알림
    bool OnNotifyChangeTournament2RoundTicket(HostID remote, RmiContext rmiContext, int i32TournamentStageID, int i32RemainTicketCnt)
    {
        // Only the remaining second-round ticket count for the given stage is updated in
        // TournamentManager. No listener is told.
        TournamentManager.Instance.SetRound2Ticket(i32TournamentStageID, i32RemainTicketCnt);
        return true;
    }

    // 토너먼트 한 턴 결과 알림
    bool OnNotifyResultTurnForTournament(HostID remote, RmiContext rmiContext, int nPlayerActorID, byte btFallPinCnt, List<bool> pinStates, bool nIsGutter, int nNextActorID)
    {
        if (m_NotifyResultTurnForTournament != null)
        {
            // The pin state list is copied into an array. The delegate's argument order differs
            // from the message: the next actor ID comes second, before the fallen pin count and
            // the gutter flag.
            m_NotifyResultTurnForTournament(nPlayerActorID, nNextActorID, btFallPinCnt, pinStates.ToArray(), nIsGutter);
        }
        return true;
    }


    // 토너먼트 한 매치 결과 알림
    bool OnNotifyResultMatchForTournament(HostID remote, RmiContext rmiContext, int i32MatchID, EWIN_TYPE eWinType, int i32WinnerActorID, COmniataTournament cOmniata)
    {
        // The match result is recorded in TournamentManager before the listener runs, so a handler
        // reading the manager sees the new winner. The listener itself only gets the win type and
        // the winner's actor ID.
        TournamentManager.Instance.SetResultTournament(i32MatchID, eWinType, i32WinnerActorID);
        if (m_NotifyResultMatchForTournament != null)
        {
            m_NotifyResultMatchForTournament(eWinType, i32WinnerActorID);
        }

        return true;
    }

    // 토너먼트 결과 확인 후 다음 라운드를 진행하시오
    bool OnNotifyEndTournament(HostID remote, RmiContext rmiContext)
    {
        if( m_NotifyEndTournament != null )
        {
            // The callback takes no arguments. It only signals that the result has been shown and
            // the next round may proceed.
            m_NotifyEndTournament();
        }

        return true;
    }

    // 토너먼트 최종 결과 알림
    bool OnNotifyResultTournament(HostID remote, RmiContext rmiContext, EWIN_TYPE eWinType, CTournamentBaseEntry cChampionBaseEntity, int i32ChampionPrize, CTournamentBaseEntry cRunnerUpBaseEntity, int i32RunnerUpPrize)
    {
        // The champion and runner-up entries and prizes are stored first. The parameterless
        // callback that follows relies on listeners reading these final results from
        // TournamentManager.
        TournamentManager.Instance.SetFinalResultTournament(eWinType, cChampionBaseEntity, i32ChampionPrize, cRunnerUpBaseEntity, i32RunnerUpPrize);

        if (m_NotifyResultTournament != null)
        {
            m_NotifyResultTournament();
        }

        return true;
    }

    // 게임 결과 알림
    bool OnNotifyGameResult(HostID remote, RmiContext rmiContext, byte btEndType, int nWinnerPID, long nNextReBattleEntryFee, byte btGameMode, CPCWeeklyChallengeStatistics_CS WCStatistics, CPCFriendBattleStatistics_CS FBStatistics, CPCNormalBattleStatistics_CS NBStatistics)
    {
        // btEndType arrives as a byte and is cast to eLaneEndType. The three statistics objects,
        // one each for weekly challenge, friend battle and normal battle, are passed through
        // unchanged together with the game mode byte.
        if (m_notifyGameResult != null)
        {
            m_notifyGameResult((eLaneEndType)btEndType, nWinnerPID, nNextReBattleEntryFee, btGameMode, WCStatistics, FBStatistics, NBStatistics);
        }

        // The listener has already been called at this point. The lane moves to Result only when
        // it is not in LaneState.None. For example, after OnNotifyPlayerLeave has set None, a late
        // result is still reported but does not reopen the lane.
        if (m_laneState == LaneState.None)
            return true;

        ChangeLaneState(LaneState.Result);

        return true;
    }

    /// <summary>
    /// Quick-fire version of the game result. It follows the same order: notify the listener with
    /// the winner's and loser's PIDs and scores and the next rematch fee, then move the lane to
    /// Result unless it is None.
    /// </summary>
    bool OnNotifyQuickFireGameResult(HostID remote, RmiContext rmiContext, byte btEndType, int i32WinnerPID, int i32WinnerScore, int i32LoserPID, int i32LoserScore, long i64NextReBattleEntryFee)
    {
        if (m_notifyQuickFireResult != null)
        {
            m_notifyQuickFireResult((eLaneEndType)btEndType, i32WinnerPID, i32WinnerScore, i32LoserPID, i32LoserScore, i64NextReBattleEntryFee);
        }

        if (m_laneState == LaneState.None)
            return true;

        ChangeLaneState(LaneState.Result);

        return true;
    }

    // 최초 충전상품 유도 상태 알림
    bool OnNotifyFirstPurchaseState(HostID remote, RmiContext rmiContext, byte firstPurchaseState)
    {
        // The state byte is cast to FIRST_PURCHASE_STATE. IsFirstPurchase is set to true whatever
        // value arrives.
        AccountManager.Instance.eFirstPurchaseState = (FIRST_PURCHASE_STATE)firstPurchaseState;
        AccountManager.Instance.IsFirstPurchase = true;

        return true;
    }

    // 다음 순서 플레이어 알림
    bool OnNotifyNextPlayer(HostID remote, RmiContext rmiContext, int nTargetPID)
    {
        if (m_notifyNextPlayer != null)
        {
            // Passes only the PID of the player whose turn is next. Turn order is not kept here.
            m_notifyNextPlayer(nTargetPID);
        }

        return true;
    }

    bool OnNotifySendChat(HostID remote, RmiContext rmiContext, int nUserPID, string strMessage)
    {
        // BowlingPlayerManager.Chat for the speaker runs only inside this check. So when no chat
        // listener is registered, the message is dropped and the player is not marked as chatting.
        if (m_notifySendChat != null)
        {
            m_notifySendChat(nUserPID, strMessage);

            BowlingPlayerManager.Instance.Chat(nUserPID);
        }

        return true;
    }

    bool OnStageUserCntAck(HostID remote, RmiContext rmiContext, Dictionary<int, int> dicStageUser)
    {
        // The game mode is read once, so every entry in the dictionary goes to the same manager.
        // With {101: 5, 102: 0} in tournament mode, TournamentStageInfoManager gets
        // SetUserCount(101, 5) and then SetUserCount(102, 0). An empty dictionary changes nothing.
        bool bIsTournament = (GameManager.Instance.CurrentGameMode == CommonDefine.GameMode.Tournament);

        foreach (int i32StageID in dicStageUser.Keys)
        {
            if (bIsTournament)
            {
                TournamentStageInfoManager.Instance.SetUserCount(i32StageID, dicStageUser[i32StageID]);
            }
            else
            {
                StageInfoManager.Instance.SetUserCount(i32StageID, dicStageUser[i32StageID]);
            }
        }

        return true;
    }

    bool OnNotifyReadyToStartTournamentMatch(HostID remote, RmiContext rmiContext, int nRemainStartSec)
    {
        if( m_NotifyReadyToStartTournamentMatch != null )
        {
            // Forwards the countdown in seconds until the tournament match starts.
            m_NotifyReadyToStartTournamentMatch(nRemainStartSec);
        }

        return true;
    }

    /// <summary>
    /// Sets up a tournament match in a fixed order. First the scene is reset unless it is already
    /// prepared, then effects are initialised. Next come the opponent, then the local player, then
    /// opponent achievements, the hurdle preset, question boxes and turn order. Last, IsStartMatch
    /// is set and the listener is notified.
    /// </summary>
    bool OnNotifyStartTournamentMatch(HostID remote, RmiContext rmiContext, CActorInfo_Opponent OpponentInfo, CEquipBallInfo EquipBall, CEquipPinInfo EquipPin, CEquipLaneInfo EquipLane, int nCompleteAchievementCnt, List<int> listCompleteAchievement, Dictionary<byte, int> dicQuestionBoxPreset, byte btPlaySequence, int i32TotalTournamentPlayCnt, int i32TotalTournamentWonCnt)
    {
        // In the TournamentReady phase this reset block is skipped and the objects keep their
        // current state. In any other phase, the network objects, game, player list, hurdles,
        // question boxes and rail are all readied again here.
        if (PhaseManager.Instance.CurrentPhase != CommonDefine.Phase.TournamentReady)
        {
            bowlingNetworkObjects.Init(true);
            Instance.InitGame();

            // Clearing before the SetPlayerInfo calls below means the opponent and the local
            // player become the only entries in a freshly reset game.
            BowlingPlayerManager.Instance.Clear();

            // The rail is handed to HurdleManager before its ReadyGame, so hurdle setup has a rail
            // to work with.
            HurdleManager.Instance.SetBowlingRail(bowlingRail);
            HurdleManager.Instance.ReadyGame();
            QuestionBoxManager.Instance.ReadyGame();

            bowlingRail.ReadyGame();
        }


        // Effects are reinitialised in every phase, including TournamentReady.
        EffectManager.Instance.Init();


        // The opponent is registered only when its PID differs from the local PID, which keeps the
        // local player from being added twice. The AI flag comes from comparing the actor type
        // byte with ActorType.AI.
        if (OpponentInfo.m_i32PID != AccountManager.Instance.PID)
        {
            // This overload ends with the opponent's total tournament play and win counts taken
            // from the message, in place of profile records.
            BowlingPlayerManager.Instance.SetPlayerInfo(OpponentInfo.m_btActorType == (byte)BowlingKingCommon.ActorType.AI, 
                                                        OpponentInfo.m_strUID,
                                                        OpponentInfo.m_i32PID,
                                                        OpponentInfo.m_i32Level,
                                                        OpponentInfo.m_i32Exp,
                                                        OpponentInfo.m_strNickName,
                                                        OpponentInfo.m_i64Chip,
                                                        OpponentInfo.m_strCountryCode,
                                                        EquipBall.m_i32BallID,
                                                        EquipPin.m_i32ID,
                                                        EquipLane.m_i32ID,
                                                        0,  // 인테리어는 필요 없으므로 0으로 설정해서 보낸다.
                                                        OpponentInfo.m_i32GameCount_Won,
                                                        OpponentInfo.m_i32GameCount_Total,
                                                        OpponentInfo.m_i32LocalWinStreak,
                                                        OpponentInfo.m_i32WinStreak,
                                                        OpponentInfo.m_i64TotalGainChip,
                                                        OpponentInfo.m_bIsSwitchAccount,
                                                        OpponentInfo.m_strFacebookUID,
                                                        OpponentInfo.m_byteRankingTier,
                                                        OpponentInfo.m_i32Ranking,
                                                        OpponentInfo.m_i64Score,
                                                        OpponentInfo.m_bNationalTeamMember,
                                                        OpponentInfo.m_i32MainLeagueID,
                                                        OpponentInfo.m_i32SubLeagueID,
                                                        OpponentInfo.m_i32ActorID,
                                                        i32TotalTournamentPlayCnt, i32TotalTournamentWonCnt
                                                        );
        }


        // 랭킹 정보
        CRankingInfo myRankingInfo = RankManager.Instance.MyInfo(RankingType.League, (byte)LeagueRatingType.Tournament);
        // Tier, ranking and score stay 0 when RankManager has no tournament league entry for the
        // local player.
        byte btTier = 0;
        int i32Ranking = 0;
        long i64RankingScore = 0;
        if (myRankingInfo != null)
        {
            btTier = myRankingInfo.Tier;
            i32Ranking = myRankingInfo.Ranking;
            i64RankingScore = myRankingInfo.Score;
        }

        // 리그 정보
        CRankingInfo rankingLeagueInfo = RankManager.Instance.MyInfo(RankingType.League, (byte)LeagueRatingType.Tournament);
        // League IDs also default to 0 without a tournament league entry. The local player is then
        // registered below as non-AI, using account, equipment and statistics values for every
        // mode, including the current interior ID.
        int i32MainLeagueID = 0;
        int i32SubLeagueID = 0;
        if (rankingLeagueInfo != null)
        {
            i32MainLeagueID = rankingLeagueInfo.i32MainLeagueID;
            i32SubLeagueID = rankingLeagueInfo.i32SubLeagueID;
        }

        // 플레이어 정보
        BowlingPlayerManager.Instance.SetPlayerInfo(false,
                                                AccountManager.Instance.UID,
                                                AccountManager.Instance.PID,
                                                AccountManager.Instance.Level,
                                                AccountManager.Instance.Exp,
                                                AccountManager.Instance.Name,
                                                AccountManager.Instance.Chip,
                                                AccountManager.Instance.CountryCode,
                                                EquipmentManager.Instance.CurrentBallId,
                                                EquipmentManager.Instance.CurrentPinId,
                                                EquipmentManager.Instance.CurrentLaneId,
                                                EquipmentManager.Instance.CurrentInteriorID,
                                                AccountStatisticsManager.Instance.TotalWinCount,
                                                AccountStatisticsManager.Instance.TotalPlayCount,
                                                AccountStatisticsManager.Instance.CurrentWinStreak,
                                                AccountStatisticsManager.Instance.MaxWinStreak,
                                                AccountStatisticsManager.Instance.TotalWinningChip,
                                                AccountManager.Instance.IsFacebookLogin,
                                                AccountManager.Instance.FacebookID,
                                                btTier,
                                                i32Ranking,
                                                i64RankingScore,
                                                AccountManager.Instance.IsNationalPlayer,
                                                i32MainLeagueID,
                                                i32SubLeagueID,
                                                AccountManager.Instance.ActorID,
                                                AccountStatisticsManager.Instance.TournamentPlayCnt, AccountStatisticsManager.Instance.TournamentWonCnt,
                                                AccountStatisticsManager.Instance.TrickShotPlayCnt, AccountStatisticsManager.Instance.TrickShotWonCnt,
                                                AccountStatisticsManager.Instance.QuickFirePlayCnt, AccountStatisticsManager.Instance.QuickFireWonCnt,
                                                AccountStatisticsManager.Instance.Pin100PlayCnt, AccountStatisticsManager.Instance.Pin100WonCnt
                                                );

        // Records how many achievements the opponent has cleared, and which ones, for later
        // display.
        AchievementManager.Instance.SetOpponentClearInfo(nCompleteAchievementCnt, listCompleteAchievement);

        // 장애물프리셋 세팅
        Dictionary<byte, int> dicHurdle = new Dictionary<byte, int>();
        // The hurdle preset has one entry per frame of the current tournament stage, keyed from 1,
        // all set to 0. With nFrameCnt = 3 the map is {1: 0, 2: 0, 3: 0}. A count of 0 leaves it
        // empty.
        int i32FrameCount = TournamentManager.Instance.CurTournamentStageInfo.nFrameCnt;
        for (byte btFrameNum = 1; btFrameNum <= i32FrameCount; ++btFrameNum)
        {
            dicHurdle.Add(btFrameNum, 0);
        }

        HurdleManager.Instance.StartGame(dicHurdle);

        // The question box preset from the server is used as is. Hurdles, by contrast, are built
        // locally.
        QuestionBoxManager.Instance.StartGame(dicQuestionBoxPreset);

        // The first argument is true when the server's play sequence byte equals Innings_First,
        // meaning the local player throws first. The second argument is always 0 here.
        BowlingPlayerManager.Instance.PlayGame(btPlaySequence == (byte)CommonDefine.TournamentPlaySequence.Innings_First, 0);

        // The flag is set before the listener runs, so handlers already see the match as started.
        TournamentManager.Instance.IsStartMatch = true;

        if( m_NotifyStartTournamentMatch != null )
        {
            m_NotifyStartTournamentMatch();
        }

        return true;
    }

    /// <summary>
    /// Second version of the match-start handler, with the same steps and order. The opponent's
    /// interior ID comes from InteriorInfo rather than 0, the opponent gets profile game records
    /// rather than tournament counts, and the rival stage assets are set from the opponent's
    /// interior and lane.
    /// </summary>
    bool OnNotifyStartTournamentMatchVer2(HostID remote, RmiContext rmiContext, 
        CActorInfo_Opponent OpponentInfo, CEquipBallInfo EquipBall, CEquipPinInfo EquipPin, CEquipLaneInfo EquipLane, int i32OpponentCompleteAchieveCnt, List<int> listOpponentCompleteAchievement, 
        Dictionary<byte, int> DicQuestionBoxPresetInfo, byte btPlayerSeq, List<CGameRecordForProfile> listOpponentGameRecordForProfile, CEquipInteriorInfo InteriorInfo)
    {
        if (PhaseManager.Instance.CurrentPhase != CommonDefine.Phase.TournamentReady)
        {
            bowlingNetworkObjects.Init(true);
            Instance.InitGame();

            BowlingPlayerManager.Instance.Clear();

            HurdleManager.Instance.SetBowlingRail(bowlingRail);
            HurdleManager.Instance.ReadyGame();
            QuestionBoxManager.Instance.ReadyGame();

            bowlingRail.ReadyGame();
        }


        // As in the first version, effects are reset even when the phase reset above was skipped.
        EffectManager.Instance.Init();


        // [상대 플레이어 - Begin] =====
        if (OpponentInfo.m_i32PID != AccountManager.Instance.PID)
        {
            // This overload ends with listOpponentGameRecordForProfile. After registration,
            // StageLoader is given the opponent's interior ID and lane ID so the stage shows the
            // rival's assets.
            BowlingPlayerManager.Instance.SetPlayerInfo(OpponentInfo.m_btActorType == (byte)BowlingKingCommon.ActorType.AI,
                                                        OpponentInfo.m_strUID,
                                                        OpponentInfo.m_i32PID,
                                                        OpponentInfo.m_i32Level,
                                                        OpponentInfo.m_i32Exp,
                                                        OpponentInfo.m_strNickName,
                                                        OpponentInfo.m_i64Chip,
                                                        OpponentInfo.m_strCountryCode,
                                                        EquipBall.m_i32BallID,
                                                        EquipPin.m_i32ID,
                                                        EquipLane.m_i32ID,
                                                        InteriorInfo.m_i32InteriorID,
                                                        OpponentInfo.m_i32GameCount_Won,
                                                        OpponentInfo.m_i32GameCount_Total,
                                                        OpponentInfo.m_i32LocalWinStreak,
                                                        OpponentInfo.m_i32WinStreak,
                                                        OpponentInfo.m_i64TotalGainChip,
                                                        OpponentInfo.m_bIsSwitchAccount,
                                                        OpponentInfo.m_strFacebookUID,
                                                        OpponentInfo.m_byteRankingTier,
                                                        OpponentInfo.m_i32Ranking,
                                                        OpponentInfo.m_i64Score,
                                                        OpponentInfo.m_bNationalTeamMember,
                                                        OpponentInfo.m_i32MainLeagueID,
                                                        OpponentInfo.m_i32SubLeagueID,
                                                        OpponentInfo.m_i32ActorID,
                                                        listOpponentGameRecordForProfile);

            // 상대 플레이어의 인테리어와 레인에 따른 스테이지 에셋을 표시한다.
            StageLoader.Instance.SetStageRivalAssetID(InteriorInfo.m_i32InteriorID, EquipLane.m_i32ID, false);
        }
        // [상대 플레이어 - End] =====

        // [본인 정보 - Begin] =====
        // 랭킹 정보
        CRankingInfo myRankingInfo = RankManager.Instance.MyInfo(RankingType.League, (byte)LeagueRatingType.Tournament);
        // Same defaults as in the first version. Without a tournament league entry, tier, ranking
        // and score stay 0 for the local player.
        byte btTier = 0;
        int i32Ranking = 0;
        long i64RankingScore = 0;
        if (myRankingInfo != null)
        {
            btTier = myRankingInfo.Tier;
            i32Ranking = myRankingInfo.Ranking;
            i64RankingScore = myRankingInfo.Score;
        }

        // 리그 정보
        CRankingInfo rankingLeagueInfo = RankManager.Instance.MyInfo(RankingType.League, (byte)LeagueRatingType.Tournament);
        // League IDs default to 0. The local player registration that follows is identical to the
        // first version's.
        int i32MainLeagueID = 0;
        int i32SubLeagueID = 0;
        if (rankingLeagueInfo != null)
        {
            i32MainLeagueID = rankingLeagueInfo.i32MainLeagueID;
            i32SubLeagueID = rankingLeagueInfo.i32SubLeagueID;
        }

        // 플레이어 정보
        BowlingPlayerManager.Instance.SetPlayerInfo(false,
                                                AccountManager.Instance.UID,
                                                AccountManager.Instance.PID,
                                                AccountManager.Instance.Level,
                                                AccountManager.Instance.Exp,
                                                AccountManager.Instance.Name,
                                                AccountManager.Instance.Chip,
                                                AccountManager.Instance.CountryCode,
                                                EquipmentManager.Instance.CurrentBallId,
                                                EquipmentManager.Instance.CurrentPinId,
                                                EquipmentManager.Instance.CurrentLaneId,
                                                EquipmentManager.Instance.CurrentInteriorID,
                                                AccountStatisticsManager.Instance.TotalWinCount,
                                                AccountStatisticsManager.Instance.TotalPlayCount,
                                                AccountStatisticsManager.Instance.CurrentWinStreak,
                                                AccountStatisticsManager.Instance.MaxWinStreak,
                                                AccountStatisticsManager.Instance.TotalWinningChip,
                                                AccountManager.Instance.IsFacebookLogin,
                                                AccountManager.Instance.FacebookID,
                                                btTier,
                                                i32Ranking,
                                                i64RankingScore,
                                                AccountManager.Instance.IsNationalPlayer,
                                                i32MainLeagueID,
                                                i32SubLeagueID,
                                                AccountManager.Instance.ActorID,
                                                AccountStatisticsManager.Instance.TournamentPlayCnt, AccountStatisticsManager.Instance.TournamentWonCnt,
                                                AccountStatisticsManager.Instance.TrickShotPlayCnt, AccountStatisticsManager.Instance.TrickShotWonCnt,
                                                AccountStatisticsManager.Instance.QuickFirePlayCnt, AccountStatisticsManager.Instance.QuickFireWonCnt,
                                                AccountStatisticsManager.Instance.Pin100PlayCnt, AccountStatisticsManager.Instance.Pin100WonCnt);
        // [본인 정보 - End] =====

        AchievementManager.Instance.SetOpponentClearInfo(i32OpponentCompleteAchieveCnt, listOpponentCompleteAchievement);

        // 장애물프리셋 세팅
        Dictionary<byte, int> dicHurdlePreset = new Dictionary<byte, int>();
        // Frame-keyed hurdle preset with every value 0, built from the current stage's frame count
        // exactly as in the first version.
        int i32FrameCount = TournamentManager.Instance.CurTournamentStageInfo.nFrameCnt;
        for (byte btFrameNum = 1; btFrameNum <= i32FrameCount; ++btFrameNum)
        {
            dicHurdlePreset.Add(btFrameNum, 0);
        }

        HurdleManager.Instance.StartGame(dicHurdlePreset);

        QuestionBoxManager.Instance.StartGame(DicQuestionBoxPresetInfo);

        // True puts the local player first when the sequence byte equals Innings_First.
        BowlingPlayerManager.Instance.PlayGame(btPlayerSeq == (byte)CommonDefine.TournamentPlaySequence.Innings_First, 0);

        TournamentManager.Instance.IsStartMatch = true;

        if (m_NotifyStartTournamentMatch != null)
        {
            m_NotifyStartTournamentMatch();
        }

        return true;
    }

    /// <summary>
    /// Older path format. Each point carries an index plus a CBowlingVector, which
    /// BowlingVectorToTransform splits into a position and a rotation before forwarding.
    /// </summary>
    bool OnNotifyBallPath(HostID remote, RmiContext rmiContext, int nTargetPID, short i16Index, CBowlingVector vectorPosition)
    {
        Vector3 vPosition;
        Quaternion qRotation;
        BowlingVectorToTransform(vectorPosition, out vPosition, out qRotation);

        if( m_notifyBallPath != null )
        {
            m_notifyBallPath(nTargetPID, i16Index, vPosition, qRotation);
        }

        return true;
    }
    
    /// <summary>
    /// Newer path format. Only a position is sent, and the short timeline is turned into a float
    /// time by Utility.ShortToFloat.
    /// </summary>
    bool OnNotifyNewBallPath(HostID remote, RmiContext rmiContext, int nTargetPID, short i16TimeLine, CNewBowlingVector vectorPosition)
    {
        Vector3 v3Position = NewBowlingVectorToVector(vectorPosition);
        float fTimeLine   = Utility.ShortToFloat(i16TimeLine);

        if (m_notifyNewBallPath != null)
        {
            m_notifyNewBallPath(nTargetPID, fTimeLine, v3Position);
        }

        return true;
    }

    /// <summary>
    /// Trick-shot path. On top of the new-path data, the animation time and the collision obstacle
    /// are passed through without change.
    /// </summary>
    bool OnNotifyNewBallPathForTrickShot(HostID remote, RmiContext rmiContext, int nTargetPID, short i16TimeLine, CNewBowlingVector vectorPosition, float fAniTime, CCollisionObstacle cCollisionObstacle)
    {
        Vector3 v3Position = NewBowlingVectorToVector(vectorPosition);
        float fTimeLine = Utility.ShortToFloat(i16TimeLine);

        if (m_notifyTrickShotBallPath != null)
        {
            m_notifyTrickShotBallPath(nTargetPID, fTimeLine, v3Position, fAniTime, cCollisionObstacle);
        }

        return true;
    }

    /// <summary>
    /// Tournament throws reuse the m_notifyNewBallPath listener and put the actor ID where a PID
    /// normally goes. Any listener on that delegate therefore receives both kinds of path.
    /// </summary>
    bool OnNotifyThrowBallPathForTournament(HostID remote, RmiContext rmiContext, int nPlayerActorID, short i16TimeLine, CNewBowlingVector vectorPosition)
    {
        Vector3 v3Position = NewBowlingVectorToVector(vectorPosition);
        float fTimeLine = Utility.ShortToFloat(i16TimeLine);

        if (m_notifyNewBallPath != null)
        {
            m_notifyNewBallPath(nPlayerActorID, fTimeLine, v3Position);
        }

        return true;
    }

    /// <summary>
    /// Every pin vector is converted in list order into two parallel lists, so index i of vecPos
    /// and vecRot describes the same pin. An empty pin list still produces a notification with
    /// empty lists.
    /// </summary>
    bool OnNotifyPinPath(HostID remote, RmiContext rmiContext, int nTargetPID, short i16Index, List<CBowlingVector> listPinPath)
    {
        List<Vector3> vecPos = new List<Vector3>{};
        List<Quaternion> vecRot = new List<Quaternion>{};

        foreach( CBowlingVector vectorPosition in listPinPath )
        {
            Vector3 vPosition;
            Quaternion qRotation;
            BowlingVectorToTransform(vectorPosition, out vPosition, out qRotation);
            vecPos.Add(vPosition);
            vecRot.Add(qRotation);
        }
        
        if( m_notifyPinPath != null )
        {
            m_notifyPinPath(nTargetPID, i16Index, vecPos, vecRot);
        }

        return true;
    }

    /// <summary>
    /// Same pin conversion as the indexed version. The only difference is that the short timeline
    /// is converted to a float before forwarding.
    /// </summary>
    bool OnNotifyNewPinPath(HostID remote, RmiContext rmiContext, int nTargetPID, short i16TimeLine, List<CBowlingVector> listPinPath)
    {
        List<Vector3> vecPos = new List<Vector3> { };
        List<Quaternion> vecRot = new List<Quaternion> { };

        foreach (CBowlingVector vectorPosition in listPinPath)
        {
            Vector3 vPosition;
            Quaternion qRotation;
            BowlingVectorToTransform(vectorPosition, out vPosition, out qRotation);
            vecPos.Add(vPosition);
            vecRot.Add(qRotation);
        }


        float fTimeLine = Utility.ShortToFloat(i16TimeLine);

        if (m_notifyNewPinPath != null)
        {
            m_notifyNewPinPath(nTargetPID, fTimeLine, vecPos, vecRot);
        }

        return true;
    }

    /// <summary>
    /// Tournament pin falls reuse m_notifyNewPinPath with the actor ID in the PID slot, just as
    /// thrown balls reuse the new ball-path listener.
    /// </summary>
    bool OnNotifyFallPinPathForTournament(HostID remote, RmiContext rmiContext, int nPlayerActorID, short i16TimeLine, List<CBowlingVector> listPinPath)
    {
        List<Vector3> vecPos = new List<Vector3> { };
        List<Quaternion> vecRot = new List<Quaternion> { };

        foreach (CBowlingVector vectorPosition in listPinPath)
        {
            Vector3 vPosition;
            Quaternion qRotation;
            BowlingVectorToTransform(vectorPosition, out vPosition, out qRotation);
            vecPos.Add(vPosition);
            vecRot.Add(qRotation);
        }


        float fTimeLine = Utility.ShortToFloat(i16TimeLine);

        if (m_notifyNewPinPath != null)
        {
            m_notifyNewPinPath(nPlayerActorID, fTimeLine, vecPos, vecRot);
        }

        return true;
    }

    bool OnNotifyPlayerLeave(HostID remote, RmiContext rmiContext)
    {
        // The opponent is marked as gone before the lane is set to None. Once the lane is None,
        // later game-result notifications skip the move to Result.
        BowlingPlayerManager.Instance.OutPlayer();
        ChangeLaneState(LaneState.None);

        return true;
    }

    bool OnReBattle(HostID remote, RmiContext rmiContext, int nPID, bool bResult, int nErrorCode, bool bIsAllIn)
    {
        // ReMatch runs for the given PID with the all-in flag before the listener is told. The
        // listener receives only the PID.
        BowlingPlayerManager.Instance.ReMatch(nPID, bIsAllIn);

        if (m_reBattleAck != null)
        {
            m_reBattleAck(nPID);
        }

        return true;
    }

    bool OnNotifyExpiredReBattleWaittingTime(HostID remote, RmiContext rmiContext)
    {
        // Tells the listener that the wait for a rematch has expired. No state changes here.
        if (m_notifyExpiredReBattleWaittingTime != null)
        {
            m_notifyExpiredReBattleWaittingTime();
        }

        return true;
    }

    bool OnNotifyChangeChip(HostID remote, RmiContext rmiContext, long i64RemainChip)
    {
        // 칩 셋팅
        AccountManager.Instance.SetChip(i64RemainChip);

        return true;
    }

    bool OnNotifyChangeGold(HostID remote, RmiContext rmiContext, long i64RemainGold)
    {
        // Gold is stored through SetCash as the new total.
        AccountManager.Instance.SetCash(i64RemainGold);

        return true;
    }

    bool OnNotifyChangeExp(HostID remote, RmiContext rmiContext, int i32CurExp, int i32CurLevelMaxExp)
    {
        // 경험치 셋팅
        AccountManager.Instance.SetExp(i32CurExp);

        return true;
    }

    bool OnNotifyLevelUp(HostID remote, RmiContext rmiContext, int i32CurLevel)
    {
        // The level is assigned directly. A cross-promotion level-up event is sent only when the
        // account is logged in through Facebook.
        AccountManager.Instance.Level = i32CurLevel;

        if (AccountManager.Instance.IsFacebookLogin == true)
        {
            CrossPromotionManager.Instance.SendPromotionEvent(BraveRix.CPM_EventType.LevelUp);
        }

        return true;
    }

    bool OnNotifyChangeTicket(HostID remote, RmiContext rmiContext, int i32RemainTicket)
    {
        // Stores the remaining ticket count as the new total.
        AccountManager.Instance.SetTicket(i32RemainTicket);

        return true;
    }

    bool OnNotifyChangeLadderPoint(HostID remote, RmiContext rmiContext, int i32CurLadderPoint)
    {
        return true;
    }

    bool OnNotifyChangeGrade(HostID remote, RmiContext rmiContext, byte btCurGrade)
    {
        return true;
    }

    bool OnNotifyChangeConsumeItem(HostID remote, RmiContext rmiContext, int i32ItemID, short i16Count)
    {
        // The item ID is cast to the InGameItem enum, and the short count replaces the stored
        // count for that item.
        AccountManager.Instance.SetInGameItemCount((CommonDefine.InGameItem)i32ItemID, i16Count);
        return true;
    }

    bool OnNotifyBinaryRoundPath(HostID remote, RmiContext rmiContext, int nAIPID, bool bIsClassic, string strBallPath, string strPinPath)
    {
        // Forwards the AI's encoded ball and pin path strings with the classic flag. The
        // tournament version below uses the same delegate.
        m_notifyBinaryRoundPath(nAIPID, bIsClassic, strBallPath, strPinPath);

        return true;
    }

	bool OnNotifyChangeStage(HostID remote, RmiContext rmiContext, byte btState)
	{
		// Forwards the stage state byte without interpreting it.
		m_notifyChangeStage(btState);
		return true;
	}

    bool OnNotifyBinaryTurnPathForTournament(HostID remote, RmiContext rmiContext, int i32ActorID, string strThrowBallPath, string strFallPinPath)
    {
        // Tournament turns reuse the binary round-path delegate. The actor ID goes in the PID slot
        // and the classic flag is fixed to true.
        m_notifyBinaryRoundPath(i32ActorID, true, strThrowBallPath, strFallPinPath);

        return true;
    }

    bool OnRefreshActorDataAck(HostID remote, RmiContext rmiContext, bool bResult)
    {
        if( m_refreshActorDataAck != null )
        {
            // bResult is not passed on. The listener only learns that the refresh reply arrived.
            m_refreshActorDataAck();
        }

        return true;
    }

    bool OnPlaySlotMachineAck(HostID remote, RmiContext rmiContext, bool bResult, int nErrorCode, byte btTicketType, int nProbabilityID, int nBasePrize, byte btExtraMultiple, System.DateTime NextFreeSlotMachineTime)
    {
        if( m_playSlotMachineAck != null )
        {
            // The ticket type byte is cast to SlotMachineTicketType. The result, error code, prize
            // data and next free spin time are forwarded unchanged.
            m_playSlotMachineAck( bResult, nErrorCode, (CommonDefine.SlotMachineTicketType)btTicketType, nProbabilityID, nBasePrize, btExtraMultiple, NextFreeSlotMachineTime );
        }

        return true;
    }

    bool OnHiLowStartAck(HostID remote, RmiContext rmiContext, CNetHiLowDelearPlayInfo DelearPlayInfo)
    {
        if( m_HiLowStartAck != null )
        {
            // Unpacks the dealer info into its section ID, play step number and dealer card number
            // for the listener.
            m_HiLowStartAck(DelearPlayInfo.btCurSectionID, DelearPlayInfo.btCurPlayStepNo, DelearPlayInfo.i32DealerCardNo);
        }

        return true;
    }

    bool OnHiLowRewardAck(HostID remote, RmiContext rmiContext, int i32ItemKey, int i32Amount, int i32RewardChip)
    {
        if (m_HiLowRewardAck != null)
        {
            // Only the reward chip amount reaches the listener. The item key and item amount are
            // not forwarded.
            m_HiLowRewardAck(i32RewardChip);
        }

        return true;
    }

    bool OnUseSkillAck(HostID remote, RmiContext rmiContext, bool bResult, int i32UsePID, int i32EffectID)
    {
        if (m_UseSkillAck != null)
        {
            // Forwards the result, the PID of the skill user and the effect ID.
            m_UseSkillAck(bResult, i32UsePID, i32EffectID);
        }

        return true;
    }

    bool OnNotifyWeeklyChallengeReward(HostID remote, RmiContext rmiContext, List<CReward> listReward)
    {
        // The reward delegate works as a one-shot: it is cleared after this notification whether
        // or not it was set. A later reward reaches no listener until one is registered again.
        if (m_WeeklyChallengeReward != null)
        {
            m_WeeklyChallengeReward(listReward);
        }

        m_WeeklyChallengeReward = null;

        return true;
    }

    bool OnNotifyWeeklyChallengeInfoAck(HostID remote, RmiContext rmiContext, long i64NextUpdateRemainTime, List<CNetWeeklyChallenge> listWeeklyChallengeInfo)
    {
        // Passes the challenge list and the remaining time until the next update to
        // WeeklyChallengeInfo.
        WeeklyChallengeInfo.Instance.SetInfo(listWeeklyChallengeInfo, i64NextUpdateRemainTime);

        return true;
    }

    bool OnNotifyWeeklyChallengeStateAck(HostID remote, RmiContext rmiContext, List<CNetWeeklyChallengeState> listWeeklyChallengeState)
    {
        // Updates the per-challenge state list in WeeklyChallengeInfo.
        WeeklyChallengeInfo.Instance.SetState(listWeeklyChallengeState);

        return true;
    }

    bool OnNotifyWeeklyChallengeJoinWait(HostID remote, RmiContext rmiContext)
    {
        // Sets the update-server flag in WeeklyChallengeInfo to true when the server says to wait
        // before joining.
        WeeklyChallengeInfo.Instance.SetUpdateServer(true);

        return true;
    }

    bool OnNotifyWeeklyChallengeFriendState(HostID remote, RmiContext rmiContext, List<CNetWeeklyChallengeFriendState> listWCFriendState)
    {
        // Stores the friends' weekly challenge states in WeeklyChallengeInfo.
        WeeklyChallengeInfo.Instance.SetFriendState(listWCFriendState);

        return true;
    }
}
