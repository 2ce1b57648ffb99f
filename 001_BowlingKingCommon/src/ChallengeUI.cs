/*
 * Shows and hides the challenge-accept popup together with the cash/chip panel and the stage
 * header. Open takes the stage ID from PlayWithFriendManager.ReceiveStageID and does nothing
 * unless StageInfoManager knows that stage. Close hides all three panels and clears the open flag.
 */
using UnityEngine;
using BKNetworkFrameworkCS;

/// <summary> 챌린지 UI </summary>
public class ChallengeUI : MonoBehaviour
{
    #region Prefab

    public PanelChallengeAccept panelChallengeAccept { get{ return PrefabManager.Instance.panelChallengeAccept; } }
    public PanelCachChip panelCashChip { get{ return PrefabManager.Instance.panelCashChip; } }
    public PanelStageTop panelStageTop { get{ return PrefabManager.Instance.panelStageTop; } }

    #endregion

    /// <summary>
    /// Set only by an Open that finds the stage and cleared by Close. Open does not check it
    /// itself; callers read IsOpen to avoid opening twice.
    /// </summary>
    private bool bIsOpend; //  중복 실행 방지

    //------------------------------------------------------------------------------------------
    private static ChallengeUI s_instance;
    public static ChallengeUI Instance
    {
        get { return s_instance; }
    }

    #region Mono

    private void Awake()
    {
        s_instance = this;
    }

    #endregion //  Mono

    public void Open()
    {
        int stageId = PlayWithFriendManager.Instance.ReceiveStageID;
        if (StageInfoManager.Instance.GetStageInfo(stageId) != null)
        {
            // The header gets the stage ID before the three panels are played as one popup.
            panelStageTop.SetStageId(stageId);
            UIPopupPanelManager.PlayPopup(panelChallengeAccept, panelCashChip, panelStageTop);   
            bIsOpend = true;
        }
    }


    public void Close()
    {        
        bIsOpend = false;
        panelChallengeAccept.Out();
        panelCashChip.Out();
        panelStageTop.Out();
    }

    //  중복실행 체크 [getter]
    public bool IsOpen
    {
        get { return bIsOpend; }
    }

}
