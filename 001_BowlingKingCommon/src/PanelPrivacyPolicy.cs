/*
 * Shows the privacy and ad-consent prompt in one of two layouts and records the player's choice
 * about targeted ads. Every choice logs a GDPR event and calls OptionManager.SetTargetedAds,
 * including the default applied on back, pause or quit. The explicit buttons and the back action
 * then go to the main menu.
 */
using UnityEngine;

public class PanelPrivacyPolicy : UIPopupPanel {

	public GameObject	labelPrivacypolicy;	// privacy_policy

	public GameObject	btnPrivacyPolicy;
	public GameObject	btnOkAndGoToGame;

	public GameObject btnYesIagree;
	public GameObject btnNoThankYou;

	public WebViewObject	webView;

	public GameObject panelVersion1;
	public GameObject panelVersion2;

	/// <summary>
	/// Starts at 1, so if SwitchPanel is never called, the default choice is the layout-1 one,
	/// which grants consent.
	/// </summary>
	private int selectedPanelIndex = 1;
	public int SelectedPanelIndex { get {return selectedPanelIndex; } }

	void Awake () {
		if( btnPrivacyPolicy != null ) {
			UIEventListener.Get(btnPrivacyPolicy).onClick	= OnClickFunction;
		}

		if( btnOkAndGoToGame != null ) {
			UIEventListener.Get(btnOkAndGoToGame).onClick	= OnClickFunction;
		}

		if( labelPrivacypolicy != null ) {
			UIEventListener.Get(labelPrivacypolicy).onClick	= OnClickFunction;
		}

		if( btnYesIagree != null ) {
			UIEventListener.Get(btnYesIagree).onClick	= OnClickFunction;
		}
		if( btnNoThankYou != null ) {
			UIEventListener.Get(btnNoThankYou).onClick	= OnClickFunction;
		}
	}

	/// <summary>
	/// Index 1 shows the first layout, and any other value shows the second. Each call logs an
	/// impression.
	/// </summary>
	public void SwitchPanel(int index) {
		selectedPanelIndex = index;

		if(index == 1) {
			if( panelVersion1 != null ) {
				panelVersion1.SetActive(true);
			}

			if( panelVersion2 != null ) {
				panelVersion2.SetActive(false);
			}
		}else {
			if( panelVersion1 != null ) {
				panelVersion1.SetActive(false);
			}
			
			if( panelVersion2 != null ) {
				panelVersion2.SetActive(true);
			}
		}

		GameGoliath.Instance.EventGDPREvent("impression", string.Empty, "privacy_policy_with_ad_consent");
	}

	void OnYesIagree() {
		GameGoliath.Instance.EventGDPREvent("click", "gave_ad_permission", "privacy_policy_with_ad_consent");
		OptionManager.Instance.SetTargetedAds(true, true);
	}

	void OnNoThankYou() {
		GameGoliath.Instance.EventGDPREvent("click", "denied_ad_permission", "privacy_policy_with_ad_consent");
		OptionManager.Instance.SetTargetedAds(false, true);
	}
	void OnOkAndGoToGame()
	{
		GameGoliath.Instance.EventGDPREvent("click", "gave_ad_permission", "privacy_policy_with_ad_consent");
		OptionManager.Instance.SetTargetedAds(true, true);
	}

	void OnClickFunction(GameObject go) {
		if(null != labelPrivacypolicy && go == labelPrivacypolicy) {
			UILabel label = labelPrivacypolicy.GetComponent<UILabel>();
			if(label != null) {
				// Only a click that lands on a link in the label's text goes on. A click elsewhere
				// on the label yields no URL and does nothing.
				string url = label.GetUrlAtPosition (UICamera.lastHit.point);
				if ( !string.IsNullOrEmpty(url)) {
					// Open url
					OpenURL(url);
				}
			}
		}
		else if( null != btnYesIagree && go == btnYesIagree) {
				OnYesIagree();
			PhaseManager.Instance.ChangePhase (CommonDefine.Phase.Mainmenu);
		}
		else if( null != btnNoThankYou && go == btnNoThankYou) {
				OnNoThankYou();
			PhaseManager.Instance.ChangePhase (CommonDefine.Phase.Mainmenu);
		}
		else if( null != btnPrivacyPolicy && go == btnPrivacyPolicy) {
			OpenURL( "https://m.norronor.example/privacy");
		}
		else if( null != btnOkAndGoToGame && go == btnOkAndGoToGame) {
			OnOkAndGoToGame();
			PhaseManager.Instance.ChangePhase (CommonDefine.Phase.Mainmenu);
		}
	}

	/// <summary>
	/// Logs a privacy-policy click and opens the web view popup through PopupUI.
	/// </summary>
	void OpenURL(string url) {
		GameGoliath.Instance.EventGDPREvent("click", "privacy_policy", "privacy_policy_with_ad_consent");
		PopupUI.Instance.OpenWebViewMoreGames();
	}

	public void OnBackBtn() {
		DefaultProcess();
		PhaseManager.Instance.ChangePhase (CommonDefine.Phase.Mainmenu);
	}

	/// <summary>
	/// Applies the choice implied by the layout on screen without a button press: layout 1 grants
	/// targeted ads, and any other layout denies them.
	/// </summary>
	public void DefaultProcess() {
		if(selectedPanelIndex == 1) {
			OnOkAndGoToGame();
		}else {
			OnNoThankYou();
		}
	}

	/// <summary>
	/// Sending the app to the background applies the default choice, just as quitting does.
	/// </summary>
	void OnApplicationPause(bool isPause)
	{
		if(isPause) {
			DefaultProcess();
		}
	}

	void OnApplicationQuit()
	{
		DefaultProcess();
	}
}
