/*
 * Runs one networked tournament match on the lane, alternating local and remote turns until the
 * server reports the outcome. OnEnter registers server callbacks and starts the first round; each
 * Update watches the ball, and once it settles waits 2.2 seconds before EndRound, where the local
 * bowler's result is sent to the server. The server's turn result then picks the next bowler and
 * pin state, and SetNextPlayer starts a normal or extra round from it, while a death-match notice
 * switches every later round to extra rounds. The match result runs EndGame, and OnLeave
 * unregisters the callbacks and reports statistics.
 */
using BKNetworkFrameworkCS;
using GALNEVEX;
using System.Collections;
using UnityEngine;

public class PhaseTournament : PhaseBase
{
    public GameObject m_ObjLoading;

    public GameUIBase gameUI;
    public GameUIScoreBase gameUIScore;

    public AudioClip bgmAudioClip;

    private const string gamename_key = "game_name";
    private const string stagename_key = "stage_name";
    private const string score_key = "score";

    //extraRound
    private bool m_bIsExtraRound;

    /// <summary>
    /// Set once the ball finishes in the current round so the 2.2-second end timer is armed only
    /// once per round; PlayRound and PlayExtraRound clear it.
    /// </summary>
    private bool m_isProcessed;
    /// <summary>
    /// True between the start of a round and EndRound; while false, Update skips the end-of-round
    /// check.
    /// </summary>
    private bool m_isRounding;
    /// <summary>
    /// Last seen value of the ball's roll flag, so UpdateBall reacts only when rolling begins.
    /// </summary>
    private bool m_isRollBall;

    /// <summary>
    /// How many question boxes have already been shown, compared against the manager's count each
    /// frame; reset to 0 on entry.
    /// </summary>
    private int m_currentQuestionItemCount;
    /// <summary>
    /// Read by OnLeave to decide whether the play recorder is stopped.
    /// </summary>
    private bool m_isAllPlayed;

    /// <summary>
    /// Game time at which EndRound should run; 0 means no round end is pending.
    /// </summary>
    private float m_endRoundTime;

    /// <summary>
    /// Whether an item was used during this round and which one, passed to the play recorder at
    /// EndRound and cleared at each round start.
    /// </summary>
    private bool m_isPlayItem;
    private int m_nPlayItemid;

    /// <summary>
    /// The bowler whose turn it is, refreshed from the player manager on entry and in NextPlayer.
    /// </summary>
    private BowlingPlayer m_currentPlayer;

    public BowlingBall bowlingBall { get { return PrefabManager.Instance.bowlingBall; } }
    public BowlingPins bowlingPins { get { return PrefabManager.Instance.bowlingPins; } }
    public BowlingCamera bowlingCamera { get { return PrefabManager.Instance.bowlingCamera; } }
    public BowlingRail bowlingRail { get { return PrefabManager.Instance.bowlingRail; } }
    public BowlingNetworkObjects bowlingNetworkObjects { get { return PrefabManager.Instance.bowlingNetworkObjects; } }
        
    protected override void OnInit()
    {
    }

    protected override void OnEnter()
    {
        bowlingPins.SetActiveNetworkObject(true);

        TournamentManager.Instance.IsStartMatch = false;
        TournamentManager.Instance.IsNextRound = false;

        AccountManager.Instance.PlayGame();
        BowlingPlayRecorder.Instance.PlayGame();

        AchievementUI.Instance.CanShowBanner(true);
        AchievementUI.Instance.CanShowPopup(false);

        ChangedAccountManager.Instance.UpdateAccountManager();

        // Callbacks are assigned here and set to null in OnLeave, so this phase only reacts to
        // server messages while it is active; item and skill handlers use add/remove pairs
        // instead.
        BKNetwork.Instance.NotifyResultTurnForTournament = OnNotifyResultTurnForTournament;
        BKNetwork.Instance.NotifyResultMatchForTournament = OnNotifyResultMatchForTournament;
        BKNetwork.Instance.NotifyStartDeathMatchForTournament = OnNotifyStartDeathMatchForTournament;

        BKNetwork.Instance.NotifyResultTournament = OnNotifyResultTournament;
        BKNetwork.Instance.UserPingAck = OnUserPingAck;
        BKNetwork.Instance.AddUseItemAck(UseItemAck);
        BKNetwork.Instance.AddUseSkillAck(UseSkillAck);

        BowlingCaster bowlingCaster = PrefabManager.Instance.bowlingCaster;

        BowlingGameSystem.Instance.PlayGame();
        m_currentPlayer = BowlingPlayerManager.Instance.CurrentPlayer;

        gameUI.Play();
        gameUIScore.Play();
        // Passing true starts a fresh frame for the first bowler, loading its hurdle and pin set.
        PlayRound(true);
        m_isAllPlayed = true;

        StageLoader.Instance.StagePlayerTurn(m_currentPlayer.IsMine);

        ShardConfigInfo.Instance.SetRewindAddCount(0);
        m_currentQuestionItemCount = 0;

        bool isFriend = false;
        string friendName = string.Empty;
        string friendId = string.Empty;
        // Takes the first player that is not the local one as the opponent; if there is none, the
        // social-login flag, id and name keep their empty defaults.
        foreach (BowlingPlayer player in BowlingPlayerManager.Instance.AllPlayers)
        {
            if (!player.IsMine)
            {
                isFriend = player.IsFacebookLogin;
                friendId = player.FacebookId;
                friendName = player.Name;
                break;
            }
        }

        AudioManager.Instance.PlayIngameBGMClip(bgmAudioClip, true);
        AccountStatisticsManager.Instance.PlayGame(TournamentManager.Instance.CurTournamentStageInfo.nFrameCnt, isFriend, friendId, friendName);
        // Starts the repeating ping exchange with the server.
        UpdateUserPing();

        m_ObjLoading.gameObject.SetActive(false);

        // Every match starts in normal rounds; a death-match notice from the server turns this on.
        m_bIsExtraRound = false;
    }

    /// <summary>
    /// Callbacks are removed first so no late server message reaches this phase, then the game and
    /// UI are stopped and end-of-game statistics, achievements and score reports are sent from the
    /// game system's last results.
    /// </summary>
    protected override void OnLeave(CommonDefine.Phase phase)
    {
        BKNetwork.Instance.NotifyResultTurnForTournament = null;
        BKNetwork.Instance.NotifyResultMatchForTournament = null;
        BKNetwork.Instance.NotifyStartDeathMatchForTournament = null;
        BKNetwork.Instance.NotifyResultTournament = null;
        BKNetwork.Instance.UserPingAck = null;
        BKNetwork.Instance.DeleteUseItemAck(UseItemAck);
        BKNetwork.Instance.DeleteUseSkillAck(UseSkillAck);

        bowlingCamera.EndGame();
        StageLoader.Instance.StageEndGame(false);

        if (m_isAllPlayed)
            BowlingPlayRecorder.Instance.StopGame();

        gameUI.Stop();
        gameUIScore.Stop();
        AccountManager.Instance.EndGame();

        ChangedAccountManager.Instance.UpdateAccountManager();

        bool isFriend = false;
        string friendName = string.Empty;
        string friendId = string.Empty;
        foreach (BowlingPlayer player in BowlingPlayerManager.Instance.AllPlayers)
        {
            if (!player.IsMine)
            {
                isFriend = player.IsFacebookLogin;
                friendId = player.FacebookId;
                friendName = player.Name;
                break;
            }
        }
        AccountStatisticsManager.Instance.EndGame(
            m_isAllPlayed, 
            false, 
            BowlingGameSystem.Instance.LastMyScore, 
            BowlingGameSystem.Instance.IsLastWin, 
            BowlingGameSystem.Instance.IsLastDraw, 
            BowlingGameSystem.Instance.IsLastMyPerfectGame,
            TournamentManager.Instance.CurTournamentStageInfo.nFrameCnt,
            0, 
            isFriend, friendId, friendName);
        AchievementManager.Instance.EndGame(BowlingGameSystem.Instance.IsLastWin,
            AccountStatisticsManager.Instance.TotalWinCount, AccountStatisticsManager.Instance.CurrentWinStreak)
            ;
        AchievementManager.Instance.TotalWinning((int)AccountStatisticsManager.Instance.TotalWinningChip);
        GameCenterManager.Instance.ReportScore(BowlingGameSystem.Instance.LastMyScore);
        AchievementManager.Instance.Score(BowlingGameSystem.Instance.LastMyScore);

        // Stops the ping and timeout coroutines so none of them fires after the phase is left.
        base.StopAllCoroutines();
        PlayWithFriendsUI.Instance.CloseGameMatch();

        bowlingPins.SetActiveNetworkObject(false);
    }

    private void Update()
    {
        if (m_isRounding)
            UpdateRound();

        UpdateBall();
        UpdateQuestionBox();
    }

    /// <summary>
    /// Arms the end timer on the first frame the ball reports it has finished, then fires EndRound
    /// once game time reaches it; for example, if the ball settles at time 10.0, EndRound runs on
    /// the first Update at or after 12.2, and the timer is reset to 0 so it fires only once.
    /// </summary>
    private void UpdateRound()
    {
        if (!m_isProcessed && bowlingBall.IsProcessed)
        {
            m_endRoundTime = TimeHelper.time + 2.2f;
            
            m_isProcessed = true;

            gameUI.ProcessedBall();
            gameUIScore.ProcessedBall();
        }

        if (m_endRoundTime > 0f && m_endRoundTime <= TimeHelper.time)
        {
            EndRound();
            m_endRoundTime = 0f;
        }
    }

    /// <summary>
    /// Compares the ball's roll flag with the last seen value so the UI hooks run once when rolling
    /// starts, not every frame; only the local bowler's client tells the server the round has
    /// started.
    /// </summary>
    private void UpdateBall()
    {
        if (m_isRollBall != bowlingBall.IsRoll)
        {
            if (bowlingBall.IsRoll)
            {
                gameUI.RollBall();
                gameUIScore.RollBall();

                if (m_currentPlayer.IsMine)
                    BKNetwork.Instance.StartRound();
            }

            m_isRollBall = bowlingBall.IsRoll;
        }
    }

    /// <summary>
    /// Shows only the newest question box when the manager's count grows; if the count rises from 1
    /// to 3 between two frames, only the third box is shown.
    /// </summary>
    private void UpdateQuestionBox()
    {
        if (m_currentQuestionItemCount < QuestionBoxManager.Instance.CurrentGamePlayItemCount)
        {
            m_currentQuestionItemCount = QuestionBoxManager.Instance.CurrentGamePlayItemCount;
            QuestionBoxInfo[] qusetionBoxInfos = QuestionBoxManager.Instance.GetCurrentGamePlayQuestionBoxInfos();
            
            if (qusetionBoxInfos.Length > 0)
                gameUI.PlayQuestionBox(qusetionBoxInfos[qusetionBoxInfos.Length - 1]);
        }
    }

    /// <summary>
    /// Advances the manager to the next bowler and tells the stage whose turn it now is.
    /// </summary>
    private void NextPlayer()
    {
        BowlingPlayerManager.Instance.NextPlayer();
        m_currentPlayer = BowlingPlayerManager.Instance.CurrentPlayer;

        StageLoader.Instance.StagePlayerTurn(m_currentPlayer.IsMine);
    }

    /// <summary>
    /// Pin states from the server's last turn result, applied when the same bowler continues a
    /// frame.
    /// </summary>
    private bool[] m_nextPinStates;

    /// <summary>
    /// With isResetFrame a new frame begins: the hurdle for the next frame number is loaded
    /// (CurrentFrame 0 loads hurdle 1) and pins are racked anew; without it the standing pins come
    /// from the server's last turn result. The local bowler gets control of the shared network
    /// objects, a remote one is only viewed.
    /// </summary>
    private void PlayRound(bool isResetFrame)
    {
        if (isResetFrame)
        {
            HurdleInfo hurdleInfo = HurdleManager.Instance.GetHurdleInfo(m_currentPlayer.CurrentFrame + 1);
            m_currentPlayer.PlayFrame(hurdleInfo.pinCount);
            bowlingPins.SetPinSet(hurdleInfo.pinId);

            if (m_currentPlayer.IsMine)
                BowlingPlayRecorder.Instance.PlayFrame(hurdleInfo.hurdleId);

            QuestionBoxManager.Instance.PlayFrame(m_currentPlayer.CurrentFrame, m_currentPlayer.IsMine);

            gameUI.StopQuestionBox();
        }

        // Must be set before Reset(false) so the next ball of the frame faces the pins the server
        // reported standing.
        if (!isResetFrame)
            bowlingPins.PinState = m_nextPinStates;

        bowlingPins.Reset(isResetFrame);
        bowlingBall.Reset(false);
        
        bowlingCamera.StartRound(m_currentPlayer.IsMine);
        BowlingGameSystem.Instance.SetPinState(bowlingPins.PinState);
        BowlingGameSystem.Instance.PlayRound();

        if (m_currentPlayer.IsMine)
        {
            BowlingPlayRecorder.Instance.PlayRound();

            bowlingNetworkObjects.Control(BowlingPlayerManager.Instance.IsAllAutoPlayer);
        }

        else
        {
            bowlingNetworkObjects.View();
        }

        m_currentPlayer.Play();

        m_isProcessed = false;
        m_isRounding = true;

        m_isPlayItem = false;
        m_nPlayItemid = 0;

        m_endRoundTime = 0f;

        gameUI.PlayRound();
        gameUIScore.PlayRound(false);

        bowlingRail.PlayRound();
    }

    /// <summary>
    /// Starts a death-match round, which uses the hurdle for frame 1 and a full rack, otherwise
    /// following the same control and UI steps as PlayRound.
    /// </summary>
    private void PlayExtraRound()
    {
        HurdleInfo hurdleInfo = HurdleManager.Instance.GetHurdleInfo(1);
        m_currentPlayer.PlayExtraFrame(hurdleInfo.pinCount);
        bowlingPins.SetPinSet(hurdleInfo.pinId);

        if (m_currentPlayer.IsMine)
            BowlingPlayRecorder.Instance.PlayFrame(hurdleInfo.hurdleId);

        gameUI.StopQuestionBox();

        bowlingPins.Reset(true);
        bowlingBall.Reset(false);

        bowlingCamera.StartRound(m_currentPlayer.IsMine);
        BowlingGameSystem.Instance.SetPinState(bowlingPins.PinState);
        BowlingGameSystem.Instance.PlayExtraRound();

        if (BowlingGameSystem.Instance.ExtraRoundCount % 1f == 0f)
            BowlingPlayerManager.Instance.InitExtraScore();

        if (m_currentPlayer.IsMine)
        {
            BowlingPlayRecorder.Instance.PlayRound();

            bowlingNetworkObjects.Control(BowlingPlayerManager.Instance.IsAllAutoPlayer);
        }

        else
        {
            bowlingNetworkObjects.View();
        }

        m_currentPlayer.Play();

        m_isProcessed = false;
        m_isRounding = true;

        m_isPlayItem = false;
        m_nPlayItemid = 0;

        m_endRoundTime = 0f;

        gameUI.PlayExtraRound();
        gameUIScore.PlayExtraRound();

        bowlingRail.PlayRound();
    }

    /// <summary>
    /// Only the local bowler's client reports the fall count, pin states and gutter flag to the
    /// server; the next round waits for the server's turn result, not for anything here.
    /// </summary>
    private void EndRound()
    {
        m_isRounding = false;

        bowlingPins.UpdatePins();
        bool isGutter = bowlingBall.IsResultGutter;

        m_currentPlayer.Stop();

        if (m_currentPlayer.IsMine)
        {
            BKNetwork.Instance.NotifyTurnScoreForTournament(bowlingPins.FallCount, bowlingPins.PinState, isGutter);

            bowlingNetworkObjects.StopControl();

            BowlingPlayRecorder.Instance.StopRound(bowlingPins.FallCount, bowlingPins.PinState, isGutter, m_isPlayItem, m_nPlayItemid, m_currentPlayer.BallId);

            // for Achievement
            if (isGutter) AchievementManager.Instance.Gutter();
            AchievementManager.Instance.FalledPin(bowlingPins.FallCount);
        }
    }

    /// <summary>
    /// On a draw the score loop is skipped, so both scores stay 0, there is no perfect game and the
    /// winner PID is 0. A perfect game also needs a 10-frame scoreboard. Outside the final, a win
    /// sets IsNextRound and the result phase opens at once; in the final the phase stays until
    /// OnNotifyResultTournament.
    /// </summary>
    private void EndGame(EWIN_TYPE eWinType, int i32WinnerActorID)
    {
        // Achievement
        AccountStatisticsManager.Instance.TournamentPlayCnt += 1;

        BowlingPlayer[] players = BowlingPlayerManager.Instance.AllPlayers;
        int myScore = 0;
        int opponentScore = 0;
        bool isPerfectGame = false;
        int winPID = 0;

        if (eWinType != EWIN_TYPE.Draw)
        {
            foreach (BowlingPlayer player in players)
            {
                // Matching the server's winner actor ID gives the winner's PID; the won count
                // rises only when that winner is the local player.
                if (player.ActorID == i32WinnerActorID)
                {
                    winPID = player.PID;
                    if (player.IsMine) AccountStatisticsManager.Instance.TournamentWonCnt++;
                }
                    
                if (player.IsMine)
                {
                    myScore = player.ScoreBoard.TotalScore;
                    isPerfectGame = player.ScoreBoard.IsPerfectGame && player.ScoreBoard.MaxFrame == 10;
                }

                else
                    opponentScore = player.ScoreBoard.TotalScore;

                player.Stop();
            }
        }

        BowlingGameSystem.Instance.EndGame(myScore, opponentScore, isPerfectGame, true, winPID);
        BowlingPlayerManager.Instance.EndGame(false);
        bowlingNetworkObjects.StopControl();

        gameUI.Stop();
        gameUIScore.Stop();

        HurdleSetManager.Instance.UnloadCurrentHurdleSet();
        AudioManager.Instance.StopIngameBGM();

        if (TournamentManager.Instance.CurRoundType != ETOURNAMENT_MATCH_TYPE.Final)
        {
            TournamentManager.Instance.IsNextRound = BowlingGameSystem.Instance.IsLastWin;
            PhaseManager.Instance.ChangePhase(CommonDefine.Phase.TournamentResult);
        }

        else
        {
            TournamentManager.Instance.IsNextRound = false;
        }
    }

    /// <summary>
    /// Used after the final, where EndGame does not change the phase itself.
    /// </summary>
    private void OnNotifyResultTournament()
    {
        PhaseManager.Instance.ChangePhase(CommonDefine.Phase.TournamentResult);
    }

    /// <summary>
    /// Any item ID is recorded for the round and shown in the UI, but only SizeUp and NoGutter
    /// change the ball or rail.
    /// </summary>
    private void PlayItem(int itemId)
    {
        switch ((CommonDefine.InGameItem)itemId)
        {
            // In Game Item
            case CommonDefine.InGameItem.SizeUp:
                bowlingBall.SizeUp(BowlingDefine.sizeupBallScale);
                AchievementManager.Instance.UseCSItem();
                break;

            case CommonDefine.InGameItem.NoGutter:
                bowlingBall.OnNoGutterItem();
                bowlingRail.PlayGutterDefence();
                AchievementManager.Instance.UseCSItem();
                break;
        }

        m_isPlayItem = true;
        m_nPlayItemid = itemId;

        gameUI.PlayItem(itemId);
    }

    /// <summary>
    /// Same ball effects as PlayItem, driven by skill type; skills are not recorded for the round
    /// nor counted toward achievements.
    /// </summary>
    private void PlaySkill(BowlingKingCommon.eEffectSkillType eType)
    {
        switch (eType)
        {
            case BowlingKingCommon.eEffectSkillType.IncreaseBallSize:
                bowlingBall.SizeUp(BowlingDefine.sizeupBallScale);
                break;

            case BowlingKingCommon.eEffectSkillType.NoGutter:
                bowlingBall.OnNoGutterItem();
                bowlingRail.PlayGutterDefence();
                break;
        }

        gameUI.PlaySkill(eType);
    }

    /// <summary>
    /// Requests ping for every non-auto player and starts a 2-second timeout; if no answer comes
    /// first, the local player's ping is set to 600. The answer in OnUserPingAck cancels the
    /// timeout and schedules the next request 2 seconds later, forming a loop.
    /// </summary>
    private void UpdateUserPing()
    {
        BowlingPlayer[] Players = BowlingPlayerManager.Instance.Players;

        System.Collections.Generic.List<int> pidList = new System.Collections.Generic.List<int>();

        foreach (BowlingPlayer player in Players)
        {
            if (!player.IsAutoPlayer)
            {
                pidList.Add(player.PID);
            }
        }

        StartCoroutine(WaitAndTimeoutPing());

        BKNetwork.Instance.UserPingReq(pidList);
    }

    /// <summary>
    /// Clearing the end timer keeps a pending EndRound from running after the server's verdict. The
    /// fall count goes to the extra-round or normal scoring path depending on the death-match flag,
    /// and the pin states are kept for the next round.
    /// </summary>
    private void OnNotifyResultTurnForTournament(int nCurActorID, int nNextActorID, int btPinFallCount, bool[] pinStates, bool nIsGutter)
    {
        m_endRoundTime = 0f;
        m_currentPlayer.Stop();

        m_nextPinStates = pinStates;

        if (m_bIsExtraRound)
        {
            m_currentPlayer.EndExtraRound(btPinFallCount, nIsGutter);
            BowlingGameSystem.Instance.SetLastExtraRoundInfo(m_currentPlayer);
        }

        else
        {
            m_currentPlayer.EndRound(btPinFallCount, nIsGutter);
            BowlingGameSystem.Instance.SetLastRoundInfo(m_currentPlayer);
        }

        SetNextPlayer(nNextActorID);
    }

    /// <summary>
    /// An actor ID of 0 starts no round. When the next actor differs from the current bowler, the
    /// turn passes and a new frame starts; when it is the same bowler, the frame continues with the
    /// standing pins.
    /// </summary>
    private void SetNextPlayer(int nTargetActorID)
    {
        if (nTargetActorID != 0)
        {
            bool isResetFrame = false;

            if (m_currentPlayer.ActorID != nTargetActorID)
            {
                NextPlayer();
                isResetFrame = true;
            }
            PlayStrikeCheckView(isResetFrame);
        }
    }

    private void OnNotifyResultMatchForTournament(EWIN_TYPE eWinType, int i32WinnerActorID)
    {
        EndGame(eWinType, i32WinnerActorID);
    }

    /// <summary>
    /// Sets how many death-match rounds to play and switches to extra rounds before SetNextPlayer,
    /// so the next round is started by PlayExtraRound.
    /// </summary>
    private void OnNotifyStartDeathMatchForTournament(int nPlayerActorID, int btDeathMatchRoundCnt)
    {
        BowlingGameSystem.Instance.MaxExtraRoundCount = btDeathMatchRoundCnt;
        m_bIsExtraRound = true;

        if (IsStrikeandSpare())
        {
            StartCoroutine(PlayStrikeView());
        }

        SetNextPlayer(nPlayerActorID);
    }

    /// <summary>
    /// Picks the round type from the death-match flag and, when the last ball was a strike (or a
    /// spare in normal rounds), starts the strike view before the round.
    /// </summary>
    private void PlayStrikeCheckView(bool isResetFrame)
    {
        if (m_bIsExtraRound)
        {
            if (IsExtraRoundStrike())
                StartCoroutine(PlayStrikeView());

            PlayExtraRound();
        }

        else
        {
            if (IsStrikeandSpare())
                StartCoroutine(PlayStrikeView());

            PlayRound(isResetFrame);
        }
    }

    /// <summary>
    /// Schedules StrikeUnVisible 2 seconds later, which resumes the in-game music.
    /// </summary>
    IEnumerator PlayStrikeView()
    {
        Invoke("StrikeUnVisible", 2f);
        yield return null;
    }

    /// <summary>
    /// Counts as a strike only after at least one extra round, when the last bowler's extra score
    /// reaches the rack's pin count, for example 10 of 10 pins.
    /// </summary>
    private bool IsExtraRoundStrike()
    {
        bool isExtraStrike = false;

        if (BowlingGameSystem.Instance.ExtraRoundCount >= 1f)
        {
            BowlingPlayer lastRoundPlayer = BowlingGameSystem.Instance.LastRoundPlayer;

            if (lastRoundPlayer != null && lastRoundPlayer.ScoreBoard.ExtraScore >= lastRoundPlayer.ScoreBoard.MaxPinCount)
                isExtraStrike = true;
        }

        return isExtraStrike;
    }

    /// <summary>
    /// Reports a strike or spare only when the game system's finished-round count differs from the
    /// score UI's. The frame examined is the scoreboard's last frame when its round index is 0,
    /// otherwise its current frame.
    /// </summary>
    private bool IsStrikeandSpare()
    {
        if (BowlingGameSystem.Instance.LastRoundPlayer != null
            && BowlingGameSystem.Instance.TotalEndRoundCount != gameUIScore.GetEndRound)
        {
            BowlingPlayer lastRoundPlayer = BowlingGameSystem.Instance.LastRoundPlayer;

            if (lastRoundPlayer == null)
                return false;

            BowlingScoreBoard sco = lastRoundPlayer.ScoreBoard;
            BowlingScoreBoard.FrameInfo info = null;

            if (sco.CurrentRound == 0)
                info = sco.LastFrameInfo;

            else
                info = sco.CurrentFrameInfo;

            if (info != null)
            {
                if (info.IsLastStrike)
                    return true;

                if (info.IsLastSpare)
                    return true;
            }
        }

        return false;
    }

    private void StrikeUnVisible()
    {
        AudioManager.Instance.ResumeIngameBGM();
    }

    /// <summary>
    /// Inventory is updated only for the local account, but the effect plays whenever the user is
    /// the current bowler, so an opponent's item is shown too.
    /// </summary>
    private void UseItemAck(int nPID, bool bResult, int nItemID, int nRemainCnt)
    {
        if (bResult)
        {
            if (nPID == AccountManager.Instance.PID)
            {
                AccountManager.Instance.SetInGameItemCount((CommonDefine.InGameItem)nItemID, nRemainCnt);
            }

            if (nPID == m_currentPlayer.PID)
            {
                PlayItem(nItemID);
            }
        }
    }

    /// <summary>
    /// Lowers the local skill count by one, never below 0: a count of 0 stays 0. The effect plays
    /// for whoever is bowling.
    /// </summary>
    private void UseSkillAck(bool bResult, int i32UsePID, int i32EffectID)
    {
        if (bResult)
        {
            if (i32UsePID == AccountManager.Instance.PID)
            {
                int remaincnt = EffectManager.Instance.GetInGameSkillCount(i32UsePID, i32EffectID) - 1;

                if (remaincnt < 0)
                    remaincnt = 0;

                EffectManager.Instance.SetInGameSkillCount(i32UsePID, i32EffectID, remaincnt);
            }

            if (i32UsePID == m_currentPlayer.PID)
            {
                BowlingKingCommon.eEffectSkillType eType = EffectManager.GetSkillType(i32EffectID);
                PlaySkill(eType);
            }
        }
    }

    /// <summary>
    /// Players missing from the reply get a ping of 0. StopAllCoroutines cancels the pending
    /// timeout before the next request is scheduled.
    /// </summary>
    private void OnUserPingAck(System.Collections.Generic.Dictionary<int, int> dicUserPing)
    {
        BowlingPlayer[] Players = BowlingPlayerManager.Instance.Players;

        foreach (BowlingPlayer player in Players)
        {
            int lastingTime = 0;
            dicUserPing.TryGetValue(player.PID, out lastingTime);

            player.SetPing(lastingTime);
        }

        StopAllCoroutines();
        StartCoroutine(WaitAndUpdateUserPing());
    }

    private IEnumerator WaitAndUpdateUserPing()
    {
        yield return new WaitForSeconds(2f);

        UpdateUserPing();
    }

    /// <summary>
    /// Reaches the ping update only if no reply cancels it within 2 seconds.
    /// </summary>
    private IEnumerator WaitAndTimeoutPing()
    {
        yield return new WaitForSeconds(2f);

        BowlingPlayer[] Players = BowlingPlayerManager.Instance.Players;

        foreach (BowlingPlayer player in Players)
        {
            if (player.IsMine == true)
            {
                player.SetPing(600);
            }
        }
    }

    /// <summary>
    /// Unity calls this with true when the app is sent to the background; the pause popup opens
    /// then.
    /// </summary>
    void OnApplicationPause(bool isPause)
    {
        if (isPause == true)
        {
            gameUI.OnPausePopup();
        }
    }
}
