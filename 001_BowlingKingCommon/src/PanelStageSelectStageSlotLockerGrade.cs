/*
 * Shows a grade's sprite and moves this object to the given local position.
 */
using UnityEngine;

public class PanelStageSelectStageSlotLockerGrade : MonoBehaviourObject
{
	public UISprite	spriteGrade;
    
  	public void Play(CommonDefine.UserGrade grade, Vector3 position)
    {
		spriteGrade.spriteName = AccountInfoManager.Instance.GetGradeSpriteName(grade);

		_localPosition = position;
    }
}
