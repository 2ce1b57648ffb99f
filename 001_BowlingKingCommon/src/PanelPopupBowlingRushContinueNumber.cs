/*
 * Waits three seconds after opening, then calls the stored callback once with the pause flag given
 * to SetDelegate and closes itself. OnIn restarts the wait each time the popup opens.
 */
using UnityEngine;

public class PanelPopupBowlingRushContinueNumber : UIPopupPanel
{
    public delegate void ContinuePlayDelegate(bool isPause);

    ContinuePlayDelegate    m_continuePlayDelegate;

    bool m_isPause;
    float m_fTime = 3f;
    bool m_isPlay = true;

    protected override void OnUpdate()
    {
        if (m_isPlay)
        {
            m_fTime -= Time.deltaTime;
            if (m_fTime <= 0.0f)
            {
                //연장 선택 출력
                m_isPlay = false;
                if (m_continuePlayDelegate != null)
                    m_continuePlayDelegate(m_isPause);
                OutNow();
            }
        }
    }

    protected override void OnIn(bool isFirstCall)
    {
        m_fTime = 3f;
        m_isPlay = true;
    }

    /// <summary>
    /// The flag is stored and passed back unchanged when the delay ends. It defaults to false.
    /// </summary>
    public void SetDelegate(ContinuePlayDelegate continuePlayDelegate ,bool isPause = false)
    {
        m_continuePlayDelegate  = continuePlayDelegate;
        m_isPause               = isPause;
    }
}
