/*
 * Shared base for game-screen UIs: panels are fetched from PrefabManager on every access, public
 * entry points such as Play, Stop and PlayIntro forward to empty virtual hooks for subclasses, and
 * other calls forward to the top panel. Update opens the pause popup on the back button only when
 * no popup is open.
 */
using UnityEngine;

public class GameUIBase : MonoBehaviourObject
{
	public Camera uiCamera;		// 카메라
	public LayerMask uiLayerMask;	// 도달할 레이어 마스크
	public AudioClip sizeUpAudioClip;
	public AudioClip rewindAudioClip;
	
	public PanelPopupPause panelPopupPause
	{
		get{ return PrefabManager.Instance.panelPopupPause; }
	}
	
	public PanelPopupPauseWarning panelPopupPauseWarning
	{
		get{ return PrefabManager.Instance.panelPopupPauseWarning; }
	}
	
	public PanelBtn panelBtn
	{
		get{ return PrefabManager.Instance.panelBtn; }
	}
	
	public PanelGameTopBase panelGameTop
	{
		get{ return PrefabManager.Instance.panelGameTop; }
	}
	
	public PanelPlayingTutorial panelPlayingTutorial
	{
		get{ return PrefabManager.Instance.panelPlayingTutorial; }
	}
	
	public virtual void OnPausePopup()
	{}
	
	protected virtual void OnPlay()
	{}
	
	protected virtual void OnStop()
	{}
	
	protected virtual void OnPlayIntro()
	{}

	void Awake()
	{
	}
	
	void Update()
	{
		if( true == InputHelper.IsPressedBackButton )
		{
			// 만약 현재 레벨이 0이라면.
			if( 0 == UIPopupPanelManager.CurrentLevel )
				OnPausePopup();
		}
	}
	
	public void SetActivePauseBtn( bool bActive )
	{
		panelBtn.SetActive( bActive );
	}
    
	public void Play()
	{
		OnPlay();
	}
	
	/// <summary>
	/// 게임 진행 중인 것 그만하기.
	/// </summary>
	public void Stop()
	{
		OnStop();
	}
	
	/// <summary>
	/// 게임 라운드,턴 플레이 연출.
	/// </summary>
	public void PlayRound()
	{
		panelGameTop.PlayRound();
	}
	
	/// <summary>
	/// 게임 진행 중인 사람 잠시 멈추기.
	/// </summary>
	public void StopPlayer()
	{
		panelGameTop.StopPlayer();
	}

	public void PlayExtraRound()
	{
		panelGameTop.OnPlayExtraRound();
	}

	public void PlayItem( int itemId )
	{
		AudioClip playClip = null;

		// SizeUp and NoGutter share the size-up sound and Rewind uses the rewind sound; any other
		// item id leaves playClip null.
		switch( (CommonDefine.InGameItem)itemId )
		{
		case CommonDefine.InGameItem.SizeUp:
		case CommonDefine.InGameItem.NoGutter:
			playClip = sizeUpAudioClip;
			break;

		case CommonDefine.InGameItem.Rewind:
			playClip = rewindAudioClip;
			break;
		}

		AudioManager.Instance.PlayAudioClip( playClip, AudioType.Effect );

		panelGameTop.PlayItem( itemId );
	}

	public void PlaySkill( BowlingKingCommon.eEffectSkillType eType )
	{
		AudioClip playClip = null;
		
		// IncreaseBallSize, NoGutter and SplitBall share the size-up sound; PlayRewind uses the
		// rewind sound.
		switch( eType )
		{
		case BowlingKingCommon.eEffectSkillType.IncreaseBallSize:
		case BowlingKingCommon.eEffectSkillType.NoGutter:
		case BowlingKingCommon.eEffectSkillType.SplitBall:
			playClip = sizeUpAudioClip;
			break;
			
		case BowlingKingCommon.eEffectSkillType.PlayRewind:
			playClip = rewindAudioClip;
			break;
		}
		
		AudioManager.Instance.PlayAudioClip( playClip, AudioType.Effect );
		
		panelGameTop.PlaySkill( eType );
	}
	
	public void PlayIntro()
	{
		OnPlayIntro();
	}
	
	public void RollBall()
	{
		panelGameTop.RollBall();
	}

	public void ProcessedBall()
	{
		panelGameTop.ProcessedBall();
	}

	public void PlayPlayingTutorial()
	{
		// 오프라인게임에서는 튜토리얼을 할 수 있도록 한다.
		if (GameManager.Instance.CurrentGameMode == CommonDefine.GameMode.OffLineGame)
		{
			// Offline, the tutorial shows only in the first frame.
			if (BowlingPlayerManager.Instance.CurrentPlayer.CurrentFrame ==  1)
				panelPlayingTutorial.Play();
		}
		else
		{
			// 플레이어의 경우
			if (BowlingPlayerManager.Instance.CurrentPlayer.IsMine && AccountManager.Instance.IsNewInstaller)
			{
				// Counts games played; with the new tutorial A/B flag challenge plays are left
				// out. Example: 8 games with 4 challenges gives 4, which passes the 5-game limit
				// below.
				int playCount = AccountManager.Instance.AllGamePlayCount;
				if (ABTestManager.Instance.GetTutorialNewVersion)
					playCount = AccountManager.Instance.AllGamePlayCount - AccountManager.Instance.AllChallengePlayCount;

				// Shows in frames 1 to 3 of the first five counted games, and records the showing
				// with AccountManager.
				if( playCount <= 5 && BowlingPlayerManager.Instance.CurrentPlayer.CurrentFrame <= 3 )
				{
					panelPlayingTutorial.Play();
					AccountManager.Instance.PlayTutorial();
				}
			}
		}

	}

	/// <summary>
	/// 소원의 컵.
	/// 정보 넘겨 받아 렌더.
	/// </summary>
	public void PlayQuestionBox(QuestionBoxInfo info)
	{
		// 정보 넘겨 받아 렌더시작. (추측필이 갔었는지 체크)
		PrefabManager.Instance.panelGameTop.PlayQuestionBoxItem(info);
	}

	public void StopQuestionBox()
	{
		// 소원의 컵 정지
		PrefabManager.Instance.panelGameTop.StopQuestionBoxItem();
	}
}
