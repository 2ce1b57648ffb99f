/*
 * Shows the failed-stage popup with the last score and the score that was needed. The current game
 * mode picks which pair of buttons appears: Retry and Close in single mode, or Retry and Connect
 * offline. Close returns to the result phase given by SetSingleGameResult. On leaving, the popup
 * always runs the heart-offer check.
 */
using UnityEngine;

public class PanelPopupSingleFailed : UIPopupPanel 
{
	public GameObject btnRetry;
    public GameObject btnClose;
	public GameObject btnOffLineRetry;
	public GameObject btnConnect;

	public UILabel m_LBMyScore;
	public UILabel m_LBClearScore;

	private PhaseSingleGameResult   phaseSingleGameResult;
	private PhaseOfflineGameResult 	phaseOfflineGameResult;

	private void Awake()
	{
        UIEventListener.Get( btnClose ).onClick = OnClickFunction;
		UIEventListener.Get( btnRetry ).onClick = OnClickFunction;
		UIEventListener.Get( btnOffLineRetry ).onClick = OnClickFunction;
		UIEventListener.Get( btnConnect ).onClick = OnClickFunction;
	}

	protected override void OnIn( bool isFirstCall )
	{
        // The player's score is reread on every opening. The clear score changes only when
        // SetClearScore is called.
        m_LBMyScore.text = BowlingGameSystem.Instance.LastMyScore.ToString();

		if( GameManager.Instance.CurrentGameMode == CommonDefine.GameMode.Single )
		{
			btnRetry.SetActive(true);
			btnClose.SetActive(true);

			btnOffLineRetry.SetActive(false);
			btnConnect.SetActive(false);
		}
		else if( GameManager.Instance.CurrentGameMode == CommonDefine.GameMode.OffLineGame ) // offline모드
		{
			btnOffLineRetry.SetActive(true);
			btnConnect.SetActive(true);

			btnRetry.SetActive(false);
			btnClose.SetActive(false);
		}
	}
	
	protected override void OnOut()
	{
		PanelPopupHeartOffer.CheckHeardOffer();
	}

    public void SetClearScore(int nScore)
    {
        m_LBClearScore.text = nScore.ToString();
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
        if (go == btnClose)
        {
            if (null != phaseSingleGameResult)
            {
                phaseSingleGameResult.BackBtnClick();
            }
        }
        else if (go == btnRetry)
        {
            // Single-mode retry needs stamina above zero. At zero or below, the stamina popup
            // opens and the phase does not change.
            if (0 >= AccountManager.Instance.Stamina)
            {
                PopupUI.Instance.OpenStaminaNeededPopup();
            }
            else
            {
                PhaseManager.Instance.ChangePhase(CommonDefine.Phase.SingleGameReady);
            }
        }
		else if( go == btnOffLineRetry )
		{				
			// Offline retry skips the stamina check entirely.
			PhaseManager.Instance.ChangePhase( CommonDefine.Phase.OfflineGameReady );					
		}
        else if (go == btnConnect)
        {
            AccountManager.Instance.Logout();
        }	
	}
}
