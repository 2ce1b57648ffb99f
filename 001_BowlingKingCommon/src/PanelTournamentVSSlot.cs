/*
 * Draws one entrant's side of a versus group: ring colour, profile picture, level, name and win or
 * lose marks. When no player is assigned, it shows an empty or unearned-win placeholder.
 * PanelTournamentVSGroupSlot calls UpdatePlay with the match history and that side's player.
 * GetActID and UpdateUserInfo then let the group push level updates to the side holding a given
 * actor.
 */
using UnityEngine;
using BKNetworkFrameworkCS;

public class PanelTournamentVSSlot : MonoBehaviour
{
	public PanelTournamentVS m_PanelTournamentVS;
    
	public GameObject		goUnearnedWin;

	public UISprite		    m_BgRingColor;

	public GameObject		goWinMark;
	public GameObject		goLoseMark;

	public GameObject		goOnRound;
	public GameObject		goOffRound;

	public UITexture		texProfile;
	public UILabel			labelLevel;
	public UILabel			labelInfo;
    
	private bool m_isLoadProfile = true;
	private CTournamentBaseEntry   m_bowlingPlayer;
	
	// Use this for initialization
	void Awake()
	{
	}

	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}

	public int GetActID()
	{
        // -1 marks an empty side.
        return (null != m_bowlingPlayer) ? m_bowlingPlayer.i32ActorID : -1;
	}

	public void UpdateUserInfo( int i32WinCnt, int i32LoseCnt, int i32Level)
	{
		labelLevel.text = i32Level.ToString();
	}

	// UI control.
    public void UpdatePlay( ref CTournamentMatchHistory pMatchHistory, ref CTournamentBaseEntry pPlayer)
    {
        // The appear sound plays only when an empty side becomes filled, not when the same side is
        // redrawn.
        if( null == m_bowlingPlayer && null != pPlayer &&
            null != m_PanelTournamentVS)
        {
            m_PanelTournamentVS.PlayAppearUserAudio();
        }

        m_bowlingPlayer       = pPlayer;
        goUnearnedWin.SetActive( false);

		if ( pPlayer != null )
		{
            // The local player's ring is blue; everyone else's is red.
            if ( pPlayer.i32ActorID == AccountManager.Instance.ActorID) 
				m_BgRingColor.color = CommonDefine.clrBlue;
			else
                m_BgRingColor.color = CommonDefine.clrRed;
				
			goWinMark.SetActive( false);
			goLoseMark.SetActive( false);
			goOnRound.SetActive( true);
			goOffRound.SetActive( false);
		
			m_isLoadProfile = false;
            // Players without a Facebook UID get the default Facebook texture at once; the others
            // load asynchronously into GetUserProfileTexture.
            if (string.IsNullOrEmpty(m_bowlingPlayer.strFacebookUID))
			{
				texProfile.mainTexture = AccountInfoManager.Instance.DefaultFacebookProfileTexture;
			}
			else
			{
				FacebookManager.Instance.GetUserProfileTexture(m_bowlingPlayer.strFacebookUID, GetUserProfileTexture);
			}

			labelLevel.text = pPlayer.i32Level.ToString();

			// nick name.
            int n = pPlayer.strUID.IndexOf( ' ');
            // The displayed name is the UID up to its first space: "abc xyz" shows "abc".
            if ( 0 <= n)
            {
                labelInfo.text = pPlayer.strUID.Substring( 0, n);
            }
            else
            {
                labelInfo.text = pPlayer.strUID;
            }

            // result state update.
            if ( ETOURNAMENT_MATCH_STATE.End == pMatchHistory.eMatchState)
            {
                if ( EWIN_TYPE.Win == pMatchHistory.eWinType || EWIN_TYPE.UnearnedWin == pMatchHistory.eWinType)
                {
                    if( pMatchHistory.i32WinnerActorID == pPlayer.i32ActorID)
                    {
                        SetResultMark( true);
                    }
                    else
                    {
                        SetResultMark( false);
                    }
                }
                else if ( EWIN_TYPE.Draw == pMatchHistory.eWinType)
                {
                    // draw 인경우 단, Final일때 결과표시가 가능한 상황.
                    if ( ETOURNAMENT_MATCH_TYPE.Final == pMatchHistory.eMatchType)
                    {
                        SetResultMark( true);
                    }
                    else
                    {
                        SetResultMark( false);
                    }
                }
                else
                {
                    SetResultMark( false);
                }
            }
            else if ( ETOURNAMENT_MATCH_STATE.GiveUp == pMatchHistory.eMatchState)
            {
                SetResultMark( false);
            }
		}
		else
		{
			m_BgRingColor.color = CommonDefine.clrRed;

            if ( null != pMatchHistory)
            {
                // An empty side in an unearned-win match shows the unearned-win marker instead of
                // the off-round state.
                if ( pMatchHistory.eWinType == EWIN_TYPE.UnearnedWin)	// 유유이겼어염 타입에 대한 처리.
                {
				    goUnearnedWin.SetActive( true);
				    goOnRound.SetActive( false);
                    goOffRound.SetActive( false);
                }
                else
                {
                    goOnRound.SetActive( false);
                    goOffRound.SetActive( true);
                }
			}
			else
			{
				goOnRound.SetActive( false);
				goOffRound.SetActive( true);
			}
		}
	}

	void GetUserProfileTexture(bool success, Texture2D texture)
	{
		if (success)
		{
			texProfile.mainTexture = texture;
			
		}
		else
		{
			// A failed download falls back to DefaultProfileTexture, not the Facebook default used
			// for players without a UID.
			texProfile.mainTexture = AccountInfoManager.Instance.DefaultProfileTexture;
		}
	}

	private void SetResultMark( bool bWin)
	{
		goWinMark.SetActive( bWin);
		goLoseMark.SetActive( !bWin);
	}
}
