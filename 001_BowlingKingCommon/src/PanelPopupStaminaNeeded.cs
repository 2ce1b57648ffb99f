/*
 * Shown when the player is out of stamina: it offers the stamina shop page or a stamina request to
 * the server, and counts down to the next stamina charge. When it regains focus while the player
 * has stamina, it closes itself.
 */
using UnityEngine;

public class PanelPopupStaminaNeeded : UIPopupPanel
{
    public GameObject btnBuyStamina;
    public GameObject btnReqStamina;
    public GameObject btnButtonObject;

    public GameObject labelInfoObject;

    public UILabel labelStaminaTime;
    /// <summary>
    /// Last second count shown, so the label is rewritten only when the value changes.
    /// </summary>
    int m_lastStaminaTime = 0;

	#region 프리팹에서 호출
	void Awake()
	{
		UIEventListener.Get(btnBuyStamina).onClick = OnClickFunction;
        UIEventListener.Get(btnReqStamina).onClick = OnClickFunction;
	}
    #endregion
    
	#region 오버라이드 함수
	protected override void OnIn(bool isFirstCall)
	{
    }
	protected override void OnOut()
	{
    }
	#endregion


	#region 이벤트
	void OnClickFunction (GameObject go)
	{
        if( btnBuyStamina == go )
        {
            // 상점 스태미나 페이지를 연다
            ShopUI.Instance.OpenStaminaShop();
        }
        else if( btnReqStamina == go )
        {
            // 서버에 스태미나 요청을 한다.
            BKNetwork.Instance.GiftBoxInfoReq(false, true);
        }
    }

    protected override void OnUpdate()
    {
        UpdateStaminaTime();
	}
    void UpdateStaminaTime()
    {
        // Truncated to whole seconds; at zero the label keeps its last text.
        int sec = (int)AccountManager.Instance.RemainStaminaChargeTime;
        if (sec != 0)
        {
            if (m_lastStaminaTime != sec)
            {
                // Days are dropped by the modulo. For example, 5430 seconds gives 1 hour 30
                // minutes 30 seconds and uses the hour format with 1 and 30, while 125 seconds
                // gives no hours and uses the minute format with 2 and 5.
                int remainHour = (sec % 86400) / 3600;
                int remainMin = (sec % 3600) / 60;
                int remainSec = sec % 60;
                if (remainHour > 0)
                {
                    labelStaminaTime.text = Localization.Get("PanelMyInfo_StaminaCharge_RemainTime2", remainHour, remainMin);
                }
                else
                {
                    labelStaminaTime.text = Localization.Get("PanelMyInfo_StaminaCharge_RemainTime", remainMin, remainSec);
                }
                m_lastStaminaTime = sec;
            }
        }
    }
    #endregion
    
    protected override void OnFocus()
    {
        // Runs when focus returns to the popup, for example after another popup such as the shop
        // closes.
        if( AccountManager.Instance.Stamina > 0 )
        {
            OutNow();
        }
    }
    
	#region 네트워크

	#endregion
	
}
