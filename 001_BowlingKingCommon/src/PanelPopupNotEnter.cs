/*
 * Popup shown when the player's grade doesn't allow entry to a stage. It shows the player's grade
 * and the range of grades the stage accepts, and picks its texts by whether the player is above
 * the stage's top grade. SetStage must be called before the popup opens, because OnIn and
 * IsUserHigh look the stage up by m_stageId.
 */
using UnityEngine;
public class PanelPopupNotEnter : UIPopupPanel
{
    public UILabel labelHead;

    public UILabel labelPlayerRank;
    public UISprite spritePlayerRank;
    public UISprite[] spriteAvailableRanks;

    public UILabel labelAvailableRankInfo;


    // Data
    //***********************************************************************
    private int m_stageId;

    // Life cycle
    //***********************************************************************
    protected override void OnIn(bool isFirstCall)
    {
        labelPlayerRank.text = AccountInfoManager.Instance.GetGradeName(AccountManager.Instance.CurrentUserGrade);
        spritePlayerRank.spriteName = AccountInfoManager.Instance.GetGradeSpriteName(AccountManager.Instance.CurrentUserGrade);

        StageInfo stageInfo = StageInfoManager.Instance.GetStageInfo(m_stageId);

        for (int i = 0, size = spriteAvailableRanks.Length; i < size; ++i)
        {
            // Slot i shows minGrade + i; e.g. with minGrade 2, maxGrade 3 and four sprites, slots
            // 0 and 1 show grades 2 and 3 and slots 2 and 3 are hidden.
            CommonDefine.UserGrade grade = (CommonDefine.UserGrade)((int)stageInfo.minGrade + i);
            if ((int)grade > (int)stageInfo.maxGrade)
            {
                spriteAvailableRanks[i].gameObject.SetActive(false);
            }
            else
            {
                spriteAvailableRanks[i].gameObject.SetActive(true);
                spriteAvailableRanks[i].spriteName = AccountInfoManager.Instance.GetGradeSpriteName(grade);
            }
        }

        // A player above maxGrade gets the Low keys; any other player, including one below
        // minGrade, gets the High keys.
        if (IsUserHigh() == true)
        {
            labelHead.text = Localization.instance.Get("PopupNotEnter_Head_Low");
            labelAvailableRankInfo.text = Localization.instance.Get("PopupNotEnter_AvailableRank_Info_Low");
        }
        else
        {
            labelHead.text = Localization.instance.Get("PopupNotEnter_Head_High");
            labelAvailableRankInfo.text = Localization.instance.Get("PopupNotEnter_AvailableRank_Info_High");
        }
    }


    // Process
    //***********************************************************************
    public void SetStage(int id)
    {
        m_stageId = id;
    }

    //***********************************************************************
    private bool IsUserHigh()
    {
        StageInfo stageInfo = StageInfoManager.Instance.GetStageInfo(m_stageId);
        // Grades are compared as enum values, so their order follows their numeric values.
        return AccountManager.Instance.CurrentUserGrade > stageInfo.maxGrade;
    }
}
