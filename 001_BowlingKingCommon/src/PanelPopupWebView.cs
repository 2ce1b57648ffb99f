/*
 * Shows a web page inside a native web view placed between two anchor transforms. Each open picks
 * the address from PopupUI's flags, then resets the view and loads the page. The close button and
 * the back key both close the view before leaving the popup.
 */
using UnityEngine;

public class PanelPopupWebView : UIPopupPanel {

	public GameObject	btnClose;
	public WebViewObject	webView;
	public Transform[]		transPos;

	string URL;
	string moreInfoURL;

	protected override  void OnIn( bool isFirstCall ) {
		if( isFirstCall ) {
			UIEventListener.Get (btnClose).onClick = OnClickFunction;
		}

		// The flags are checked in order, so the first one set wins; with none set, a fallback
		// page loads.
		if (PopupUI.Instance.IsWebViewMoreGame) {
			URL = "https://m.norronor.example/privacy";
		} else if (PopupUI.Instance.IsWebViewMoreInfo) {
			URL = "https://m.norronor.example/privacy";
		} else if (PopupUI.Instance.IsWebViewTermsAndConditions) {
			URL = "https://m.norronor.example/terms-and-conditions";
		}else {
			URL = "http://www.norronor.example/mobile/moregames/?model=android";
		}

		webView.Init ();
		webView.ClearView ();
		Play ();
	}

	#region WebView
	void Play()
	{
		PrefabManager.Instance.UI2DCamera.orthographic = true;
		Vector3 leftTopPt	= PrefabManager.Instance.UI2DCamera.WorldToScreenPoint(this.transPos[0].position);
		Vector3 bottomRight	= PrefabManager.Instance.UI2DCamera.WorldToScreenPoint(this.transPos[1].position);
		// Screen points have their origin at the bottom left, so the top margin is measured down
		// from Screen.height. On a 1920-high screen, an anchor at y 1800 gives a top margin of
		// 120.
		webView.SetMargins( (int)leftTopPt.x, (int)(Screen.height - leftTopPt.y), (int)(Screen.width - bottomRight.x), (int)bottomRight.y);
		webView.LoadURL(URL);
		webView.SetVisibility(true);
	}
	#endregion

	protected override  void OnOut() {

	}

	void OnClickFunction(GameObject go) {
		if( go == btnClose ) {
			webView.CloseView();
			Out();
		}
	}

	protected override void OnUpdate() {
		if( !UIPopupPanelManager.IsActiveInputDefence && InputHelper.IsPressedBackButton && IsFocus ) {
			webView.CloseView();
			Out();
		}
	}
}
