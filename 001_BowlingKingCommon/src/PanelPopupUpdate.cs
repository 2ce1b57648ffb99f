/*
 * Shows an update prompt whose single button opens the app's store page through a market URL.
 */
using UnityEngine;

public class PanelPopupUpdate : UIPopupPanel {

	public GameObject	btnUpdateNow;

	void Awake () {
		UIEventListener.Get(btnUpdateNow).onClick	= OnClickFunction;
	}

	void GoUpdatePage () {
		Application.OpenURL("market://details?id=YOUR_PACKAGE_ID");
	}

	void OnClickFunction( GameObject go ) {
		if( go == btnUpdateNow ) {
			GoUpdatePage();
		}
	}
}
