/*
 * A notice popup that shows either the heart-gift image or the heart-request image, chosen by the
 * SendHeart flag, and closes on its close button. SendHeart has to be set before the popup comes
 * in, because OnIn reads it at that point.
 */
using UnityEngine;

public class PanelPopupStaminaNotice : UIPopupPanel
{
    public GameObject m_ObjHeartGift;
    public GameObject m_ObjHeartRequest;

    public GameObject m_btnClose;

    bool m_bSendHeart = false;

	#region 프리팹에서 호출
	void Awake()
	{
		UIEventListener.Get(m_btnClose).onClick = OnClickFunction;
	}
    #endregion
    
	#region 오버라이드 함수
	protected override void OnIn(bool isFirstCall)
	{
        m_ObjHeartGift.SetActive(m_bSendHeart);
        m_ObjHeartRequest.SetActive(!m_bSendHeart);
	}
	#endregion
	
    /// <summary>
    /// Write-only; the value is read only in OnIn.
    /// </summary>
    public bool SendHeart { set { m_bSendHeart = value; } }
    public void SetType(bool bSend)
    {
    }


	#region 이벤트
	void OnClickFunction (GameObject go)
	{
        if( m_btnClose == go )
        {
            OutNow();
        }
    }
    #endregion
}
