/*
 * Shows the stage-success popup with a title, the score, and one to three animated stars, each
 * followed by a timed sound. SetInfo must run before opening, because OnIn reads the stored score.
 * Ok, Close and the back key all call OutNow. Disabling the object then writes
 * PanelSingleMap._bClearGame and calls BackBtnClick on the result phase.
 */
using UnityEngine;
using System.Collections;

public class PanelPopupSingleStageSuccess : UIPopupPanel 
{
	public AudioClip StarSound;
	public float[]	m_fSoundTime = new float[3];

	public Animation AniStar;

	public UISprite[] m_UISpriteStarSlot = new UISprite[3];

	public GameObject btnClose;
	public GameObject btnOk;

	public UILabel	UILabelTitle;
	public UILabel	UILabelScore;

	private PhaseSingleGameResult phaseSingleGameResult;

	private int		m_Score;

	private bool	m_bFirstClearLastStage;

	private void Awake()
	{
		UIEventListener.Get( btnOk ).onClick = OnClickFunction;
		UIEventListener.Get( btnClose ).onClick = OnClickFunction;
	}

	/// <summary>
	/// This runs on every disable, not only after a button press, so any hiding of the popup
	/// reports back to the result phase.
	/// </summary>
	private void OnDisable()
	{
		NotifyClosePopup();
	}

	protected override void OnIn( bool isFirstCall )
	{
		// The last-stage check is only made while _bClearGame is still false. Otherwise the flag
		// is forced false.
		if( PanelSingleMap._bClearGame == false )
		{
			m_bFirstClearLastStage = WeeklyChallengeInfo.Instance.CheckClearLastStage();
		}
		else
		{
			m_bFirstClearLastStage = false;
		}

		AniStar.Stop();
		int nCount = 0;
		if( m_Score > ShardConfigInfo.Instance.CheckSingleStar2 )
		{
			nCount = 3;

			for( int i=0; i<3; i++ )
			{
				m_UISpriteStarSlot[i].transform.parent.gameObject.SetActive( true );
			}
			AniStar.Play();

		}
		else if( m_Score > ShardConfigInfo.Instance.CheckSingleStar1 )
		{
			nCount = 2;

			m_UISpriteStarSlot[2].transform.parent.gameObject.SetActive( false );

			for( int i=0; i<2; i++ )
			{
				m_UISpriteStarSlot[i].transform.parent.gameObject.SetActive( true );
			}
			AniStar.Play();
		}
		else
		{
			// Any score at or below CheckSingleStar1 still shows one star, including zero.
			nCount = 1;

			m_UISpriteStarSlot[0].transform.parent.gameObject.SetActive( true );

			for( int i=1; i<3; i++ )
			{
				m_UISpriteStarSlot[i].transform.parent.gameObject.SetActive( false );
			}
			AniStar.Play();
		}

		// The coroutine is started only when the object is active, since Unity cannot start
		// coroutines on an inactive object.
		if( gameObject.activeSelf )
		{
			StartCoroutine( PlayStarSound( nCount ) );
		}
	}

	protected override void OnOut()
	{
		PanelPopupHeartOffer.CheckHeardOffer();
	}

	public void SetInfo( int nScore )
	{
		m_Score = nScore;

		UILabelTitle.text = Localization.Get( "PanelPopupSingleStageSuccess_Title", GameManager.Instance.CurChallengeID );

		UILabelScore.text = Localization.Get( "Number", m_Score );
	}

	private void OnClickFunction( GameObject go )
	{
		if( btnClose == go || btnOk == go )
		{
			OutNow();
		}		
	}

	public void SetSingleGameResult( PhaseSingleGameResult _PhaseSingleGameResult )
	{
		phaseSingleGameResult = _PhaseSingleGameResult;
	}

	protected override void OnUpdate()
	{
		if( UIPopupPanelManager.IsActiveInputDefence == false && InputHelper.IsPressedBackButton )
		{
			if( IsFocus )
			{
				OutNow();
			}
		}
	}

	private void NotifyClosePopup() 
	{
		PanelSingleMap._bClearGame = m_bFirstClearLastStage;

		if( null != phaseSingleGameResult )
		{
			phaseSingleGameResult.BackBtnClick();
		}
	}

	private IEnumerator PlayStarSound( int nCount )
	{
		// Delays add up. For example, with times 0.3, 0.2 and 0.2 and three stars, the sounds play
		// at 0.3, 0.5 and 0.7 seconds.
		for( int i=0; i<nCount; i++ )
		{
			yield return new WaitForSeconds( m_fSoundTime[i] );

			AudioManager.Instance.PlayAudioClip( StarSound, AudioType.Effect );
		}
	}
}
