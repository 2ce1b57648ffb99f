/*
 * Bridges Prime31 GoogleIABManager events to InAppManager while this component is enabled.
 * Purchase results lead to sending the receipt or reporting an error, consume results finish a
 * purchase or restore, and an inventory result fills store product info and owned purchases before
 * signalling the query's outcome.
 */
using UnityEngine;
using Prime31;
using System.Collections.Generic;

public class InAppListener : MonoBehaviour
{
    /// <summary>
    /// Subscribing here and unsubscribing in OnDisable keeps each handler registered once, even
    /// when the object is disabled and enabled again.
    /// </summary>
    void OnEnable()
    {
        GoogleIABManager.purchaseSucceededEvent += purchaseSucceededEvent;
        GoogleIABManager.purchaseFailedEvent += purchaseFailedEvent;
        GoogleIABManager.consumePurchaseSucceededEvent += consumePurchaseSucceededEvent;
        GoogleIABManager.consumePurchaseFailedEvent += consumePurchaseFailedEvent;
        GoogleIABManager.purchaseCompleteAwaitingVerificationEvent += purchaseCompleteAwaitingVerificationEvent;
        GoogleIABManager.queryInventorySucceededEvent += queryInventorySucceededEvent;
        GoogleIABManager.queryInventoryFailedEvent += queryInventoryFailedEvent;

    }

    //--------------------------------------------------------------------
    void OnDisable()
    {
        // remove all the event handlers
        GoogleIABManager.purchaseSucceededEvent -= purchaseSucceededEvent;
        GoogleIABManager.purchaseFailedEvent -= purchaseFailedEvent;
        GoogleIABManager.consumePurchaseSucceededEvent -= consumePurchaseSucceededEvent;
        GoogleIABManager.consumePurchaseFailedEvent -= consumePurchaseFailedEvent;
        GoogleIABManager.purchaseCompleteAwaitingVerificationEvent -= purchaseCompleteAwaitingVerificationEvent;
        GoogleIABManager.queryInventorySucceededEvent -= queryInventorySucceededEvent;
        GoogleIABManager.queryInventoryFailedEvent -= queryInventoryFailedEvent; 
    }
    //--------------------------------------------------------------------
    void purchaseSucceededEvent(GooglePurchase purchase)
    {
        // The Google purchase is done, so the receipt goes to the server for validation.
        InAppManager.Instance.ConsumProduct();
    }

    //--------------------------------------------------------------------
    void purchaseFailedEvent(string error, int nError)
    {
		// Case-sensitive substring match on the message: text containing "cancel", "-1002" or
		// "-1005" is reported as -99999, and any other failure as 1.
		if( error.Contains("cancel") || error.Contains("-1002") || error.Contains("-1005") )
			InAppManager.Instance.PurchaseError(-99999);
		else
			InAppManager.Instance.PurchaseError(1);
    }

    //--------------------------------------------------------------------
    void consumePurchaseSucceededEvent(GooglePurchase purchase)
    {
        // A finished consume ends either a fresh purchase or a restore.
        InAppManager.Instance.ConsumePurchaseComplete(purchase.productId);
    }

    //--------------------------------------------------------------------
    void consumePurchaseFailedEvent(string error)
    {
        InAppManager.Instance.ConsumePurchaseError(error);
    }

    //--------------------------------------------------------------------
    void purchaseCompleteAwaitingVerificationEvent(string purchaseData, string signature)
    {
        // Keeps the purchase JSON and signature for the receipt that ConsumProduct builds.
        InAppManager.Instance.SetAwaitingVerificationData(purchaseData, signature);
    }

    //--------------------------------------------------------------------
    void queryInventorySucceededEvent(List<GooglePurchase> listPurchases, List<GoogleSkuInfo> listSkuInfo)
    {
		// Product info is added before the result is signalled, so the query callback already sees
		// prices and titles.
		for( int i = 0; i < listSkuInfo.Count; ++i )
		{
			GoogleSkuInfo ginfo = listSkuInfo[i];
			InAppManager.Instance.AddStoreProductInfo(ginfo.productId, ginfo.price, ginfo.title, ginfo.description , string.Empty, string.Empty);
		}

		// Owned, unconsumed purchases become the restore table.
		InAppManager.Instance.SetRestoreData(listPurchases);
        InAppManager.Instance.OnResultQueryInventoryEvent(true);
    }

    //--------------------------------------------------------------------
    void queryInventoryFailedEvent(string error)
    {
        // Null clears any pending restore data, because InAppAndroid.SetRestoreData empties its
        // table first.
        InAppManager.Instance.SetRestoreData(null);
        InAppManager.Instance.OnResultQueryInventoryEvent(false);
    }
}
