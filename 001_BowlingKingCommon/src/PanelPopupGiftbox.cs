/*
 * Shows one received gift. SetNewGiftBoxInfo stores the reward type, item id, amount and message
 * key, and the next OnIn displays them; a reward sound plays on every OnIn. SetReward hides every
 * reward visual, then turns on the one matching the reward type or, for item rewards, the item id.
 * Ball, pin, lane and interior icons are loaded from downloaded assets. A static flag tracks
 * whether the popup is enabled, so other code can read IsPopup.
 */
using UnityEngine;
using System;
using BowlingKingCommon;
using BKNetworkFrameworkCS;

public class PanelPopupGiftbox : UIPopupPanel 
{
	public AudioClip BK_UI_Reward;
	
	/// <summary>
	/// Static, so all instances share it; set in OnEnable and cleared in OnDisable.
	/// </summary>
	private static bool m_bIsPopup = false;
	private string m_strMsg = string.Empty;
	public UILabel	labelMessage;
	
	public GameObject rewardChip = null;
	public GameObject rewardCash = null;
	public GameObject rewardTicket = null;
	public GameObject rewardDiamond = null;
	public GameObject rewardStamina = null;
	public GameObject rewardIngameItemSizeUp = null;
	public GameObject rewardIngameItemNoGutter = null;
	public GameObject rewardIngameSplit = null;
	public GameObject rewardIngameRewind = null;
	
	public UITexture texItem = null;
	public UITexture texChar = null;
	public GameObject ObjCharBG = null;
	public UILabel labelCost;
	
	public GameObject btnOk = null;
	public GameObject btnReward = null;
	
	public static bool IsPopup
	{
		get {
			return m_bIsPopup;
		}
	}
	
	public CGiftBoxInfo m_pCNetGiftBox;		// 네트웤 에서 받은 정보.
	BKNetworkFrameworkCS.RewardType m_RewardType;
	int	m_i32ApplyItemID;
	int m_i32ApplyAmount;	// 받은 양
	
	/// <summary>
	/// Stays true once SetNewGiftBoxInfo has run, so later OnIn calls show the last stored gift
	/// again.
	/// </summary>
	bool m_bNewGiftBox = false;
	
	AccountGiftBoxInfo m_giftBoxInfo = null;
	
	protected override void OnIn(bool isFirstCall)
	{
		if (m_bNewGiftBox == true)
		{
			// An empty message key leaves the label text unchanged.
			if (m_strMsg.Equals(string.Empty) == false) 
			{
				labelMessage.text = Localization.Get(m_strMsg);
			}
			
			SetReward(m_RewardType, m_i32ApplyItemID, m_i32ApplyAmount);
		}
		
		AudioManager.Instance.PlayAudioClip(BK_UI_Reward, AudioType.Effect);
	}

	void OnEnable()
	{
		m_bIsPopup = true;
	}
	void OnDisable()
	{
		m_bIsPopup = false;
	}

	void SetReward( BKNetworkFrameworkCS.RewardType _RewardType, int i32ApplyItemID, int nCount )
	{
		// Everything is hidden first so that only the visual picked below remains, not one from an
		// earlier gift.
		rewardChip.SetActive(false);
		rewardCash.SetActive(false);
		rewardTicket.SetActive(false);
		rewardDiamond.SetActive(false);
		texItem.gameObject.SetActive(false);
		texChar.gameObject.SetActive(false);
		rewardIngameItemSizeUp.SetActive(false);
		rewardIngameItemNoGutter.SetActive(false);
		rewardIngameSplit.SetActive(false);
		if(null != rewardIngameRewind)	rewardIngameRewind.SetActive(false);
		rewardStamina.SetActive(false);
		ObjCharBG.SetActive(false);
		
		if( null != btnOk)	btnOk.SetActive(true);		// 받은 경우.
		if(null != btnReward)	btnReward.SetActive(false);// 보낸 경우.
		
		
		// The amount label shows only for positive counts; "#,###" adds group separators, e.g.
		// 12500 shows as 12,500 in English.
		if (0 < nCount)
		{
			labelCost.gameObject.SetActive(true);
			labelCost.text = Localization.Get("PanelPopupGiftbox_RewardValue", nCount.ToString("#,###"));
		}
		else
		{
			labelCost.gameObject.SetActive(false);
		}
		
		// Item rewards are resolved by id: currency ids first, then ids below 1000 as in-game
		// items, then ids of 1000 or more by their thousands range.
		if( BKNetworkFrameworkCS.RewardType.Item == _RewardType )
		{
			if(BowlingKingCommon.TS_API.CurrencyItemID.Gold == i32ApplyItemID)
			{
				rewardCash.SetActive(true);
			}
			else if(BowlingKingCommon.TS_API.CurrencyItemID.Chip == i32ApplyItemID)
			{
				rewardChip.SetActive(true);
			}
			else if(BowlingKingCommon.TS_API.CurrencyItemID.Ticket == i32ApplyItemID)
			{
				rewardTicket.SetActive(true);
			}
			else if(BowlingKingCommon.TS_API.CurrencyItemID.Diamond == i32ApplyItemID)
			{
				rewardDiamond.SetActive(true);
			}
			else if(BowlingKingCommon.TS_API.CurrencyItemID.Stamina == i32ApplyItemID)
			{
				rewardStamina.SetActive(true);
			}
			else if( 1000 > i32ApplyItemID )
			{
				if(i32ApplyItemID == 4)
				{
					rewardIngameItemSizeUp.SetActive(true);
				}
				else if(i32ApplyItemID == 5)
				{
					rewardIngameItemNoGutter.SetActive(true);
				}
				else if(i32ApplyItemID == 6)
				{
					rewardIngameSplit.SetActive(true);
				}
				else if(i32ApplyItemID == 100)
				{
					rewardIngameRewind.SetActive(true);		// AssetBundle에 프리팹이 있어야함 ㅋ
				}
			}
			else
			{
				// Integer division gives the id range, e.g. 1023/1000 = 1 picks the ball lookup,
				// while 2500 gives 2 and shows no icon.
				int i32Type = i32ApplyItemID/1000;
				
				if(i32Type == 1)
				{
					BallInfo ballInfo = (BallInfo)EquipmentInfoManager.Instance.GetBallInfo(i32ApplyItemID);
					// A missing ball info leaves only the amount label visible.
					if( ballInfo != null )
					{
						texItem.gameObject.SetActive(true);
						
						texItem.mainTexture = DownloadAssetManager.Instance.GetAsset<Texture>("Ball", AssetBundleDefine.BallIconAssetBundleName(ballInfo.assetId));
					}
				}
			}
		}
		else if( BKNetworkFrameworkCS.RewardType.Cash == _RewardType )
		{
			rewardCash.SetActive(true);
		}
		else if( BKNetworkFrameworkCS.RewardType.Chip == _RewardType )
		{
			rewardChip.SetActive(true);
		}
		else if( BKNetworkFrameworkCS.RewardType.Ticket == _RewardType )
		{
			rewardTicket.SetActive(true);
		}
		else if( BKNetworkFrameworkCS.RewardType.Diamond == _RewardType )
		{
			rewardDiamond.SetActive(true);
		}
		else if( BKNetworkFrameworkCS.RewardType.Stamina == _RewardType )
		{
			rewardStamina.SetActive(true);
		}
		else if( BKNetworkFrameworkCS.RewardType.Ball == _RewardType )
		{
			BallInfo ballInfo = (BallInfo)EquipmentInfoManager.Instance.GetBallInfo(i32ApplyItemID);
			if( ballInfo != null )
			{
				texItem.gameObject.SetActive(true);
				
				texItem.mainTexture = DownloadAssetManager.Instance.GetAsset<Texture>("Ball", AssetBundleDefine.BallIconAssetBundleName(ballInfo.assetId));
			}
		}
		else if( BKNetworkFrameworkCS.RewardType.Pin == _RewardType )
		{
			PinInfo pinInfo = (PinInfo)EquipmentInfoManager.Instance.GetCollectEquipmentInfo(i32ApplyItemID);
			if( pinInfo != null )
			{
				texItem.gameObject.SetActive(true);
				
				texItem.mainTexture = DownloadAssetManager.Instance.GetAsset<Texture>("Pin", AssetBundleDefine.PinIconAssetBundleName(pinInfo.assetId));
			}
		}
		else if( BKNetworkFrameworkCS.RewardType.Lane == _RewardType )
		{
			LaneInfo laneInfo = (LaneInfo)EquipmentInfoManager.Instance.GetCollectEquipmentInfo(i32ApplyItemID);
			if( laneInfo != null )
			{
				texItem.gameObject.SetActive(true);
				
				texItem.mainTexture = DownloadAssetManager.Instance.GetAsset<Texture>("Lane", AssetBundleDefine.LaneIconAssetBundleName(laneInfo.assetId));
			}
		}
		else if( BKNetworkFrameworkCS.RewardType.Interior == _RewardType )
		{
			InteriorInfo interiorInfo = EquipmentInfoManager.Instance.GetInteriorInfo(i32ApplyItemID);
			if( interiorInfo != null )
			{
				texItem.gameObject.SetActive(true);
				
				// Interior icons load by the interior's own asset id and a fixed asset name,
				// unlike the category and bundle-name lookups above.
				texItem.mainTexture = DownloadAssetManager.Instance.GetAsset<Texture>(interiorInfo.AssetID, "flagicon");
			}
		}
		else if( 1000 > i32ApplyItemID )
		{
			if(i32ApplyItemID == 4)
			{
				rewardIngameItemSizeUp.SetActive(true);
			}
			else if(i32ApplyItemID == 5)
			{
				rewardIngameItemNoGutter.SetActive(true);
			}
			else if(i32ApplyItemID == 6)
			{
				rewardIngameSplit.SetActive(true);
			}
			else if(i32ApplyItemID == 100)
			{
				rewardIngameRewind.SetActive(true);		// AssetBundle에 프리팹이 있어야함 ㅋ
			}
		}

	}
	
	public void SetNewGiftBoxInfo (BKNetworkFrameworkCS.RewardType _RewardType, int  i32ApplyItemID, int i32ApplyAmount, string strMsg)
	{
		// Only stores the values; nothing is displayed until OnIn runs.
		m_bNewGiftBox = true;
		m_RewardType = _RewardType;
		m_i32ApplyItemID = i32ApplyItemID;
		this.m_i32ApplyAmount = i32ApplyAmount;
		this.m_strMsg = strMsg;
	}
}
