/*
 * Drives one row of the gift box list, either a received gift or a pester request from a friend.
 * Play routes the server's gift info to the matching layout, which stores the ids later requests
 * need and shows the sender, message, amount, icon and expiry. Update rechecks the remaining time
 * against server time about every two seconds and, once it has run out, removes the gift and asks
 * the owning list to drop the slot. A click either claims the gift straight away with
 * GiftBoxRecvReq or, when a chip or stamina can be returned to the sending friend, first sends
 * that friend a Facebook message and only then returns the gift and claims the original.
 */
using UnityEngine;
using System;

public class PanelGiftSlot : MonoBehaviourObject
{
	public UILabel m_LabelName;
	public UILabel m_LabelDesc;
	public UILabel m_LabelItemCount;
	public UILabel m_LabelRemainTime;
	public UITexture m_TxtProfile;
    public UISprite m_SpriteItem;
	public UITexture m_TxtItem;
	public GameObject ObjCharBG;
    public GameObject btnOpen;
    public GameObject btnSend;
    public UILabel lableOpen;
    public UILabel lableSendOpen;

	/// <summary>
	/// Slot position in the owning list, passed to RemoveSlot and to every GiftBoxRecvReq.
	/// </summary>
	private int m_nSlotIndex;
	/// <summary>
	/// Gift id taken from i64GiftIdx, used both to remove an expired gift and to claim it.
	/// </summary>
	private Int64 m_nGiftSendIndex;
	private int m_nItemID;
	/// <summary>
	/// Expiry date compared with server time; only meaningful while m_bUnlimitTime is false.
	/// </summary>
	private DateTime m_RemainTime = DateTime.MinValue;
	/// <summary>
	/// Remaining span last written to the label; the label is rewritten only when the new span
	/// differs.
	/// </summary>
	private TimeSpan m_lastUpdateTime = TimeSpan.Zero;

	/// <summary>
	/// True for gifts that cannot expire; Update then skips every time check.
	/// </summary>
	private bool m_bUnlimitTime;
	/// <summary>
	/// Seconds gathered since the last expiry check; both layout methods reset it to zero.
	/// </summary>
	private float m_fUpdateTime;
	/// <summary>
	/// Owning list; OnDisable clears it, so an expiry no longer calls RemoveSlot until
	/// SetPanelPopupGiftList sets it again.
	/// </summary>
	private PanelInfoBox m_pPanelPopupGiftList;
	/// <summary>
	/// Set true only by SetGiftBox for a stamina gift, which sends clicks down the stamina path;
	/// pester slots always leave it false.
	/// </summary>
	private bool m_bIsStaminaType;
	private BKNetworkFrameworkCS.RewardType m_RewardType;
	private string m_strSenderUID;
	/// <summary>
	/// Passed unchanged to every GiftBoxRecvReq so the server can tell a pester claim from a gift
	/// claim.
	/// </summary>
	private bool m_bIsPester;
	/// <summary>
	/// Sender friend looked up at click time and read afterwards by OnSendMsgToComplete.
	/// </summary>
	private FriendInfo m_info;

    void Awake()
    {
        // Both buttons share one handler, which tells them apart by the GameObject it receives.
        UIEventListener.Get(btnOpen).onClick = OnClickFunction;
        UIEventListener.Get(btnSend).onClick = OnClickFunction;
    }

	void Start()
	{
	}

	void OnDisable()
	{
		m_pPanelPopupGiftList = null;
	}
	
	void Update()
	{
		UpdateRemainTime();
	}

	TimeSpan GetUpdateRemainTime(DateTime dtExpireDate)
	{
		// Negative once the expiry has passed; e.g. expiry at 18:00 with server time 15:20 gives 2
		// h 40 min.
		TimeSpan tsRemaint = dtExpireDate - BKNetwork.Instance.ServerTime;

		return tsRemaint;
	}

	void UpdateRemainTime()
	{
		if (m_bUnlimitTime)
		{
			return;
		}

		// Adds each frame's duration and acts only after at least 2 seconds; the counter is reset
		// to zero, so leftover time beyond 2 seconds is dropped.
		m_fUpdateTime += Time.deltaTime;

		if (m_fUpdateTime < 2.0f)
		{
			return;
		}

		m_fUpdateTime = 0.0f;

		TimeSpan tsTimeSpan = GetUpdateRemainTime(m_RemainTime);

        if(0 < tsTimeSpan.TotalSeconds)
		{
			if (m_lastUpdateTime != tsTimeSpan)
			{
				// Under one day the label shows hours and minutes, otherwise days and hours; e.g.
				// 1 day 3 h 20 min gives TotalDays about 1.14, so Days 1 and Hours 3 are shown.
				if (tsTimeSpan.TotalDays < 1)
				{
					m_LabelRemainTime.text = Localization.Get("PanelPopupGiftList_RemainTime", tsTimeSpan.Hours, tsTimeSpan.Minutes);
				}
				else
				{
					m_LabelRemainTime.text = Localization.Get("PanelPopupGiftList_RemainTime2", tsTimeSpan.Days, tsTimeSpan.Hours);
				}

				m_lastUpdateTime = tsTimeSpan;
			}
		}
		else
		{
            // Expired: the label reads zero hours and zero minutes.
            m_LabelRemainTime.text = Localization.Get("PanelPopupGiftList_RemainTime", 0, 0);

            // The gift is removed from GiftBoxManager only while one of the buttons is still
            // active.
            if (btnOpen.activeSelf || btnSend.activeSelf)
				GiftBoxManager.Instance.RemoveGiftBox(m_nGiftSendIndex);

			// The list is asked to drop this slot only while it is still linked.
			if (null != m_pPanelPopupGiftList)
				m_pPanelPopupGiftList.RemoveSlot(m_nSlotIndex);
		}
	}

	private void GetUserProfileTextureCallback(bool success, Texture2D texture)
	{
		// On failure the profile texture is left as it was, so a failed download keeps whatever
		// was shown before.
		if (true == success && null != m_TxtProfile)
		{
			m_TxtProfile.mainTexture = texture;
		}
	}

	public void SetPanelPopupGiftList(PanelInfoBox pPanelPopupGiftList)
	{
		m_pPanelPopupGiftList = pPanelPopupGiftList;
	}

	public void Play(int nSlotIndex, BKNetworkFrameworkCS.CGiftBoxInfo info)
	{
		// Stored before dispatch, since claim requests from either layout forward it.
		m_bIsPester = info.bIsPester;

		if (true == info.bIsPester)
		{
			SetPesterBox(nSlotIndex, info);
		}
		else
		{
			SetGiftBox(nSlotIndex, info);
		}
	}

	/// <summary>
	/// Pester layout: only the send button shows, the item count is always written, and the icon is
	/// set only for chip or stamina.
	/// </summary>
	public void SetPesterBox(int nSlotIndex, BKNetworkFrameworkCS.CGiftBoxInfo info)
	{
		m_fUpdateTime = 0;

		m_nSlotIndex = nSlotIndex;
		m_nGiftSendIndex = info.i64GiftIdx;
		m_nItemID = info.i32ItemID;
		m_RewardType = info.rewardType;
		m_strSenderUID = info.strSenderUID;
		// Pester slots never take the stamina click path, even for a stamina request.
		m_bIsStaminaType = false;

		m_SpriteItem.gameObject.SetActive(false);
		m_TxtItem.gameObject.SetActive(false);
		ObjCharBG.SetActive(false);
        btnOpen.SetActive(false);
        btnSend.SetActive(true);

		if (true == info.bCanExpired)
		{
			m_LabelRemainTime.gameObject.SetActive(true);
			m_RemainTime = info.dtExpireDate;

			TimeSpan tsTimeSpan = GetUpdateRemainTime(m_RemainTime);

			// If the gift has already expired here, the label keeps its old text until the first
			// Update check, at least 2 seconds later, writes zero.
			if (0 < tsTimeSpan.TotalSeconds)
			{
				if (tsTimeSpan.TotalDays < 1)
				{
					m_LabelRemainTime.text = Localization.Get("PanelPopupGiftList_RemainTime", tsTimeSpan.Hours, tsTimeSpan.Minutes);
				}
				else
				{
					m_LabelRemainTime.text = Localization.Get("PanelPopupGiftList_RemainTime2", tsTimeSpan.Days, tsTimeSpan.Hours);
				}

				m_lastUpdateTime = tsTimeSpan;
			}

			m_bUnlimitTime = false;
		}
		else
		{
			m_LabelRemainTime.gameObject.SetActive(false);
			m_bUnlimitTime = true;
		}

		// The "#,###" format adds group separators, e.g. 12000 becomes "12,000", while a count of
		// 0 formats as an empty string.
		m_LabelItemCount.text = Localization.Get("PanelPopupGiftbox_RewardValue", info.i32ItemCnt.ToString("#,###"));
		// For reward types other than chip and stamina the sprite is shown with whatever sprite
		// name it already had.
		m_SpriteItem.gameObject.SetActive(true);

		if (info.rewardType == BKNetworkFrameworkCS.RewardType.Chip)
		{
			m_SpriteItem.spriteName = "GiftBoxChipIcon";
		}
		else if (info.rewardType == BKNetworkFrameworkCS.RewardType.Stamina)
		{
			m_SpriteItem.spriteName = "GiftBoxHeartIcon";
		}

		// With no matching friend the name, message and profile texture keep their previous
		// values.
		FriendInfo info_ = FriendManager.Instance.GetFriendInfo(info.strSenderUID);

		if (null != info_)
		{
			if (info_.isFacebookLogin)
			{
				// The profile texture arrives later through GetUserProfileTextureCallback.
				FacebookManager.Instance.GetUserProfileTexture(info_.facebookId, GetUserProfileTextureCallback);
			}
			else
			{
				m_TxtProfile.mainTexture = AccountInfoManager.Instance.DefaultProfileTexture;
			}

			m_LabelName.text = info_.name;
			m_LabelDesc.text = info.strMessage;
		}
	}

	/// <summary>
	/// Gift layout: only the open button shows, a sender not found among friends is labelled as
	/// admin, and the icon depends on reward type or item id.
	/// </summary>
	public void SetGiftBox(int nSlotIndex, BKNetworkFrameworkCS.CGiftBoxInfo info)
	{
		m_fUpdateTime = 0;

		m_nSlotIndex = nSlotIndex;
		m_nGiftSendIndex = info.i64GiftIdx;
		m_nItemID = info.i32ItemID;
		m_RewardType = info.rewardType;
		m_strSenderUID = info.strSenderUID;

        btnOpen.SetActive(true);
        btnSend.SetActive(false);
		m_SpriteItem.gameObject.SetActive(false);
		m_TxtItem.gameObject.SetActive(false);
		ObjCharBG.SetActive(false);

		if (true == info.bCanExpired)
		{
			m_LabelRemainTime.gameObject.SetActive(true);
			m_RemainTime = info.dtExpireDate;

			TimeSpan tsTimeSpan = GetUpdateRemainTime(m_RemainTime);

            if(0 < tsTimeSpan.TotalSeconds)
			{
				if (tsTimeSpan.TotalDays < 1)
				{
					m_LabelRemainTime.text = Localization.Get("PanelPopupGiftList_RemainTime", tsTimeSpan.Hours, tsTimeSpan.Minutes);
				}
				else
				{
					m_LabelRemainTime.text = Localization.Get("PanelPopupGiftList_RemainTime2", tsTimeSpan.Days, tsTimeSpan.Hours);
				}

				m_lastUpdateTime = tsTimeSpan;
			}

			m_bUnlimitTime = false;
		}
		else
		{
			m_LabelRemainTime.gameObject.SetActive(false);
			m_bUnlimitTime = true;
		}

		// Zero or negative counts hide the label, which also avoids the empty text "#,###" gives
		// for 0.
		if (0 < info.i32ItemCnt)
		{
			m_LabelItemCount.gameObject.SetActive(true);
			m_LabelItemCount.text = Localization.Get("PanelPopupGiftbox_RewardValue", info.i32ItemCnt.ToString("#,###"));
		}
		else
		{
			m_LabelItemCount.gameObject.SetActive(false);
		}

		FriendInfo info_ = FriendManager.Instance.GetFriendInfo(info.strSenderUID);
        // Only chip and stamina gifts from a known friend can make this true; it chooses between
        // the send-and-open label and the plain open label.
        bool bCanSend = false;

        if (null != info_)
        {
            if (info_.isFacebookLogin)
            {
                FacebookManager.Instance.GetUserProfileTexture(info_.facebookId, GetUserProfileTextureCallback);
            }
            else
            {
                m_TxtProfile.mainTexture = AccountInfoManager.Instance.DefaultProfileTexture;
            }

            if(info.rewardType == BKNetworkFrameworkCS.RewardType.Chip)
            {
                bCanSend = GiftBoxManager.Instance.CanSendChip(info_.uid);
            }
            else if(info.rewardType == BKNetworkFrameworkCS.RewardType.Stamina)
            {
                bCanSend = GiftBoxManager.Instance.CanSendStamina(info_.uid);
            }

            // For an unknown sender neither label is touched, so both keep their previous
            // visibility.
            if (true == bCanSend)
            {
                lableSendOpen.gameObject.SetActive(true);
                lableOpen.gameObject.SetActive(false);
            }
            else
            {
                lableSendOpen.gameObject.SetActive(false);
                lableOpen.gameObject.SetActive(true);
            }

			m_LabelName.text = info_.name;
			m_LabelDesc.text = info.strMessage;
		}
		else
		{
			m_LabelName.text = Localization.Get("PanelPopupGiftList_Admin");
			m_LabelDesc.text = info.strMessage;
		}
		// Reset before the type chain so only a stamina gift sets it.
		m_bIsStaminaType = false;

		// Currency types get a sprite; equipment types get a downloaded icon texture only when
		// their info is found, else both icons stay hidden as set above.
		if (info.rewardType == BKNetworkFrameworkCS.RewardType.Cash)
		{
			m_SpriteItem.gameObject.SetActive(true);
			m_SpriteItem.spriteName = "GiftBoxCashIcon";
		}
		else if (info.rewardType == BKNetworkFrameworkCS.RewardType.Chip)
		{
			m_SpriteItem.gameObject.SetActive(true);
			m_SpriteItem.spriteName = "GiftBoxChipIcon";
		}
		else if (info.rewardType == BKNetworkFrameworkCS.RewardType.Ticket)
		{
			m_SpriteItem.gameObject.SetActive(true);
			m_SpriteItem.spriteName = "GiftBoxTicketIcon";
		}
		else if (info.rewardType == BKNetworkFrameworkCS.RewardType.Diamond)
		{
			m_SpriteItem.gameObject.SetActive(true);
			m_SpriteItem.spriteName = "GiftBoxDiamondIcon";
		}
		else if (info.rewardType == BKNetworkFrameworkCS.RewardType.Stamina)
		{
			m_bIsStaminaType = true;

			m_SpriteItem.gameObject.SetActive(true);
			m_SpriteItem.spriteName = "GiftBoxHeartIcon";
		}
		else if (info.rewardType == BKNetworkFrameworkCS.RewardType.Ball)
        {
			BallInfo pBallInfo = EquipmentInfoManager.Instance.GetBallInfo(info.i32ItemID);

			if (null != pBallInfo)
            {
                m_TxtItem.gameObject.SetActive(true);
                m_TxtItem.mainTexture = DownloadAssetManager.Instance.GetAsset<Texture>("Ball", AssetBundleDefine.BallIconAssetBundleName(pBallInfo.assetId));
            }
		}
		else if (info.rewardType == BKNetworkFrameworkCS.RewardType.Pin)
		{
			PinInfo pPinInfo = (PinInfo)EquipmentInfoManager.Instance.GetCollectEquipmentInfo(info.i32ItemID);

			if (null != pPinInfo)
            {
                m_TxtItem.gameObject.SetActive(true);
                m_TxtItem.mainTexture = DownloadAssetManager.Instance.GetAsset<Texture>("Pin", AssetBundleDefine.PinIconAssetBundleName(pPinInfo.assetId));
            }
		}
		else if (info.rewardType == BKNetworkFrameworkCS.RewardType.Lane)
		{
			LaneInfo pLaneInfo = (LaneInfo)EquipmentInfoManager.Instance.GetCollectEquipmentInfo(info.i32ItemID);

			if (null != pLaneInfo)
            {
                m_TxtItem.gameObject.SetActive(true);
                m_TxtItem.mainTexture = DownloadAssetManager.Instance.GetAsset<Texture>("Lane", AssetBundleDefine.LaneIconAssetBundleName(pLaneInfo.assetId));
            }
		}
		else if (info.rewardType == BKNetworkFrameworkCS.RewardType.Interior)
		{
			InteriorInfo pInteriorInfo = EquipmentInfoManager.Instance.GetInteriorInfo(info.i32ItemID);

			if (null != pInteriorInfo)
			{
				m_TxtItem.gameObject.SetActive(true);
				m_TxtItem.mainTexture = DownloadAssetManager.Instance.GetAsset<Texture>(pInteriorInfo.AssetID, "flagicon");
			}
		}
		else if (1000 > info.i32ItemID)
		{
			if (info.i32ItemID == 4)
			{
				m_SpriteItem.gameObject.SetActive(true);
				m_SpriteItem.spriteName = "GiftBoxSizeUpIcon";
			}
			else if (info.i32ItemID == 5)
			{
				m_SpriteItem.gameObject.SetActive(true);
				m_SpriteItem.spriteName = "GiftBoxNoGutterIcon";
			}
			else if (info.i32ItemID == 6)
			{
				m_SpriteItem.gameObject.SetActive(true);
				m_SpriteItem.spriteName = "GiftBoxSplitIcon";
			}
			else if (info.i32ItemID == 100)
			{
				m_SpriteItem.gameObject.SetActive(true);
				m_SpriteItem.spriteName = "GiftBoxRewindIcon";
			}
		}
	}

	/// <summary>
	/// Callback of the Facebook message sent from OnClickFunction; on failure or with no recipients
	/// it only closes the touch defence, leaving the gift unclaimed.
	/// </summary>
	void OnSendMsgToComplete(bool success, string[] inviteIds)
	{
		if (true == success)
		{
			int nIDXLength = inviteIds.Length;

			if (0 < nIDXLength)
			{
				if (null != m_info)
				{
					string strUID = m_info.uid;

					if (BKNetworkFrameworkCS.RewardType.Chip == m_RewardType)
					{
						// Registers the ack handler for the matching reward type before the send
						// request goes out.
						BKNetwork.Instance.SetUpdateSendItemAckDelegate(UpdateSendChipAckDelegate);
					}
					else if (BKNetworkFrameworkCS.RewardType.Stamina == m_RewardType)
					{
						BKNetwork.Instance.SetUpdateSendItemAckDelegate(UpdateSendStaminaAckDelegate);
					}

					// Returns a gift of the same reward type to the sender.
					BKNetwork.Instance.GiftBoxSendReq(strUID, m_RewardType, -1);

					if (BKNetworkFrameworkCS.RewardType.Chip == m_RewardType)
					{
						// The handler is also called here directly with success and a time one
						// minute after local now, so the send time is recorded, the popup opens
						// and the original gift is claimed without waiting for the network ack.
						UpdateSendChipAckDelegate(true, strUID, DateTime.Now.AddMinutes(1));
					}
					else if (BKNetworkFrameworkCS.RewardType.Stamina == m_RewardType)
					{
						UpdateSendStaminaAckDelegate(true, strUID, DateTime.Now.AddMinutes(1));
					}
				}
			}
			else
			{
				UIPopupPanelManager.Instance.CloseTouchDefence();
			}
		}
        else
        {
            UIPopupPanelManager.Instance.CloseTouchDefence();
        }
	}

	void UpdateSendChipAckDelegate(bool bResult, string strUID, DateTime ReqStaminaTime)
	{
		if (true == bResult)
		{
			// Records the given time for this friend and shows the chip-sent popup.
			GiftBoxManager.Instance.SetSendChipTime(strUID, ReqStaminaTime);
			PopupUI.Instance.OpenGiftChip(true);
		}

		// The original gift is claimed whatever bResult is; the handler is then unregistered and
		// the touch defence opened by the click is closed.
		BKNetwork.Instance.GiftBoxRecvReq(m_nGiftSendIndex, m_nSlotIndex, m_bIsPester);
		BKNetwork.Instance.SetUpdateSendItemAckDelegate(null);

        UIPopupPanelManager.Instance.CloseTouchDefence();
	}

	void UpdateSendStaminaAckDelegate(bool bResult, string strUID, DateTime ReqStaminaTime)
	{
		if (true == bResult)
		{
			// Records the given time for this friend and shows the heart-sent popup.
			GiftBoxManager.Instance.SetSendStaminaTime(strUID, ReqStaminaTime);
			PopupUI.Instance.OpenGiftHeart(true);
		}

		BKNetwork.Instance.GiftBoxRecvReq(m_nGiftSendIndex, m_nSlotIndex, m_bIsPester);
		BKNetwork.Instance.SetUpdateSendItemAckDelegate(null);

        UIPopupPanelManager.Instance.CloseTouchDefence();
	}

    void OnClickFunction(GameObject go)
    {
        if (go == btnOpen || go == btnSend)
        {
            if (true == m_bIsStaminaType)
            {
                // The comparison is inclusive, e.g. with MaxStamina 5 and Stamina 5 the
                // full-stamina popup shows and the gift stays unclaimed.
                if (AccountManager.Instance.Stamina >= ShardConfigInfo.Instance.MaxStamina)
                {
                    PopupUI.Instance.OpenFullStamina();
                }
                else
                {
                    m_info = FriendManager.Instance.GetFriendInfo(m_strSenderUID);

                    if (null != m_info &&
                        GiftBoxManager.Instance.CanSendStamina(m_info.uid))
                    {
                        // Touch defence stays open until OnSendMsgToComplete or an ack handler
                        // closes it.
                        UIPopupPanelManager.Instance.OpenTouchDefence(0.0f);
                        FacebookManager.Instance.SendMsgToFriend(Localization.Get("SendHeartMsg_Title"),
                                                                Localization.Get("SendHeartMsg_Msg"),
                                                                m_info.facebookId,
                                                                OnSendMsgToComplete);
                    }
                    else
                    {
                        // If the sender is unknown or stamina cannot be sent to them, the gift is
                        // claimed without a message.
                        BKNetwork.Instance.GiftBoxRecvReq(m_nGiftSendIndex, m_nSlotIndex, m_bIsPester);
                    }
                }
            }
            else
            {
				// Looked up again at click time and kept for OnSendMsgToComplete.
				m_info = FriendManager.Instance.GetFriendInfo(m_strSenderUID);

                // The send button, shown only on pester slots, claims at once without any message.
                if (go == btnSend)
                {
                    BKNetwork.Instance.GiftBoxRecvReq(m_nGiftSendIndex, m_nSlotIndex, m_bIsPester);
                }
                else if (null != m_info)
                {
                    if (m_RewardType == BKNetworkFrameworkCS.RewardType.Chip)
                    {
                        if (null != m_info && GiftBoxManager.Instance.CanSendChip(m_info.uid))
                        {
                            UIPopupPanelManager.Instance.OpenTouchDefence(0.0f);
                            FacebookManager.Instance.SendMsgToFriend(Localization.Get("SendMsg_Title"),
                                                                    Localization.Get("SendMsg_Msg"),
                                                                    m_info.facebookId,
                                                                    OnSendMsgToComplete);
                        }
                        else
                        {
                            BKNetwork.Instance.GiftBoxRecvReq(m_nGiftSendIndex, m_nSlotIndex, m_bIsPester);
                        }
                    }
                    else if (BKNetworkFrameworkCS.RewardType.Stamina == m_RewardType)
                    {
                        if (null != m_info && GiftBoxManager.Instance.CanSendStamina(m_info.uid))
                        {
                            UIPopupPanelManager.Instance.OpenTouchDefence(0.0f);
                            FacebookManager.Instance.SendMsgToFriend(Localization.Get("SendHeartMsg_Title"),
                                                                    Localization.Get("SendHeartMsg_Msg"),
                                                                    m_info.facebookId,
                                                                    OnSendMsgToComplete);
                        }
                        else
                        {
                            BKNetwork.Instance.GiftBoxRecvReq(m_nGiftSendIndex, m_nSlotIndex, m_bIsPester);
                        }
                    }
                    else
                    {
                        // Other reward types from a known friend are simply claimed.
                        BKNetwork.Instance.GiftBoxRecvReq(m_nGiftSendIndex, m_nSlotIndex, m_bIsPester);
                    }
                }
                else
                {
                    BKNetwork.Instance.GiftBoxRecvReq(m_nGiftSendIndex, m_nSlotIndex, m_bIsPester);
                }
            }
        }
    }
}
