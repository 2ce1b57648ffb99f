/*
 * Shows one pending friend request: Play stores the info, asks FacebookManager for the profile
 * picture when there is a Facebook id, and starts a coroutine that sets the name once it is
 * updated. The add button opens an accept popup whose accept or decline callback sends the
 * matching network request for that uid and pid.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// 친구 추가 슬롯
/// </summary>
public class PanelPlayWithFriendsAddFriendsSlot : MonoBehaviour
{
    /// <summary>
    /// 프로필 사진
    /// </summary>
	public UITexture				texPicture;
    /// <summary>
    /// 닉네임
    /// </summary>
    public UILabel                  lblUsername;
    /// <summary>
    /// 친구 추가
    /// </summary>
    public GameObject               btnAddFriends;
	FriendInfo 						m_info;



    void Awake()
    {
        // 친구 추가 버튼 이벤트
        UIEventListener.Get(btnAddFriends).onClick = OnClickFunction;
    }

    void OnDisable()
    {
        // Stops the name-waiting coroutine, so a slot re-enabled without Play does not resume it.
        StopAllCoroutines();
    }

    IEnumerator UpdateNameLabel()
    {
        // Waits frame by frame until the name has been updated.
        while(false == m_info.isUpdatedName)
        {
            yield return null;
        }
        lblUsername.text = UIUtility.SetLabelTextPossible(lblUsername, m_info.name, m_info.uid);
    }



    //----------------------------------------------------------------------------------------------
    // PUBLIC
    //----------------------------------------------------------------------------------------------
    public void Play(FriendInfo info)
    {
        m_info = info;

		if(false == string.IsNullOrEmpty(info.facebookId))
		{
			FacebookManager.Instance.GetUserProfileTexture(info.facebookId, OnUserProfileTextureDelegate);
		}
        StartCoroutine(UpdateNameLabel());

        // Names the GameObject with the uid, which the panel uses to find and remove this slot.
        name = string.Format("{0}", info.uid);     // 패널을 닫았다가 다시 열 때 이름을 초기화하자    
    }


    //----------------------------------------------------------------------------------------------
    // PRIVATE
    //----------------------------------------------------------------------------------------------
    void OnClickFunction(GameObject go)
    {
        if(go == btnAddFriends)
        {
            PopupUI.Instance.OpenAcceptFriendRequest(m_info.name, OnAddFriendAccept, OnAddFriendDecline);
        }        
    }

    /// <summary>
    /// 프로필 이미지 받았을 때
    /// </summary>
    void OnUserProfileTextureDelegate(bool success, Texture2D texture)
    {
		// The texture is applied only on success and when the texture widget is assigned.
		if(true == success && null != texPicture)
		{
			texPicture.mainTexture = texture;
		}
    }

    void OnAddFriendAccept()
    {
        BKNetwork.Instance.AcceptInviteInGameFriendReq(m_info.uid, m_info.pid);

    }

    void OnAddFriendDecline()
    {
        BKNetwork.Instance.RefuseInviteInGameFriendReq(m_info.uid, m_info.pid);

    }
}
