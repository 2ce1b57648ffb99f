/*
 * Shows one search result. Play sets the country flag and requests the profile picture only when
 * the player has a Facebook UID, choosing the Facebook mark or the plain background to match. It
 * hides the add-friend button for existing friends and for the player's own PID. Clicking
 * add-friend stores a display name on the parent panel, sends an in-game friend invite and
 * registers a delegate with PopupUI. When that delegate runs, the player is marked as invited and
 * the button is hidden.
 */
using UnityEngine;

public class PanelPopupSearchNewPlayerSlot : MonoBehaviour
{
    public UITexture texFlag = null;
    public UITexture texPicture = null;
    public GameObject goFacebookMark = null;
    public GameObject goNormalBG = null;
    public UILabel lblUsername = null;
    public GameObject btnAddFriends = null;

    BKNetworkFrameworkCS.CSearchPlayerInfo m_info;
    PanelPopupSearchNew m_panelSearchNew = null;

    // Use this for initialization
    void Awake()
    {
        UIEventListener.Get(btnAddFriends).onClick = OnClickFunction;
    }

    public void Play(BKNetworkFrameworkCS.CSearchPlayerInfo info, PanelPopupSearchNew panelSearchNew)
    {
        m_info = info;
        m_panelSearchNew = panelSearchNew;

        texFlag.mainTexture = AccountInfoManager.LoadFlagTexture(info.strCountryCode);

        bool haveFacebookUID = string.IsNullOrEmpty(info.strFacebookUID) == false;
        if (haveFacebookUID)
        {
            FacebookManager.Instance.GetUserProfileTexture(info.strFacebookUID, OnUserProfileTextureDelegate);
        }
        goFacebookMark.SetActive(haveFacebookUID);
        goNormalBG.SetActive(!haveFacebookUID);

        lblUsername.text = UIUtility.SetLabelTextPossible(lblUsername, info.strNickName, info.strUID);

        bool isFriend = FriendManager.Instance.IsFriend(info.i32PID);
        bool isMyId = (AccountManager.Instance.PID == info.i32PID);
        btnAddFriends.SetActive(!isFriend && !isMyId);
        // The UID becomes the object name, which the parent grid's alphabetic sort orders by.
        gameObject.name = string.Format("{0}", info.strUID);
    }

    void OnClickFunction(GameObject go)
    {
        if (go == btnAddFriends)
        {
            string name = string.Empty;
            // Players without a Facebook UID are named by their UID, and all others by their
            // nickname.
            if (string.IsNullOrEmpty(m_info.strFacebookUID))
                name = m_info.strUID;
            else
                name = m_info.strNickName;

            m_panelSearchNew.AddUserName = name;
            BKNetwork.Instance.InviteInGameFriendReq(m_info.i32PID);
            PopupUI.Instance.SetAddFriendRequestDelegate(OnAddFriendRequest);
        }
    }

    void OnUserProfileTextureDelegate(bool success, Texture2D texture)
    {
        // texPicture is checked because the texture arrives asynchronously, after Play has
        // returned.
        if (success && texPicture != null)
        {
            texPicture.mainTexture = texture;
        }
    }

    void OnAddFriendRequest()
    {
        FriendManager.Instance.InvitedFriend(m_info.i32PID);
        btnAddFriends.SetActive(false);
    }
}
