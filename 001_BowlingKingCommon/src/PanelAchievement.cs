/*
 * Shows an achievement popup with its description and an icon fetched by URL. The icon stays
 * hidden until the download succeeds and returns a texture. IsPopup is true from this component's
 * OnEnable until its OnDisable.
 */
using UnityEngine;

public class PanelAchievement : UIPopupPanel {
	private static bool m_bIsPopup = false;
	
	public UITexture texIcon = null;
	public UILabel labelName = null;
	
	public void Play(AchievementInfo info)
	{
		texIcon.gameObject.SetActive(false);
		
		WWWManager.Instance.LoadWWWAsync(info.iconUrl, true, false, OnIconTextureCallback);
		labelName.text = info.description;
		
		In();
	}
	
	void OnIconTextureCallback(WWWManager.WWWObject wwwObject)
	{
		// texIcon is checked because the download can finish after the panel is gone.
		if(texIcon != null && WWWManager.IsSuccessWWWObject(wwwObject)) {
			if(wwwObject.Texture != null) {
				texIcon.gameObject.SetActive(true);
				texIcon.mainTexture = wwwObject.Texture;
			}
		}
	}
	
	public static bool IsPopup
	{
		get { return m_bIsPopup; }
	}
	
	void OnEnable()
	{
		m_bIsPopup = true;
	}
	
	void OnDisable()
	{
		m_bIsPopup = false;
	}
}
