using UnityEngine;


public class RewardCenterManager : MonoBehaviour
{
	int m_lastTime = 0;

	PanelPopupRewardCenter m_panel_rewardcenter = null;
	PanelPopupRewardCenterList m_current_list = null;

	GDPRManager.VoidDelegate callbackfunction = null;

	bool m_continuouslyPanelOn = true;
	bool m_is_rewardDiamondOn = true; // default reward Diamond on

	bool m_continuouslyRewardOn = false;
	int m_rewardMax = 0;

	static RewardCenterManager m_instance = null;

	public static RewardCenterManager Instance
	{
		get
		{
			if(null == m_instance)
			{
				// Reuses a component already in the scene before creating a new GameObject to hold
				// one.
				m_instance = FindObjectOfType<RewardCenterManager>();
				if(null == m_instance)
				{
					GameObject obj = new GameObject();
					m_instance = obj.AddComponent<RewardCenterManager>();
				}
			}
			return m_instance;
		}
	}

	/// <summary>
	/// Instance를 보고 UI표현하는 구간임
	/// </summary>
	/// <param name="nRemainTime">n remain time.</param>
	public void OnUpdateContinuedRewardCenter(int nRemainTime)
	{
		// The list is refreshed only while the panel toggle is on. Each target is skipped while it
		// is unset.
		if(Instance.ContinuouslyPanelOn && Instance.CurrentRewardCenterList != null)
			Instance.CurrentRewardCenterList.UpdateReward(nRemainTime);
		if(m_panel_rewardcenter != null)
			m_panel_rewardcenter.OnUpdateContinuedRewardCenter(nRemainTime);
	}

	public GDPRManager.VoidDelegate CallbackFunction
	{
		get{ return callbackfunction; } set{ callbackfunction = value; }
	}

	public bool ContinuouslyPanelOn
	{
		get{ return m_continuouslyPanelOn; } set{ m_continuouslyPanelOn = value; }
	}

	public bool ContinuouslyRewardOn
	{
		get{	return m_continuouslyRewardOn; } set{ m_continuouslyRewardOn = value; }
	}

	public bool RewardDiamondOn
	{
		get{	return m_is_rewardDiamondOn; } set{ m_is_rewardDiamondOn = value; }
	}

	public PanelPopupRewardCenterList CurrentRewardCenterList
	{
		get{ return m_current_list; } set{ m_current_list = value; }
	}

	public PanelPopupRewardCenter PanelRewardCenter
	{
		get { return m_panel_rewardcenter; } set { m_panel_rewardcenter = value; }
	}

	/// <summary>
	/// UI에 남은시간 표시하는 부부
	/// 초단위로 시간 계산
	/// </summary>
	/// <returns>The remain time.</returns>
	public string GetRemainTime() // remain time
	{
		string remainTime = string.Empty;
		int remain = (int)AccountManager.Instance.RemainContinueRewardTime;
		// Splits the seconds into hours, minutes and seconds. For example, 3725 gives 1 h, 2 min,
		// 5 s.
		int hour = (remain / 3600);
		int min = (remain % 3600) / 60;
		int sec = remain % 60;
		m_lastTime = remain;

		remainTime = Localization.Get("RefProgressiveReset", hour, min, sec);
		return remainTime;
	}

	/// <summary>
	/// 현 계정의 상황에 따른 최대치
	/// </summary>
	/// <returns>The reward max count.</returns>
	public int GetRewardMaxCount()
	{
		int k_count = AccountRewardManager.Instance.GetProgressiveRewardCount();
		// Caps the account's progressive count at m_rewardMax. That value stays 0 until
		// SetRewardMaxCount is called, so until then any positive count yields 0.
		if (k_count > m_rewardMax)
			k_count = m_rewardMax;

		return k_count;
	}

	/// <summary>
	/// 누적보상의 순서가 끝났는지..
	/// </summary>
	/// <returns><c>true</c>, if periodic reward information was endped, <c>false</c> otherwise.</returns>
	public bool IsEndPeriodicRewardInfo()
	{
		int k_count = GetRewardMaxCount();

		int reward_count = AccountRewardManager.Instance.GetPeriodicRewardCount(CommonDefine.PeriodicRewardType.ePeriodicRewardType_Progressive);
		// The sequence ends once the rewards received reach the capped count, so a cap of 0
		// reports it as ended.
		if( k_count <= reward_count)
			return true;
		else
			return false;
	}

	/// <summary>
	/// 해당 Sequenece에 대한 보상 알아보기
	/// </summary>
	/// <returns>The periodic reward info.</returns>
	public AccountPeriodicRewardInfo GetPeriodicRewardInfo()
	{
		// The number of rewards already received is passed as the sequence of the reward to look
		// up.
		int i_nowSeq = AccountRewardManager.Instance.GetPeriodicRewardCount(CommonDefine.PeriodicRewardType.ePeriodicRewardType_Progressive);
		AccountPeriodicRewardInfo rewardInfo = AccountRewardManager.Instance.GetPeriodicReward(CommonDefine.PeriodicRewardType.ePeriodicRewardType_Progressive, i_nowSeq);
		return rewardInfo;
	}

	/// <summary>
	/// 누적보상 초기화 리셋..
	/// </summary>
	public void ResetContinueReward()
	{
		AccountRewardManager.Instance.SetPeriodicRewardCount(CommonDefine.PeriodicRewardType.ePeriodicRewardType_Progressive, 0);
	}

	/// <summary>
	/// 해당 보상 타입을 아이콘 이름으로 변환
	/// </summary>
	/// <param name="item_type">Item type.</param>
	public string GetItemTypeToName(CommonDefine.RewardCostType item_type )
	{
		string name = string.Empty;

		switch(item_type)
		{
		case CommonDefine.RewardCostType.Chip:
			name = "RewardIconChip";
			break;
		case CommonDefine.RewardCostType.Diamond:
			name = "RewardIconDiamond";
			break;
		case CommonDefine.RewardCostType.Ticket:
			name = "RewardIconTicket";
			break;
		case CommonDefine.RewardCostType.Gold:
			name = "RewardIconCash";
			break;
		}
		// Types not listed return an empty string. Gold maps to the cash icon and cash label.
		return name;
	}

	public string GetItemTypeName(CommonDefine.RewardCostType item_type)
	{
		string name = string.Empty;

		switch(item_type)
		{
		case CommonDefine.RewardCostType.Chip:
			name = Localization.Get("ShopT_Chip");
			break;
		case CommonDefine.RewardCostType.Diamond:
			name = Localization.Get("ShopT_Diamond");
			break;
		case CommonDefine.RewardCostType.Ticket:
			name = Localization.Get("ShopT_Ticket");
			break;
		case CommonDefine.RewardCostType.Gold:
			name = Localization.Get("ShopT_Cash");
			break;
		}
		return name;
	}

	/// <summary>
	/// 네트워크에서 받은 누적보상 정보를 적용함.
	/// </summary>
	/// <param name="info">Info.</param>
	public void LoadInfo(BKNetworkFrameworkCS.CActorInfo_PeriodicRewardInfo info)
	{
		if (info != null)
		{
			// A null info leaves the stored count unchanged.
			AccountRewardManager.Instance.SetPeriodicRewardCount(CommonDefine.PeriodicRewardType.ePeriodicRewardType_Progressive, info.btRewardSeq);
		}
	}

	/// <summary>
	/// 누적보상 활성화 여부(전체 on/off)
	/// </summary>
	/// <param name="totalToggle">If set to <c>true</c> total toggle.</param>
	public void SetContinueToggle(bool totalToggle)
	{
		m_continuouslyRewardOn = totalToggle;
	}

	/// <summary>
	/// UI패널 활성화 여부(개별 on/off)
	/// </summary>
	/// <param name="panelToggle">If set to <c>true</c> panel toggle.</param>
	public void SetPanelToggle(bool panelToggle)
	{
		m_continuouslyPanelOn = panelToggle;
	}

	public void SetDiamondToggle(bool diamondToggle)
	{
		m_is_rewardDiamondOn = diamondToggle;
	}

	public void SetRewardMaxCount(int rewardMaxCount)
	{
		m_rewardMax = rewardMaxCount;
	}

}
