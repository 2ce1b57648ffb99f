// Stand-in for unity-webview's WebViewObject: no page is shown; the calls do nothing.
using UnityEngine;

public class WebViewObject : MonoBehaviour
{
	public void Init() {}
	public void ClearView() {}
	public void SetMargins( int left, int top, int right, int bottom ) {}
	public void LoadURL( string url ) {}
	public void SetVisibility( bool v ) {}
	public void CloseView() {}
}
