/*
 * Shows one achievement icon. Play hides the icon, starts an async load of its URL and names the
 * slot from the negated sort value (5 gives "-005"). The callback reveals the icon only after a
 * successful load with a texture.
 */
using UnityEngine;


public class PanelPopupMyProfileAchievementSlot : MonoBehaviour
{
    public UITexture texIcon;

	public void Play(AchievementInfo info)
	{
		texIcon.gameObject.SetActive( false );
		WWWManager.Instance.LoadWWWAsync(info.iconUrl, true, false, OnIconTextureCallback);
		gameObject.name = string.Format( "{0:000}", -info.sort );
	}

	void OnIconTextureCallback(WWWManager.WWWObject wwwObject)
	{
		if (texIcon != null && WWWManager.IsSuccessWWWObject(wwwObject) && wwwObject.Texture != null)
		{
			texIcon.gameObject.SetActive(true);
			texIcon.mainTexture = wwwObject.Texture;
		}
	}
}
