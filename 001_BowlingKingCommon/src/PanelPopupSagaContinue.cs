/*
 * Saga continue popup: Awake routes both buttons to one click handler, and SetClearScore sets the
 * score label and the continue and close callbacks. Retry checks cash against the configured
 * continue price and either runs the continue callback and closes, or opens the cash shop. Give up
 * and the back button run the close callback. OnOut clears both callbacks, so SetClearScore must
 * run again before each use.
 */
using UnityEngine;

/// <summary>
/// 사가에서 실패했을 때 여는 팝업창
/// </summary>
public class PanelPopupSagaContinue : UIPopupPanel
{
	//======================================================================================================
	// 팝업창의 포인터
	//======================================================================================================
	public GameObject m_btnRetry;
	public GameObject m_btnGiveUp;

	public UILabel m_labelSagaInfo;
	public UILabel m_labelRetryPrice;

	public delegate void VoidDelegate();
	public VoidDelegate OnCloseDelegate = null;
	public VoidDelegate OnContinueGameDelegate = null;

	void Awake()
	{
		//버튼이벤트 초기화
		UIEventListener.Get(m_btnGiveUp).onClick = OnClickFunction;
		// Both buttons share OnClickFunction, which tells them apart by the clicked GameObject.
		UIEventListener.Get(m_btnRetry).onClick = OnClickFunction;
	}

	protected override void OnIn(bool isFirstCall)
	{
		//가격셋팅
		if(m_labelRetryPrice != null )
		{
			// Shows the same config value that the retry check compares cash against.
			m_labelRetryPrice.text = ShardConfigInfo.Instance.ChallengeSagaContinueCash.ToString();
		}

		if( m_btnRetry != null )
			m_btnRetry.SetActive(true);
	}

	protected override void OnOut()
	{
		// Dropping the callbacks on close keeps a later showing from running the previous caller's
		// handlers.
		OnCloseDelegate = null;
		OnContinueGameDelegate = null;
	}

	protected override void OnUpdate()
	{
		//뒤로가기.
		if( !UIPopupPanelManager.IsActiveInputDefence &&
			InputHelper.IsPressedBackButton &&
			IsFocus )
		{
			if( OnCloseDelegate != null )
				OnCloseDelegate();
		}
	}

	public void SetClearScore(int nScore,VoidDelegate continue_delegate,VoidDelegate close_delegate)
	{
		OnContinueGameDelegate = continue_delegate;
		OnCloseDelegate = close_delegate;

		m_labelSagaInfo.text = string.Format(Localization.Get("PanelPopupSagaContinue_LabeScroeInfo"), nScore);
	}
		
	//======================================================================================================
	// 계속하기에 대한 메시지검증에 대한 콜백
	//======================================================================================================
	void ContinueComplete(bool isSuccess)
	{
		if( isSuccess == true )
		{
			if( OnContinueGameDelegate != null )
				OnContinueGameDelegate();

			// The continue callback runs before the popup closes itself.
			OutNow();
		}
		else
		{
			// On failure the popup stays open and only the close callback runs.
			if( OnCloseDelegate != null )
				OnCloseDelegate();
		}
	}

	//======================================================================================================
	// 팝업창 버튼 액션들
	//======================================================================================================
	void OnClickFunction(GameObject go)
	{
		if( go == m_btnGiveUp )
		{
			if( OnCloseDelegate != null )
				OnCloseDelegate();
		}
		else if( go == m_btnRetry )
		{
			//계속하기 가격검증
			if( AccountManager.Instance.Cash >= ShardConfigInfo.Instance.ChallengeSagaContinueCash )
				ContinueComplete(true);
			else
				ShopUI.Instance.OpenCashShop();
		}
	}
}
