/*
 * Places the chip balloon marker along a track by how far the player's chip count has progressed
 * through the grades from Bronze to RoyalDiamond, and shows the chip count.
 */
using UnityEngine;
public class PanelPopupMyProfileGrade : MonoBehaviour
{
    // inspector
    //***********************************************************************
    public Transform chipBalloonObject;
    public Transform chipBalloonStartPosition;
    public Transform chipBalloonEndPosition;
    public UILabel labelChip;


    // Process
    //***********************************************************************
    public void Play()
    {
        float gauge = AccountInfoManager.Instance.GetGradeGauge01(AccountManager.Instance.Chip, CommonDefine.UserGrade.Bronze, CommonDefine.UserGrade.RoyalDiamond);

        // Linear interpolation in local space: a gauge of 0 puts the balloon at the start marker,
        // 1 puts it at the end, and 0.5 puts it midway.
        chipBalloonObject.localPosition = (chipBalloonEndPosition.localPosition - chipBalloonStartPosition.localPosition) * gauge + chipBalloonStartPosition.localPosition;

        labelChip.text = Localization.instance.Get("Number", new object[] { AccountManager.Instance.Chip });
    }

}
