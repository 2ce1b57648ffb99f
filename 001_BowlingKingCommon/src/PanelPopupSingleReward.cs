/*
 * Plays a reward animation for the reward passed to SetInfo. When it ends, the popup shows the OK
 * button, or in tutorial mode closes itself two seconds later. The optional delegate given to
 * SetInfo runs whenever the popup leaves.
 */
using UnityEngine;

public class PanelPopupSingleReward : UIPopupPanel 
{
	public delegate void OkDelegate();

	public Animation m_AniReward;
	public GameObject btnOK;

	public PanelSingleRewardBox		panelSingleRewardBox;
	public AudioClip				ChipParticleSound;

	private OkDelegate				m_OkDelegate;

	[SerializeField] private bool	m_bTutorial;

	private void Awake()
	{
		UIEventListener.Get( btnOK ).onClick = OnClickFunction;
	}

	protected override void OnIn( bool isFirstCall )
	{

	}

	protected override void OnOut()
	{
		if( m_OkDelegate != null )
		{
			m_OkDelegate();
		}
	}

	/// <summary>
	/// Pending timed calls are cancelled so EndAni or InvokeOut cannot fire after the popup has
	/// been hidden.
	/// </summary>
	private void OnDisable()
	{
		if( IsInvoking( "EndAni" ) )
		{
			CancelInvoke("EndAni");
		}
		if( IsInvoking( "InvokeOut" ) )
		{
			CancelInvoke("InvokeOut");
		}
	}
	
	private void OnClickFunction( GameObject go )
	{
		if( btnOK == go )
		{
			Out();
		}
	}

	public void SetInfo( BKNetworkFrameworkCS.CReward pWeeklyRewardInfo, OkDelegate _OkDelegate = null, bool _bTutorial = false )
	{
		m_bTutorial = _bTutorial;
		m_OkDelegate = _OkDelegate;

		panelSingleRewardBox.SetInfo( pWeeklyRewardInfo );

		btnOK.SetActive( false );

		// The clip length is used as the delay before EndAni. Any earlier pending EndAni is
		// cancelled, so repeated SetInfo calls leave only one scheduled.
		float fClipTime = m_AniReward.clip.length;

		m_AniReward.Stop();
		m_AniReward.Play();

		if( IsInvoking( "EndAni" ) )
		{
			CancelInvoke("EndAni");
		}
		Invoke( "EndAni", fClipTime );
	}

	private void EndAni()
	{
		if( m_bTutorial )
		{
			Invoke( "InvokeOut", 2.0f );
		}
		else
		{
			btnOK.SetActive( true );
		}
		

		AudioManager.Instance.PlayAudioClip( ChipParticleSound, AudioType.Effect );
	}

	private void InvokeOut()
	{
		OutNow();
	}
}
