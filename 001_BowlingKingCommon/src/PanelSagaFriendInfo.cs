/*
 * Friend profile icon that keeps a Facebook uid and loads its picture through FacebookManager into
 * a texture slot.
 */
using UnityEngine;

/// <summary>
/// 사가 프렌드 팝업
/// </summary>
public class PanelSagaFriendInfo : MonoBehaviourObject
{
	public UITexture m_texPicture;
	
	string m_FacebookUID = string.Empty;
	public string FaceBookUID
	{
		get{ return m_FacebookUID; }
	}
	#region ::Function Set Profile::

	public void SetProfile(string strFacebookUID)
	{
		// A null or empty uid leaves the previous uid and picture untouched.
		if(string.IsNullOrEmpty(strFacebookUID))
			return;

		m_FacebookUID = strFacebookUID;
		//패이스북에서 다운로드
		FacebookManager.Instance.GetUserProfileTexture(strFacebookUID, OnUserProfileTextureDelegate);
	}

	void OnUserProfileTextureDelegate(bool success, Texture2D texture) 
	{
		// A failed download, or a missing texture slot, leaves the current picture.
		if(success && m_texPicture != null)
		{
			m_texPicture.mainTexture = texture;
		}
	}
	#endregion
}
