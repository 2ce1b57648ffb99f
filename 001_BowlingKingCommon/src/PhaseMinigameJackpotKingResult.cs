using UnityEngine;

/// <summary>
/// Result stage of the jackpot minigame. It refreshes the local player entry from the account, then
/// shows the result popup. Leaving closes both result panels at once.
/// </summary>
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
        AchievementUI.Instance.CanShowBanner(true);
        AchievementUI.Instance.CanShowPopup(false);
        // The cash-buy counts and the chip change are passed as zero because this screen only
        // reports a result. The zero price and product id select the regular price, as the
        // comments below note.
        byte btCashBuyGameCount = 0;
        int nGameCashBuyCount = 0;
        long nChipFluctuation = 0;
        int nBuyGamePrice = 0; // 픽업충전할인용, 입력값 0이면 통상가로 적용됨
        int nIAPProductId = 0; // 픽업충전할인용, 입력값 0이면 통상가로 적용됨

        m_isPopupCheck = false;

        BowlingPlayerManager.Instance.SetPlayerInfo(false, AccountManager.Instance.UID, AccountManager.Instance.PID, AccountManager.Instance.Level, AccountManager.Instance.Exp, AccountManager.Instance.Name, AccountManager.Instance.Chip, AccountManager.Instance.CountryCode, EquipmentManager.Instance.CurrentBallId, EquipmentManager.Instance.CurrentPinId, EquipmentManager.Instance.CurrentLaneId, EquipmentManager.Instance.CurrentInteriorID, AccountStatisticsManager.Instance.TotalWinCount, AccountStatisticsManager.Instance.TotalPlayCount, AccountStatisticsManager.Instance.CurrentWinStreak, AccountStatisticsManager.Instance.MaxWinStreak, AccountStatisticsManager.Instance.TotalWinningChip, AccountManager.Instance.IsFacebookLogin, AccountManager.Instance.FacebookID, btCashBuyGameCount, nGameCashBuyCount, nChipFluctuation, AccountManager.Instance.IsNationalPlayer, nBuyGamePrice, nIAPProductId, AccountManager.Instance.ActorID, AccountStatisticsManager.Instance.TournamentPlayCnt, AccountStatisticsManager.Instance.TournamentWonCnt, AccountStatisticsManager.Instance.TrickShotPlayCnt, AccountStatisticsManager.Instance.TrickShotWonCnt, AccountStatisticsManager.Instance.QuickFirePlayCnt, AccountStatisticsManager.Instance.QuickFireWonCnt, AccountStatisticsManager.Instance.Pin100PlayCnt, AccountStatisticsManager.Instance.Pin100WonCnt);


        PlayResult();


        m_isLeave = false;
    }

    protected override void OnLeave(CommonDefine.Phase phase)
    {
        // OutNow is only called on panels still active, so a panel that has already closed is left
        // alone.
        if (panelPopupJackpotKingResult._activeSelf == true)
            panelPopupJackpotKingResult.OutNow();
        if (panelJackpotResultAd._activeSelf == true)
            panelJackpotResultAd.OutNow();

        // This is set on leave so the minigame menu reopens on the jackpot mode.
        PanelMiniGamesMenu._eMiniGameMode = CommonDefine.MiniGameMode.JackpotKing;

        AbusingProgramManager.Instance.HackSystemCheck(CommonDefine.GameMode.MinigameJackpotKing);
    }

    #region Popup
    void PlayResult()
    {

        UIPopupPanelManager.Play(panelPopupJackpotKingResult);

    }




    #endregion
}
