/*
 * Fills one player card with a name, a flag and a profile picture. The default profile is set
 * first, so something shows while a Facebook picture loads through the callback.
 */
using UnityEngine;

public class PanelChallengeAcceptPlayer : MonoBehaviour {

	public UITexture	texProfile;
	public UITexture	texFlag;
	public UILabel		labelName;

	public void Play(bool isMe, string uid, string name, bool isFacebookLogin, string facebookId, string countryCode)
	{
		texProfile.mainTexture = AccountInfoManager.Instance.DefaultProfileTexture;

	    LoadProfile(isMe, isFacebookLogin, facebookId);
		labelName.text = name;
		texFlag.mainTexture = AccountInfoManager.LoadFlagTexture(countryCode);
	}

	void LoadProfile(bool isMe, bool isFacebookLogin, string facebookId)
	{
		if(isMe)
		{
			texProfile.mainTexture = AccountManager.Instance.ProfileTexture;
		}
		else
		{
			// For other players, a Facebook user with an ID has the picture fetched
			// asynchronously. An empty ID gets the Facebook default, and a non-Facebook user gets
			// the plain default.
			if(isFacebookLogin)
			{
				if(string.IsNullOrEmpty(facebookId))
				{
					texProfile.mainTexture = AccountInfoManager.Instance.DefaultFacebookProfileTexture;
				}
				else
				{
					FacebookManager.Instance.GetUserProfileTexture(facebookId, GetUserProfileTexture);
				}
			}
			else
			{
				texProfile.mainTexture = AccountInfoManager.Instance.DefaultProfileTexture;
			}
		}
	}

	void GetUserProfileTexture(bool success, Texture2D texture)
	{
		if(success)
		{
			texProfile.mainTexture = texture;
		}
		else
		{
			texProfile.mainTexture = AccountInfoManager.Instance.DefaultProfileTexture;
		}
	}
}
