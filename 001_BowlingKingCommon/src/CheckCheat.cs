/*
 * Lazily created singleton that holds one settable flag, IsBallUpdate. Its private constructor
 * calls Init, which does nothing.
 */
using UnityEngine;

public class CheckCheat
{		
    TrickShotInfo my_pos;

    private static CheckCheat s_instance = null;

    private CheckCheat() {
        Init();
    }
    public static CheckCheat Instance
    {
        get
        {
            if (s_instance == null)
            {
                s_instance = new CheckCheat();
            }
            return s_instance;
        }
    }
    private void Init() {
    }
    private bool m_is_ball_update;
    public bool IsBallUpdate {
        set { m_is_ball_update = value; }
        get { return m_is_ball_update; }
    }
}
