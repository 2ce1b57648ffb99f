/*
 * Runs one popup in one of two modes, chosen by bIsChipRoulette: a slot machine, or a chip
 * roulette wheel of ten reward pieces. In the slot mode, PlayReady hands a start delegate to the
 * handle and the auto-spin option. PlaySlot starts the reels, and PlayFixed stops them on a given
 * id, which chains OnSlotEnd, PlayXSlot, PlayXSlotResult and PlayResult, then calls the stored
 * result delegate. In the roulette mode, PlaySlot starts PlayLoop, which spins until PlayFixed
 * sets m_isRecvAck, then eases the wheel back to angle 0 and calls m_resultDelegate. Both modes
 * show or hide the effectObjects per state, and OnUpdate polls the ticket type and balance to
 * refresh effects and labels.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class PanelSlotMachine : UIPopupPanel
{
    /// <summary>
    /// Per-state visual. All three arrays are indexed by a state enum cast to int, so each needs an
    /// entry for every state value that Play or PlayEffect receives.
    /// </summary>
    [System.Serializable]
    public class EffectObject
    {
        public GameObject gameObject;
        public Animation animationObject;

        public string[] stateAnimations;
        public string[] stateMaxChipAnimations;

        public bool[] stateActive;
    }

    // handler
    public delegate void StartSlotDelegate(int playCount);
    public delegate void VoidDelegate();

    /// <summary>
    /// Resolved through PrefabManager on every access and opened by the pay-table button.
    /// </summary>
    public PanelSlotMachinePayTable panelSlotMachinePayTable { get { return PrefabManager.Instance.panelSlotMachinePayTable; } }

    public GameObject btnClose;
    public GameObject handleGuide;

    public GameObject btnPayTable;

    /// <summary>
    /// Selects the roulette branch over the slot branch in PlayReady, PlaySlot, PlayFixed and
    /// OnEnable.
    /// </summary>
    public bool bIsChipRoulette;

    public UILabel labelMaxChips;
    public UILabel labelTicket;

    public EffectObject[] effectObjects;

    #region Chip Roulette
    public PanelSlotMachineBonus panelSlotMachineBonus;
    public PanelSlotMachineTotalWinning panelSlotMachineTotalWinning;
    public PanelSlotMachineHandle panelSlotMachineHandle;
    public PanelSlotMachineSlotLines panelSlotMachineSlotLines;
    public PanelSlotMachineSpinOption panelSlotMachineSpinOption;

    public GameObject freeChanceObject;

    public GameObject btnSpin;
    public GameObject btnAutoSpin;

    #region Chip Roulette

    public GameObject goPanelPiece;

    public GameObject originalPiece;

    /// <summary>
    /// Created once in the first roulette OnEnable; the pieces hang under it and PlayLoop rotates
    /// it around z.
    /// </summary>
    private Transform m_pieceParent;
    /// <summary>
    /// Filled by MakePiece and emptied by ClearPiece; ResetSpin reassigns rewards to these pieces
    /// by position.
    /// </summary>
    private List<GameObject> m_listPiece = new List<GameObject>();
    /// <summary>
    /// Piece number 0; PlayFixed writes the won chip reward onto it.
    /// </summary>
    private GameObject m_winPiece;

    /// <summary>
    /// Roulette start delegate, called by the spin buttons.
    /// </summary>
    private StartSlotDelegate m_playSpinDelegate;

    /// <summary>
    /// Multiplied by TimeHelper.updateDeltaTime each frame to get the degrees subtracted from the
    /// wheel's z angle.
    /// </summary>
    const int FastSpinSpeed = 700;
    #endregion

    /// <summary>
    /// Also the number of roulette pieces built and the wrap-around modulus used in ResetSpin.
    /// </summary>
    const int MaxAutoSpinCount = 10;

    /// <summary>
    /// Tickets per roulette spin. For example, 7 tickets allow 7 / 2 = 3 auto spins.
    /// </summary>
    const int playTicket = 2;
    #endregion
    /// <summary>
    /// -1 means no roulette auto run is active. The auto button sets it, and each PlaySlot
    /// decrements it while it is &gt;= 0. While it is &gt;= 0, UpdateTicketCount leaves the spin
    /// info alone.
    /// </summary>
    int currentPlayCount = -1;
    /// <summary>
    /// Invalid never matches a real ticket type, so the next UpdateTicketCount always reapplies the
    /// effects and the max label.
    /// </summary>
    CommonDefine.SlotMachineTicketType m_lastTicketType = CommonDefine.SlotMachineTicketType.Invalid;

    #region Chip Roulette
    PhaseMinigameRullet.State m_roulette_state;

    public GameObject goBtnGloss;
    public GameObject goBtnSpinNormalBack;
    public GameObject goBtnSpinResultBack;

    public PanelRouletteResultReward panelResultReward;

    public GameObject goResultReward;

    #region sounds
    public AudioClip spinAudioClip;
    public AudioClip loopAudioClip;
    public AudioClip stopAudioClip;
    #endregion

    BKNetworkFrameworkCS.CReward m_reward;

    /// <summary>
    /// Cleared when a spin starts and set by PlayFixed; PlayLoop's fast phase cannot end while it
    /// is false.
    /// </summary>
    bool m_isRecvAck = false;

    float m_loopStartTime_sec = 0.0f;
    int m_spinSpeed;

    /// <summary>
    /// Sine of the previous frame's angle, compared with the current one to find the frame where
    /// the wheel crosses 180 degrees.
    /// </summary>
    float m_prevAngle_sin;
    #endregion

    #region Info
    public UILabel labelSpinCost;
    public UILabel labelAutoSpinCost;
    public UILabel labelAutoSpinBalloon;

    public GameObject goAutoSpinBalloon;
    #endregion

    /// <summary>
    /// Last slot state; it is replayed when the ticket type changes.
    /// </summary>
    PhaseMinigame.State m_state;

    int m_ticketCount;
    int m_bonus;
    int m_defaultChip;
    int m_finalChip;
    bool m_isMaxTicket;
    /// <summary>
    /// Ticket balance last shown; a change triggers UpdateSpinInfo.
    /// </summary>
    int m_lastTicketCount;

    StartSlotDelegate m_startSlotDelegate;
    VoidDelegate m_resultDelegate;
    VoidDelegate m_resultEndDelegate;

    void Awake()
    {
        // Keeps the total-winning display stopped until PlayResult starts it.
        if (panelSlotMachineTotalWinning != null)
            panelSlotMachineTotalWinning.Stop();

        #region Chip Roulette
        if (btnPayTable != null)
            UIEventListener.Get(btnPayTable).onClick = OnClickFunction;

        if (btnSpin != null)
            UIEventListener.Get(btnSpin).onClick = OnClickFunction;
        if (btnAutoSpin != null)
            UIEventListener.Get(btnAutoSpin).onClick = OnClickFunction;
        #endregion
    }
    void OnEnable()
    {
        // Forces UpdateTicketCount to treat the ticket type as changed on every enable.
        m_lastTicketType = CommonDefine.SlotMachineTicketType.Invalid;
        UpdateTicketCount();
        if (bIsChipRoulette == true)
        {
            if (PrefabManager.Instance.panelTopMenu != null)
                PrefabManager.Instance.panelTopMenu.SetSlotMachine(true);

            if (m_pieceParent == null)
            {
                // The template stays hidden; MakePiece activates each clone instead.
                if (originalPiece != null)
                    originalPiece.SetActive(false);

                m_pieceParent = new GameObject("PieceParent").transform;
                // Puts the new parent under goPanelPiece, with the same parent-then-child argument
                // order MakePiece uses.
                Utility.SetParentSaveChildLocalTranform(goPanelPiece.transform, m_pieceParent);
            }
            UpdateRoulettePiece();
        }
    }
    /// <summary>
    /// Undoes the top-menu slot mode that OnEnable turns on for the roulette.
    /// </summary>
    protected override void OnOut()
    {
        if (PrefabManager.Instance.panelTopMenu != null)
            PrefabManager.Instance.panelTopMenu.SetSlotMachine(false);
    }

    protected override void OnUpdate()
    {
        UpdateTicketCount();
    }

    #region Chip Roulette
    /// <summary>
    /// Free play takes precedence over whatever the spin option reports.
    /// </summary>
    CommonDefine.SlotMachineTicketType GetTicketType()
    {
        if (AccountManager.Instance.CanPlayFreeSlotMachine == true)
            return CommonDefine.SlotMachineTicketType.Free;

        return SpinOptionTicketType;
    }

    void UpdateTicketCount()
    {
        CommonDefine.SlotMachineTicketType ticketType = GetTicketType();
        // The type can change while open, for example when the free play is used up. This replays
        // the current slot state's effects so ticket-dependent animations and the handle follow
        // the new type.
        if (m_lastTicketType != ticketType)
        {
            m_lastTicketType = ticketType;

            Play(m_state);

            if (panelSlotMachineHandle != null)
                panelSlotMachineHandle.ChangeTicketType(m_lastTicketType);

            long maxPlayerCount = SlotMachineInfoManager.Instance.GetBestPrize(ticketType);

            if (labelMaxChips != null)
                labelMaxChips.text = Localization.Get("SlotMachine_Max", CommonDefine.NumberToString(maxPlayerCount, true));
        }

        // Skipped during a roulette auto run so that PlaySlot's remaining-cost labels are not
        // overwritten.
        if (currentPlayCount < 0 && m_lastTicketCount != AccountManager.Instance.Ticket)
        {
            m_lastTicketCount = AccountManager.Instance.Ticket;
            UpdateSpinInfo();
        }
    }

    #endregion
    #region StateAnimation
    public void PlayReady(StartSlotDelegate startSlotDelegate)
    {
        

        if (bIsChipRoulette == false)
        {
            // The spin option is given OnAutoSpin, which starts MaxAutoSpinCount spins through
            // m_startSlotDelegate.
            if (panelSlotMachineSpinOption != null)
                panelSlotMachineSpinOption.Play(OnAutoSpin);

            PopupUI.Instance.CloseTouchDefence();

            if (freeChanceObject != null)
                freeChanceObject.SetActive(AccountManager.Instance.CanPlayFreeSlotMachine);

            m_startSlotDelegate = startSlotDelegate;

            if (panelSlotMachineBonus != null)
                panelSlotMachineBonus.PlayReady();

            if (panelSlotMachineHandle != null)
                panelSlotMachineHandle.Control(OnHandleDragStart, OnHandleDragStop, OnHandleStartSlot);

            // Stops the reels immediately so that a previous result does not keep animating into
            // the new round.
            if (panelSlotMachineSlotLines != null)
                panelSlotMachineSlotLines.StopNow();

            Play(PhaseMinigame.State.Ready);
        }
        else
        {
            UpdateRoulettePiece();

            // A count of exactly 0 left by PlaySlot's decrements becomes -1, the idle value that
            // lets UpdateTicketCount refresh the spin info again.
            if (currentPlayCount == 0)
                currentPlayCount--;
            
            if (panelSlotMachineBonus != null)
                panelSlotMachineBonus.PlayReady();

            m_playSpinDelegate = startSlotDelegate;

            UpdateSpinInfo();
            Play(PhaseMinigameRullet.State.Ready);
        }
    }
    public void PlaySlot()
    {
        if (bIsChipRoulette == false)
        {
            if (panelSlotMachineBonus != null)
                panelSlotMachineBonus.PlayReady();

            if (panelSlotMachineHandle != null)
                panelSlotMachineHandle.StopControl();

            Play(PhaseMinigame.State.Slot);

            if (panelSlotMachineSlotLines != null)
                panelSlotMachineSlotLines.PlayLoop();

            PopupUI.Instance.OpenTouchDefence(0.0f);
        }
        else
        {
            #region Chip Roulette
            if (goAutoSpinBalloon != null)
            {
                if (AccountManager.Instance.CanPlayFreeSlotMachine == false)
                    goAutoSpinBalloon.SetActive(true);
            }

            // During an auto run, the labels show what the remaining spins cost. For example, 3
            // left gives "6" before the count drops to 2.
            if ( currentPlayCount >= 0 )
            {
                int playCount = playTicket;

                if ( labelAutoSpinCost != null )
                    labelAutoSpinCost.text = ( currentPlayCount * playCount ).ToString( );

                if ( labelAutoSpinBalloon != null )
                    labelAutoSpinBalloon.text = Localization.Get( "PanelRoulette_LabelAutoSpin", currentPlayCount );

                currentPlayCount--;
            }


            AudioManager.Instance.PlayAudioClip( spinAudioClip, AudioType.Effect );
            // Started looping here; PlayLoop stops it when the wheel begins to settle.
            AudioManager.Instance.PlayAudioClip( loopAudioClip, true, AudioType.Effect );



            // Blocks touches during the spin; Play with the roulette Ready state closes it again.
            PopupUI.Instance.OpenTouchDefence( 0 );

            // Must be reset before Spin starts PlayLoop, or the wheel could settle before the
            // server result arrives.
            m_isRecvAck = false;

            Play( PhaseMinigameRullet.State.Spin );
            #endregion
        }
    }
    public void PlayFixed(int slotId, int ticketCount, int bonus, int defaultChip, VoidDelegate resultDelegate)
    {
        m_ticketCount = ticketCount;
        m_bonus = bonus;
        // For example, defaultChip 100 with bonus 3 gives 300, shown later by the total-winning
        // panel.
        m_finalChip = defaultChip * bonus;
        m_defaultChip = defaultChip;
        m_resultDelegate = resultDelegate;

        if (bIsChipRoulette == false)
            PlaySlotFixed(slotId);
        else
        {
            #region Chip Roulette
            UpdateTicketCount();

            // Releases PlayLoop from its fast-spin phase once its 2-second minimum has passed.
            m_isRecvAck = true;

            m_reward = new BKNetworkFrameworkCS.CReward();
            m_reward.Type = BKNetworkFrameworkCS.RewardType.Chip;
            m_reward.Value = m_defaultChip;

            // Rotates the reward assignment so the won value lands on piece 0 before the wheel
            // comes to rest at angle 0.
            ResetSpin(m_reward);

            if (m_winPiece != null)
            {
                m_winPiece.GetComponent<PanelRoulettePiece>().SetReward(m_reward);
            }
            #endregion
        }
    }

    /// <summary>
    /// Finds the first entry in the free or paid reward list whose Value equals the reward's Value
    /// (index 0 if none matches; the type is not compared). Piece i then gets entry (i + idx) %
    /// MaxAutoSpinCount. For example, with idx 3, piece 0 gets entry 3 and piece 7 gets entry 0. A
    /// null reward leaves the pieces unchanged.
    /// </summary>
    private void ResetSpin(BKNetworkFrameworkCS.CReward reward)
    {
        List<BKNetworkFrameworkCS.CReward> reListSpin = null;

        if (AccountManager.Instance.CanPlayFreeSlotMachine == true)
            reListSpin = new List<BKNetworkFrameworkCS.CReward>(RouletteInfoManager.Instance.GetRewardInfos(eRouletteType.SpinFree));
        else
            reListSpin = new List<BKNetworkFrameworkCS.CReward>(RouletteInfoManager.Instance.GetRewardInfos(eRouletteType.Spin));

        if (reListSpin == null)
        {
            return;
        }

        int idx = 0;
        int count = reListSpin.Count;

        if (reward != null)
        {
            for (int i = 0; i < count; ++i)
            {
                if (reListSpin[i].Value == reward.Value)
                {
                    idx = i;
                    break;
                }
            }

            if (m_listPiece != null)
            {
                for (int i = 0; i < m_listPiece.Count; ++i)
                {
                    BKNetworkFrameworkCS.CReward piece_reward = null;

                    piece_reward = reListSpin[(i + idx) % MaxAutoSpinCount];

                    m_listPiece[i].GetComponent<PanelRoulettePiece>().SetReward(piece_reward);
                }
            }
        }
    }

    void PlaySlotFixed(int id)
    {
        panelSlotMachineSlotLines.Stop(id, OnSlotEnd);

    }

    /// <summary>
    /// Starts the bonus reel cycling, then XSlotAnim settles it after 1.5 seconds.
    /// </summary>
    void PlayXSlot(int ticketCount, int bonus)
    {
        if (panelSlotMachineBonus != null)
            panelSlotMachineBonus.PlayXSlot(ticketCount);

        if (panelSlotMachineHandle != null)
            panelSlotMachineHandle.StopControl();

        Play(PhaseMinigame.State.XSlot);

        StartCoroutine(XSlotAnim());
    }

    /// <summary>
    /// Shows the final bonus, then XSlotResultAnim moves on to the total winning after 1.0 second.
    /// </summary>
    void PlayXSlotResult(int bonus)
    {
        if (panelSlotMachineBonus != null)
            panelSlotMachineBonus.PlayResult(bonus);

        if (panelSlotMachineHandle != null)
            panelSlotMachineHandle.StopControl();

        Play(PhaseMinigame.State.XSlotResult);

        StartCoroutine(XSlotResultAnim());
    }

    void PlayResult(int defaultChip, int finalChip, int ticketCount, int bonus)
    {
        if (ABTestManager.Instance.GetSlotToSpin && goAutoSpinBalloon != null)
            goAutoSpinBalloon.SetActive(false);
        
        if (panelSlotMachineTotalWinning != null)
            panelSlotMachineTotalWinning.Play(defaultChip, finalChip, ticketCount, bonus, OnResultEnd);

        if (panelSlotMachineHandle != null)
            panelSlotMachineHandle.StopControl();

        Play(PhaseMinigame.State.Result);
    }

    public void Play(PhaseMinigame.State state)
    {
        m_state = state;

        foreach (EffectObject effectObject in effectObjects)
            Play(state, effectObject);
    }
    /// <summary>
    /// The state's int value indexes the EffectObject arrays. An inactive flag hides the object,
    /// and an active one shows it and plays the max-chip animation when m_isMaxTicket is set and
    /// that entry is non-empty, otherwise the normal one. Stop before Play makes the clip restart
    /// even if it is already playing.
    /// </summary>
    void Play(PhaseMinigame.State state, EffectObject effectObject)
    {
        int index = (int)state;

        if(effectObject != null && effectObject.gameObject != null)
        {
            if(effectObject.stateActive[index])
            {
                effectObject.gameObject.SetActive(true);

                if(effectObject.animationObject != null)
                {
                    string animation = string.Empty;

                    if (m_isMaxTicket && string.IsNullOrEmpty(effectObject.stateMaxChipAnimations[index]) == false)
                        animation = effectObject.stateMaxChipAnimations[index];
                    else if (string.IsNullOrEmpty(effectObject.stateAnimations[index]) == false)
                        animation = effectObject.stateAnimations[index];

                    if (string.IsNullOrEmpty(animation) == false)
                    {
                        effectObject.animationObject.Stop();
                        effectObject.animationObject.Play(animation);
                    }
                }
            }
            else
            {
                effectObject.gameObject.SetActive(false);
            }
        }
    }
    #endregion StateAnimation

    #region HandleDelegates
    void OnHandleDragStart()
    {
        // The drag guide is hidden while the handle is held and shown again on release.
        if (handleGuide != null)
            handleGuide.SetActive(false);
    }

    void OnHandleDragStop()
    {
        if (handleGuide != null)
            handleGuide.SetActive(true);
    }

    void OnHandleStartSlot()
    {
        if (m_startSlotDelegate != null)
            m_startSlotDelegate(1);
    }

    void OnAutoSpin()
    {
        if (m_startSlotDelegate != null)
            m_startSlotDelegate(MaxAutoSpinCount);
    }
    #endregion

    #region AnimationDelegates
    void OnSlotEnd()
    {
        PlayXSlot(m_ticketCount, m_bonus);
    }

    /// <summary>
    /// Cleared after the call so that a later completion does not fire the same callback twice.
    /// </summary>
    void OnResultEnd()
    {
        if (m_resultDelegate != null)
            m_resultDelegate();

        m_resultDelegate = null;
    }
    #endregion

    #region OnClick
    void OnClickFunction(GameObject go)
    {
        if (btnPayTable == go)
        {
            UIPopupPanelManager.PlayPopup(panelSlotMachinePayTable);
        }
        else if (btnSpin == go)
        {
            if (m_playSpinDelegate != null)
                m_playSpinDelegate( 1 );
        }
        else if (btnAutoSpin == go)
        {
            if (m_playSpinDelegate != null)
            {
                // For example, 25 tickets give min(12, 10) = 10 spins, and 1 ticket gives 0. The
                // count is kept in currentPlayCount for PlaySlot's labels.
                int count = Mathf.Min(AccountManager.Instance.Ticket / playTicket, MaxAutoSpinCount);

                currentPlayCount = count;

                m_playSpinDelegate(count);
            }
        }
    }
    #endregion

    #region Coroutine
    IEnumerator XSlotAnim()
    {
        yield return new WaitForSeconds(1.5f);

        PlayXSlotResult(m_bonus);
    }

    IEnumerator XSlotResultAnim()
    {
        yield return new WaitForSeconds(1.0f);

        PlayResult(m_defaultChip, m_finalChip, m_ticketCount, m_bonus);
    }
    #endregion

    /// <summary>
    /// Stores the callback in the field that PlayLoop and OnResultEnd call, replacing any set by
    /// PlayFixed, then enters the roulette Result state.
    /// </summary>
    public void PlayResult(VoidDelegate resultEndDelegate)
    {
        m_resultDelegate = resultEndDelegate ;


        Play( PhaseMinigameRullet.State.Result );
    }

    #region private: Methods - StartSlot Result
    /// <summary>
    /// Roulette counterpart of the slot effect routine: the same state-indexed arrays, indexed by
    /// PhaseMinigameRullet.State, without the max-chip animation choice.
    /// </summary>
    void PlayEffect(PhaseMinigameRullet.State state, EffectObject effectObject)
    {
       
        int index = (int)state;

        if (effectObject != null && effectObject.stateActive[index])
        {
            effectObject.gameObject.SetActive(true);

            if (effectObject.animationObject != null)
            {
                string animation = string.Empty;

                if (string.IsNullOrEmpty(effectObject.stateAnimations[index]) == false)
                    animation = effectObject.stateAnimations[index];

                if (string.IsNullOrEmpty(animation) == false)
                {
                    effectObject.animationObject.Stop();
                    effectObject.animationObject.Play(animation);
                }
            }
        }
        else
        {
            effectObject.gameObject.SetActive(false);
        }
    }

    #endregion

    #region StartSlot Result
   
    /// <summary>
    /// Ready lifts the touch block and resets the spin-button visuals, Spin starts PlayLoop, and
    /// Result goes into OnSlotEnd. The effect objects are then updated for the state in every case.
    /// </summary>
    void Play( PhaseMinigameRullet.State state )
    {
        m_roulette_state = state;

        switch ( m_roulette_state )
        {
            case PhaseMinigameRullet.State.Ready:
                {
                    #region Chip Roulette
                    PopupUI.Instance.CloseTouchDefence( );

                    if ( goBtnGloss != null )
                        goBtnGloss.SetActive( true );

                    if ( goBtnSpinNormalBack != null )
                        goBtnSpinNormalBack.SetActive( true );

                    if ( goBtnSpinResultBack != null )
                        goBtnSpinResultBack.SetActive( false );

                    if ( goResultReward != null )
                        goResultReward.SetActive( false );
                    #endregion
                }
                break;
            case PhaseMinigameRullet.State.Spin:
                {
                    #region Chip Roulette
                    StartCoroutine( PlayLoop( ) );
                    #endregion
                }
                break;
            case PhaseMinigameRullet.State.Result:
                OnSlotEnd();
                break;
        }

        foreach (EffectObject effectObject in effectObjects)
            PlayEffect(state, effectObject);
    }
    IEnumerator PlayLoop( )
    {
        if (m_pieceParent != null)
        {
            m_loopStartTime_sec = TimeHelper.time;

            m_spinSpeed = FastSpinSpeed;

            // Fast phase: it lasts at least 2 seconds and continues for as long as PlayFixed has
            // not set m_isRecvAck.
            while (( TimeHelper.time - m_loopStartTime_sec < 2.0f ) || ( m_isRecvAck == false ))
            {
             
                m_pieceParent.eulerAngles = new Vector3(
                        0.0f,
                        0.0f,
                        m_pieceParent.eulerAngles.z - TimeHelper.updateDeltaTime * m_spinSpeed);


                yield return null;
            }

            m_prevAngle_sin = Mathf.Sin( m_pieceParent.eulerAngles.z * Mathf.Deg2Rad );

            // eulerAngles.z stays within 0 to 360 and the angle decreases, so the sine turns from
            // negative to positive only when the wheel passes 180 degrees, for example 185 to 174.
            // The wheel stops there, just under 180.
            while (true)
            {
                m_pieceParent.eulerAngles = new Vector3(
                    0.0f,
                    0.0f,
                    m_pieceParent.eulerAngles.z - TimeHelper.updateDeltaTime * m_spinSpeed);


                

                float curAngle_sin = Mathf.Sin(m_pieceParent.eulerAngles.z * Mathf.Deg2Rad);


                if (m_prevAngle_sin < 0.0f && curAngle_sin > 0.0f)
                    break;

                m_prevAngle_sin = curAngle_sin;

                yield return null;
            }




            AudioManager.Instance.StopAudioClip(loopAudioClip);
            AudioManager.Instance.PlayAudioClip(stopAudioClip, AudioType.Effect);


            float curAngle_deg = m_pieceParent.eulerAngles.z;
            
            // Easing starts one frame in and advances by one frame delta each step, so it ends
            // after about one unit of TimeHelper time.
            float lerpT = TimeHelper.updateDeltaTime;

            while ( lerpT < 1.0f )
            {
                // Eases from the stop angle to 0 with a small overshoot past 0 near the end.
                m_pieceParent.eulerAngles = new Vector3( 0.0f, 0.0f, easeOutBack( curAngle_deg, 0.0f, lerpT ) );
               
                lerpT += TimeHelper.updateDeltaTime;
                yield return null;
            }

            // Snaps exactly to 0, the angle at which UpdateRoulettePiece laid out the pieces, so
            // piece 0 ends where it was placed.
            m_pieceParent.eulerAngles = new Vector3( 0.0f, 0.0f, 0.0f );
        }

        // Runs even when there is no wheel to animate.
        if ( m_resultDelegate != null )
        {
            m_resultDelegate( );
        }
    }
    #endregion
    #region Method Update UI
    void UpdateSpinInfo()
    {
        int playerPrice = playTicket;

        if ( labelSpinCost != null )
            labelSpinCost.text = playerPrice.ToString( );

        // For example, 9 tickets give 4 auto spins costing 8. 0 or 1 tickets give 0, which is
        // shown as the full 10 spins costing 20.
        int count = Mathf.Min(AccountManager.Instance.Ticket / playTicket, MaxAutoSpinCount);

        if (count == 0)
            count = MaxAutoSpinCount;


        if ( labelAutoSpinCost != null )
            labelAutoSpinCost.text = ( count * playerPrice ).ToString( );

        if ( labelAutoSpinBalloon != null )
            labelAutoSpinBalloon.text = Localization.Get( "PanelRoulette_LabelAutoSpin", count );


        // Under this flag a free play hides the auto-spin controls and labels the spin as free; a
        // paid state shows them again.
        if (ABTestManager.Instance.GetSlotToSpin)
        {
            if (AccountManager.Instance.CanPlayFreeSlotMachine)
            {
                if (labelSpinCost != null)
                    labelSpinCost.text = Localization.Get("SlotMachine_LabelFree");

                if (btnAutoSpin != null)
                    btnAutoSpin.SetActive(false);

                if (goAutoSpinBalloon != null)
                    goAutoSpinBalloon.SetActive(false);
            }
            else
            {
                if (goAutoSpinBalloon != null)
                    goAutoSpinBalloon.SetActive(true);

                if (btnAutoSpin != null)
                    btnAutoSpin.SetActive(true);
            }
        }
    }
    #region Method
    /// <summary>
    /// Needs the parent that OnEnable creates in roulette mode. It resets the rotation so the
    /// pieces are laid out at angle 0, then rebuilds exactly MaxAutoSpinCount pieces from the first
    /// ten entries of the free or paid reward list. The list must hold at least ten entries.
    /// </summary>
    void UpdateRoulettePiece( )
    {
        if ( m_pieceParent == null )
            return;

        if ( m_pieceParent != null )
        {
            m_pieceParent.eulerAngles = Vector3.zero;
        }

        ClearPiece( );

        eRouletteType roulette_type = eRouletteType.Spin;

        if (AccountManager.Instance.CanPlayFreeSlotMachine == true)
            roulette_type = eRouletteType.SpinFree;

        List<BKNetworkFrameworkCS.CReward> reListSpin = new List<BKNetworkFrameworkCS.CReward>(RouletteInfoManager.Instance.GetRewardInfos( roulette_type ));


        for ( int i = 0; i < MaxAutoSpinCount; i++ )
        {
            BKNetworkFrameworkCS.CReward reward = null;

            reward = reListSpin[i];

            MakePiece(reward, i);
        }
    }

    /// <summary>
    /// Clones the hidden template under the wheel parent, configures it with its reward and
    /// position number, activates it, and records it.
    /// </summary>
    void MakePiece( BKNetworkFrameworkCS.CReward reward, int number )
    {
        GameObject piece = GameObject.Instantiate( originalPiece ) as GameObject;
        PanelRoulettePiece piecePanel = piece.GetComponent<PanelRoulettePiece>( );

        Utility.SetParentSaveChildLocalTranform( m_pieceParent.transform, piece.transform );
        
        if ( piecePanel != null )
        {
            piecePanel.Play( reward, number );
        }

        if ( piece != null )
        {
            piece.SetActive( true );
        }

        if ( m_listPiece != null )
        {
            m_listPiece.Add( piece );
        }

        if ( number == 0 ) // 보상 포함 된 조각. 
        {
            m_winPiece = piece;
        }
    }

    void ClearPiece( )
    {
        for ( int i = 0; i < m_listPiece.Count; i++ )
        {
            // DestroyImmediate removes the old pieces at once rather than at the end of the frame,
            // before the new set is built.
            GameObject.DestroyImmediate( m_listPiece[i] );
        }

        if ( m_listPiece != null )
        {
            m_listPiece.Clear( );
        }

        m_winPiece = null;
    }

    /// <summary>
    /// The progress value is shifted by -1 and the overshoot is 0.5. At 0 it returns start, at 1 it
    /// returns end. For example, from 170 to 0 it returns about 10.6 at 0.5 and about -0.6 at 0.9,
    /// slightly past the end.
    /// </summary>
    float easeOutBack( float start, float end, float value )
    {
        float overshoot = 0.5f;

        end -= start;
        value = ( value / 1 ) - 1;

        return end * ( ( value * value * ( ( ( overshoot ) + 1 ) * value + overshoot ) + 1 ) ) + start;
    }
    #endregion
    /// <summary>
    /// A spin option panel decides first. Without one, the roulette reports Free or Ticket2 and the
    /// slot machine reports Invalid.
    /// </summary>
    public CommonDefine.SlotMachineTicketType SpinOptionTicketType
    {
        get
        {
            if (panelSlotMachineSpinOption != null)
                return panelSlotMachineSpinOption.CurrentTicketType;

            if (bIsChipRoulette)
            {
                if (AccountManager.Instance.CanPlayFreeSlotMachine == true)
                    return CommonDefine.SlotMachineTicketType.Free;

                return CommonDefine.SlotMachineTicketType.Ticket2;
            }

            return CommonDefine.SlotMachineTicketType.Invalid;
        }
    }

    #endregion
}
