// Stand-in for the MoPub ads SDK: the SDK never reports itself initialized, so no ad is requested or shown;
// the events are raised only by whoever invokes them (a test).
using System;
using System.Collections.Generic;

public class MoPubBase
{
	public class SdkConfiguration
	{
		public string AdUnitId;
		public MediationSetting[] MediationSettings;
	}

	public class MediationSetting : Dictionary<string, object>
	{
		public class AdMob : MediationSetting {}
	}
}

public static class MoPubAndroid
{
	public static bool IsSdkInitialized { get { return false; } }

	public static void InitializeSdk( MoPubBase.SdkConfiguration sdkConfiguration ) {}
	public static void LoadInterstitialPluginsForAdUnits( string[] adUnitIds ) {}
	public static void RequestInterstitialAd( string adUnitId, string keywords, string userDataKeywords ) {}
	public static void ShowInterstitialAd( string adUnitId ) {}
	public static void ShowBanner( string adUnitId, bool shouldShow ) {}

	public static class PartnerApi
	{
		public static void GrantConsent() {}
		public static void RevokeConsent() {}
	}
}

public static class MoPubManager
{
	public static Action<string> OnInterstitialLoadedEvent;
	public static Action<string, string> OnInterstitialFailedEvent;
	public static Action<string> OnInterstitialShownEvent;
	public static Action<string> OnInterstitialDismissedEvent;
	public static Action<string> OnInterstitialClickedEvent;
}
