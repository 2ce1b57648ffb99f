/*
 * Shows the player's grade sprite, grade name and chip count, and slides a chip balloon between
 * two marker transforms. It draws when opened and then redraws on any update where
 * AccountManager's chip count differs from the last drawn value. The profile button opens the
 * profile popup.
 */
using UnityEngine;

public class PanelMyGrade : UIPopupPanel
{
	public UISprite spriteMyGrade;
	public UILabel labelGrade;
	public Transform chipBalloonObject;
	public Transform chipBalloonStartPosition;
	public Transform chipBalloonEndPosition;
	public UILabel labelChip;
	public GameObject btnProfile;

	/// <summary>
	/// Last chip value drawn. OnUpdate compares it to skip redrawing when nothing has changed.
	/// </summary>
	private long m_lastChip = 0;

	private void Awake()
	{
		UIEventListener.Get(btnProfile).onClick = OnClickFunction;
	}

	protected override void OnIn(bool isFirstCall)
	{
		UpdateGrade(AccountManager.Instance.Chip);
	}

	protected override void OnUpdate()
	{
		if(m_lastChip != AccountManager.Instance.Chip)
		{
			UpdateGrade(AccountManager.Instance.Chip);
		}
	}

	private void UpdateGrade(long chip)
	{
		spriteMyGrade.spriteName = AccountInfoManager.Instance.GetGradeSpriteName(AccountManager.Instance.CurrentUserGrade);
		labelGrade.text = AccountInfoManager.Instance.GetGradeName(AccountManager.Instance.CurrentUserGrade);

		labelChip.text = Localization.instance.Get("Number", chip);

		m_lastChip = chip;

		float gauge01 = AccountInfoManager.Instance.GetGradeGauge01(chip, CommonDefine.UserGrade.Bronze, CommonDefine.UserGrade.RoyalDiamond);
		// Linear interpolation in local space: gauge01 of 0 puts the balloon on the start marker,
		// 1 on the end marker and 0.5 halfway.
		chipBalloonObject.localPosition = (chipBalloonEndPosition.localPosition - chipBalloonStartPosition.localPosition) * gauge01 + chipBalloonStartPosition.localPosition;
	}

	void OnClickFunction(GameObject go)
	{
		if(btnProfile == go)
		{
			PopupUI.Instance.OpenMyProfilePopup();
		}
	}
}
