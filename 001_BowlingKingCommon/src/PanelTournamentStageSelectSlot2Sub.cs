/*
 * Drives one round's sub-panel of a tournament stage slot. It shows the frame count, prize and
 * entry-fee labels for round 1 or round 2, and it toggles which buttons are visible. A parent
 * hands in click callbacks through SetClickDelegate and stage data through Play, which fills the
 * labels via UpdateChip and then calls UpdateBtn. OnEnable repeats UpdateBtn, so the buttons
 * reflect the current round-2 ticket count whenever the panel reappears. Clicks go through
 * OnClickFunction, which ignores them unless OnOffBtnClick last passed true; play reports round 1
 * or 2 to the callback, while skip first opens a confirmation.
 */
using UnityEngine;

public class PanelTournamentStageSelectSlot2Sub : MonoBehaviour
{
    public GameObject   btnPlay;
    public GameObject   btnSkipRound;
    /// <summary>
    /// Shown in place of btnPlay on the round-1 panel once a round-2 ticket exists for this stage;
    /// it gets no click handler here.
    /// </summary>
    public GameObject	btnYouWon;

    public UILabel      labelFrame;
    public UILabel      labelPrize1;
    public UILabel      labelPrize2;
    public UILabel      labelEntryFee;

    /// <summary>
    /// Set from the inspector; it selects which fee and prize fields UpdateChip reads, which
    /// buttons UpdateBtn toggles and which round number ClickPlay reports.
    /// </summary>
    public bool	m_bIsRound1;
    
    protected PanelTournamentStageSelectSlot2.OnClick   m_OnClickPlay;
    protected PanelTournamentStageSelectSlot2.OnClick   m_OnClickSkipRound;
    protected TournamentStageInfo   m_stageInfo;
    
    /// <summary>
    /// Entry fee of the shown round, cached by UpdateChip so the skip confirmation message can
    /// quote it.
    /// </summary>
    int         m_nChip;
    /// <summary>
    /// Gate for all clicks; it is false by default, so the buttons do nothing until
    /// OnOffBtnClick(true) is called.
    /// </summary>
    bool        m_bPossible;

    // Use this for initialization
    void Awake()
    {
        // Both buttons share one handler, which tells them apart by the clicked GameObject.
        if ( null != btnPlay)
        {
            UIEventListener.Get( btnPlay).onClick += this.OnClickFunction;
        }

        if ( null != btnSkipRound)
        {
            UIEventListener.Get( btnSkipRound).onClick += this.OnClickFunction;
        }
    }
	
    void Start()
    {

    }
	
    void Update()
    {

    }

    void OnEnable()
    {
        // Before Play has run, m_stageInfo is null and UpdateBtn leaves the buttons as they are.
        UpdateBtn();
    }




    public void SetClickDelegate( PanelTournamentStageSelectSlot2.OnClick OnClickPlay, PanelTournamentStageSelectSlot2.OnClick OnClickSkipRound)
    {
        m_OnClickPlay    = OnClickPlay;
        m_OnClickSkipRound  = OnClickSkipRound;
    }

    /// <summary>
    /// Only stores the flag; the buttons stay visible and merely stop reacting to clicks.
    /// </summary>
    public void OnOffBtnClick( bool bPossible)
    {
        m_bPossible = bPossible;
    }

    
    public void Play( TournamentStageInfo pStageInfo)
	{
        m_stageInfo = pStageInfo;

        // m_stageInfo must be set before UpdateChip and UpdateBtn, because both read it.
        labelFrame.text     = Localization.Get("PanelTournamentStageSelectSlot2Sub_Frames", m_stageInfo.nFrameCnt);
        
        UpdateChip();
        UpdateBtn();
	}

    void UpdateChip()
    {
        if( m_bIsRound1)
        {
            labelPrize1.text    = Localization.Get("Number", CommonDefine.NumberToString( (float)m_stageInfo.nRound1_EntryFee, false, false));
            // Round 1's second prize label is half the entry fee: a fee of 1000 shows 500.
            labelPrize2.text    = Localization.Get("Number", CommonDefine.NumberToString((float)m_stageInfo.nRound1_EntryFee * 0.5f, false, false));

            m_nChip = m_stageInfo.nRound1_EntryFee;
            labelEntryFee.text  = Localization.Get("Number", CommonDefine.NumberToString((float)m_nChip, false, false));
        }
        else
        {
            labelPrize1.text    = Localization.Get("Number", CommonDefine.NumberToString( (float)m_stageInfo.nRound2_ChampionPrize, false, false));
            labelPrize2.text    = Localization.Get("Number", CommonDefine.NumberToString((float)m_stageInfo.nRound2_RunnerupPrize, false, false));

            m_nChip = m_stageInfo.nRound2_EntryFee;
            labelEntryFee.text  = Localization.Get("Number", CommonDefine.NumberToString((float)m_nChip, false, false));
        }
    }

    public void UpdateBtn()
    {
        if( m_stageInfo != null)
        {
            if( true == m_bIsRound1)
            {
                // Holding a round-2 ticket for this stage swaps the play button for the won marker
                // on the round-1 panel.
                if( TournamentManager.Instance.GetRound2Ticket( m_stageInfo.nID) > 0)
                {
                    btnYouWon.SetActive( true);
                    btnPlay.SetActive( false);
                }
                else
                {
                    btnYouWon.SetActive( false);
                    btnPlay.SetActive( true);
                }
            }
            else
            {
                // In round 2 a ticket shows the play button; without one, only the skip button is
                // shown.
                if( TournamentManager.Instance.GetRound2Ticket( m_stageInfo.nID) > 0)
                {
                    btnSkipRound.SetActive( false);
                    btnPlay.SetActive( true);
                }
                else
                {
                    btnSkipRound.SetActive( true);
                    btnPlay.SetActive( false);
                }
            }
        }
    }

    /// <summary>
    /// Enables or disables the buttons' colliders so only the current stage's buttons take clicks;
    /// a button without a BoxCollider is left alone.
    /// </summary>
    public void SetCurrentStageSubSlot( bool curr_stage)
    {
        BoxCollider boxCol = null;

        if ( null != btnPlay)
        {
            boxCol = btnPlay.GetComponent<BoxCollider>();
            if ( boxCol != null)
            {
                boxCol.enabled = curr_stage;
            }
        }

        if ( null != btnSkipRound)
        {
            boxCol = btnSkipRound.GetComponent<BoxCollider>();
            if ( boxCol != null)
            {
                boxCol.enabled = curr_stage;
            }
        }     
    }

    #region Click Event
    void OnClickFunction(GameObject go)
    {
        if ( false == m_bPossible)
        {
            return;
        }

        // button.
        if ( (null != btnPlay) && (go == btnPlay))
        {
            ClickPlay();
        }
        else if ( (null != btnSkipRound) && (go == btnSkipRound))
        {
            // Skip does not act at once: the confirmation popup quotes m_nChip and is given
            // ClickSkipRound as its callback.
            PopupUI.Instance.OpenConfirmation(
                Localization.Get("PanelPopupConfirmation_Title1"),
                Localization.Get("PanelPopupConfirmation_Msg", m_nChip),
                ClickSkipRound
                );
        }
    }
    
    void ClickPlay()
    {
        if (m_OnClickPlay != null)
        {
            int nRound = 2;
            if(m_bIsRound1)
                nRound = 1;
            m_OnClickPlay( nRound);
        }
    }

    void ClickSkipRound()
    {
        if (m_OnClickSkipRound != null)
        {
            // Skipping always reports round 2, whichever panel raised it.
            m_OnClickSkipRound( 2);
        }
    }
    #endregion
}
