// Stand-in for the Prime31 Twitter plug-in: no Twitter here. The login dialog signs in as the device's user at once (kept on the device,
// PlayerPrefs, as the plug-in keeps its token) and raises loginSucceededEvent; a status post raises requestDidFinishEvent once signed in,
// requestDidFailEvent before.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Prime31
{
	public static class TwitterAndroid
	{
		const string UserKey = "TwitterStandIn_User";

		public static void init( string consumerKey, string consumerSecret, string callbackUrlScheme ) {}
		public static bool isLoggedIn() { return PlayerPrefs.GetString( UserKey ) != string.Empty; }

		public static void showLoginDialog( bool useExternalBrowserForAuthentication = false )
		{
			PlayerPrefs.SetString( UserKey, Environment.UserName );
			if( TwitterManager.loginSucceededEvent != null )
				TwitterManager.loginSucceededEvent( Environment.UserName );
		}

		public static void postStatusUpdate( string status )
		{
			if( !isLoggedIn() )
			{
				if( TwitterManager.requestDidFailEvent != null )
					TwitterManager.requestDidFailEvent( "not logged in" );
			}
			else if( TwitterManager.requestDidFinishEvent != null )
				TwitterManager.requestDidFinishEvent( new Dictionary<string, object> { { "text", status } } );
		}
	}

	public static class TwitterManager
	{
		public static Action<string> loginSucceededEvent;
		public static Action<string> loginFailedEvent;
		public static Action<object> requestDidFinishEvent;
		public static Action<string> requestDidFailEvent;
	}
}
