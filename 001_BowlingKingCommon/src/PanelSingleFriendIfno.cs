/*
 * Shows a friend's profile picture fetched through FacebookManager and sends a gift-box info
 * request when its own object is clicked. SetProfile ignores an empty id, and the texture is
 * applied only on success with texPicture assigned. SetBtnOnOff makes the object clickable or not
 * by enabling or disabling its BoxCollider.
 */
using UnityEngine;

public class PanelSingleFriendIfno : MonoBehaviour
{
    public UITexture texPicture;

    private void Awake()
    {
        UIEventListener.Get(gameObject).onClick = OnClickFunction;
    }

    void Start()
    {

    }

    void Update()
    {

    }


    public void SetProfile(string strFacebookUID)
    {
        if (string.IsNullOrEmpty(strFacebookUID) == true) return;

        // FaceBook Target
        FacebookManager.Instance.GetUserProfileTexture(strFacebookUID, OnUserProfileTextureDelegate);
    }

    public void SetBtnOnOff(bool bOn)
    {
        // Requires a BoxCollider on this same object.
        BoxCollider BoxCollider = GetComponent<BoxCollider>();
        BoxCollider.enabled = bOn;
    }

    private void OnUserProfileTextureDelegate(bool success, Texture2D texture)
    {
        if (success == true && texPicture != null)
        {
            texPicture.mainTexture = texture;
        }
    }

    private void OnClickFunction(GameObject go)
    {
        if (go == gameObject)
        {
            BKNetwork.Instance.GiftBoxInfoReq(false, true);
        }
    }
}
