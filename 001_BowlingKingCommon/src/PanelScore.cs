/*
 * Fills two score views when the popup opens, one for the local player and one for the rival,
 * using quick-fire scoring in quick-fire games. In quick-fire only the local view gets PanelOut as
 * its finish callback, and PanelOut closes the popup only while automatic out is off. OnOut
 * switches the in animation to ScoreStop3sec, turns automatic out on for later openings and runs
 * the end callback from SetDelegateEnd.
 */
using UnityEngine;

public class PanelScore : UIPopupPanel
{
	public PanelScorePlayer panelScorePlayerMy;
	public PanelScorePlayer panelScorePlayerRival;

    private UIUtility.VoidDelegate m_voidFun;

    private bool m_isScoreAnim = false;

    private void OnDisable()
    {
    }
    
    protected override void OnIn(bool isFirstCall)
    {
        UpdatePlayerInfo();
    }

    protected override void OnOut()
	{
        inAnimationName = "ScoreStop3sec";

        if (isAutomaticallyOut == false)
        {
            isAutomaticallyOut = true;
        }

        if (m_voidFun != null)
        {
            m_voidFun();
        }
    }

    private void UpdatePlayerInfo()
    {
        if (GameManager.Instance.IsQuickfire() == true)
        {
            UpdatePlayerInfoQuickFire();
        }
        else
        {
            UpdatePlayerInfoNormal();
        }
    }

    private void UpdatePlayerInfoNormal()
    {
        BowlingPlayer[] allPlayers = BowlingPlayerManager.Instance.AllPlayers;
        foreach (var player in allPlayers)
        {
            if (player.IsMine == true)
            {
                panelScorePlayerMy.Play(player);
            }
            else
            {
                panelScorePlayerRival.Play(player);
            }
        }
    }

    private void UpdatePlayerInfoQuickFire()
    {
        BowlingPlayer[] allPlayers = BowlingPlayerManager.Instance.AllPlayers;
        foreach (var player in allPlayers)
        {
            if (player.IsMine == true)
            {
                // The flag is true only while automatic out is off; after the first OnOut it is
                // false for every later opening.
                panelScorePlayerMy.PlayQuickFireScore(player, !isAutomaticallyOut, PanelOut);
            }
            else
            {
                panelScorePlayerRival.PlayQuickFireScore(player, !isAutomaticallyOut, null);
            }
        }
    }

    private void PanelOut()
    {
        if(isAutomaticallyOut == false)
        {
            Out();
        }
    }
    
    public void SetDelegateEnd(UIUtility.VoidDelegate delegateEnd)
    {
        m_voidFun = delegateEnd;
	}
    
	public void SetScoreAnim(bool is_val)
	{
		m_isScoreAnim = is_val;
	}
}
