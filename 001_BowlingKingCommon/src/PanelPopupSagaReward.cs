using UnityEngine;

/// <summary>
/// 사가에서 얻을 보상을 표시하는 팝업
/// </summary>
public class PanelPopupSagaReward : UIPopupPanel
{

	public UILabel		m_labelInfo;

	public UILabel		m_LBCount;
	public UISprite		m_SPItem;
	/// <summary>
	/// Texture alternative to the sprite above for the item image.
	/// </summary>
	public UITexture	m_TextItem;

	public Animation	m_AniReward;

	public GameObject	m_btnOK;
}
