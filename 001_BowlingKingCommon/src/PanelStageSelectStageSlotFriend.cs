/*
 * Shows up to three friend avatars for a stage, picked at random without repeats from
 * FriendManager's users for that stage id. Play clears earlier copies, hides the template slot,
 * clones it once per friend and repositions the grid; Stop only hides the panel.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class PanelStageSelectStageSlotFriend : MonoBehaviourObject
{
	public UIGrid uiGrid;

	public GameObject originalSlot;

	private int m_stageID;

	private List<GameObject> m_listSlot = new List<GameObject>();

	public const int friendSlotMaxCount = 3;

	public void Play(int stageID)
	{
		SetActive(true);
		ClearSlot();
		m_stageID = stageID;
		originalSlot.SetActive(false);
		List<string> list = new List<string>(FriendManager.Instance.GetStageUser(stageID));
		int i = 0;
		// Each draw removes its user and counts toward the three even when its FriendInfo is null,
		// so fewer than three slots can appear.
		while (i < PanelStageSelectStageSlotFriend.friendSlotMaxCount)
		{
			if (list.Count == 0)
			{
				break;
			}
			int index = UnityEngine.Random.Range(0, list.Count);
			FriendInfo friendInfo = FriendManager.Instance.GetFriendInfo(list[index]);
			if (friendInfo != null)
			{
				MakeSlot(friendInfo);
			}
			list.RemoveAt(index);
			i++;
		}
		uiGrid.Reposition();
	}

	public void Stop()
	{
		base.SetActive(false);
	}

	private void ClearSlot()
	{
		using (List<GameObject>.Enumerator enumerator = m_listSlot.GetEnumerator())
		{
			while (enumerator.MoveNext())
			{
				GameObject current = enumerator.Current;
				// DestroyImmediate removes old slots at once, so the Reposition at the end of Play
				// lays out only the new ones.
				UnityEngine.Object.DestroyImmediate(current);
			}
		}
		m_listSlot.Clear();
	}

	private void MakeSlot(FriendInfo info)
	{
		GameObject gameObject = UnityEngine.Object.Instantiate(originalSlot) as GameObject;
		gameObject.SetActive(true);
		PanelStageSelectStageSlotFriendSlot component = gameObject.GetComponent<PanelStageSelectStageSlotFriendSlot>();
		component.Play(info, m_stageID);
		Utility.SetParentSaveChildLocalTranform(uiGrid.transform, gameObject.transform);
		m_listSlot.Add(gameObject);
	}
}
