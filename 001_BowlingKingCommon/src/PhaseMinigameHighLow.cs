/*
 * Runs the high-low minigame screen as a thin relay. On entry it shows the high-low, profile and
 * back panels and readies the game panel. It then routes the three high-low server replies (start,
 * play and reward) straight to the panel. Leaving removes the back delegate and slides the panels
 * out. Both the close and back buttons return to the main menu's minigame state.
 */
using UnityEngine;

public class PhaseMinigameHighLow : PhaseBase {
    public enum State {
        None = -1,
        Ready = 0,
        Press,
        Corrent,
        Lose,
        Rotate,
        Jackpot,
        Result,
    }
    
    public GameObject btnClose;

    public PanelHiLo panelHiLo { get { return PrefabManager.Instance.panelHiLo; } }
    public PanelBtnBack panelBtnBack { get { return PrefabManager.Instance.panelBtnBack; } }
    public PanelMyInfo panelMyInfo { get { return PrefabManager.Instance.panelTopMenu; } }

    protected override void OnInit() {
    }

    protected override void OnEnter() {
        btnClose = panelHiLo.btnClose;

        UIEventListener.Get( btnClose).onClick = OnClickFunction;

        AchievementUI.Instance.CanShowBanner( true);
        AchievementUI.Instance.CanShowPopup( true);

        UIPopupPanelManager.Play( panelHiLo, panelMyInfo, panelBtnBack);

        // Paired with the DeleteBackBtnClickDelegate call in OnLeave.
        panelBtnBack.AddBackBtnClickDelegate( BackBtnClick);

        PlayReady();

        // Reply handlers are assigned after PlayReady. Each one forwards its arguments unchanged
        // to the panel.
        BKNetwork.Instance.HiLowStartAck = HiLowStartAck;
        BKNetwork.Instance.HiLowPlayAck = HiLowPalyAck;
        BKNetwork.Instance.HiLowRewardAck = HiLowRewardAck;
    }

    protected override void OnLeave(CommonDefine.Phase phase) {
        PlayWithFriendsUI.Instance.CloseGameMatch();
        panelBtnBack.DeleteBackBtnClickDelegate( BackBtnClick);

        panelHiLo.Out();
        panelBtnBack.Out();
        panelMyInfo.Out();
    }

    /// <summary>
    /// Restarts the live money display before the panel shows its ready state.
    /// </summary>
    private void PlayReady() {
        panelMyInfo.StartUpdateMoney();

        panelHiLo.PlayReady();
    }

    private void HiLowStartAck(int currentSectionID, int currentPlayStep, int dealerCard) {
        panelHiLo.StartAck( currentSectionID, currentPlayStep, dealerCard);
    }

    private void HiLowPalyAck(int currentSectionID, int currentPlayStep, int gamblerCard, bool bGamblerWin) {
        panelHiLo.PalyAck( currentSectionID, currentPlayStep, gamblerCard, bGamblerWin);
    }

    private void HiLowRewardAck(int rewardChips) {
        panelHiLo.RewardAck( rewardChips);
    }

    private void OnClickFunction( GameObject go) {
        if( go == btnClose ) {
            BackBtnClick();
        }
    }

    /// <summary>
    /// Returns to the main menu's minigame state with the MiniGame game mode, changing the phase
    /// before setting the mode.
    /// </summary>
    private void BackBtnClick() {
		PlayWithFriendManager.Instance.CancelFriendBattle();

        PhaseMainmenu.SetState( PhaseMainmenu.State.Minigame);
        PhaseManager.Instance.ChangePhase( CommonDefine.Phase.Mainmenu);
        GameManager.Instance.ChangeGameMode( CommonDefine.GameMode.MiniGame);
    }
}
