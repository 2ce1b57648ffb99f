/*
 * Keeps one scene-surviving instance, which Awake sets, plus static user and session identifiers.
 * Every event method has an empty body, so calls from other managers do nothing.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 분석 이벤트 서비스(Goliath) 래퍼. 프리팹 "MCGoliath/Services" 에 붙어 있고 Awake 에서 Instance 가 된다.
/// 보낼 서비스가 없으므로 이벤트는 버린다.
/// </summary>
public class GameGoliath : MonoBehaviour
{
	public const string TWITTER			= "twitter";
	public const string REWARD_CENTER	= "reward_center";

	public static string user_id				= string.Empty;
	public static string sessionId				= string.Empty;
	public static string sessionToken			= string.Empty;
	public static string facebookIdnr			= string.Empty;
	public static string facebookBusinessIdnr	= string.Empty;

	static GameGoliath s_instance;
	/// <summary>
	/// Returns null until some GameGoliath's Awake has run. A later Awake replaces the earlier
	/// instance.
	/// </summary>
	public static GameGoliath Instance
	{
		get { return s_instance; }
	}

	void Awake()
	{
		s_instance = this;
		// Keeps the object alive across scene loads, so the stored instance stays usable after a
		// scene change.
		DontDestroyOnLoad(gameObject);
	}

	public void PostEvent(string eventName, Dictionary<string, object> data) { }

	public void EventClientInitExtra() { }

	public void EventGDPREvent(string action, string value, string context) { }

	public void EventInterstitial(string action, string context) { }

	public void EventRanking(int ranking, string rankingType) { }

	public void EventShare(bool isSuccess, string network, string context) { }

	public void EventTutorial(int score, int result, int playCount) { }

	public void EventVSFriend(bool isRequester, string friendUID, string stage) { }

	public void EventVideoAds(string position, int count, string itemType, string itemId, string action) { }

	public void Eventlibra(string result) { }
}
