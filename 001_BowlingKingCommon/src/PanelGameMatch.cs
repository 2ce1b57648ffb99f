/*
 * Popup for an incoming friend match: on opening it reads the opponent held by
 * PlayWithFriendManager and closes at once if there is none; otherwise it fills the label with the
 * opponent's name, shows a default picture and replaces it with a Facebook picture if one loads. A
 * coroutine closes the panel after the configured FriendOnlineTime.
 */
using UnityEngine;
using System.Collections;

public class PanelGameMatch : UIPopupPanel {
    public UITexture texProfile;
    public UILabel labelText;

    protected override void OnIn(bool isFirstCall) {
        PlayWithFriendManager.OpponentInfo opponent = PlayWithFriendManager.Instance.ReceiveOpponentInfo;
        if(opponent == null) {
            Out();
            return;
        }
        
        this.labelText.text = Localization.Get("PanelGameMatchT_LabelScript", opponent.name);
        
        this.texProfile.mainTexture = AccountInfoManager.Instance.DefaultProfileTexture;
        LoadProfile(opponent.isFacebookLogin, opponent.facebookId);
        
        // Stopping earlier coroutines first keeps a timer left over from a previous opening from
        // closing this one early.
        base.StopAllCoroutines();
        base.StartCoroutine(TimeCheckCoroutine());
    }

    IEnumerator TimeCheckCoroutine() {
        float time = TimeHelper.time;
        float check_time = ShardConfigInfo.Instance.FriendOnlineTime;
        // Polled once per frame against the start time; for example, with FriendOnlineTime 30 and
        // a start at 100, Out runs on the first frame where TimeHelper.time reaches 130.
        while((TimeHelper.time - time) < check_time) {
            yield return null;
        }
        Out();
        yield break;
    }

    void LoadProfile(bool isFacebookLogin, string facebookId) {
        if(isFacebookLogin) {
            if(string.IsNullOrEmpty(facebookId)) {
                this.texProfile.mainTexture = AccountInfoManager.Instance.DefaultFacebookProfileTexture;
            }
            else {
                // The picture arrives through the callback, possibly later; until then the default
                // texture set in OnIn stays visible.
                FacebookManager.Instance.GetUserProfileTexture(facebookId, GetUserProfileTexture);
            }
        }
        else {
            this.texProfile.mainTexture = AccountInfoManager.Instance.DefaultProfileTexture;
        }
    }

    void GetUserProfileTexture(bool success, Texture2D texture)
    {
        if (success) {
            this.texProfile.mainTexture = texture;
        }
        else {
            this.texProfile.mainTexture = AccountInfoManager.Instance.DefaultProfileTexture;
        }
    }
}
