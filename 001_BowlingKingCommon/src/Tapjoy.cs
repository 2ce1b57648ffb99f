/*
 * Wraps the Tapjoy plugin for a host object: Create attaches a TapjoyPlugin and this component to
 * a new child GameObject, OnEnable and OnDisable attach and detach handlers on the plugin's static
 * events, and InitializeTapjoy starts the connection. The user ID is kept in user_id and passed to
 * the plugin only when the connect-success event fires. The tap-point paths depend on
 * virtual_currency_id being empty, which it is as initialized here.
 */
using UnityEngine;
using System.Collections.Generic;

public class Tapjoy : MonoBehaviour
{
	string user_id;
	/// <summary>
	/// Readonly and initialized empty, so as written the tap-point handlers are subscribed,
	/// PlayOfferwall calls ShowOffers and PlayVideoAD returns at once.
	/// </summary>
	readonly string virtual_currency_id	= string.Empty;

	/// <summary>
	/// TapjoyPlugin is added before Tapjoy on the same GameObject, and only the Tapjoy component is
	/// returned.
	/// </summary>
	public static Tapjoy Create(Transform trans)
	{
		GameObject go	= new GameObject();

		go.transform.parent	= trans;
		go.AddComponent<TapjoyPlugin>();

		return go.AddComponent<Tapjoy>();
	}

	void	Awake()
	{}

	void	OnEnable()
	{
		TapjoyPlugin.connectCallSucceeded	+= HandleTapjoyConnectSuccess;							// Tapjoy Connect
		TapjoyPlugin.connectCallFailed		+= HandleTapjoyConnectFailed;

		// Uses the same test as OnDisable so that every handler added here is removed there.
		if( string.IsNullOrEmpty( virtual_currency_id ) )	// TapPoints
		{
			TapjoyPlugin.getTapPointsSucceeded		+= HandleGetTapPointsSucceeded;
			TapjoyPlugin.getTapPointsFailed			+= HandleGetTapPointsFailed;
			TapjoyPlugin.spendTapPointsSucceeded	+= HandleSpendTapPointsSucceeded;
			TapjoyPlugin.spendTapPointsFailed		+= HandleSpendTapPointsFailed;
			TapjoyPlugin.awardTapPointsSucceeded	+= HandleAwardTapPointsSucceeded;
			TapjoyPlugin.awardTapPointsFailed		+= HandleAwardTapPointsFailed;
			
			TapjoyPlugin.tapPointsEarned			+= HandleTapPointsEarned;
		}

		TapjoyPlugin.getFullScreenAdSucceeded	+= HandleGetFullScreenAdSucceeded;		// Full Screen AD
		TapjoyPlugin.getFullScreenAdFailed		+= HandleGetFullScreenAdFailed;

		TapjoyPlugin.videoAdStarted				+= HandleVideoAdStarted;				// Video AD
		TapjoyPlugin.videoAdFailed				+= HandleVideoAdFailed;
		TapjoyPlugin.videoAdCompleted			+= HandleVideoAdCompleted;

		TapjoyPlugin.viewOpened					+= HandleViewOpened;					// Offerwall
		TapjoyPlugin.viewClosed					+= HandleViewClosed;
		TapjoyPlugin.showOffersFailed			+= HandleShowOffersFailed;
	}

	/// <summary>
	/// Removes exactly the handlers OnEnable added, so the static plugin events keep no reference
	/// to a disabled or destroyed component.
	/// </summary>
	void	OnDisable()
	{
		TapjoyPlugin.connectCallSucceeded	-= HandleTapjoyConnectSuccess;
		TapjoyPlugin.connectCallFailed		-= HandleTapjoyConnectFailed;

		if( string.IsNullOrEmpty( virtual_currency_id ) )
		{
			TapjoyPlugin.getTapPointsSucceeded		-= HandleGetTapPointsSucceeded;
			TapjoyPlugin.getTapPointsFailed			-= HandleGetTapPointsFailed;
			TapjoyPlugin.spendTapPointsSucceeded	-= HandleSpendTapPointsSucceeded;
			TapjoyPlugin.spendTapPointsFailed		-= HandleSpendTapPointsFailed;
			TapjoyPlugin.awardTapPointsSucceeded	-= HandleAwardTapPointsSucceeded;
			TapjoyPlugin.awardTapPointsFailed		-= HandleAwardTapPointsFailed;

			TapjoyPlugin.tapPointsEarned			-= HandleTapPointsEarned;
		}

		TapjoyPlugin.getFullScreenAdSucceeded	-= HandleGetFullScreenAdSucceeded;
		TapjoyPlugin.getFullScreenAdFailed		-= HandleGetFullScreenAdFailed;
		
		TapjoyPlugin.videoAdStarted				-= HandleVideoAdStarted;
		TapjoyPlugin.videoAdFailed				-= HandleVideoAdFailed;
		TapjoyPlugin.videoAdCompleted			-= HandleVideoAdCompleted;

		TapjoyPlugin.viewOpened					-= HandleViewOpened;
		TapjoyPlugin.viewClosed					-= HandleViewClosed;
		TapjoyPlugin.showOffersFailed			-= HandleShowOffersFailed;
	}


	/// <summary>
	/// Only Android and iPhone send a connect request; on other platforms user_id is still stored
	/// and GetTapPoints is still called.
	/// </summary>
	public	void	InitializeTapjoy( string appID, string secretKey, string userID )
	{
		//	A. anroid..
		if( Application.platform == RuntimePlatform.Android )
		{
			TapjoyPlugin.RequestTapjoyConnect( appID, secretKey );																// Tapjoy에서 발급받은 appID, secretKey..
		}

		//	B. iOS
		else if( Application.platform == RuntimePlatform.IPhonePlayer )
		{
			Dictionary<string, string> connectFlags		= new Dictionary<string, string>();
			connectFlags.Add ("TJC_OPTION_COLLECT_MAC_ADDRESS", "1");															// Start check for CPA 11056..

			TapjoyPlugin.RequestTapjoyConnect( appID, secretKey, connectFlags );												// Tapjoy에서 발급받은 appID, secretKey..
		}

	  // Stored for HandleTapjoyConnectSuccess, which hands it to the plugin once the connection
	  // succeeds.
	  user_id = userID;																											// userID Set..
    
		if( string.IsNullOrEmpty(virtual_currency_id) )	TapjoyPlugin.GetTapPoints();												// Tap Points 요청..
	}

	public	void	PlayOfferwall()
	{
		if( string.IsNullOrEmpty(virtual_currency_id) )		TapjoyPlugin.ShowOffers();
		else												TapjoyPlugin.ShowOffersWithCurrencyID( virtual_currency_id, false );
	}

	public	void	PlayFullScreenAD()
	{
		TapjoyPlugin.GetFullScreenAd();
	}

	public	void	PlayVideoAD()
	{
		if( string.IsNullOrEmpty( virtual_currency_id ) )	return;

		// Not reached as written, because virtual_currency_id is empty and the guard above
		// returns.
		TapjoyPlugin.GetFullScreenAdWithCurrencyID( virtual_currency_id );
	}

	public	void	HandleTapjoyConnectSuccess()
	{
		// A null or empty ID is never sent, so the plugin keeps whatever user ID it had.
		if( !string.IsNullOrEmpty (user_id) )				TapjoyPlugin.SetUserID( user_id );
	}

	public	void	HandleTapjoyConnectFailed()
	{}

	
	private	void	HandleGetTapPointsSucceeded( int points )		// TAP Points..
	{}

	public	void	HandleGetTapPointsFailed()
	{}

	public	void	HandleSpendTapPointsSucceeded( int points )
	{}

	public	void	HandleSpendTapPointsFailed()
	{}

	public	void	HandleAwardTapPointsSucceeded()
	{}

	public	void	HandleAwardTapPointsFailed()						
	{}

	public	void	HandleTapPointsEarned( int points )
	{
		// Called for the tapPointsEarned event, which is subscribed only when virtual_currency_id
		// is empty.
		TapjoyPlugin.ShowDefaultEarnedCurrencyAlert();
	}

	public	void	HandleGetFullScreenAdSucceeded()			// Full Screen..
	{
		// Completes the two-step flow begun by PlayFullScreenAD, which only fetches the ad; it is
		// shown here once the fetch succeeds.
		TapjoyPlugin.ShowFullScreenAd();
	}

	public	void	HandleGetFullScreenAdFailed()
	{}

	public	void	HandleVideoAdStarted()						// Video..
	{}

	public	void	HandleVideoAdFailed()
	{}

	public	void	HandleVideoAdCompleted()
	{}
	
	public	void	HandleViewOpened( TapjoyViewType viewType )	// Offerwall..
	{}

	public	void	HandleViewClosed( TapjoyViewType viewType )
	{}

	public	void	HandleShowOffersFailed()
	{}
}
