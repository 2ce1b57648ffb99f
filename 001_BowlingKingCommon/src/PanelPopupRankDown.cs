/*
 * Popup that shows a change of the player's grade: the last grade and the current grade, each with
 * a localized name and sprite. SetChangeGrade must be called before the popup opens, because OnIn
 * only reads the stored grades.
 */
using UnityEngine;
public class PanelPopupRankDown : UIPopupPanel
{
    // UI
    //***********************************************************************
    public UILabel labelHead;
    public UILabel labelInfo;

    //***********
    public UILabel labelCurrentGrade;
    public UISprite spriteCurrentGrade;

    //***********
    public UILabel labelLastGrade;
    public UISprite spriteLastGrade;

    // Data
    //***********************************************************************
    private CommonDefine.UserGrade m_lastGrade;
    private CommonDefine.UserGrade m_currentGrade;


    // Life cycle
    //***********************************************************************
    protected override void OnIn(bool isFirstCall)
    {
        labelHead.text = Localization.instance.Get("PopupRankDown_Head");
        labelInfo.text = Localization.instance.Get("PopupRankDown_Info");

        labelCurrentGrade.text = Localization.instance.Get("PopupRankDown_CurrentGrade", new object[] { AccountInfoManager.Instance.GetGradeName(m_currentGrade) });
        spriteCurrentGrade.spriteName = AccountInfoManager.Instance.GetGradeSpriteName(m_currentGrade);

        labelLastGrade.text = Localization.instance.Get("PopupRankDown_LastGrade", new object[] { AccountInfoManager.Instance.GetGradeName(m_lastGrade) });
        spriteLastGrade.spriteName = AccountInfoManager.Instance.GetGradeSpriteName(m_lastGrade);
    }

    // Process
    //***********************************************************************
    public void SetChangeGrade(CommonDefine.UserGrade from, CommonDefine.UserGrade to)
    {
        // from is the grade before the change and fills the last-grade widgets; to fills the
        // current-grade widgets.
        m_lastGrade = from;
        m_currentGrade = to;
    }
}
