using UnityEngine;

/// <summary>
/// 사가에서 실패했을 때 여는 팝업창
/// </summary>
public class PanelPopupSagaFailed : UIPopupPanel
{
	//======================================================================================================
	// 팝업창의 포인터
	//======================================================================================================
	public GameObject m_btnRetry;
	public GameObject m_btnGiveUp;
	public UISprite m_imageLight;

	/// <summary>
	/// Callback for the confirm action; it is null until a caller assigns one.
	/// </summary>
	public delegate void BackButtonClick();					// 확인
	public BackButtonClick OnBackButtonClick = null;
}
