// Stand-in for the Prime31 Google IAB plug-in: nothing is paid for;
// the calls do nothing and the events are raised only by whoever invokes them (a test).
using System;
using System.Collections.Generic;

namespace Prime31
{
	public static class GoogleIAB
	{
		public static void init( string publicKey ) {}
		public static void queryInventory( string[] skus ) {}
		public static void purchaseProduct( string sku, string developerPayload ) {}
		public static void consumeProduct( string sku ) {}
	}

	public static class GoogleIABManager
	{
		public static Action<GooglePurchase> purchaseSucceededEvent;
		public static Action<string, int> purchaseFailedEvent;
		public static Action<GooglePurchase> consumePurchaseSucceededEvent;
		public static Action<string> consumePurchaseFailedEvent;
		public static Action<string, string> purchaseCompleteAwaitingVerificationEvent;
		public static Action<List<GooglePurchase>, List<GoogleSkuInfo>> queryInventorySucceededEvent;
		public static Action<string> queryInventoryFailedEvent;
	}

	public class GooglePurchase
	{
		public string productId;
		public string originalJson;
		public string developerPayload;
		public string signature;
	}

	public class GoogleSkuInfo
	{
		public string productId;
		public string price;
		public string title;
		public string description;
	}
}
