/*
 * Drives one friend row for sending or requesting stamina. Play binds the FriendInfo and reward
 * type, loads the profile picture and flag, and uses GiftBoxManager to choose the on or off
 * variant of each button. A click blocks input for up to 30 seconds and sends a Facebook message.
 * When that succeeds, the matching server request goes out with an ack delegate registered first.
 * The ack clears its delegate and closes the input block. On success it switches the button off,
 * stores the returned time, and opens the heart popup, with true for a send and false for a
 * request.
 */
using UnityEngine;
using System;
using BKNetworkFrameworkCS;
using GALNEVEX;

public class PanelPlayerStaminaSlot : MonoBehaviour
{
    /// <summary>
    /// Play overwrites this value, and it is passed to both the send and pester requests.
    /// </summary>
    public RewardType m_RewardType;
    public GameObject btnSendStamina;
    public GameObject btnRequestStamina;

    public GameObject btnSendStaminaOff;
    public GameObject btnRequestStaminaOff;

    public UILabel m_LbName;
    public UITexture m_texFlag;
    public UITexture m_texProfile;
    public UILabel m_LbStage;
    public UILabel m_LbSendStaminaTime;
    public UILabel m_LbReqStaminaTime;


    /// <summary>
    /// This is null until Play. Both click paths read its uid and facebookId.
    /// </summary>
    private FriendInfo m_info;
    
    private void Awake()
    {
        UIEventListener.Get(btnSendStamina).onClick = OnClickFunction;
        UIEventListener.Get(btnRequestStamina).onClick = OnClickFunction;
    }

	private void Start()
	{
	}

	private void Update()
	{
	}

    /// <summary>
    /// The result is negative once the expiry has passed. For example, an expiry of 10:05 against a
    /// server time of 10:00 gives five minutes.
    /// </summary>
    private TimeSpan GetUpdateRemainTime(DateTime dtExpireDate)
    {
        TimeSpan tsRemain = (TimeSpan)(dtExpireDate - BKNetwork.Instance.ServerTime);
        
        return tsRemain;
    }
    
    public void Play(FriendInfo info, RewardType rewardType)
    {
        m_info = info;
        m_RewardType = rewardType;
        
        LoadProfile();
        
        m_LbName.text = info.name;
        m_texFlag.mainTexture = AccountInfoManager.LoadFlagTexture(info.countryCode);
        
        // For each pair exactly one variant is active. The send and request checks are
        // independent, so both can be off at once.
        if (GiftBoxManager.Instance.CanSendStamina(m_info.uid))
        {
            btnSendStamina.SetActive(true);
            btnSendStaminaOff.SetActive(false);
        }
        else
        {
            btnSendStamina.SetActive(false);
            btnSendStaminaOff.SetActive(true);
        }


        if (GiftBoxManager.Instance.CanReqStamina(m_info.uid))
        {
            btnRequestStamina.SetActive(true);
            btnRequestStaminaOff.SetActive(false);
        }
        else
        {
            btnRequestStamina.SetActive(false);
            btnRequestStaminaOff.SetActive(true);
        }
    }
	
	/// <summary>
	/// Only Facebook-login friends get an asynchronous picture request. Every other friend gets the
	/// default texture at once.
	/// </summary>
	private void LoadProfile()
	{
		if(m_info.isFacebookLogin)
		{
			FacebookManager.Instance.GetUserProfileTexture(m_info.facebookId, GetUserProfileTextureCallback);
		}
		else
		{
			m_texProfile.mainTexture = AccountInfoManager.Instance.DefaultProfileTexture;
		}
	}
	
	private void GetUserProfileTextureCallback(bool success, Texture2D texture)
	{
		if (success && m_texProfile != null)
		{
			m_texProfile.mainTexture = texture;
		}
	}

	private void OnClickFunction(GameObject go)
	{
        if (go == this.btnSendStamina)
        {
            UIPopupPanelManager.Instance.SetInputDefenceBlackBack(true, 30.0f);
            FacebookManager.Instance.SendMsgToFriend(Localization.Get("SendHeartMsg_Title"), Localization.Get("SendHeartMsg_Msg"), m_info.facebookId, OnSendMsgToComplete);
        }
		else if(go == this.btnRequestStamina)
		{
			UIPopupPanelManager.Instance.SetInputDefenceBlackBack(true, 30.0f);
            FacebookManager.Instance.SendMsgToFriend(Localization.Get("ReqHeartMsg_Title"), Localization.Get("ReqHeartMsg_Msg"), m_info.facebookId, OnReqMsgToComplete);
		}
	}
    /// <summary>
    /// Unlike the chip row, this does not check inviteIds, so any successful send triggers the gift
    /// request.
    /// </summary>
    private void OnSendMsgToComplete(bool success, string[] inviteIds)
    {
        if (success)
        {
            BKNetwork.Instance.SetUpdateSendItemAckDelegate(UpdateSendStaminaAckDelegate);
            BKNetwork.Instance.GiftBoxSendReq(m_info.uid, m_RewardType, -1);
        }
        else
        {
            UIPopupPanelManager.Instance.CloseTouchDefence();
        }
    }
    private void OnReqMsgToComplete(bool success, string[] inviteIds)
    {
        if (success)
        {
            BKNetwork.Instance.SetUpdateReqItemAckDelegate(UpdateReqStaminaAckDelegate);
            BKNetwork.Instance.GiftBoxPesterReq(m_info.uid, m_RewardType);
        }
        else
        {
            UIPopupPanelManager.Instance.CloseTouchDefence();
        }
    }
    /// <summary>
    /// The delegate is cleared and the input block closed before the result is checked, so a failed
    /// ack also releases the screen.
    /// </summary>
    private void UpdateSendStaminaAckDelegate(bool bResult,string strUID, DateTime ReqStaminaTime )
    {
        BKNetwork.Instance.SetUpdateSendItemAckDelegate(null);
        UIPopupPanelManager.Instance.CloseTouchDefence();
        
        if (bResult)
        {
            btnSendStamina.SetActive(false);
            btnSendStaminaOff.SetActive(true);

            GiftBoxManager.Instance.SetSendStaminaTime(strUID, ReqStaminaTime);

			PopupUI.Instance.OpenGiftHeart(true);
        }
    }

    /// <summary>
    /// This mirrors the send ack, but it clears the request delegate and stores the request time.
    /// </summary>
    private void UpdateReqStaminaAckDelegate(bool bResult,string strUID, DateTime ReqStaminaTime)
    {
        BKNetwork.Instance.SetUpdateReqItemAckDelegate(null);
        UIPopupPanelManager.Instance.CloseTouchDefence();

        if (bResult)
        {
            btnRequestStamina.SetActive(false);
            btnRequestStaminaOff.SetActive(true);

            GiftBoxManager.Instance.SetReqStaminaTime(strUID, ReqStaminaTime); 

			PopupUI.Instance.OpenGiftHeart(false);
        }
    }
}
