/*
 * Links the Bowling Rush panels from PrefabManager to the phase through stored callbacks. Init
 * must run first: it hides the continue, countdown and result panels and hooks up the pause
 * buttons. SetDelegate stores the phase's four handlers. The private handlers pass each event on
 * only when its handler is set, while the countdown panel is given m_continueNumber directly.
 */
using UnityEngine;

/// <summary>
/// Bowling Rush UI: the intro, the top bar with its hints, the pause and leave popups, the paid
/// continue with its countdown, and the result. The phase hands in what happens on continue,
/// time-out, the end of the countdown and leaving.
/// </summary>
public class MinigameBowlingRushUI : MonoBehaviourObject
{
    public delegate void VoidDelegate();

    /// <summary>
    /// These stay null until SetDelegate runs, and the forwarding methods below skip a null
    /// handler.
    /// </summary>
    VoidDelegate m_continuePlay;
    VoidDelegate m_timeOut;
    PanelPopupBowlingRushContinueNumber.ContinuePlayDelegate m_continueNumber;
    VoidDelegate m_leaveGame;

    /// <summary>
    /// Each property reads PrefabManager on every access, so nothing is cached here.
    /// </summary>
    public MinigameBowlingRushIntro panelIntro { get { return PrefabManager.Instance.panelminigameRolltheBallStart; } }
    public PanelGameTopBowlingRush panelGameTop { get { return PrefabManager.Instance.panelBowlingRushTop; } }
    public PanelPopupBowlingRushContinue panelContinue { get { return PrefabManager.Instance.panelPopuplBowlingRushContinue; } }
    public PanelPopupBowlingRushContinueNumber panelContinueNumber { get { return PrefabManager.Instance.panelPopuplBowlingRushContinueNumber; } }
    public PanelBowlingRushResult panelResult { get { return PrefabManager.Instance.panelBowlingRushResult; } }
    public PanelBtn panelBtn { get { return PrefabManager.Instance.panelBtn; } }
    public PanelPopupPause panelPopupPause { get { return PrefabManager.Instance.panelPopupPause; } }
    public PanelPopupPauseWarning panelPopupPauseWarning { get { return PrefabManager.Instance.panelPopupPauseWarning; } }

    public void Init()
    {
        // All three are hidden at once, so none shows before the phase asks for it.
        panelContinue.OutNow();
        panelContinueNumber.OutNow();
        panelResult.OutNow();

        // Leaving takes two steps: the pause popup's leave opens the warning, and only the
        // warning's leave reaches OnLeaveGame and the phase.
        panelPopupPause.SetLeaveGameDelegate(OnClickLeaveGamePausePopup);
        panelPopupPauseWarning.SetLeaveGameDelegate(OnLeaveGame);
        panelBtn.SetPauseBtnClickDelegate(OnClickPause);
    }

    public void SetDelegate(VoidDelegate continuePlay, VoidDelegate timeOut, PanelPopupBowlingRushContinueNumber.ContinuePlayDelegate continueNumber, VoidDelegate leaveGame)
    {
        m_continuePlay = continuePlay;
        m_timeOut = timeOut;
        m_continueNumber = continueNumber;
        m_leaveGame = leaveGame;
    }

    public void PlayIntro()
    {
        panelIntro.In();

        // The top bar and the button panel appear together with the intro.
        UIPopupPanelManager.Play(panelGameTop, panelBtn);
        panelBtn.SetActive(true);
        panelGameTop.Play();
        panelGameTop.PlayTutorialHand();
    }

    /// <summary>
    /// The in-game bar goes away (the ball has stopped).
    /// </summary>
    public void StopUI(bool isNow)
    {
        if (isNow)
        {
            panelGameTop.OutNow();
            panelBtn.OutNow();
        }
        else
        {
            panelGameTop.Out();
            panelBtn.Out();
        }
    }

    public void PlayContinuePopup()
    {
        // The delegates are set each time the popup opens, so its choices reach OnContinue and
        // OnTimeOut.
        panelContinue.SetDelegate(OnContinue, OnTimeOut);
        UIPopupPanelManager.PlayPopup(panelContinue);
    }

    /// <summary>
    /// The countdown before the ball runs again; isPause is handed back when it ends.
    /// </summary>
    public void PalyContinueNumber(bool isPause)
    {
        // m_continueNumber is read at this moment, so SetDelegate must come before the countdown
        // for the panel to get the phase's handler.
        panelContinueNumber.SetDelegate(m_continueNumber, isPause);
        UIPopupPanelManager.PlayPopup(panelContinueNumber);

        // This brings back the bar and buttons that StopUI took away when the ball stopped.
        UIPopupPanelManager.Play(panelGameTop, panelBtn);
    }

    public void PlayResult()
    {
        // The bar is cleared instantly so it is gone before the result pops up.
        StopUI(true);
        UIPopupPanelManager.PlayPopup(panelResult);
    }

    public void HurdleSpeedUp()
    {
        panelGameTop.SpeedPlay();
    }

    public void StopTutorialHand()
    {
        panelGameTop.StopTutorialHand();
    }

    public void PlayTutorialTilt()
    {
        PrefabManager.Instance.panelPlayingTutorial.Play();
    }

    public void OnClickLeaveGamePausePopup()
    {
        UIPopupPanelManager.PlayPopup(panelPopupPauseWarning);
    }

    void OnClickPause()
    {
        UIPopupPanelManager.PlayPopup(panelPopupPause);
    }

    void OnLeaveGame()
    {
        // The bar is cleared before the phase's leave handler runs.
        StopUI(true);
        if (null != m_leaveGame) m_leaveGame();
    }

    void OnContinue()
    {
        if (null != m_continuePlay) m_continuePlay();
    }

    void OnTimeOut()
    {
        if (null != m_timeOut) m_timeOut();
    }
}
