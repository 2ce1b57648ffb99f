// Stand-in for the Facebook SDK for Unity (Facebook.Unity): no Facebook here. The device's Facebook user and its friends are what the
// start gives (FB.deviceUser, FB.friends); logging in signs in as that user, kept on the device (PlayerPrefs) as the SDK keeps its access
// token; graph queries answer from the users held (the user, the friends who use the app and the invitable ones by an invite token, names,
// a blank picture); a dialog (app request, feed) answers as a user who confirms it with the recipients given.
using System.Collections.Generic;
using System.Linq;
using System.Web;
using UnityEngine;

namespace Facebook.Unity
{
	public delegate void InitDelegate();
	public delegate void FacebookDelegate<T>(T result) where T : IResult;
	public enum HttpMethod { GET, POST }

	public interface IResult
	{
		string Error { get; }
		bool Cancelled { get; }
		IDictionary<string, object> ResultDictionary { get; }
	}
	public interface ILoginResult : IResult { }
	public interface IShareResult : IResult { }
	public interface IGraphResult : IResult { Texture2D Texture { get; } }
	public interface IAppRequestResult : IResult { IEnumerable<string> To { get; } }

	/// <summary>A Facebook user the stand-in holds: id, name, and whether the user plays the game (uses the app).</summary>
	public class StandInUser
	{
		public string id;
		public string name;
		public bool isAppUser;
	}

	public static class FB
	{
		class Result : ILoginResult, IShareResult, IGraphResult, IAppRequestResult
		{
			public string Error { get; set; }
			public bool Cancelled { get; set; }
			public IDictionary<string, object> ResultDictionary { get; set; }
			public Texture2D Texture { get; set; }
			public IEnumerable<string> To { get; set; }
		}

		const string TokenKey = "FacebookStandIn_User";
		const string InviteTokenPrefix = "invite-";

		/// <summary>The device's Facebook user (none: the login dialog is closed unanswered) and its friends, given at the start.</summary>
		public static StandInUser deviceUser;
		public static List<StandInUser> friends = new List<StandInUser>();

		public static bool IsInitialized { get; private set; }
		public static bool IsLoggedIn { get { return IsInitialized && deviceUser != null && PlayerPrefs.GetString(TokenKey) == deviceUser.id; } }

		public static void Init(InitDelegate onInitComplete)
		{
			IsInitialized = true;
			onInitComplete();
		}

		public static void LogInWithReadPermissions(IEnumerable<string> permissions, FacebookDelegate<ILoginResult> callback)
		{
			if (deviceUser != null)
				PlayerPrefs.SetString(TokenKey, deviceUser.id);
			callback(new Result { Cancelled = deviceUser == null });
		}

		public static void LogOut()
		{
			PlayerPrefs.DeleteKey(TokenKey);
		}

		/// <summary>
		/// Graph queries: "me", "me/friends", "me/invitable_friends" ({"data": [...]}), "?ids=A,B" (each by its id), and "ID/picture"
		/// (a blank texture, asked without a login too).
		/// </summary>
		public static void API(string query, HttpMethod method, FacebookDelegate<IGraphResult> callback)
		{
			string[] parts = query.TrimStart('/').Split('?');
			string path = parts[0];
			string ids = HttpUtility.ParseQueryString(parts.Length > 1 ? parts[1] : string.Empty)["ids"];
			Result result = new Result();
			if (path.EndsWith("/picture") && Find(path.Substring(0, path.Length - "/picture".Length)) != null)
				result.Texture = new Texture2D(50, 50);
			else if (!IsLoggedIn)
				result.Error = "not logged in";
			else if (path == "me")
				result.ResultDictionary = Fields(deviceUser, deviceUser.id);
			else if (path == "me/friends" || path == "me/invitable_friends")
				result.ResultDictionary = new Dictionary<string, object> { { "data", friends.Where(f => f.isAppUser == (path == "me/friends"))
					.Select(f => (object)Fields(f, f.isAppUser ? f.id : InviteTokenPrefix + f.id)).ToList() } };
			else if (path.Length == 0 && ids != null)
				result.ResultDictionary = ids.Split(',').Select(Find).Where(u => u != null).Distinct().ToDictionary(u => u.id, u => (object)Fields(u, u.id));
			else
				result.Error = "unknown query " + query;
			callback(result);
		}

		/// <summary>The request dialog, confirmed: sent to the recipients given (invite tokens answered as the users' ids).</summary>
		public static void AppRequest(string message, IEnumerable<string> to, string title, FacebookDelegate<IAppRequestResult> callback)
		{
			Result result = new Result();
			if (!IsLoggedIn)
				result.Error = "not logged in";
			else
				result.To = (to ?? new string[0]).Select(id => id.StartsWith(InviteTokenPrefix) ? id.Substring(InviteTokenPrefix.Length) : id).ToList();
			callback(result);
		}

		/// <summary>The feed dialog, confirmed: posted.</summary>
		public static void FeedShare(string toId, string link, string linkName, string linkCaption, string linkDescription, string picture, string mediaSource, FacebookDelegate<IShareResult> callback)
		{
			callback(new Result { Error = IsLoggedIn ? null : "not logged in" });
		}

		static StandInUser Find(string id)
		{
			return id == "me" ? deviceUser : new[] { deviceUser }.Concat(friends).FirstOrDefault(u => u != null && u.id == id);
		}

		static Dictionary<string, object> Fields(StandInUser user, string id)
		{
			return new Dictionary<string, object> { { "id", id }, { "name", user.name } };
		}
	}
}
