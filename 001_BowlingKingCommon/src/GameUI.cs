/*
 * Game-screen UI for a match: OnPlay resets and restarts the top panel, wires the pause and
 * leave-warning popups into a chain that ends in BKNetwork.LeaveLane, shows the button panel, and
 * starts a per-frame loop that shows the rival-turn popup. OnStop hides the panels and stops all
 * coroutines, which ends that loop.
 */
using UnityEngine;
using System.Collections;

public class GameUI : GameUIBase
{
	public UIPopupPanel panelRivalTurn
	{
		get{ return PrefabManager.Instance.panelRivalTurn; }
	}
	
	protected override void OnPlayIntro()
	{
	}
	
	public override void OnPausePopup()
	{
		OnClickPause();
	}
	
	protected override void OnPlay()
	{
		// 게임상단 정지 후 리셋.
		panelGameTop.StopGame();
		
		// 팝업 일시정지 정의.
		panelPopupPause.SetLeaveGameDelegate( OnClickLeaveGamePausePopup );
		// 팝업 나가기 시 정의.
		panelPopupPauseWarning.SetLeaveGameDelegate( OnClickLeaveGameWarningPopup );
		// 일시정지 버튼 클릭에 대한 처리 정의.
		panelBtn.SetActive( true );
		panelBtn.SetPauseBtnClickDelegate( OnClickPause );
		
		// 판넬 재생.
		UIPopupPanelManager.Play( (UIPopupPanel)panelGameTop, panelBtn );
		
		// 게임 상단 플레이.
		panelGameTop.PlayGame();

		// Runs until OnStop calls StopAllCoroutines.
		StartCoroutine( UpdateRivalTurn() );
	}
	
	protected override void OnStop()
	{
		panelGameTop.StopGame();
		panelGameTop.Out();
		panelBtn.Out();
		
		panelRivalTurn.OutNow();
		
		// Without this the rival-turn loop would keep showing its popup after the game stops.
		StopAllCoroutines();
	}
	
	void OnClickPause()
	{
		// 일시정지 팝업 재생.
		UIPopupPanelManager.PlayPopup( panelPopupPause );
	}
	
	void OnClickLeaveGamePausePopup()
	{
		// 나가기 팝업 재생.
		UIPopupPanelManager.PlayPopup( panelPopupPauseWarning );
	}
	
	void OnClickLeaveGameWarningPopup()
	{
		// 게임 나가기.
		BKNetwork.Instance.LeaveLane();
	}
	
	IEnumerator UpdateRivalTurn()
	{
		while( true )
		{
			// Yielding a plain value waits one frame, so the check below runs once per frame.
			yield return 0.0f;
			
			if( true == InputHelper.IsPressed && false == BowlingPlayerManager.Instance.CurrentPlayer.IsMine )
			{
				// Only touches that hit nothing on the UI layer count, so taps on buttons do not
				// pop the rival-turn notice at the touch point.
				if( false == Physics.Raycast( uiCamera.ScreenPointToRay( InputHelper.TouchPos ), float.MaxValue, uiLayerMask ) )
				{
					Vector3 pos = uiCamera.ScreenToWorldPoint( InputHelper.TouchPos );
					panelRivalTurn._position = pos;
					
					// 팝업 재생.
					panelRivalTurn.In();
				}
			}
		}
	}
}
