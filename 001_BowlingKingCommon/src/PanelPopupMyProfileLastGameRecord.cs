/*
 * Builds the recent game list. Play destroys the old rows, hides the template and clones one row
 * per entry of LatestGameInfos. It names the rows by index as "000", "001" and so on, then
 * repositions the grid.
 */
using System.Collections.Generic;
using UnityEngine;

public class PanelPopupMyProfileLastGameRecord : MonoBehaviour
{
	public UIGrid uiGrid;
	public GameObject originalObject;
	private List<GameObject> m_listSlot = new List<GameObject>();

	public void Play()
	{
		Clear();
		originalObject.SetActive(false);

		AccountStatisticsManager.LatestGameInfo[] latestGameInfos = AccountStatisticsManager.Instance.LatestGameInfos;
		int sortId = 0;
		foreach (var v in latestGameInfos)
		{
			MakeSlot(v, sortId);
			++sortId;
		}

		uiGrid.Reposition();
	}

	public void OnDisable()
	{
		// Rows are destroyed whenever the panel is disabled, so each Play starts from an empty
		// grid.
		Clear();
	}

	private void Clear()
	{
		foreach (var v in m_listSlot)
		{
			// DestroyImmediate ensures the rows are gone before Reposition runs in the same frame.
			DestroyImmediate(v);
		}
		m_listSlot.Clear();
	}

	private void MakeSlot(AccountStatisticsManager.LatestGameInfo info, int sortId)
	{
		GameObject slot = Instantiate<GameObject>(originalObject);
		slot.SetActive(true);
		Utility.SetParentSaveChildLocalTranform(uiGrid.transform, slot.transform);

		PanelPopupMyProfileLastGameRecordSlot component = slot.GetComponent<PanelPopupMyProfileLastGameRecordSlot>();
		component.Play(info);
		slot.name = string.Format("{0:000}", sortId);

		m_listSlot.Add(slot);
	}
}
