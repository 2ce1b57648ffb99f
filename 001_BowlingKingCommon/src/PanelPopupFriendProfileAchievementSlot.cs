/*
 * Shows one achievement icon. Play hides the icon, starts downloading it and names the object from
 * the negated sort value, so sort 5 gives -005. The callback reveals the icon only on a successful
 * download that has a texture.
 */
using UnityEngine;


public class PanelPopupFriendProfileAchievementSlot : MonoBehaviour
{

	public UITexture texIcon = null;
	public void Play (AchievementInfo info)
	{
		texIcon.gameObject.SetActive (false);
		WWWManager.Instance.LoadWWWAsync (info.iconUrl, true, false, OnIconTextureCallback);
		gameObject.name =  string.Format ("{0:000}", -info.sort);
	}

	private void OnIconTextureCallback (WWWManager.WWWObject wwwObject)
	{
		if (null != texIcon && WWWManager.IsSuccessWWWObject (wwwObject) && null != wwwObject.Texture) {
			texIcon.gameObject.SetActive (true);
			texIcon.mainTexture = wwwObject.Texture;
		}
	}
}
