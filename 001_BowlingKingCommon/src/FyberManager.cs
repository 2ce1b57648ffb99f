using System;

/// <summary>
/// 보상형 동영상/오퍼월(Fyber) 래퍼. 광고를 주는 서비스가 없으므로 요청한 동영상은 언제나 없다:
/// 오류 콜백이 skipped(true)로 불리고 보상 이벤트(eventBrandEngageResult)는 오지 않는다.
/// </summary>
public class FyberManager
{
	static FyberManager s_instance;
	public static FyberManager Instance
	{
		get
		{
			if (s_instance == null)
				s_instance = new FyberManager();
			return s_instance;
		}
	}

	/// <summary>
	/// (보상 아이템 키, skipped). 동영상을 끝까지 본 경우에만 온다.
	/// </summary>
	public event Action<string, bool> eventBrandEngageResult;

	private Action<bool> m_eventError;

	public bool RewardCenterAvailable { get; set; }

	public void SetEventErrorDelegate(Action<bool> eventError)
	{
		m_eventError = eventError;
	}

	public void RequestRewardVideo(string placement, int rewardCost, string rewardType, string itemId)
	{
		RequestRewardVideo(placement, rewardCost, rewardType, itemId, null);
	}

	public void RequestRewardVideo(string placement, int rewardCost, string rewardType, string itemId, Action<bool> eventError)
	{
		if (eventError != null)
			m_eventError = eventError;

		// 보여 줄 동영상 없음
		if (m_eventError != null)
			m_eventError(true);
	}

	public void VirtualCurrencyRequest() { }

	public void SetGDPRTargetedAds(bool isTargeted) { }
}
