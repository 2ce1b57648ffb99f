/*
 * Info popup whose only behavior is closing itself when the exit button is clicked.
 */
using UnityEngine;

public class PanelBowlingRushInfo : UIPopupPanel {
	[SerializeField]
	private GameObject m_btnExit;

	void Awake () {
		UIEventListener.Get(m_btnExit).onClick += onClickExit;
	}

	// Use this for initialization
	void Start () {
	}

	#region Callback
	void onClickExit(GameObject go) {
		Out();
	}

	#endregion
}
