/*
 * Shows the sprite and display name of a given goal grade, both looked up from AccountInfoManager.
 */
using UnityEngine;

public class PanelStageSelectStageSlotLocker : MonoBehaviourObject
{
	public UISprite			spriteGrade;
	public UILabel			labelGrade;
    
  	public void Play(CommonDefine.UserGrade goalGrade)
    {
		spriteGrade.spriteName = AccountInfoManager.Instance.GetGradeSpriteName(goalGrade);
		labelGrade.text = AccountInfoManager.Instance.GetGradeName(goalGrade);
	}
}
