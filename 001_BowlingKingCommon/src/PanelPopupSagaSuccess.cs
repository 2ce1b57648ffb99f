/*
 * Stage-clear popup references: three star sprites, star sound and animation, OK button, heart
 * reward, light, title, and a confirm delegate.
 */
using UnityEngine;

/// <summary>
/// 스테이지 클리어시 여는 팝업창
/// </summary>
public class PanelPopupSagaSuccess : UIPopupPanel
{
	//======================================================================================================
	// 팝업창의 포인터
	//======================================================================================================
	public UISprite[]	m_UISpriteStarSlot = new UISprite[3];

	public AudioClip	m_StarSound;
	public Animation	m_AniStar;

	public GameObject	m_btnOk;
	public GameObject	m_RewardHeart;
	public GameObject	m_Light;

	public UISprite		m_imageAnim;
	public UILabel		m_labelTitle;

	/// <summary>
	/// Three entries, matching the three star sprite slots in size.
	/// </summary>
	public float[]		m_fSoundTime = new float[3];

	public delegate void BackButtonClick();					// 확인
	public BackButtonClick OnBackButtonClick = null;
}
