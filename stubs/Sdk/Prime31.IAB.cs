// Stand-in for the Prime31 Google IAB plug-in, over a store where nothing is paid: the inventory query answers the products asked
// for, with no price of the store's own and no purchase; a purchase answers failed, cancelled by the user, unless a test's own call
// paid it (GooglePlayStore.Pay): then it answers bought, with a receipt of the store's, which the game server may verify once.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Prime31
{
	public static class GoogleIAB
	{
		public static void init( string publicKey ) {}

		public static void queryInventory( string[] skus )
		{
			if( GoogleIABManager.queryInventorySucceededEvent != null )
				GoogleIABManager.queryInventorySucceededEvent( new List<GooglePurchase>(), skus.Select( sku => new GoogleSkuInfo { productId = sku } ).ToList() );
		}

		public static void purchaseProduct( string sku, string developerPayload )
		{
			GooglePurchase purchase = GooglePlayStore.Buy( sku, developerPayload );
			if( purchase == null )
			{
				if( GoogleIABManager.purchaseFailedEvent != null )
					GoogleIABManager.purchaseFailedEvent( "User canceled.", 1 );
				return;
			}
			if( GoogleIABManager.purchaseCompleteAwaitingVerificationEvent != null )
				GoogleIABManager.purchaseCompleteAwaitingVerificationEvent( purchase.originalJson, purchase.signature );
			if( GoogleIABManager.purchaseSucceededEvent != null )
				GoogleIABManager.purchaseSucceededEvent( purchase );
		}

		public static void consumeProduct( string sku )
		{
			GooglePurchase purchase = GooglePlayStore.Consume( sku );
			if( purchase == null && GoogleIABManager.consumePurchaseFailedEvent != null )
				GoogleIABManager.consumePurchaseFailedEvent( "Item not owned." );
			else if( purchase != null && GoogleIABManager.consumePurchaseSucceededEvent != null )
				GoogleIABManager.consumePurchaseSucceededEvent( purchase );
		}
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

	/// <summary>The store behind the plug-in: the products a test's own call paid for, the purchases bought and not consumed, the receipts not yet verified.</summary>
	public static class GooglePlayStore
	{
		static readonly List<string> s_paid = new List<string>();
		static readonly Dictionary<string, GooglePurchase> s_owned = new Dictionary<string, GooglePurchase>();
		static readonly Dictionary<string, string> s_receipts = new Dictionary<string, string>();

		/// <summary>For tests: the player pays for the next purchase of the product.</summary>
		public static void Pay( string sku )
		{
			lock( s_receipts ) s_paid.Add( sku );
		}

		/// <summary>Whether the store issued this receipt, with this signature, for a paid purchase (the check a game server asks of the store); true once a receipt.</summary>
		public static bool Verify( string purchaseData, string signature )
		{
			lock( s_receipts )
			{
				string issued;
				return purchaseData != null && s_receipts.TryGetValue( purchaseData, out issued ) && issued == signature && s_receipts.Remove( purchaseData );
			}
		}

		internal static GooglePurchase Buy( string sku, string developerPayload )
		{
			lock( s_receipts )
			{
				if( !s_paid.Remove( sku ) )
					return null;
				GooglePurchase purchase = new GooglePurchase { productId = sku, developerPayload = developerPayload, signature = Guid.NewGuid().ToString( "N" ) };
				purchase.originalJson = MiniJSON.Json.Serialize( new Dictionary<string, object> { { "orderId", Guid.NewGuid().ToString( "N" ) }, { "productId", sku }, { "developerPayload", developerPayload } } );
				s_owned[sku] = purchase;
				s_receipts[purchase.originalJson] = purchase.signature;
				return purchase;
			}
		}

		internal static GooglePurchase Consume( string sku )
		{
			lock( s_receipts )
			{
				GooglePurchase purchase;
				return s_owned.TryGetValue( sku, out purchase ) && s_owned.Remove( sku ) ? purchase : null;
			}
		}
	}
}
