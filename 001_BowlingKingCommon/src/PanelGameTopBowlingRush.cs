/*
 * Drives the Bowling Rush top bar. Play binds the local player's panel, shows the ball-change
 * button and hides the tutorial hand, while SpeedPlay and the tutorial-hand methods only trigger
 * child visuals. A click on the ball-change button raises onOpenChangeBall and opens one of two
 * popups, chosen by an A/B flag. It then hands that popup CloseChangeBall, so the popup's closing
 * is forwarded to onCloseChangeBall. ChangeBallEnable(false) also closes whichever popup is still
 * open.
 */
using UnityEngine;

public class PanelGameTopBowlingRush : UIPopupPanel
{
    public PanelGameTopBowlingRushPlayer panelGameTopPlayer;
    public PanelGameTopBowlingRushSpeed panelspeed;
    public UnityEngine.GameObject objTutorialHand;

    // ball change popup
    public GameObject m_btnChangeBall;

    public PanelPopupChangeEquipment panelPopupChangeBallNew
    {
        get { return PrefabManager.Instance.panelPopupChangeBallNew; }
    }
    public PanelPopupChangeBall panelPopupChangeBall
    {
        get
        {
            return PrefabManager.Instance.panelPopupChangeBall;
        }
    }

    /// <summary>
    /// Callback signature shared by the open and close notifications raised around the ball-change
    /// popup.
    /// </summary>
    public delegate void OnChangeBall();
    // Ball 교체가 열렸을 때
    public OnChangeBall onOpenChangeBall;
    // Ball 교체가 닫혔을 때
    public OnChangeBall onCloseChangeBall;

    /// <summary>
    /// The click handler is hooked only when the button is assigned, and every later use of the
    /// button is null-checked the same way.
    /// </summary>
    void Awake()
    {
        if (m_btnChangeBall != null)
        {
            UIEventListener.Get(m_btnChangeBall).onClick = OnClickFunction;
        }
    }

    public void Play()
    {
        BowlingPlayer[] players = BowlingPlayerManager.Instance.AllPlayers;

        // Every player flagged IsMine is passed to the same panel, so if several matched, the last
        // one would stay shown.
        foreach (BowlingPlayer player in players)
        {
            if (player.IsMine == true)
            {
                panelGameTopPlayer.Play(player);
            }
        }

        if (m_btnChangeBall != null)
        {
            m_btnChangeBall.SetActive(true);
        }

        objTutorialHand.SetActive(false);
    }
    public void SpeedPlay()
    {
        panelspeed.Play();
    }

    public void PlayTutorialHand()
    {
        objTutorialHand.SetActive(true);
    }

    public void StopTutorialHand()
    {
        objTutorialHand.SetActive(false);
    }

    public void ChangeBallEnable(bool enable)
    {
        // When disabling, any open popup is closed at once with OutNow so it cannot outlive its
        // button; enabling only shows the button.
        if (enable == false)
        {
            if (panelPopupChangeBallNew._activeSelf == true)
            {
                panelPopupChangeBallNew.OutNow();
            }

            if (panelPopupChangeBall._activeSelf == true)
            {
                panelPopupChangeBall.OutNow();
            }
        }

        if (m_btnChangeBall != null)
        {
            m_btnChangeBall.SetActive(enable);
        }
    }

    void OnClickFunction(GameObject go)
    {
        if (m_btnChangeBall == go)
        {
            if (onOpenChangeBall != null)
            {
                onOpenChangeBall();
            }

            // The popup's close callback is set after PlayPopup on each click, so it always points
            // at this panel's CloseChangeBall.
            if(ABTestManager.Instance.IsNewPinLane == true)
            {
                UIPopupPanelManager.PlayPopup(panelPopupChangeBallNew);
                panelPopupChangeBallNew.onCloseChangeBall = CloseChangeBall;
            }
            else
            {
                UIPopupPanelManager.PlayPopup(panelPopupChangeBall);
                panelPopupChangeBall.onCloseChangeBall = CloseChangeBall;
            }
        }
    }

    void CloseChangeBall()
    {
        if (onCloseChangeBall != null)
        {
            onCloseChangeBall();
        }
    }
}
