/*
 * Shows one side of a recent game. The win, lose and draw object sets are toggled first, then a
 * profile picture is chosen.
 */
using UnityEngine;

public class PanelPopupMyProfileLastGameRecordSlotPlayer : MonoBehaviour
{
	public UITexture texProfile;
	public GameObject[] winObject;
	public GameObject[] loseObject;
	public GameObject[] drawObject;

	public void Play(bool isMe, bool isWin, bool isDraw, bool isFacebookLogin, string facebookId, string name)
	{
		foreach (var v in winObject)
		{
			v.SetActive(isWin);
		}

		foreach (var v in loseObject)
		{
			// Lose is shown exactly when neither win nor draw is set.
			v.SetActive(!isWin && !isDraw);
		}

		foreach (var v in drawObject)
		{
			v.SetActive(isDraw);
		}

		// The player's own texture is used as is. A Facebook rival with an ID is fetched
		// asynchronously and set in GetUserProfileTexture. A Facebook rival without an ID gets the
		// default Facebook picture, and anyone else gets the default picture.
		if (isMe)
		{
			texProfile.mainTexture = AccountManager.Instance.ProfileTexture;
		}
		else if (isFacebookLogin)
		{
			if (string.IsNullOrEmpty(facebookId))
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

	void GetUserProfileTexture(bool success, Texture2D texture)
	{
		if (success)
		{
			texProfile.mainTexture = texture;
		}
		else
		{
			// A failed fetch falls back to the generic default picture, not the Facebook one.
			texProfile.mainTexture = AccountInfoManager.Instance.DefaultProfileTexture;
		}
	}
}
