using System;
using UnityEngine;
using FyberPlugin;

/// <summary>
/// 보상형 동영상/오퍼월(Fyber) 래퍼. 요청(광고 위치, 보상량, 보상 종류, 아이템)을 기억하고 광고 위치의 동영상을 요청해 재생한다.
/// 재생이 끝나면 eventBrandEngageResult(보상 종류, skipped)가 오고, 보여 줄 동영상이 없으면 오류 콜백이 skipped(true)로 불린다.
/// 보상은 이벤트를 받은 화면이 서버에 요청한다.
/// </summary>
public class FyberManager : MonoBehaviour, RequestCallback, AdCallback
{
	static FyberManager s_instance;
	public static FyberManager Instance
	{
		get
		{
			if (s_instance == null)
				s_instance = Utility.EditmodeCreateGameObject<FyberManager>("FyberManager");
			return s_instance;
		}
	}

	/// <summary>
	/// (보상 종류 키, skipped). 동영상이 닫힌 뒤에 온다.
	/// </summary>
	public event Action<string, bool> eventBrandEngageResult;

	private Action<bool> m_eventError;

	// 재생 중인 동영상의 요청
	private string m_placement = string.Empty;
	private int m_rewardCost;
	private string m_rewardType = string.Empty;
	private string m_itemId = string.Empty;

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

		m_placement = placement;
		m_rewardCost = rewardCost;
		m_rewardType = rewardType;
		m_itemId = itemId;

		RewardedVideoRequester.Create().WithPlacementId(placement).WithCallback(this).Request();
	}

	public void OnAdAvailable(Ad ad)
	{
		ad.WithCallback(this).Start();
	}

	public void OnAdNotAvailable(AdFormat adFormat)
	{
		// 보여 줄 동영상 없음
		if (m_eventError != null)
			m_eventError(true);
	}

	public void OnAdFinished(AdResult result)
	{
		bool skipped = result.Status != AdStatus.OK || result.Message != "CLOSE_FINISHED";
		GameGoliath.Instance.EventVideoAds(m_placement, m_rewardCost, m_rewardType, m_itemId, skipped ? "skip" : "complete");

		if (eventBrandEngageResult != null)
			eventBrandEngageResult(m_rewardType, skipped);
	}

	public void VirtualCurrencyRequest() { }

	public void SetGDPRTargetedAds(bool isTargeted) { }
}
