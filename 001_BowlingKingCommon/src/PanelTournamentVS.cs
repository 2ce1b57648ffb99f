/*
 * Runs the tournament versus popup, switching between a waiting-for-players view with its own
 * audio and a bracket of match group slots. PlayMatchList stops the waiting clip and shows the
 * bracket. It then picks the chip total and trophy text from the current stage's round count and
 * round, and rebuilds every group slot from TournamentManager's match history.
 * OnNotifyReadyToStartTournamentMatch starts one group's countdown, and OnNotifyResultTournament
 * shows the overall result. Match IDs are 1-based and map to panelTournamentVSGroupSlot index ID
 * minus 1.
 */
using UnityEngine;
using System.Collections.Generic;
using BKNetworkFrameworkCS;

public class PanelTournamentVS : UIPopupPanel
{
    public enum Type
    {
        Quarter,
        Semifinal,
        Final,
    }
    
    public GameObject   goWaittingPlayer;

    public UISprite     UISpriteTrophyText;

    public UILabel      labelRoundResult;
    public UILabel      labelTotalChip;
    
    public PanelTournamentVSGroupSlot[]	panelTournamentVSGroupSlot; 
    public GameObject	goMatches;

    public AudioClip    m_AppearUserAudioClip;
    public AudioClip    m_AppearAudioClip;
    public AudioClip    m_WaittingPlayerAudioClip;

    #region UIPopupPanel
    protected override void OnUpdate()
    {

    }

    protected override void OnIn( bool isFirstCall)
    {
    }

    protected override void OnOut()
    {
    }
    #endregion UItPopupPanel
    
    public void WaittingPlayer()
    {
        AudioManager.Instance.PlayAudioClip( m_WaittingPlayerAudioClip, true, AudioType.Effect);
        goWaittingPlayer.SetActive( true);
        goMatches.SetActive( false);
        // Hides the result label's parent container so no earlier result shows while waiting.
        labelRoundResult.transform.parent.gameObject.SetActive( false);
	}
    
    public void UpdateChip()
    {
        float chip = 0;
        // Multi-round stages show round 1's entry fee during round 1 and the round-2 champion
        // prize otherwise; single-round stages show the round-1 prize.
        if (TournamentManager.Instance.CurTournamentStageInfo.nRoundCnt > 1 )
        {
            if ( TournamentManager.Instance.CurRound == 1 )
                chip = TournamentManager.Instance.CurTournamentStageInfo.nRound1_EntryFee;
            else
                chip = TournamentManager.Instance.CurTournamentStageInfo.nRound2_ChampionPrize;
        }
        else
        {
            chip = TournamentManager.Instance.CurTournamentStageInfo.nRound1_Prize;
        }
        labelTotalChip.text = Localization.Get("Number", chip);
    }

    public void StopWaittingPlayerAudio()
    {
        if( AudioManager.Instance.IsPlaying( m_WaittingPlayerAudioClip))
        {
            AudioManager.Instance.StopAudioClip( m_WaittingPlayerAudioClip);
        }
    }

    public void PlayAppearUserAudio()
    {
        // Skips the per-user sound while either appear clip is still playing, so several players
        // arriving together produce one sound.
        if( false == AudioManager.Instance.IsPlaying( m_AppearAudioClip) &&
            false == AudioManager.Instance.IsPlaying( m_AppearUserAudioClip))
        {
            AudioManager.Instance.PlayAudioClip( m_AppearUserAudioClip, AudioType.Effect);
        }
    }

	public void PlayMatchList()
	{
        // The waiting clip is stopped before the appear clip starts.
        StopWaittingPlayerAudio();

        AudioManager.Instance.PlayAudioClip( m_AppearAudioClip, AudioType.Effect);

		goWaittingPlayer.SetActive( false);
		goMatches.SetActive( true);
        
        UpdateChip();
		if ( TournamentManager.Instance.CurTournamentStageInfo.nRoundCnt > 1 )
		{
			UISpriteTrophyText.gameObject.SetActive( true);

            if ( TournamentManager.Instance.CurRound == 1)
			{
                UISpriteTrophyText.spriteName   = "TrophyText01";
			}
			else
			{
                UISpriteTrophyText.spriteName   = "TrophyText02";
            }
		}
		else
		{
			UISpriteTrophyText.gameObject.SetActive( false);
        }

		// The match history is refilled last, after the waiting view is hidden and the bracket is
		// shown.
		UpdateAllMatchHistory();
	}
    
    public bool IsWaitting()
    {
        // The waiting state is read straight from the waiting object's active flag, which
        // WaittingPlayer sets and PlayMatchList clears.
        return goWaittingPlayer.activeSelf;
    }

	public void OnNotifyResultTournament()
	{
        EWIN_TYPE e = TournamentManager.Instance.eWinType;
        CTournamentBaseEntry t = TournamentManager.Instance.cChampionBaseEntity;

		labelRoundResult.transform.parent.gameObject.SetActive( true);
        // UnearnedWin is reported like a normal win, naming the champion's UID.
        if (e == EWIN_TYPE.Win || e == EWIN_TYPE.UnearnedWin)
		{
            labelRoundResult.text = Localization.Get("PanelTournamentVS_Result_Win", t.strUID);
		}
        else if (e == EWIN_TYPE.Draw)
		{
			labelRoundResult.text = Localization.Get("PanelTournamentVS_Result_Draw");
		}
		else
		{
			labelRoundResult.text = Localization.Get("PanelTournamentVS_Result_Unearned");
		}
		
		// final red을 winer blue로 갱신해주기..
        panelTournamentVSGroupSlot[0].SetFinalRoundResult( e, t.strUID);
	}

    #region OnNortifyHandler
    // 토너먼트 대전 시작 시간 노티...	
    public void OnNotifyReadyToStartTournamentMatch( int nRemainStartSec)
    {
        // MyMatchID is 1-based, so match ID 1 drives slot 0.
        int nMatchId = TournamentManager.Instance.MyMatchID -1;
        panelTournamentVSGroupSlot[nMatchId].StartGameCount( nRemainStartSec);
    }
    #endregion

    #region UpdateHistory
    public void UpdateAllMatchHistory()
	{
		for ( int i = 0, max = panelTournamentVSGroupSlot.Length; i < max; ++i)
		{
            // Every group is reset first, so groups with no entry in the dictionary show their
            // empty round label.
            panelTournamentVSGroupSlot[i].SetDefault();
		}

        SortedDictionary<int, CTournamentMatchHistory> dic = TournamentManager.Instance.dicMatches;

        // SortedDictionary yields the matches in ascending key order.
        foreach( KeyValuePair<int, CTournamentMatchHistory> e in dic)
        {
            UpdateMatchHistory( e.Value);
        }
	}

	public void UpdateMatchHistory( CTournamentMatchHistory pDst)
	{
        int nMatchId = pDst.i32MatchID -1;
        panelTournamentVSGroupSlot[nMatchId].UpdateMatchHistory( pDst);

		if( pDst.eMatchType == ETOURNAMENT_MATCH_TYPE.Final) // final 경기면...
		{
            for ( int i = 0, max = pDst.listMatchEntries.Count; i < max; ++i)
			{	// 각각의 역할을 바탕으로...	
                // For the final, each entrant's record is pushed to group slots 1 through 6; each
                // group updates only the side whose actor ID matches, so those entrants show their
                // latest level in the earlier groups.
                for( int nIndex = 1; nIndex < 7; ++nIndex)
				{
                    panelTournamentVSGroupSlot[nIndex].UpdateUserInfo( pDst.listMatchEntries[i]);
				}
			}
		}
	}
	#endregion UpdateHistory
}
