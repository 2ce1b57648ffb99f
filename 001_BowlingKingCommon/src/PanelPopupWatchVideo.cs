/*
 * Offers a reward for watching a video ad. A caller passes the reward in through SetReward before
 * the popup opens, and OnIn turns it into text and an icon. A click on the ad button goes through
 * GDPRManager.ClickGetAd, whose callback either requests the video or closes the popup. The video
 * result event is subscribed only while the panel is enabled, and it closes the popup.
 */
using UnityEngine;

public class PanelPopupWatchVideo : UIPopupPanel {

	public GameObject		btnAds;
	public UILabel			m_LBCount;
	public UISprite			m_SPItem;
	public UILabel			m_LBDesc;

	/// <summary>
	/// Serialized, so the inspector value is the default until SetReward replaces it; it is passed
	/// to the video request as the ad position.
	/// </summary>
	[SerializeField]
	private string			m_strAdPos				= string.Empty;
	private int 			m_costValue;
	private int				m_itemID;
	private CommonDefine.RewardType		m_RewardType	= CommonDefine.RewardType.Advertisement;
	private CommonDefine.RewardCostType	m_rewardCostType = CommonDefine.RewardCostType.Chip;

	void Awake () {
		UIEventListener.Get(btnAds).onClick	+= OnClickFunction;
	}

	void OnEnable () {
		// Subscribing here and unsubscribing in OnDisable keeps the result handler attached only
		// while the panel is enabled, so a hidden popup never receives a result.
		AdManager.Instance.Fyber.eventBrandEngageResult += OnImpactVideoCompleted;

		AdManager.Instance.Fyber.RewardCenterAvailable = true;
	}

	void OnDisable () {
		AdManager.Instance.Fyber.eventBrandEngageResult -= OnImpactVideoCompleted;

		AdManager.Instance.Fyber.RewardCenterAvailable = false;
	}

	protected override  void OnIn( bool isFirstCall ) {
		string count = Localization.Get ("Number", m_costValue);

		// Reset on each open because only the Diamond and ConsumeItem branches change it. For
		// ConsumeItem, only item IDs 4 and 5 have their own text, and any other ID leaves the
		// description as it was.
		m_RewardType	= CommonDefine.RewardType.Advertisement;
		if ( m_rewardCostType == CommonDefine.RewardCostType.Chip ) {
			m_LBDesc.text = Localization.Get ("PanelPopupWatchVideo_Desc", count);

		} else if( m_rewardCostType == CommonDefine.RewardCostType.Cash ) {
			m_LBDesc.text = Localization.Get ("PanelPopupWatchVideo_Desc_Cash", count);

		} else if( m_rewardCostType == CommonDefine.RewardCostType.Ticket ) {
			m_LBDesc.text = Localization.Get ("PanelPopupWatchVideo_Desc_Ticket", count);
			
		} else if( m_rewardCostType == CommonDefine.RewardCostType.Diamond ) {
			m_RewardType	= CommonDefine.RewardType.Advertisement_Diamond;
			m_LBDesc.text = Localization.Get ("PanelPopupWatchVideo_Desc_Diamond", count);
			
		}else if(m_rewardCostType == CommonDefine.RewardCostType.Stamina) {
			m_LBDesc.text = Localization.Get ("PanelPopupWatchVideo_Desc_Stamina", count);

		}else if(m_rewardCostType == CommonDefine.RewardCostType.ConsumeItem) {
			m_RewardType	= CommonDefine.RewardType.Advertisement_CSItem;
			if( m_itemID == 4 ) {// 사이즈업
				m_LBDesc.text = Localization.Get ("PanelPopupWatchVideo_Desc_SizeUp", count);
			} else if( m_itemID == 5 ) {// 논거터
				m_LBDesc.text = Localization.Get ("PanelPopupWatchVideo_Desc_Nogutter", count);
			}
		}
		m_LBCount.text = Localization.Get ("PanelPopupWatchVideo_Count", count);

		// The icon size depends on the mode: 100x100 for the reward-center sprite and 74x70 for
		// the regular reward image.
		if( RewardCenterManager.Instance.ContinuouslyRewardOn ) {
			string spriteName = RewardCenterManager.Instance.GetItemTypeToName(m_rewardCostType);
			if( null != m_SPItem ) {
				m_SPItem.spriteName = spriteName;
				m_SPItem.width = 100;
				m_SPItem.height = 100;
			}
		}else {
			UIUtility.SetRewardImage(m_rewardCostType, m_itemID, m_SPItem, null);
			if( null != m_SPItem ) {
				m_SPItem.width = 74;
				m_SPItem.height = 70;
			}
		}
	}
	/// <summary>
	/// 광고시 주어질 보상을 전달.
	/// </summary>
	public void SetReward(CommonDefine.RewardCostType rewardCostType, int cost, int itemID, string strAdPos ) {
		m_rewardCostType = rewardCostType;
		m_costValue = cost;
		m_itemID = itemID;

		m_strAdPos	= strAdPos;
	}

	private void OnClickFunction(GameObject go) {
		if(btnAds == go) {
			GDPRManager.Instance.ClickGetAd( callNotifyAdReward , "video_ad", false);
		}
	}

	/// <summary>
	/// Runs after the ad click. On true it builds the reward key: ConsumeItem sends "Item" with the
	/// item ID (item 5 gives "Item", "5"), and other types send their enum name with an empty ID
	/// (Chip gives "Chip", ""). On false the popup closes.
	/// </summary>
	private void callNotifyAdReward( bool is_val) {
		if( is_val ) {
			string key = string.Empty;
			string id = string.Empty;
			if( m_rewardCostType == CommonDefine.RewardCostType.ConsumeItem ) {
				key = "Item";
				id = m_itemID.ToString();
			} else {
				key = m_rewardCostType.ToString();
			}

			// Blocks input behind a dark backdrop for up to 10 seconds while the video is
			// requested.
			UIPopupPanelManager.Instance.SetInputDefenceBlackBack(true, 10.0f);
			AdManager.Instance.Fyber.RequestRewardVideo(this.m_strAdPos, this.m_costValue, key, id, null);
		}else {
			OutNow();
		}
	}

	/// <summary>
	/// Runs when the video ends. A watched video blocks touches for 7 seconds, and the popup closes
	/// either way.
	/// </summary>
	private void OnImpactVideoCompleted(string rewardItemKey, bool skipped) {
		if( !skipped ) {
			UIPopupPanelManager.Instance.OpenTouchDefence(7.0f);
		}
		OutNow();
	}
}
