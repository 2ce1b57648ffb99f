/*
 * Left and right arrow buttons that report presses through one delegate and repeat while held. A
 * press calls the delegate at once and schedules the next repeat 0.3 seconds later, and OnUpdate
 * keeps firing at that interval while the press lasts. Releasing the button, disabling the object,
 * or hiding the pressed button ends the repeat.
 */
using UnityEngine;


public class PanelStageSelectArrow : UIPopupPanel
{
    public GameObject btnLeft;
    public GameObject btnRight;

    const float clickUpdateDeltaTime = 0.3f;

    float m_nextUpdateTime;
    bool m_isPress;
    bool m_isLastPressLeft;

    public delegate void ClickDelegate(bool isLeft);
    ClickDelegate m_clickDelegate;

    void Awake()
    {
        UIEventListener.Get(btnLeft).onPress = OnClickFunction;
        UIEventListener.Get(btnRight).onPress = OnClickFunction;
    }

    protected override void OnUpdate()
    {
        if(TimeHelper.time > m_nextUpdateTime)
        {
            UpdateClick();
        }
    }

    void OnDisable()
    {
        m_isPress = false;
    }

    void UpdateClick()
    {
        if(m_isPress)
        {
            if(m_isLastPressLeft)
            {
                if(m_clickDelegate != null)
                    m_clickDelegate(true);
            }
            else
            {
                if(m_clickDelegate != null)
                    m_clickDelegate(false);
            }
        }
        
        // Every call pushes the next repeat 0.3 seconds out, including a release that fires
        // nothing.
        m_nextUpdateTime = TimeHelper.time + clickUpdateDeltaTime;
    }


    public void SetClickDelegate(ClickDelegate clickDelegate)
    {
        m_clickDelegate = clickDelegate;
    }

    public void ShowLeft(bool isShow)
    {
        btnLeft.SetActive(isShow);

        // A press is cancelled only when it belongs to the button being hidden.
        if(!isShow && m_isLastPressLeft)
        {
            m_isPress = false;
        }
    }

    public void ShowRight(bool isShow)
    {
        btnRight.SetActive(isShow);

        if(!isShow && !m_isLastPressLeft)
        {
            m_isPress = false;
        }
    }

    void OnClickFunction(GameObject go, bool state)
    {
        if(go == btnLeft)
        {
            // Both press and release pass through here; a release sets m_isPress to false, so
            // UpdateClick fires nothing.
            m_isPress = state;
            m_isLastPressLeft = true;
            UpdateClick();
        }
        else if(go == btnRight)
        {
            m_isPress = state;
            m_isLastPressLeft = false;
            UpdateClick();
        }
    }
}
