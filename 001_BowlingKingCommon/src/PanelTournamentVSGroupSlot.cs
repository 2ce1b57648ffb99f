/*
 * Shows one bracket match in the versus panel: two PanelTournamentVSSlot children for the left and
 * right entrant, plus a round label and VS and blink objects. UpdateMatchHistory assigns entrants
 * to sides by seed and redraws both slots through UpdateMatchInfo. It then reacts to the match
 * state in UpdateMatchState, which may start or stop a countdown. The countdown runs from Update:
 * StartGameCount arms it and UpdateGameCount ticks once per accumulated second, updating the label
 * and, for the local player's match only, playing a tick sound. SetDefault clears all per-match
 * state ahead of a full rebuild.
 */
using UnityEngine;
using BKNetworkFrameworkCS;

// 캐릭터 혹은 결과 표시 01	A	VSGroup 하위 Enemy 패널.
// 캐릭터 혹은 결과 표시 02	B	VSGroup 하위 Enemy 패널.

public class PanelTournamentVSGroupSlot : MonoBehaviour
{
	public GameObject	goVS;
	public GameObject	goBlink;
	
	public UILabel		labelRound;

    /// <summary>
    /// Set in the inspector; it is only used to pick the label when neither side has an entrant.
    /// </summary>
    public ETOURNAMENT_MATCH_TYPE m_eRoundType;
	
	/// <summary>
	/// Index 0 is the left side and index 1 the right.
	/// </summary>
	public PanelTournamentVSSlot[]	m_panelTournamentVSSlot;

    public AudioClip    m_CountAudioClip;

    private bool		m_bIsPlayCount;
    /// <summary>
    /// Frame time accumulated since the last whole-second tick.
    /// </summary>
    private float       m_fUpdatTime;
	private int			m_nRemainStartSec;
    private CTournamentBaseEntry        m_pLeftPlayer;
    private CTournamentBaseEntry        m_pRightPlayer;
    private CTournamentMatchHistory    m_pMatchHistory;
    /// <summary>
    /// True when this group holds the local player's match ID; it gates the count sound and
    /// suppresses the automatic countdown and the View label.
    /// </summary>
    private bool        m_bIsPlayerMatch;
    
    public bool IsPlayerMatch { get { return m_bIsPlayerMatch; } }
    /// <summary>
    /// Returns 0 while no history is assigned.
    /// </summary>
    public int  MatchID { get { return ( null != m_pMatchHistory) ? m_pMatchHistory.i32MatchID : 0; } }
    // Use this for initialization
    void Start ()
    {
	}
	
	// Update is called once per frame
	void Update ()
	{
        UpdateGameCount();
	}

    public void SetDefault()
    {
        m_bIsPlayCount          = false;
        m_bIsPlayerMatch        = false;
        m_pLeftPlayer           = null;
        m_pRightPlayer          = null;
        m_pMatchHistory        = null;

        goBlink.SetActive( false);
        goVS.SetActive( false);

        // With both players null, this shows the round-type label and clears both child slots.
        UpdateMatchInfo();
    }
    
    public void UpdateMatchHistory( CTournamentMatchHistory pDst)
    {
		// VS is hidden on every update; UpdateMatchState shows it again if the match has started.
		goVS.SetActive(false);
        if( null != pDst)
        {
            m_pMatchHistory   = pDst;

            int n = pDst.listMatchEntries.Count;
            m_bIsPlayerMatch  = (TournamentManager.Instance.MyMatchID == pDst.i32MatchID);

            if ( 2 <= n )
            {
                // 배치순서를 바탕으로 좌우 방향을 결정...
                int nLeft = 0;
                int nRight = 1;
                // The lower seed sits on the left: seeds 5 and 2 put entry 1 on the left and entry
                // 0 on the right, and equal seeds keep list order.
                if( pDst.listMatchEntries[ 0].i32Seed > pDst.listMatchEntries[ 1].i32Seed )
                {
                    nLeft   = 1;
                    nRight  = 0;
                }

                m_pLeftPlayer   = pDst.listMatchEntries[ nLeft];
                m_pRightPlayer  = pDst.listMatchEntries[ nRight];
            }
            else if ( 0 < n)
            {
                // A lone entrant's side follows seed parity: an odd seed goes right and an even
                // seed goes left, so seed 3 leaves the left slot empty.
                int nSeed = pDst.listMatchEntries[ 0].i32Seed % 2;
                if ( 0 < nSeed)
                {
                    m_pLeftPlayer   = null;
                    m_pRightPlayer  = pDst.listMatchEntries[ 0];
                }
                else
                {
                    m_pLeftPlayer   = pDst.listMatchEntries[ 0];
                    m_pRightPlayer  = null;
                }
            }
            else
            {
                m_pLeftPlayer = null;
                m_pRightPlayer = null;
            }
            UpdateMatchInfo();
            UpdateMatchState();
		}
    }

    private void UpdateGameCount()
    {
        if (m_bIsPlayCount)
        {
            m_fUpdatTime += Time.deltaTime;
            // At most one second is deducted per frame, and the accumulator resets to 0 instead of
            // carrying the remainder.
            if (m_fUpdatTime >= 1.0f)
            {
                m_nRemainStartSec--;
                m_fUpdatTime = 0.0f;

                // At zero the countdown ends by switching to the View label and showing VS.
                if (m_nRemainStartSec <= 0)
                {
                    goBlink.SetActive(false);

                    labelRound.text = Localization.Get("PanelTournamentVSGroupSlot_View");
                    goVS.SetActive(true);

                    m_bIsPlayCount = false;
                }
                else
                {
                    labelRound.text = Localization.Get("PanelTournamentVSGroupSlot_Start", m_nRemainStartSec);
                    if (true == m_bIsPlayerMatch)
                    {
                        AudioManager.Instance.PlayAudioClip(m_CountAudioClip, AudioType.Effect);
                    }
                }
            }
        }
    }

    public void StartGameCount( int nRemainStartSec)
    {
        // Re-arming restarts from nRemainStartSec with a fresh accumulator; the first number shows
        // at once and the first decrement follows about one second later.
        m_bIsPlayCount       = true;
        
        m_fUpdatTime                = 0.0f;
        m_nRemainStartSec           = nRemainStartSec;

		goBlink.SetActive( true);
		labelRound.text		= Localization.Get("PanelTournamentVSGroupSlot_Start", m_nRemainStartSec);

        if ( true == m_bIsPlayerMatch)
        {
            AudioManager.Instance.PlayAudioClip(m_CountAudioClip, AudioType.Effect);
        }
	}
    
    public void StopGameCount()
    {
        goVS.SetActive( false);
        m_bIsPlayCount = false;
        UpdateMatchInfo();

        // The count clip only plays for the player's own match, so only that case stops it.
        if( true == m_bIsPlayerMatch && AudioManager.Instance.IsPlaying( m_CountAudioClip))
            AudioManager.Instance.StopAudioClip( m_CountAudioClip);
    }

    public void SetFinalRoundResult( EWIN_TYPE eEWIN_TYPE, string strWinnerUID)
    {
        // The label comes from the stored history's win type, so UpdateMatchHistory must have run
        // on this group first.
        if ( m_pMatchHistory.eWinType == EWIN_TYPE.Draw)
        {
            labelRound.text = Localization.Get("PanelTournamentVSGroupSlot_Draw");
        }
        else if ( m_pMatchHistory.eWinType == EWIN_TYPE.Win || m_pMatchHistory.eWinType == EWIN_TYPE.UnearnedWin)
        {
            labelRound.text = Localization.Get("PanelTournamentVSGroupSlot_Win", strWinnerUID);
        }
        else
        {
            labelRound.text = Localization.Get("PanelTournamentVSGroupSlot_NoWinner");
        }
    }

	private void UpdateMatchInfo()
    {
        if ( null == m_pLeftPlayer && null == m_pRightPlayer)
        {
            if ( m_eRoundType == ETOURNAMENT_MATCH_TYPE.Final)
            {
                labelRound.text = Localization.Get("PanelTournamentVSGroupSlot_Final");
            }
            else if ( m_eRoundType == ETOURNAMENT_MATCH_TYPE.SemiFinal)
            {
                labelRound.text = Localization.Get("PanelTournamentVSGroupSlot_Semi");
            }
            else if ( m_eRoundType == ETOURNAMENT_MATCH_TYPE.Quarter)
            {
                labelRound.text = Localization.Get("PanelTournamentVSGroupSlot_Quarter");
            }
        }
        else if ( null != m_pLeftPlayer && null != m_pRightPlayer)
        {
            // With both sides filled, the start text is shown with an empty countdown value.
            labelRound.text     =  Localization.Get("PanelTournamentVSGroupSlot_Start", string.Empty);
        }
        else
        {
            labelRound.text     = Localization.Get("PanelTournamentVSGroupSlot_Wait");
        }

        // The fields are passed by ref, so each child slot works on this group's own references.
        m_panelTournamentVSSlot[ 0].UpdatePlay( ref m_pMatchHistory , ref m_pLeftPlayer);
        m_panelTournamentVSSlot[ 1].UpdatePlay( ref m_pMatchHistory , ref m_pRightPlayer);
    }

	private void UpdateMatchState()
    {
		if ( null != m_pMatchHistory)
		{
			// While a count is running, it is cancelled once the state is anything other than
			// Start or CreateBattleLane.
			if ( m_bIsPlayCount)	// 해당 스타트를 시키는 트리거가 배틀 잇는 유저일경우 주의...
			{
                if( ETOURNAMENT_MATCH_STATE.Start != m_pMatchHistory.eMatchState && 
                    ETOURNAMENT_MATCH_STATE.CreateBattleLane != m_pMatchHistory.eMatchState)
                {
                    StopGameCount();
                }
			}
            else if ( ETOURNAMENT_MATCH_STATE.Start == m_pMatchHistory.eMatchState)
			{
                // Start without a running count: other players' matches switch straight to the
                // View label and VS.
                if ( false == m_bIsPlayerMatch)
                {
                    labelRound.text = Localization.Get("PanelTournamentVSGroupSlot_View");
                    goVS.SetActive(true);
                }
			}
			else if ( ETOURNAMENT_MATCH_STATE.CreateBattleLane == m_pMatchHistory.eMatchState )
			{
                // Other players' matches get a fixed 3-second local countdown when their lane is
                // created; the player's own countdown comes from
                // PanelTournamentVS.OnNotifyReadyToStartTournamentMatch.
                if ( false == m_bIsPlayerMatch)
                {
                    StartGameCount( 3);
                }
			}
			else if ( ETOURNAMENT_MATCH_STATE.End == m_pMatchHistory.eMatchState)
			{
				if ( m_pMatchHistory.eWinType == EWIN_TYPE.Draw)
				{
					labelRound.text = Localization.Get("PanelTournamentVSGroupSlot_Draw");
				}
                else if ( m_pMatchHistory.eWinType == EWIN_TYPE.Win || m_pMatchHistory.eWinType == EWIN_TYPE.UnearnedWin)
                {
                    string winUid = string.Empty;

                    // The winner's UID is found by matching actor IDs; if none matches, the label
                    // gets an empty name.
                    for ( int i = 0, max = m_pMatchHistory.listMatchEntries.Count; i < max; ++i)
                    {
                        if ( m_pMatchHistory.listMatchEntries[ i].i32ActorID == m_pMatchHistory.i32WinnerActorID)
                        {
                            winUid = m_pMatchHistory.listMatchEntries[ i].strUID;
                            break;
                        }
                    }

                    labelRound.text = Localization.Get("PanelTournamentVSGroupSlot_Win", winUid);
                }
				else
				{
					labelRound.text = Localization.Get("PanelTournamentVSGroupSlot_NoWinner");
				}
			}
		}
	}

    public void UpdateUserInfo(CTournamentBaseEntry pCTournamentBaseEntry)
    {
        if ( null != pCTournamentBaseEntry)
        {
            // Only the first side whose actor ID matches is updated; empty sides report -1.
            for ( int i = 0; i < 2; ++i)
            {   // 해당 정보가 포지션과 맞다면...
                if (null != m_panelTournamentVSSlot[ i] &&
                    m_panelTournamentVSSlot[ i].GetActID() == pCTournamentBaseEntry.i32ActorID)
                {
                    m_panelTournamentVSSlot[ i].UpdateUserInfo(pCTournamentBaseEntry.i32WinCnt, pCTournamentBaseEntry.i32LoseCnt, pCTournamentBaseEntry.i32Level);
                    break;
                }
            }
        }
    }

}
