/*
 * Fills the result screen's own-player card from AccountManager when Play is called, and hides the
 * national-player marker when that object is assigned. Tapping the profile button opens the
 * player's own profile popup.
 */
using UnityEngine;

public class PanelSingleResultMeProfile : MonoBehaviour
{
	public UITexture texProfile;
	public UILabel labelName;
	public UILabel labelLevel;
	public UITexture texFlag;
	public UnityEngine.GameObject btnProfile;
	public UnityEngine.GameObject nationalPlayer;

	void Awake()
	{
		UIEventListener.Get(btnProfile).onClick = OnClickFunction;
	}

	public void Play()
	{
		labelName.text = UIUtility.SetLabelTextPossible(labelName, AccountManager.Instance.Name, AccountManager.Instance.UID);
		labelLevel.text = AccountManager.Instance.Level.ToString();
		texFlag.mainTexture = AccountInfoManager.LoadFlagTexture(AccountManager.Instance.CountryCode);
		texProfile.mainTexture = AccountManager.Instance.ProfileTexture;
		if( nationalPlayer != null )
			nationalPlayer.SetActive(false);
	}

	void OnClickFunction(GameObject go)
	{
		if( go == btnProfile )
		{
			PopupUI.Instance.OpenMyProfilePopup();
		}
	}
}
