/*
 * Popup asking the player to invite Facebook friends, showing a reward or no-reward variant
 * according to ShardConfigInfo. Invite now closes it and opens the Facebook invite list; Close
 * stores the current Utility.DayCount value in PlayerPrefs.
 */
using UnityEngine;

public class PanelPopupInviteFriendsReward : UIPopupPanel
{
    public GameObject goReward = null;
    public GameObject goNoReward = null;
    public GameObject btnInviteNow = null;
    public GameObject btnClose = null;

    void OnClickFunction(GameObject go)
    {
        if (go == btnInviteNow)
        {
            Out();
            PopupUI.Instance.OpenInviteFriendFacebook(true);
        }
        else if (go == btnClose)
        {
            Out();
            // The day is written only when the popup is closed, not when the player goes on to
            // invite.
            PlayerPrefs.SetInt("PlayerPrefs_InviteFriendPopupShowDay", Utility.DayCount());
        }
    }

    private void Awake()
    {
        UIEventListener.Get(btnInviteNow).onClick = OnClickFunction;
        UIEventListener.Get(btnClose).onClick = OnClickFunction;

        bool b = ShardConfigInfo.Instance.CanRecvFacebookInviteReward;
        goReward.SetActive(b);
        goNoReward.SetActive(!b);
    }
}
