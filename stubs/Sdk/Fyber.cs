// Stand-in for the Fyber plugin: the ad-placement names the game sends with its ad requests, and rewarded videos. A request is
// answered on the next frame with a blank video (none while another is under way), which plays for a second to its end.
using UnityEngine;

namespace FyberPlugin
{
	public static class MediationConstants
	{
		public const string SceneId_Reward_Center = "reward_center";
		public const string SceneId_Offerwall = "offerwall";
	}

	public enum AdFormat { REWARDED_VIDEO }

	public enum AdStatus { OK, Error }

	public class AdResult
	{
		public AdStatus Status;
		/// <summary>"CLOSE_FINISHED": the video was played to its end.</summary>
		public string Message;
	}

	public interface RequestCallback
	{
		void OnAdAvailable(Ad ad);
		void OnAdNotAvailable(AdFormat adFormat);
	}

	public interface AdCallback
	{
		void OnAdFinished(AdResult result);
	}

	public class RewardedVideoRequester
	{
		string m_placementId;
		RequestCallback m_callback;

		public static RewardedVideoRequester Create() { return new RewardedVideoRequester(); }
		public RewardedVideoRequester WithPlacementId(string placementId) { m_placementId = placementId; return this; }
		public RewardedVideoRequester WithCallback(RequestCallback callback) { m_callback = callback; return this; }

		public void Request()
		{
			if (BlankVideo.s_current != null)
			{
				m_callback.OnAdNotAvailable(AdFormat.REWARDED_VIDEO);
				return;
			}
			BlankVideo.s_current = new GameObject("BlankVideo " + m_placementId).AddComponent<BlankVideo>();
			BlankVideo.s_current.m_requestCallback = m_callback;
		}
	}

	public class Ad
	{
		internal BlankVideo m_video;
		public Ad WithCallback(AdCallback callback) { m_video.m_adCallback = callback; return this; }
		public void Start() { m_video.m_endTime = Time.time + BlankVideo.Length; }
	}

	/// <summary>The video under way: offered on its first frame, played from Ad.Start for Length seconds, then closed at its end.</summary>
	class BlankVideo : MonoBehaviour
	{
		internal const float Length = 1f;
		internal static BlankVideo s_current;
		internal RequestCallback m_requestCallback;
		internal AdCallback m_adCallback;
		internal float m_endTime = -1f;

		void Start()
		{
			m_requestCallback.OnAdAvailable(new Ad { m_video = this });
		}

		void Update()
		{
			if (m_endTime < 0f || Time.time < m_endTime)
				return;
			Destroy(gameObject);
			s_current = null;
			if (m_adCallback != null)
				m_adCallback.OnAdFinished(new AdResult { Status = AdStatus.OK, Message = "CLOSE_FINISHED" });
		}
	}
}
