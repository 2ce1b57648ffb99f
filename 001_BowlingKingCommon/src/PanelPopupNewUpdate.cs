/*
 * Update-notice popup with a localized message. The update button opens the store page without
 * closing the popup, and the close button closes it. When the popup goes out, OnOut runs the step
 * given to SetDelegate, if one was set.
 */
using UnityEngine;

public class PanelPopupNewUpdate : UIPopupPanel
{
    public UILabel labelMsg;
    public GameObject btnUpdateNow;
    public GameObject btnClose;

    private VoidDelegate m_NextStep;

    public delegate void VoidDelegate();

    void Awake()
    {
        UIEventListener.Get(btnUpdateNow).onClick = OnClickFunction;
        UIEventListener.Get(btnClose).onClick = OnClickFunction;
    }

    public void SetDelegate(VoidDelegate _Delegate)
    {
        m_NextStep = _Delegate;
    }

    protected override void OnIn(bool isFirstCall)
    {
        labelMsg.text = DesignDataLocalization.Instance.Get("PanelPopupNewUpdate_Msg");
    }

    protected override void OnOut()
    {
        if (m_NextStep != null)
            m_NextStep();
    }

    private void GoUpdatePage()
    {
		Application.OpenURL("market://details?id=com.pnixgames.bowlingking");
    }

    void OnClickFunction(GameObject go)
    {
        if (go == btnUpdateNow)
        {
            GoUpdatePage();
        }
        else if (go == btnClose)
        {
            OutNow();
        }
    }
}
