/*
 * Shows a paged, swipeable panel with one indicator object per page. It also has two store buttons
 * that open store pages through JavaScript in the hosting web page. SetPage, called before the
 * popup opens, picks the starting page, and closing the popup resets it to 0.
 */
using UnityEngine;

public class PanelPopupWebDownload : UIPopupPanel {

	public UIScrollView	m_UIDraggablePanel;
	public UIGrid pUIGrid;
	public UICenterOnChild pUICenterOnChild;
	public GameObject[]	goIndex;
	public GameObject	btnGoogleStore;
	public GameObject	btnAppleStore;

	private int		m_nPage;


	protected override  void OnIn( bool isFirstCall ) {
		if( null != pUICenterOnChild ) {
			pUICenterOnChild.onCenter = OnCenterCallback;
			UIEventListener.Get(btnGoogleStore).onClick = OnClickFunction;
			UIEventListener.Get(btnAppleStore).onClick = OnClickFunction;
		}

		SetDragePanel(m_nPage);
		SetIndexGameObject(m_nPage);
	}
	protected override  void OnOut() {
		m_nPage = 0;
	}

	public void SetPage(int nPage) {
		m_nPage = nPage;
	}
	private void SetDragePanel(int count) {
		if( m_UIDraggablePanel == null ) {
			return;
		}

		m_UIDraggablePanel.DisableSpring();
		// Moves the scroll view so its x lands at -page * cellWidth with y at 0, keeping z. For
		// example, page 2 with 200-wide cells targets x -400. The view is then clamped, sorted and
		// recentred.
		m_UIDraggablePanel.MoveRelative(new Vector3(count * -pUIGrid.cellWidth, 0f, m_UIDraggablePanel.transform.localPosition.z) - m_UIDraggablePanel.transform.localPosition);
		m_UIDraggablePanel.RestrictWithinBounds(true);

		// Alphabetic sorting compares names as strings, so a page named "10" would sort before one
		// named "2".
		pUIGrid.sorting = UIGrid.Sorting.Alphabetic;
		pUIGrid.Reposition();
		pUICenterOnChild.Recenter();
	}

	private void OnCenterCallback (GameObject centeredObject)
	{
		int nIndex = 0;
		// Child names must be page numbers. A child named "3" lights goIndex[3], and a name that
		// does not parse changes nothing.
		if(int.TryParse(centeredObject.name, out nIndex)) {
			SetIndexGameObject(nIndex);
		}
	}

	private void SetIndexGameObject(int nIndex) {
		int nMax = goIndex.Length;
		for(int i = 0; i < nMax; i++) {
			goIndex[i].SetActive(false);
		}
		// An index past the end of the array leaves every indicator off.
		if( nIndex < goIndex.Length ) {
			goIndex[nIndex].SetActive(true);
		}
	}

	private void OnClickFunction(GameObject go) {
		if( go == btnGoogleStore  && null != btnGoogleStore ) {
			Application.ExternalEval("window.open('https://play.google.com/store/apps/details?id=YOUR_PACKAGE_ID')");
		}else if( go == btnAppleStore && null != btnAppleStore ) {
			Application.ExternalEval("window.open('https://itunes.apple.com/app/idYOUR_APP_ID?mt=8')");
		}
	}
}
