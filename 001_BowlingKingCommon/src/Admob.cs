using UnityEngine;

public class Admob : MonoBehaviour
{
	const float	refresh_time			= 10.0f;						// AdMob Banner Refresh Time..

	const string	publisher_id		= "ADMOB_PUBLISHER_ID";			// AdMob Publisher ID..
	const string	interstitial_pid	= "ADMOB_INTERSTITIAL_UNIT_ID";	// AdMob Interstitial Unit ID..

	string device_id;													// Device ID for AdMob Test..

	bool is_test_device;												// FLAG of AdMob Test Device..

	AndroidJavaObject plug_in;											// Android Java Class 인스턴스..

	/// <summary>
	/// Starting with an empty delegate lets the callback raise these events even when nothing has
	/// subscribed.
	/// </summary>
	public static event System.Action ReceivedAd			= delegate() {	};
	public static event System.Action FailedToReceiveAd	= delegate() {	};

	//	AndroidManifest.xml path..
	static string class_name			= "com.galnevex.ads.AdsPlugin";


	public static Admob Create(Transform trans)
	{
		Admob ad = new GameObject
		{
			transform = { parent = trans }
		}.AddComponent<Admob>();

    return ad;
	}


	void			Awake()
	{
		// The plugin calls back by this object's name, so the name must be set before Initialize
		// passes it on.
		gameObject.name = this.GetType().ToString();

		Initialize();
	}

	void			Initialize()
	{
		AndroidJavaClass jc		= new AndroidJavaClass( class_name );
		if( jc == null )		return;

		plug_in					= jc.CallStatic<AndroidJavaObject>( "GetInstance" );	// AdsPlugin 연결..

		plug_in.Call( "Initialize", gameObject.name, "OnCallbackInstitial" );			// Plugin Method 실행..
	}


	public void		CreateInstitial()
	{
		if( !AdManager.IsActivated )	return;

		plug_in.Call( "createInterstitial", interstitial_pid );
	}

	public class AdSize
	{
		private string adSize;

		private AdSize(string adSize)
		{
			this.adSize = adSize;
		}

		public static AdSize Banner = new AdSize("BANNER");
		public static AdSize MediumRectangle = new AdSize("IAB_MRECT");
		public static AdSize IABBanner = new AdSize("IAB_BANNER");
		public static AdSize Leaderboard = new AdSize("IAB_LEADERBOARD");
		public static AdSize SmartBanner = new AdSize("SMART_BANNER");

	  public override string ToString()
	  {
	    return adSize;
	  }
	}


	public void		CreateBanner( AdSize adSize, bool showFirst, int align_width, int align_height )
	{
		is_test_device			= !string.IsNullOrEmpty( device_id );									// Test Device 여부에 따른, Test Device ID 존재 확인..

		plug_in.Call( "createBanner", publisher_id, adSize.ToString(), align_width, align_height );		// Java Plugin createBanner 메소드 실행..

		if( is_test_device )	plug_in.Call( "setTestDevice", device_id );								// Test Device 여부 확인 후, setTestDevice 실행..

		if( !showFirst )		HideBanner();															// 일정 시간 간격 후 View 화면에 출력..
		else					ShowBanner();															// 바로 View 화면에 출력..

		// The ad is requested even when the banner starts hidden, so it is ready once shown.
		RefreshBanner();																				// Import!!! 최초 AD 요청..
	}

	public void	CreateBannerEx( AdSize adSize, bool showFirst, int align_width, int align_height )
	{
		is_test_device			= !string.IsNullOrEmpty( device_id );
		
		plug_in.Call( "createBannerEx", publisher_id, adSize.ToString(), align_width, align_height );
		
		if( is_test_device )	plug_in.Call( "setTestDevice", device_id );
		
		if( !showFirst )		HideBanner();
		else					ShowBanner();
		
		RefreshBanner();
	}


	/// <summary>
	/// The plugin invokes this by the method name given in Initialize, so renaming it silently
	/// stops both events. Only the exact string "true" counts as loaded. With ads deactivated, a
	/// loaded ad raises neither event.
	/// </summary>
	void	OnCallbackInstitial( string result )	// Institial Call Back
	{
		if( result == "true" )
		{
			if( !AdManager.IsActivated )	return;
			ReceivedAd();
		}
		else
		{
			FailedToReceiveAd();
		}

	}


	void			RefreshBanner()
	{
		if( plug_in == null )		return;

		plug_in.Call( "requestBannerAd" );
	}

	public void		ShowInstitial()
	{
		if( plug_in == null )		return;

		plug_in.Call( "showInstitial" );
	}

	public void		ShowBanner()
	{
		// HideBanner skips this check, so a banner can always be hidden but is shown only while
		// ads are active.
		if( !AdManager.IsActivated )	return;

		if( plug_in == null )		return;
		
		plug_in.Call( "showBanner" );
	}
	
	public void		HideBanner()
	{
		if( plug_in == null )		return;

		plug_in.Call( "hideBanner" );
	}
}
