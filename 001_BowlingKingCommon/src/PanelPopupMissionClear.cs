/*
 * Shows the mission clear popup. A reward banner is at the top, and a progress bar below it has
 * one reward slot placed at each mission step. Each opening destroys the previous slots and
 * rebuilds them from MissionManager's reward list, highlighting the slot whose sequence matches
 * the current progress.
 */
using UnityEngine;
using System.Collections.Generic;

public class PanelPopupMissionClear : UIPopupPanel
{
    public GameObject goProgressGraph;
    public UISprite spriteProgressBar;
    public GameObject rewardSlot;

    public Transform transProgressStart;
    public Transform transProgressEnd;

    // 상단 UI
    public PanelPopupMissionClearReward clearReward;

    public GameObject btnGetReward;

    int m_currentProgress = 0;
    int m_rewardCount = 0;
    /// <summary>
    /// Clones created by MakeRewardSlot. They are kept so the next opening can destroy them before
    /// building new ones.
    /// </summary>
    private List<GameObject> m_listRewardSlot = new List<GameObject>();

    void Awake()
    {
        // The template slot stays hidden and is used only as a source for Instantiate.
        rewardSlot.SetActive(false);
        UIEventListener.Get(btnGetReward).onClick = OnClickFunction;
    }

    protected override void OnIn(bool isFirstCall)
    {
        UpdateClearReward();

        ClearRewardSlot();

        m_currentProgress = MissionManager.Instance.CurrentProgress;
        MissionRewardInfo[] missionReward = MissionManager.Instance.MissionRewardInfos();

        m_rewardCount = missionReward.Length;
        // Sequences start at 1, so the fill runs from the first step to the last. For example,
        // progress 3 of 5 rewards gives (3 - 1) / (5 - 1) = 0.5. Clamp01 keeps out-of-range
        // progress between empty and full.
        spriteProgressBar.fillAmount = Mathf.Clamp01(((float)m_currentProgress - 1) / ((float)m_rewardCount - 1));
        foreach (MissionRewardInfo info in missionReward)
        {
            MakeRewardSlot(info);
  	    }
    }

    private void UpdateClearReward()
    {
        clearReward.Play(MissionManager.Instance.CurrentRewardInfo());
    }



    // 보상 슬롯 초기화
    private void ClearRewardSlot()
    {
        foreach (GameObject slot in m_listRewardSlot)
        {
            // DestroyImmediate removes the old slots at once, before new ones are built in the
            // same call.
            DestroyImmediate(slot);
        }
        m_listRewardSlot.Clear();
    }

    // 보상 슬롯 생성
    private void MakeRewardSlot(MissionRewardInfo info)
    {
        GameObject newGameObject = (GameObject)Instantiate(rewardSlot);
        newGameObject.SetActive(true);
        PanelPopupMissionClearRewardSlot slotComponent = newGameObject.GetComponent<PanelPopupMissionClearRewardSlot>();

        // Uses the same weighting as the progress bar. Sequence 1 sits at transProgressStart,
        // sequence m_rewardCount sits at transProgressEnd, and the rest are spaced evenly between
        // them.
        float _Weight = ((float)info.sequence - 1) / ((float)m_rewardCount - 1);
        newGameObject.transform.localPosition = (transProgressEnd.localPosition - transProgressStart.localPosition) * _Weight + transProgressStart.localPosition;
        Utility.SetParentSaveChildLocalTranform(goProgressGraph.transform, newGameObject.transform);
        // Only the slot whose sequence equals the current progress gets its clear ring.
        slotComponent.Play(info, m_currentProgress == info.sequence);
        m_listRewardSlot.Add(newGameObject);
    }

    void OnClickFunction(GameObject go)
    {
        if (go == btnGetReward)
        {
            Out();
        }
    }
}
