/*
 * Shows the Jackpot King result screen. On entry it lets achievement banners through but holds
 * back achievement popups. It then rebuilds the local player's record in BowlingPlayerManager from
 * the account, equipment, statistics and league ranking managers, and plays the result popup. On
 * leaving, it closes the result popup and the ad panel at once if either is still active, records
 * JackpotKing as the mini-game menu's mode, and runs the hack check for this game mode. Both
 * panels are read from PrefabManager on every access instead of being cached.
 */
using UnityEngine;

public class PhaseMinigameJackpotKingResult : PhaseBase
{
    private bool m_isLeave = false;

    public PanelJackpotResult panelPopupJackpotKingResult { get { return PrefabManager.Instance.panelPopupJackpotKingResult; } }
    public PanelJackpotResultAd panelJackpotResultAd { get { return PrefabManager.Instance.panelJackpotResultAd; } }
    private bool m_isPopupCheck = false;

    public PhaseMinigameJackpotKingResult()
        : base()
    {

    }

    protected override void OnInit()
    {
        
    }

    protected override void OnEnter()
    {
        // Banners may appear over the result screen, but achievement popups stay suppressed while
        // this phase is active.
        AchievementUI.Instance.CanShowBanner(true);
        AchievementUI.Instance.CanShowPopup(false);
        // The account's league tier, rank, score and both league IDs, as the ready phase set them;
        // they stay 0 when there is no league rank info.
        BKNetworkFrameworkCS.CRankingInfo cMyRankInfo = RankManager.Instance.MyInfo(BKNetworkFrameworkCS.RankingType.League, 2);
        byte btTier = 0;
        int i32Rank = 0;
        long i64Score = 0;
        int i32MainLeagueID = 0;
        int i32SubLeagueId = 0;
        if (cMyRankInfo != null)
        {
            btTier = cMyRankInfo.Tier;
            i32Rank = cMyRankInfo.Ranking;
            i64Score = cMyRankInfo.Score;
            i32MainLeagueID = cMyRankInfo.i32MainLeagueID;
            i32SubLeagueId = cMyRankInfo.i32SubLeagueID;
        }

        m_isPopupCheck = false;

        // Refreshes the player entry before the result panel is played. Many neighbouring
        // arguments share a type (several ints and longs in a row), so the argument order must
        // match SetPlayerInfo's parameter list exactly or values land silently in the wrong
        // fields.
        BowlingPlayerManager.Instance.SetPlayerInfo(false, AccountManager.Instance.UID, AccountManager.Instance.PID, AccountManager.Instance.Level, AccountManager.Instance.Exp, AccountManager.Instance.Name, AccountManager.Instance.Chip, AccountManager.Instance.CountryCode, EquipmentManager.Instance.CurrentBallId, EquipmentManager.Instance.CurrentPinId, EquipmentManager.Instance.CurrentLaneId, EquipmentManager.Instance.CurrentInteriorID, AccountStatisticsManager.Instance.TotalWinCount, AccountStatisticsManager.Instance.TotalPlayCount, AccountStatisticsManager.Instance.CurrentWinStreak, AccountStatisticsManager.Instance.MaxWinStreak, AccountStatisticsManager.Instance.TotalWinningChip, AccountManager.Instance.IsFacebookLogin, AccountManager.Instance.FacebookID, btTier, i32Rank, i64Score, AccountManager.Instance.IsNationalPlayer, i32MainLeagueID, i32SubLeagueId, AccountManager.Instance.ActorID, AccountStatisticsManager.Instance.TournamentPlayCnt, AccountStatisticsManager.Instance.TournamentWonCnt, AccountStatisticsManager.Instance.TrickShotPlayCnt, AccountStatisticsManager.Instance.TrickShotWonCnt, AccountStatisticsManager.Instance.QuickFirePlayCnt, AccountStatisticsManager.Instance.QuickFireWonCnt, AccountStatisticsManager.Instance.Pin100PlayCnt, AccountStatisticsManager.Instance.Pin100WonCnt);


        PlayResult();


        m_isLeave = false;
    }

    protected override void OnLeave(CommonDefine.Phase phase)
    {
        // OutNow runs only on a panel that is still active, so leaving after a panel has already
        // closed does not dismiss it a second time.
        if (panelPopupJackpotKingResult._activeSelf == true)
            panelPopupJackpotKingResult.OutNow();
        if (panelJackpotResultAd._activeSelf == true)
            panelJackpotResultAd.OutNow();

        // The static mode is written during leave, before whichever phase comes next reads
        // PanelMiniGamesMenu._eMiniGameMode.
        PanelMiniGamesMenu._eMiniGameMode = CommonDefine.MiniGameMode.JackpotKing;

        // The hack check is the last leave step and is tagged with the jackpot game mode.
        AbusingProgramManager.Instance.HackSystemCheck(CommonDefine.GameMode.MinigameJackpotKing);
    }

    #region Popup
    void PlayResult()
    {

        // The result popup is played alone, with no companion panels; the roulette phase, by
        // contrast, passes its info and back panels.
        UIPopupPanelManager.Play(panelPopupJackpotKingResult);

    }




    #endregion
}
