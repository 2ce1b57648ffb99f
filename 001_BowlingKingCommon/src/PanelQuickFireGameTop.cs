/*
 * Runs the top bar for a quick-fire match. OnPlayGame resets both scores, binds the players to the
 * own and rival panels and hides the item buttons. It also hooks PhaseQuickfire's static callbacks
 * to UpdateScore and StartQuickfireTimer, so the phase then pushes score changes and the timer
 * start here.
 */
using UnityEngine;

public class PanelQuickFireGameTop : PanelGameTopBase {

	public PanelGameTopPlayer	panelGameTopPlayerMy;
	public PanelGameTopPlayer	panelGameTopPlayerRival;

	public GameObject			m_ObjPinInfo;
	
	public UILabel			labelChip;

	//QuickFire
	public PanelQuickFireTimer			m_PanelQuickFireTimer;
	private int							m_nMyScore;
	private int							m_nRivalScore;

	void Start() {
	}

	public override void StopPlayer() {
		panelGameTopPlayerMy.StopPlayer();
		panelGameTopPlayerRival.StopPlayer();
	}

	/// <summary>
	/// Keeps one digit after the dot plus the final character. For example, "12.345" (dot at 2,
	/// count 2) loses one character at index 4 and becomes "12.35". Text with two or fewer
	/// characters after the dot stays unchanged.
	/// </summary>
	private string GetChipText() {
		long value = BowlingGameSystem.Instance.CurrentGameWinChip;

		string text = CommonDefine.NumberToString( value );

		int currentDotIndex = text.IndexOf( '.' );
		if ( currentDotIndex != -1 ) {
			int count = text.Length - currentDotIndex - 2;
			if ( 1 < count ) {
				text = text.Remove( currentDotIndex + 2, count - 1 );
			}
		}

		return text;
	}

	protected override void OnPlayGame () {
		#region QuickFire
		//스코어 초기화.
		m_nMyScore	= 0;
		m_nRivalScore	= 0;
		panelGameTopPlayerMy.SetWinLight(false);
		panelGameTopPlayerRival.SetWinLight(false);
		PhaseQuickfire.UpdateQuickfireScore			= UpdateScore;
		PhaseQuickfire.StartQuickfireTimer			= StartQuickfireTimer;

		// 볼체인지/아이템 사용 가능
		m_canUseItem[0] = true;
		m_canUseItem[1] = true;
		m_canUseItem[2] = false;
		m_canUseItem[3] = false;
		#endregion

		#region Player
		BowlingPlayer[]	players = BowlingPlayerManager.Instance.AllPlayers;
		// The player marked IsMine goes to the own panel, and every other player goes to the rival
		// panel.
		for (int i = 0; i < players.Length; i++) {
			if( players[i].IsMine ) {
				panelGameTopPlayerMy.Play( players[i] );
			}
			else {
				panelGameTopPlayerRival.Play( players[i] );
			}
		}
		#endregion
		
		#region Item
		// 아이템을 전부 보침.
		for(int i = 0; i < panelGameTopItemBtn.Length && i < 4; i++) {
			// Only the first four item buttons are hidden, even if the array is longer.
			panelGameTopItemBtn[i].SetActive(false);
		}
			
		if( null != m_ObjPinInfo ) {
			m_ObjPinInfo.SetActive(true);
		}

		// QuickFire
		// 퀵파이어 타이머 시작.
		m_PanelQuickFireTimer.Init();
		#endregion

		SetTopUI();
	}

	protected override void OnStopGame () {
		panelGameTopPlayerMy.Stop();
		panelGameTopPlayerRival.Stop();
	}
	protected override void OnPlayRound () {
	}

	#region Item UI
	private void SetTopUI() {
		btnChangeBall.SetActive( true );

		labelChip.text	= GetChipText();
	}
	#endregion

	#region QuickFire
	// 스코어 갱신.
	private void UpdateScore(bool bIsMine, int nScore) {
		if( bIsMine ) {
			m_nMyScore		= nScore;
			panelGameTopPlayerMy.UpdateScore( nScore );
		}
		else {
			m_nRivalScore	= nScore;
			panelGameTopPlayerRival.UpdateScore( nScore );
		}

		// Both sides light on a tie, and otherwise only the leader lights: 5 to 3 lights the own
		// panel only, and 3 to 3 lights both.
		if( m_nMyScore ==m_nRivalScore ) {
			panelGameTopPlayerMy.SetWinLight(true);
			panelGameTopPlayerRival.SetWinLight(true);
		} else if( m_nMyScore > m_nRivalScore ) {
			panelGameTopPlayerMy.SetWinLight(true);
			panelGameTopPlayerRival.SetWinLight(false);
		} else {
			panelGameTopPlayerMy.SetWinLight(false);
			panelGameTopPlayerRival.SetWinLight(true);
		}
	}

	// 타이머 시작.
	private void StartQuickfireTimer() {
		if( null != m_PanelQuickFireTimer ) {
			m_PanelQuickFireTimer.PlayGames();
		}

		panelGameTopPlayerMy.StartQuickfireTime();
		panelGameTopPlayerRival.StartQuickfireTime();
	}
	#endregion
}
