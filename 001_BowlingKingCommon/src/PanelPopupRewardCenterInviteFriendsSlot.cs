/*
 * Shows one invitable friend in the reward center list. Play binds the invite button, fills in the
 * name and the invite reward amount, and either sets the default profile texture or starts an
 * asynchronous picture download. Clicking invite sends an invite for this friend's token. On
 * success, the parent panel removes the slot by the returned ID, and overlapping IDs start a name
 * lookup behind a touch blocker. OnDisable cancels any pending picture download, keyed by the
 * picture URL.
 */
using UnityEngine;

public class PanelPopupRewardCenterInviteFriendsSlot : MonoBehaviour
{
    public GameObject btnInvite = null;
    public UILabel labelRewardChip = null;
    public UITexture texPicture = null;
    public UILabel lblUsername = null;

    PanelPopupRewardCenter m_panelRewardCenter = null;

    FacebookInvitableFriend m_info;

    void OnDisable()
    {
        // m_info stays null until Play runs, so a slot disabled before Play skips the cancel. The
        // key is built from the same URL that Play passed to LoadWWWAsync.
        if (m_info != null) WWWManager.Instance.StopWWW(WWWManager.MakePrivateKey(m_info.pictureUrl));
    }

    public void Play(FacebookInvitableFriend info, PanelPopupRewardCenter panelRewardCenter)
    {
        UIEventListener.Get(btnInvite).onClick = OnClickFunction;

        m_panelRewardCenter = panelRewardCenter;
        m_info = info;

        if (info.isDefaultPicture)
        {
            texPicture.mainTexture = AccountInfoManager.Instance.DefaultFacebookProfileTexture;
        }
        else
        {
            WWWManager.Instance.LoadWWWAsync(info.pictureUrl, OnUserProfileTextureDelegate);
        }

        lblUsername.text = info.name;
        // {0:n0} adds group separators and drops decimals, so 5000 shows as "5,000" in an en-US
        // culture.
        labelRewardChip.text = string.Format("{0:n0}", ShardConfigInfo.Instance.InviteRewardChip);

        // The object is named after the invite token, the same value InviteToken returns.
        gameObject.name = info.inviteToken;
    }

    void OnClickFunction(GameObject go)
    {
        if (go == btnInvite)
        {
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

    void OnInviteFriendComplete(bool success, string[] inviteIds, System.Collections.Generic.List<string> listOverlapFacebookIDs)
    {
        if (success)
        {
            // Only the first returned ID removes a slot, which matches the single token that
            // OnClickFunction sends.
            if (inviteIds.Length > 0) m_panelRewardCenter.DeleteInviteFriendSlot(inviteIds[0]);
            if (listOverlapFacebookIDs.Count > 0)
            {
                // Touches are blocked with a 7.0 argument, and the overlapping IDs are then passed
                // for a name lookup that reports to PlayWithFriendsUI.GetOverlapInviteUserName.
                PopupUI.Instance.OpenTouchDefence(7.0f);
                FacebookManager.Instance.GetListUserName(listOverlapFacebookIDs, PlayWithFriendsUI.GetOverlapInviteUserName);
            }
            else
            {
                // 어뷰짓을 위해 21명 보다 크거나 같다면 팝업 오픈
                if (AccountManager.Instance.InviteFriendCount >= 21) PopupUI.Instance.OpenMaxInvite(); 
            }
        }
    }

    public string InviteToken
    {
        get
        {
            return m_info.inviteToken;
        }
    }
}
