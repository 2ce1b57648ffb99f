// Stand-in for the Firebase SDK's app and messaging parts: the dependencies are always there; each listener for the token is
// handed a device token on a frame of the main thread (as the SDK's handler object does); no message comes.
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using UnityEngine;

namespace Firebase
{
	public enum DependencyStatus { Available, UnavailableOther }

	public sealed class FirebaseApp
	{
		public static Task<DependencyStatus> CheckAndFixDependenciesAsync()
		{
			new GameObject("FirebaseHandler").AddComponent<Messaging.FirebaseHandler>();
			return Task.FromResult(DependencyStatus.Available);
		}
	}
}

namespace Firebase.Messaging
{
	public class TokenReceivedEventArgs : EventArgs
	{
		public string Token { get; private set; }
		internal TokenReceivedEventArgs(string token) { Token = token; }
	}

	public class MessageReceivedEventArgs : EventArgs {}

	public sealed class FirebaseMessaging
	{
		/// <summary>The listeners the token has not been handed to yet (each gets it once).</summary>
		static readonly List<EventHandler<TokenReceivedEventArgs>> s_waiting = new List<EventHandler<TokenReceivedEventArgs>>();

		public static event EventHandler<TokenReceivedEventArgs> TokenReceived
		{
			add { lock (s_waiting) s_waiting.Add(value); }
			remove { lock (s_waiting) s_waiting.Remove(value); }
		}
		public static event EventHandler<MessageReceivedEventArgs> MessageReceived;

		internal static void HandToken(string token)
		{
			EventHandler<TokenReceivedEventArgs>[] listeners;
			lock (s_waiting)
			{
				listeners = s_waiting.ToArray();
				s_waiting.Clear();
			}
			foreach (EventHandler<TokenReceivedEventArgs> listener in listeners)
				listener(null, new TokenReceivedEventArgs(token));
		}
	}

	class FirebaseHandler : MonoBehaviour
	{
		static readonly string s_token = Guid.NewGuid().ToString("N");

		void Update()
		{
			FirebaseMessaging.HandToken(s_token);
		}
	}
}
