/*
 * Shows last week's Bowling Rush results. Each time the popup opens, it destroys the previous
 * rows, sorts the stored history list by rank ascending, and clones the hidden template row once
 * per entry. The grid then lays the rows out by name.
 */
using UnityEngine;
using BKNetworkFrameworkCS;
using System.Collections.Generic;

public class PanelBowlingRushLastWeekResult : UIPopupPanel {
	[SerializeField]
	private GameObject m_btnExit;

	// list
	[SerializeField] private GameObject m_obContent;
	[SerializeField] private UIGrid		m_grid;

	// recycle
	private List<GameObject> m_arrContents = new List<GameObject>();

	void Awake () {
		UIEventListener.Get(m_btnExit).onClick += onClickExit;
	}

	// Use this for initialization
	void Start () {
	}

	protected override void OnIn(bool isFirstCall) {
		UpdateRank();
	}

	protected override void OnOut() {
		
	}

	/// <summary>
	/// Orders by ascending rank, so rank 1 comes before rank 5. Equal ranks return 0, and List.Sort
	/// is unstable, so tied entries may come out in any order.
	/// </summary>
	public int compare(CRankingUserHistory x, CRankingUserHistory y) {
		if (x.Ranking > y.Ranking) {
			return 1;
		} else if (x.Ranking < y.Ranking) {
			return -1;
		}
		return 0;
	}

	private void UpdateRank() {
		foreach (GameObject go in m_arrContents) {
			DestroyImmediate(go);
		}
		m_arrContents.Clear();
		m_obContent.SetActive(false);

		List<CRankingUserHistory> rankDatas = RankManager.Instance.GetLastRankingList(RankingType.BowlingRush);
		if (rankDatas != null) {
			// Sorts the returned list in place before the rows are built, so each row index
			// matches rank order.
			rankDatas.Sort(compare);
			int count = rankDatas.Count;
			for (int i = 0; i < count; i++) {
				GameObject contentObj = Instantiate(m_obContent) as GameObject;
				// Two-digit names keep alphabetic order equal to sorted order for up to 100 rows.
				contentObj.name = "Content" + i.ToString("D2");
				contentObj.transform.parent = m_obContent.transform.parent;
				contentObj.transform.localScale = Vector3.one;
				contentObj.transform.localPosition = Vector3.zero;
				contentObj.SetActive(true);
				m_arrContents.Add(contentObj);

				// item
				PanelBowlingRushLastWeekResultContent item = contentObj.GetComponentInChildren<PanelBowlingRushLastWeekResultContent>();
				if (item != null) {
					item.initialize(rankDatas[i]);
				}
			}
		}
		m_grid.sorting = UIGrid.Sorting.Alphabetic;
		m_grid.Reposition();
	}

	#region Callback
	void onClickExit(GameObject go) {
		Out();
	}
	#endregion
}
