/*
 * Sets up the top bar for a jackpot game. It shows the total prize, binds the local player's
 * panel, and marks only the first two item slots as usable. While it is the local player's turn,
 * it hides up to the first four item buttons. The other lifecycle hooks do nothing here.
 */
using UnityEngine;

public class PanelGameTopJackpot : PanelGameTopBase
{
    public PanelGameTopSinglePlayer panelGameTopSinglePlayer;
    public UILabel m_labelChip;

    protected override void OnAwake()
    {
    }

    protected override void OnPlayGame()
    {
        m_labelChip.text = Localization.Get("Number", JackpotKingUI.Instance.TotalPrize);

        BowlingPlayer[] players = BowlingPlayerManager.Instance.AllPlayers;

        foreach (BowlingPlayer player in players)
        {
            if (player.IsMine == true)
            {
                panelGameTopSinglePlayer.Play(player);
            }
        }

        m_canUseItem[0] = true;
        m_canUseItem[1] = true;
        m_canUseItem[2] = false;
        m_canUseItem[3] = false;

        if (BowlingPlayerManager.Instance.CurrentPlayer.IsMine)
        {
            // The loop stops at four or at the array length, whichever is smaller, so a shorter
            // button array causes no index error.
            for (int i = 0; i < panelGameTopItemBtn.Length && i < 4; i++)
                panelGameTopItemBtn[i].SetActive(false);
        }
    }

    protected override void OnStopGame()
    {
    }

    protected override void OnPlayRound()
    {
    }

    void OnPlayRoundTutorial()
    {
    }

    protected override void OnRollBall()
    {
    }

    void OnClickFunction(GameObject go)
    {
    }
}
