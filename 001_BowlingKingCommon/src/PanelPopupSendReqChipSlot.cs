/*
 * Drives one friend's row in the send or request chip list. Play picks which of the four buttons
 * is visible, based on the popup mode and whether GiftBoxManager currently allows the action. It
 * then loads the profile picture or the default texture and sets the name. A click blocks touches
 * and sends a Facebook message. If the message succeeds with at least one recipient ID, the
 * matching gift-box request goes out with an ack delegate; otherwise the blocker closes. On
 * success the ack switches the button to its off state and records the returned time. In every
 * case it then clears itself from BKNetwork and closes the blocker.
 */
using UnityEngine;

public class PanelPopupSendReqChipSlot : MonoBehaviour
{
    public GameObject btnSend = null;
    public GameObject btnRequest = null;
    public GameObject btnSendOff = null;
    public GameObject btnRequestOff = null;

    public UILabel m_LbName = null;
    public UITexture m_texProfile = null;

    FriendInfo m_info;

    public string facebookId
    {
        get
        {
            return m_info.facebookId;
        }
    }

    public string uid
    {
        get
        {
            return m_info.uid;
        }
    }

    void Awake()
    {
        // Play uses all four buttons without checks, so each must be assigned even though this
        // registration tolerates missing ones.
        if (null != btnSend)
            UIEventListener.Get(btnSend).onClick = OnClickFunction;

        if (null != btnRequest)
            UIEventListener.Get(btnRequest).onClick = OnClickFunction;
    }

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    public void Play(FriendInfo info, bool bIsSendPopup)
    {
        m_info = info;

        // Exactly one button ends up active. A send popup shows btnSend when sending is allowed
        // and btnSendOff otherwise, and a request popup shows btnRequest or btnRequestOff the same
        // way.
        if (bIsSendPopup)
        {
            if (GiftBoxManager.Instance.CanSendChip(m_info.uid))
            {
                btnSend.SetActive(true);
                btnSendOff.SetActive(false);

                btnRequest.SetActive(false);
                btnRequestOff.SetActive(false);
            }
            else
            {
                btnSend.SetActive(false);
                btnSendOff.SetActive(true);

                btnRequest.SetActive(false);
                btnRequestOff.SetActive(false);
            }
        }
        else
        {
            if (GiftBoxManager.Instance.CanReqChip(m_info.uid))
            {
                btnRequest.SetActive(true);
                btnRequestOff.SetActive(false);

                btnSend.SetActive(false);
                btnSendOff.SetActive(false);
            }
            else
            {
                btnRequest.SetActive(false);
                btnRequestOff.SetActive(true);

                btnSend.SetActive(false);
                btnSendOff.SetActive(false);
            }
        }

        LoadProfile();

        UIUtility.SetUserName(m_LbName, info.name);
    }

    void LoadProfile()
    {
        // Friends without a Facebook login get the default texture and no network request.
        if (m_info.isFacebookLogin)
        {
            FacebookManager.Instance.GetUserProfileTexture(m_info.facebookId, GetUserProfileTextureCallback);
        }
        else
        {
            m_texProfile.mainTexture = AccountInfoManager.Instance.DefaultProfileTexture;
        }
    }

    void GetUserProfileTextureCallback(bool success, Texture2D texture)
    {
        if (success && m_texProfile != null)
        {
            m_texProfile.mainTexture = texture;
        }
    }

    void OnClickFunction(GameObject go)
    {
        if (go == btnSend)
        {
            // The touch blocker opened here is closed only by the completion or ack handlers
            // below.
            UIPopupPanelManager.Instance.OpenTouchDefence(0);
            FacebookManager.Instance.SendMsgToFriend(Localization.Get("SendMsg_Title"), Localization.Get("SendMsg_Msg"), m_info.facebookId, OnSendMsgToComplete);
        }
        else if (go == btnRequest)
        {
            UIPopupPanelManager.Instance.OpenTouchDefence(0);
            FacebookManager.Instance.SendMsgToFriend(Localization.Get("ReqMsg_Title"), Localization.Get("ReqMsg_Msg"), m_info.facebookId, OnReqMsgToComplete);
        }
    }

    void OnSendMsgToComplete(bool success, string[] inviteIds)
    {
        if (success)
        {
            // An empty ID array is handled like a failure: the blocker closes and no gift request
            // is sent.
            int amOfInviteFriend = inviteIds.Length;

            if (amOfInviteFriend > 0)
            {
                // The ack delegate is set before the request is sent, and it is cleared again in
                // UpdateSendChipAckDelegate.
                BKNetwork.Instance.SetUpdateSendItemAckDelegate(UpdateSendChipAckDelegate);
                BKNetwork.Instance.GiftBoxSendReq(m_info.uid, BKNetworkFrameworkCS.RewardType.Chip, -1);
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

    void OnReqMsgToComplete(bool success, string[] inviteIds)
    {
        if (success)
        {
            int amOfInviteFriend = inviteIds.Length;

            if (amOfInviteFriend > 0)
            {
                BKNetwork.Instance.SetUpdateReqItemAckDelegate(UpdateReqChipAckDelegate);
                BKNetwork.Instance.GiftBoxPesterReq(m_info.uid, BKNetworkFrameworkCS.RewardType.Chip);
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

    void UpdateSendChipAckDelegate(bool bResult, string strUID, System.DateTime ReqStaminaTime)
    {
        if (bResult)
        {
            btnSend.SetActive(false);
            btnSendOff.SetActive(true);

            // The time returned by the ack is stored for this UID through SetSendChipTime.
            GiftBoxManager.Instance.SetSendChipTime(strUID, ReqStaminaTime);
            PopupUI.Instance.OpenGiftChip(true);
        }

        // Clearing the shared delegate keeps a later send ack from reaching this slot.
        BKNetwork.Instance.SetUpdateSendItemAckDelegate(null);
        UIPopupPanelManager.Instance.CloseTouchDefence();
    }

    void UpdateReqChipAckDelegate(bool bResult, string strUID, System.DateTime ReqStaminaTime)
    {
        if (bResult)
        {
            btnRequest.SetActive(false);
            btnRequestOff.SetActive(true);

            // The returned time is stored for this UID through SetReqChipTime, mirroring the send
            // path.
            GiftBoxManager.Instance.SetReqChipTime(strUID, ReqStaminaTime);
            PopupUI.Instance.OpenGiftChip(false);
        }

        // Clearing the shared delegate keeps a later request ack from reaching this slot.
        BKNetwork.Instance.SetUpdateReqItemAckDelegate(null);
        UIPopupPanelManager.Instance.CloseTouchDefence();
    }
}
