// Stand-in for the Prime31 Twitter plug-in: nobody is signed in to Twitter;
// the calls do nothing and the events are raised only by whoever invokes them (a test).
using System;

namespace Prime31
{
	public static class TwitterAndroid
	{
		public static void init( string consumerKey, string consumerSecret, string callbackUrlScheme ) {}
		public static bool isLoggedIn() { return false; }
		public static void showLoginDialog( bool useExternalBrowserForAuthentication = false ) {}
		public static void postStatusUpdate( string status ) {}
	}

	public static class TwitterManager
	{
		public static Action<string> loginSucceededEvent;
		public static Action<string> loginFailedEvent;
		public static Action<object> requestDidFinishEvent;
		public static Action<string> requestDidFailEvent;
	}
}
