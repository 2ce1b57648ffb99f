/*
 * Shows the stage-clear popup for both single and offline play, choosing the congratulation art
 * and buttons from the current game mode each time the panel opens. In single mode only Close is
 * shown, along with the stage number and the left and right arrows, which are trimmed at the first
 * and last challenge. Offline mode shows Retry and Connect instead. Closing by button or back key
 * sets PanelSingleMap._bClearGame and hands control back to the result phase given through
 * SetSingleGameResult, if one was set.
 */
using UnityEngine;

public class PanelPopupSingleClear : UIPopupPanel 
{
	public GameObject ObjSingleCenter;
	public GameObject ObjSingleCongratulation;
	public GameObject ObjOffLineCongratulation;

	public GameObject	btnRetry;
	public GameObject	btnConnect;
	public GameObject	btnClose;

	public GameObject m_ObjLeft;
	public GameObject m_ObjRight;
	public UILabel m_LBStageNum;

	private PhaseSingleGameResult	phaseSingleGameResult;
	private PhaseOfflineGameResult 	phaseOfflineGameResult;

	private void Awake()
	{
		// All three buttons share one handler, which branches on the clicked object.
		UIEventListener.Get( btnClose   ).onClick  = OnClickFunction;
		UIEventListener.Get( btnConnect ).onClick 	= OnClickFunction;
		UIEventListener.Get( btnRetry   ).onClick  	= OnClickFunction;
	}

	protected override void OnIn( bool isFirstCall )
	{
		if( GameManager.Instance.CurrentGameMode == CommonDefine.GameMode.Single )
		{
			ObjSingleCongratulation.SetActive(true);
			ObjOffLineCongratulation.SetActive(false);
			
			btnRetry.SetActive(false);
			btnConnect.SetActive(false);
			btnClose.SetActive(true);

			ObjSingleCenter.SetActive(true);

			// Both arrows are switched on first so that state from an earlier opening is reset. If
			// ChallengeTotalCount is 1, only the left arrow is hidden, because the else-if never
			// runs.
			m_ObjLeft.SetActive(true);
			m_ObjRight.SetActive(true);

			if(GameManager.Instance.CurChallengeID == 1)
			{
				m_ObjLeft.SetActive(false);
			}
			else if(GameManager.Instance.CurChallengeID == ShardConfigInfo.Instance.ChallengeTotalCount)
			{
				m_ObjRight.SetActive(false);
			}

			m_LBStageNum.text = GameManager.Instance.CurChallengeID.ToString();
		}
		else if( GameManager.Instance.CurrentGameMode == CommonDefine.GameMode.OffLineGame ) // offline모드
		{
			ObjSingleCongratulation.SetActive(false);
			ObjOffLineCongratulation.SetActive(true);

			btnRetry.SetActive(true);
			btnConnect.SetActive(true);
			btnClose.SetActive(false);
			
			ObjSingleCenter.SetActive(false);
		}
	}

	public void SetSingleGameResult( PhaseSingleGameResult _PhaseSingleGameResult )
	{
		phaseSingleGameResult = _PhaseSingleGameResult;
	}
	
	public void SetOfflineGameResult( PhaseOfflineGameResult _PhaseOfflineGameResult )
	{
		phaseOfflineGameResult = _PhaseOfflineGameResult;
	}

	private void OnClickFunction( GameObject go )
	{
		if( go == btnClose )
		{		
			PanelSingleMap._bClearGame = true;
			if( null != phaseSingleGameResult )
			{
				phaseSingleGameResult.BackBtnClick();
			}
		}
		else if( go == btnConnect )
		{		
			AccountManager.Instance.Logout();
		}
		else if( go == btnRetry )
		{				
			PhaseManager.Instance.ChangePhase( CommonDefine.Phase.OfflineGameReady );					
		}	
	}

	protected override void OnUpdate()
	{
		// The back key counts only when no input defence is active and this popup has focus. It
		// then does the same as the Close button.
		if( UIPopupPanelManager.IsActiveInputDefence == false && InputHelper.IsPressedBackButton )
		{
			if( IsFocus )
			{
				PanelSingleMap._bClearGame = true;
				if( null != phaseSingleGameResult )
				{
					phaseSingleGameResult.BackBtnClick();
				}
			}
		}
	}
}
