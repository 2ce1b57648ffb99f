/*
 * Runs the three-second countdown popup that offers to continue a bowling rush for a cash price.
 * OnIn resets the timer and wires the play button. OnUpdate then drains the gauge each frame and
 * fires the timeout callback when time runs out. A click either pays through the continue callback
 * or opens the cash shop. Closing the shop restarts the countdown through ShopClose.
 */
using UnityEngine;

public class PanelPopupBowlingRushContinue : UIPopupPanel
{
    public delegate void ContinueBtnPlayDelegate();
    public delegate void TimeOutDelegate();

    public UILabel			labelCash;
    public UILabel          labelTime;
    public UISprite			spGauge;
    public GameObject    	BtnPlay;

    ContinueBtnPlayDelegate m_continuePlayDelegate;
    TimeOutDelegate         m_TimeOutDelegate;
    /// <summary>
    /// m_Time is the full duration and m_TempTime the time left, and their ratio drives the gauge.
    /// </summary>
    float m_Time = 3f;
    float m_TempTime = 3;
    /// <summary>
    /// While true, OnUpdate keeps counting down. It is cleared on timeout and on any play click, so
    /// the popup freezes while the shop is open.
    /// </summary>
    bool m_isReplay = true;

    void Awake()
    {
    }

    protected override void OnUpdate()
    {
        base.OnUpdate();
        if(m_isReplay)
        {
            m_TempTime -= Time.deltaTime;

            float fillAmount = m_TempTime / m_Time;
            int setTime = 0;
            // At zero the popup closes itself once. It clamps the remaining time so the label
            // shows 0 and the gauge is empty.
            if( m_TempTime <= 0 )
            {
                m_isReplay = false;
                m_TempTime = 0;
                fillAmount = 0;
                setTime = (int)m_TempTime;
                if (m_TimeOutDelegate != null)
                    m_TimeOutDelegate();
                OutNow();
            }
            else
            {
                // The shown second is rounded up, so 2.4 seconds left displays 3 and 0.3 displays
                // 1.
                setTime = (int)m_TempTime;
                setTime++;
            }

            labelTime.text = setTime.ToString();

            spGauge.fillAmount = fillAmount;
        }
    }

    protected override void OnIn(bool isFirstCall)
    {
        m_Time = 3f;
        m_TempTime = 3f;
        spGauge.fillAmount = 1.0f;
        m_isReplay = true;

        // The listener is reassigned on every open, so one handler stays bound no matter how often
        // the popup is shown.
        UIEventListener.Get(BtnPlay).onClick		    = OnClickFunction;
        SetLabel();
    }

    protected override void OnOut()
    {
    }

    void SetLabel()
    {
        labelCash.text = "-"+ShardConfigInfo.Instance.BowlingRush_continue_currency_amount.ToString();
    }

    public void SetDelegate(ContinueBtnPlayDelegate continuePlayDelegate,TimeOutDelegate timeOutDelegate)
    {
        m_continuePlayDelegate = continuePlayDelegate;
        m_TimeOutDelegate = timeOutDelegate;
    }

    /// <summary>
    /// Registered as the shop's close callback, so returning from the shop restarts a full
    /// three-second countdown.
    /// </summary>
    void ShopClose()
    {
        m_isReplay = true;
        m_Time = 3f;
        m_TempTime = 3f;
        spGauge.fillAmount = 1.0f;
    }

    void OnClickFunction(GameObject go)
    {
        if (go == BtnPlay)
        {
            // Only a cash balance at or above the configured continue price lets the player
            // continue. Otherwise the cash shop opens and the timer pauses.
            if( AccountManager.Instance.Cash >= ShardConfigInfo.Instance.BowlingRush_continue_currency_amount )
            {
                if (m_continuePlayDelegate != null)
                    m_continuePlayDelegate();
                OutNow();
            }
            else
            {
                ShopUI.Instance.OpenCashShop();
                ShopUI.Instance.SetCloseDelegate(ShopClose);
            }
            m_isReplay = false;
        }
    }
}
