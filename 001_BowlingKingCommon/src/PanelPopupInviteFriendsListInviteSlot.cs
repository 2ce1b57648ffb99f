/*
 * Shows one invitable Facebook friend with a picture, a name and the invite reward chip amount,
 * and sends an invite for just that friend when its button is clicked. The owning list injects a
 * completion delegate and then calls Play; successful results are passed on to that delegate and
 * failures are dropped.
 */
using UnityEngine;
using System.Collections.Generic;

public class PanelPopupInviteFriendsListInviteSlot : MonoBehaviour
{
    /// <summary>
    /// Matches OnInviteFriendComplete, which is handed to FacebookManager.InviteFriend, so results
    /// can be forwarded unchanged.
    /// </summary>
    public delegate void InviteFriendCompleteDelegate(bool success, string[] inviteIds, List<string> listOverlapFacebookIDs);

    public UILabel labelRewardChip = null;
    public UITexture texPicture = null;         // 페이스북 프로필 이미지.
    public UILabel lblUsername = null;            // 친구 이름.
    
    public GameObject btnInvite = null;
    
    
    PanelPlayWithFriends m_pPanelPlayWithFriends = null;
    PanelPopupInviteFriendsList m_pPanelPopupInviteFriendsList = null;
    FacebookInvitableFriend m_info = null;
    InviteFriendCompleteDelegate m_pInviteFriendCompleteDelegate = null;
    private void Awake()
    {
        UIEventListener.Get(btnInvite).onClick = OnClickFunction;
    }

    void OnDestroy()
    {
        if (m_info != null)
        {
            // Stops the picture request Play may have started, keyed by the picture URL, so it
            // does not keep running for a destroyed slot; the call also happens when the default
            // picture was used.
            WWWManager.Instance.StopWWW(WWWManager.MakePrivateKey(m_info.pictureUrl));
        }
    }
    
    public void SetInviteFriendCompleteDelegate(InviteFriendCompleteDelegate pInviteFriendCompleteDelegate)
    {
        m_pInviteFriendCompleteDelegate = pInviteFriendCompleteDelegate;
    }

    public void Play(FacebookInvitableFriend info)
    {
        m_info = info;

        if (info.isDefaultPicture == true)
        {
            texPicture.mainTexture = AccountInfoManager.Instance.DefaultFacebookProfileTexture;
        }
        else
        {
            WWWManager.Instance.LoadWWWAsync(info.pictureUrl,
                OnUserProfileTextureDelegate);
        }
        lblUsername.text = info.name;

        // Formatted with group separators, e.g. 5000 shows as 5,000 under an English culture.
        labelRewardChip.text = string.Format("{0:n0}", ShardConfigInfo.Instance.InviteRewardChip);

        // The GameObject is renamed to the invite token, which the list uses to sort the grid and
        // to find this slot after an invite.
        name = info.inviteToken;
    }

    void OnClickFunction(GameObject go)
    {
        // 초대 버튼.
        if (go == btnInvite)
        {
            // Nothing is sent before Play has set the friend.
            if (m_info != null)
                FacebookManager.Instance.InviteFriend(Localization.Get("FacebookInvite_Message1"), new string[] { m_info.inviteToken }, OnInviteFriendComplete);
        }
    }

    void OnUserProfileTextureDelegate(WWWManager.WWWObject wwwObject)
    {
        if (WWWManager.IsSuccessWWWObject(wwwObject))
        {
            texPicture.mainTexture = wwwObject.Texture;
        }
    }
    
    void OnInviteFriendComplete(bool success, string[] inviteIds, List<string> listOverlapFacebookIDs)
    {
        // 정상적으로 초대 했을 때.
        if (success == true)
        {
            if (m_pInviteFriendCompleteDelegate != null)
                m_pInviteFriendCompleteDelegate(success, inviteIds, listOverlapFacebookIDs);
        }
    }
}
