/*
 * Lists the weekly challenge rewards as one row per stage and marks the stages already cleared.
 * Each open destroys the previous rows and rebuilds them from the current reward table and
 * challenge state. The first open hides the template that the rows are cloned from.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using BKNetworkFrameworkCS;

public class PanelPopupChallengeReward : UIPopupPanel
{
	public GameObject           originalObject;
	public UITable              uiTable;

    public GameObject m_btnClose;

	List<GameObject>         m_listSlot      = new List<GameObject>();

	void Awake()
	{
	}

	protected override void OnIn(bool isFirstCall)
	{
		if (isFirstCall)
		{
			originalObject.gameObject.SetActive(false);
		}

		MakeRewardSlot();
	}
	void ClearSlot()
	{
		foreach (GameObject obj in m_listSlot)
		{
			DestroyImmediate(obj);
		}
		m_listSlot.Clear();
	}

	void MakeRewardSlot()
	{
		ClearSlot();
        // The reward table depends on an A/B test flag, so opening under a different flag can show
        // a different set of stages.
        var DicWeeklyReward = WeeklyChallengeReward.Instance.GetWeeklyRewardInfos(ABTestManager.Instance.GetChallengeNewRewardEnable);

        // Only the number of challenge-state entries is used. The first that many non-empty reward
        // groups are marked cleared.
        int ClearStageCount = WeeklyChallengeInfo.Instance.DicWeeklyChallengeState.Count;

        int nTempCount = 0;
        foreach (var item in DicWeeklyReward)
        {
            // Empty or null groups are skipped without advancing nTempCount. For example, with 2
            // cleared states, the first two usable groups are marked cleared even if an empty
            // group lies between them.
            if (item.Value == null || item.Value.Count <= 0)
                continue;
            if (item.Value[0] == null)
                continue;

            bool bIsClear = (ClearStageCount > nTempCount);
            // Only the first reward of each group is displayed.
            GameObject slotObj = MakeSlot(item.Value[0], bIsClear);
            m_listSlot.Add(slotObj);

            ++nTempCount;

        }

		uiTable.sorting = UITable.Sorting.None;
		uiTable.Reposition();
	}

	GameObject MakeSlot(WeeklyRewardInfo info, bool bIsClear)
	{
		GameObject slotObj = GameObject.Instantiate(originalObject) as GameObject;
		PanelPopupChallengeRankingRewardSlot script = slotObj.GetComponent<PanelPopupChallengeRankingRewardSlot>();
		slotObj.SetActive(true);
		// Rows are named by zero-padded reward ID, such as "003". The reward ID is also passed as
		// the stage number shown in the row.
		slotObj.name = string.Format("{0:000}", info.nID);

        Utility.SetParentSaveChildLocalTranform(uiTable.transform, slotObj.transform);
        script.Play(bIsClear, info.nID, info);

		return slotObj;
	}
}
