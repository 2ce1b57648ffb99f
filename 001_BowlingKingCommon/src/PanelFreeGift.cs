/*
 * Three free-gift buttons. The heart button requests gift box info from the server. The
 * request-chip and send-chip buttons open the same chip popup, in request or send mode. If the
 * player is not logged in to Facebook, login runs first and the popup opens from its callback.
 */
using UnityEngine;

public class PanelFreeGift : MonoBehaviour
{
    public GameObject m_btnHeart;
    public GameObject m_btnReqChip;
    public GameObject m_btnSendChip;

    /// <summary>
    /// Remembers which chip button was pressed, so OnFacebookLoginComplete opens the matching mode;
    /// true means send, false means request.
    /// </summary>
    bool m_bIsSendPopup;
    
	void Awake ()
	{
        UIEventListener.Get(m_btnHeart).onClick = OnClickFunction;
        UIEventListener.Get(m_btnReqChip).onClick = OnClickFunction;
        UIEventListener.Get(m_btnSendChip).onClick = OnClickFunction;
    }
	
	void Start ()
	{
	}
	
	void Update ()
	{
	
	}

    void OnClickFunction(GameObject go)
	{
        if (go == m_btnHeart)
        {
            BKNetwork.Instance.GiftBoxInfoReq(false, true);
        }
        else if (go == m_btnReqChip)
        {
            m_bIsSendPopup = false;
            if ( AccountManager.Instance.IsFacebookLogin == true )
            {
                PopupUI.Instance.OpenSendReqChip( m_bIsSendPopup );
            }
            else
            {
                FacebookManager.Instance.Login( OnFacebookLoginComplete, true );
            }
            
        }
        else if (go == m_btnSendChip)
        {
            m_bIsSendPopup = true;
            
            if ( AccountManager.Instance.IsFacebookLogin == true )
            {
                PopupUI.Instance.OpenSendReqChip( m_bIsSendPopup );
            }
            else
            {
                FacebookManager.Instance.Login( OnFacebookLoginComplete, true );
            }
        }
    }

    void OnFacebookLoginComplete(bool success)
    {
        // A failed login opens nothing, and the player must press the button again.
        if (success)
        {
            PopupUI.Instance.OpenSendReqChip(m_bIsSendPopup);
        }
    }
    
}
