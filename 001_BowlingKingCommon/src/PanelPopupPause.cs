/*
 * Pause popup whose leave button calls the delegate given to SetLeaveGameDelegate. With no
 * delegate set the click does nothing, and the popup does not close itself here.
 */
using UnityEngine;

public class PanelPopupPause : UIPopupPanel
{
    public GameObject btnLeaveGame;

    private LeaveGameDelegate m_leaveGameDelegate;

    public delegate void LeaveGameDelegate();

    void Awake()
    {
        UIEventListener.Get(btnLeaveGame).onClick = OnClickFunction;
    }

    public void SetLeaveGameDelegate(LeaveGameDelegate leaveGameDelegate)
    {
        m_leaveGameDelegate = leaveGameDelegate;
    }

    void OnClickFunction(GameObject go)
    {
        if (go == btnLeaveGame)
        {
            if (m_leaveGameDelegate != null)
                m_leaveGameDelegate();
        }
    }
}
