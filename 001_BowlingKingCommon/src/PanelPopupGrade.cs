/*
 * Shows the player's grade, grade name and chip count, and places a chip balloon along the gauge,
 * all once when the popup opens. The OK button closes it.
 */
using UnityEngine;

public class PanelPopupGrade : UIPopupPanel
{
	public UISprite spriteGrade;
	public UILabel labelGrade;
	public UILabel labelChip;
	public Transform chipBalloonObject;
	public Transform chipBalloonStartPosition;
	public Transform chipBalloonEndPosition;
	public GameObject btnOK;

	private void Awake()
	{
		UIEventListener.Get(btnOK).onClick = OnClickFunction;
	}

	protected override void OnIn(bool isFirstCall)
	{
		CommonDefine.UserGrade grade = AccountManager.Instance.CurrentUserGrade;
		spriteGrade.spriteName = AccountInfoManager.Instance.GetGradeSpriteName(grade);
		labelGrade.text = AccountInfoManager.Instance.GetGradeName(grade);
		labelChip.text = Localization.instance.Get("Number", AccountManager.Instance.Chip);

		float gauge01 = AccountInfoManager.Instance.GetGradeGauge01(AccountManager.Instance.Chip, CommonDefine.UserGrade.Bronze, CommonDefine.UserGrade.RoyalDiamond);
		// Only the world x is interpolated, so y and z stay as laid out: gauge01 of 0.5 puts x
		// halfway between the markers. The values are not refreshed while the popup is open.
		float balloon_x = (chipBalloonEndPosition.position.x - chipBalloonStartPosition.position.x) * gauge01 + chipBalloonStartPosition.position.x;
		chipBalloonObject.position = new Vector3(balloon_x, chipBalloonObject.position.y, chipBalloonObject.position.z);
	}

	void OnClickFunction(GameObject go)
	{
		if(go == btnOK)
		{
			Out();
		}
	}
}
