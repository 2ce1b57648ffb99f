/*
 * Keeps two snapshots of the account's level, exp, cash, chip, ticket and ladder point, so callers
 * can read how much each value changed between two calls of UpdateAccountManager. Each call moves
 * the current snapshot into the previous one and reads fresh values from AccountManager.
 */
using UnityEngine;

/// <summary> 변화 계정 관리자 </summary>
public class ChangedAccountManager
{
    //  현재값
    private int m_level;
    private int m_exp;
    private long m_cash;
    private long m_chip;
    private int m_ticket;
    private int m_ladderPoint;

    //  이전값
    private int m_lastLevel;
    private int m_lastExp;
    private long m_lastCash;
    private long m_lastChip;
    private int m_lastTicket;
    private int m_lastLadderPoint;

    //------------------------------------------------------------------------------------------------
    private static ChangedAccountManager s_instance = null;
    /// <summary>인스턴스/// <summary>
    public static ChangedAccountManager Instance
    {
        get
        {
            if (s_instance == null)
            {
                s_instance = new ChangedAccountManager();
                // Takes the first snapshot when the instance is created. The previous values are
                // still zero at that point, so until the next update each Change property equals
                // the full account value.
                s_instance.UpdateAccountManager();
            }
            return s_instance;
        }
    }

    /// <summary> 이전 값 저장 </summary>
    public void UpdateAccountManager()
    {
        m_lastLevel = m_level;
        m_lastExp = m_exp;
        m_lastCash = m_cash;
        m_lastChip = m_chip;
        m_lastTicket = m_ticket;
        m_lastLadderPoint = m_ladderPoint;

        m_level = AccountManager.Instance.Level;
        m_exp = AccountManager.Instance.Exp;
        m_cash = AccountManager.Instance.Cash;
        m_chip = AccountManager.Instance.Chip;
        m_ticket = AccountManager.Instance.Ticket;
        m_ladderPoint = AccountManager.Instance.LadderPoint;
    }

    // 증감
    public int ChangeLevel { get { return m_level - m_lastLevel; } }    
    public int ChangeExp
    {
        get
        {            
            if (m_lastLevel < m_level)
            {
                // After a level-up, the exp gained is what remained in the old level plus the new
                // exp. For example, an old level max of 1000, a last exp of 900 and a new exp of
                // 50 give 100 + 50 = 150.
                return AccountInfoManager.Instance.GetLevelMaxExp(m_lastLevel) - m_lastExp + m_exp;
            }
            return m_exp - m_lastExp;
        }
    }
    public long ChangeCash { get { return m_cash - m_lastCash; } }
    public long ChangeChip { get { return m_chip - m_lastChip; } }    
    public int ChangeTicket { get { return m_ticket - m_lastTicket; } }
    public int ChangeLadderPoint { get { return m_ladderPoint - m_lastLadderPoint; } }
}
