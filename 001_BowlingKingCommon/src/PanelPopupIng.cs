/*
 * Shows one waiting popup whose message depends on the entry point. Each Open method sets a
 * localized text and plays the popup through the panel manager, and bRestore switches to the
 * restore-purchase text.
 */
using UnityEngine;

public class PanelPopupIng : UIPopupPanel
{
	public UILabel labelMsg;

	public void OpenPurchasing(bool bRestore)
	{
		if (bRestore == true)
			labelMsg.text = Localization.Get("PopupIng_RestorePurchasing");
		else
			labelMsg.text = Localization.Get("PopupIng_Purchasing");

		UIPopupPanelManager.PlayPopup(this);
	}

	public void OpenRefreshActorData()
	{
		labelMsg.text = Localization.Get("PopupIng_RefreshActorData");
		UIPopupPanelManager.PlayPopup(this);
	}

	public void OpenNetworkDelay()
	{
		labelMsg.text = Localization.Get("WaitForRival_From_Background");
		UIPopupPanelManager.PlayPopup(this);
	}
}
