/*
 * Shows the emblem popup with a transition animation and switches the main menu state halfway
 * through it. OnIn plays a sound, picks a clip from the target state, activates the object and
 * plays the clip. It then schedules ChangeAni at half the clip length and EndAni at the full
 * length. For a 2-second clip, the state changes at 1 s and the popup hides at 2 s.
 */
using UnityEngine;

public class PanelPopupEmblem : MonoBehaviour {

    public Animation m_AniEmblem;
    public AudioClip ShowAudioClip;

    PhaseMainmenu.State     m_MoveState;

    const string strAniToStage  = "Emblem";
    const string strAniToMain   = "EmblemBack";

    // Use this for initialization
    void Start () {
        
    }

    // Update is called once per frame
    void Update () {
        
    }

    public void OnIn(PhaseMainmenu.State _MoveState)
    {
        AudioManager.Instance.PlayAudioClip(ShowAudioClip, AudioType.Effect);

        m_MoveState = _MoveState;

        // States other than StageSelect and Menu keep this default clip, but ChangeAni does
        // nothing for them, so only the animation plays.
        string _sAni = strAniToStage;

        switch (m_MoveState) {
            case PhaseMainmenu.State.StageSelect:
                _sAni = strAniToStage;
                break;

            case PhaseMainmenu.State.Menu:
                _sAni = strAniToMain;
                break;
        }

        gameObject.SetActive(true);

        // The length is read before playing because it sets both timer delays below.
        float _fAni = m_AniEmblem.GetClip(_sAni).length;
        
        m_AniEmblem.Stop();
        m_AniEmblem.Play(_sAni);

        // Pending timers are cancelled first, so a repeated OnIn restarts both callbacks from the
        // new clip instead of firing ones left from an earlier call.
        if (IsInvoking("ChangeAni"))
        {
            CancelInvoke("ChangeAni");
        }
        Invoke("ChangeAni", _fAni / 2);

        if (IsInvoking("EndAni"))
        {
            CancelInvoke("EndAni");
        }
        Invoke("EndAni", _fAni);        
    }

    
    void ChangeAni()
    {
        switch (m_MoveState) 
        {
            case PhaseMainmenu.State.StageSelect:
                    GameManager.Instance.ChangeGameMode(CommonDefine.GameMode.OneOnOne);
                PhaseMainmenu.SetState(PhaseMainmenu.State.StageSelect);
                break;

            case PhaseMainmenu.State.Menu:
                PhaseMainmenu.SetState(PhaseMainmenu.State.Menu);
                break;
        } 
    }
    void EndAni()
    {
        gameObject.SetActive(false);
    }

}
