// Stand-in for the Tapjoy SDK (TapjoyUnity) and its legacy Unity plugin (TapjoyPlugin, TapjoyEvent): never connected,
// no content; the calls do nothing and the events are raised only by whoever invokes them (a test).
// TapjoyViewType is the plugin's enum that the game holds (001_BowlingKingCommon/src/TapjoyEnums.cs).
using System;
using System.Collections.Generic;
using UnityEngine;

namespace TapjoyUnity
{
	public static class Tapjoy
	{
		public static Action OnConnectSuccess;
		public static Action OnConnectFailure;

		public static bool IsConnected { get { return false; } }

		public static void Connect() {}
		public static void SetUserID( string userId ) {}
	}

	public class TJPlacement
	{
		public static Action<TJPlacement> OnRequestSuccess;
		public static Action<TJPlacement, string> OnRequestFailure;
		public static Action<TJPlacement> OnContentReady;
		public static Action<TJPlacement> OnContentShow;
		public static Action<TJPlacement> OnContentDismiss;

		private string m_name;

		public static TJPlacement CreatePlacement( string name )
		{
			TJPlacement placement = new TJPlacement();
			placement.m_name = name;
			return placement;
		}

		public string GetName() { return m_name; }
		public bool IsContentAvailable() { return false; }
		/// <summary>
		/// RequestContent here never leads to OnRequestSuccess, OnRequestFailure or OnContentReady,
		/// whereas the Tapjoy SDK answers each content request through OnRequestSuccess or
		/// OnRequestFailure.
		/// </summary>
		public void RequestContent() {}
		public void ShowContent() {}
	}
}

public class TapjoyPlugin : MonoBehaviour
{
	public static Action connectCallSucceeded;
	public static Action connectCallFailed;
	public static Action<int> getTapPointsSucceeded;
	public static Action getTapPointsFailed;
	public static Action<int> spendTapPointsSucceeded;
	public static Action spendTapPointsFailed;
	public static Action awardTapPointsSucceeded;
	public static Action awardTapPointsFailed;
	public static Action<int> tapPointsEarned;
	public static Action getFullScreenAdSucceeded;
	public static Action getFullScreenAdFailed;
	public static Action videoAdStarted;
	public static Action videoAdFailed;
	public static Action videoAdCompleted;
	public static Action<TapjoyViewType> viewOpened;
	public static Action<TapjoyViewType> viewClosed;
	public static Action showOffersFailed;

	public static void RequestTapjoyConnect( string appID, string secretKey ) {}
	public static void RequestTapjoyConnect( string appID, string secretKey, Dictionary<string, string> flags ) {}
	public static void SetUserID( string userID ) {}
	public static void GetTapPoints() {}
	public static void ShowDefaultEarnedCurrencyAlert() {}
	public static void ShowOffers() {}
	public static void ShowOffersWithCurrencyID( string currencyID, bool selector ) {}
	public static void GetFullScreenAd() {}
	public static void GetFullScreenAdWithCurrencyID( string currencyID ) {}
	public static void ShowFullScreenAd() {}
}

public class TapjoyEvent {}
