/*
 * Shows up to four randomly chosen friends as clickable profile slots in a grid. Play clones a
 * hidden template slot for each picked friend, hands it the FriendInfo and repositions the grid.
 * Update rebuilds the list once friend data exists but no slots were made yet, such as when Play
 * ran before friends arrived.
 */
using UnityEngine;
using System.Collections.Generic;

public class PanelMainMenuFriendsPicture : MonoBehaviourObject
{
	public UIGrid uiGrid;
	public GameObject originalSlot;
	public GameObject[] objHaveFriends;
	
	private const int slotCountMax = 4;
	
	private List<GameObject> m_listSlot = new List<GameObject>();
	
	void Update()
	{
		// This keeps retrying each frame while there are no slots. It stops as soon as at least
		// one slot has been built.
		if(m_listSlot.Count == 0 && FriendManager.Instance.FriendInfos.Count > 0)
		{
			UpdateFriendList();
		}
	}
	
	public void Play()
	{
		SetActive(true);
		
		originalSlot.SetActive(false);
		UpdateFriendList();
	}
	
	public void Stop()
	{
		SetActive(false);
	}
	
	private void UpdateFriendList()
	{
		// DestroyImmediate removes the old slots at once, so the grid Reposition later in this
		// same call lays out only the new ones.
		foreach(GameObject obj in m_listSlot)
			DestroyImmediate(obj);
		m_listSlot.Clear();
		
		List<FriendInfo> list = new List<FriendInfo>(FriendManager.Instance.FriendInfos);	
		int slotCount = Mathf.Min(list.Count, slotCountMax);
		if(slotCount == 0)
		{
			foreach(GameObject obj in objHaveFriends)
				obj.SetActive(false);
			
			return;
		}
		else
		{
			foreach(GameObject obj in objHaveFriends)
				obj.SetActive(true);
		}
		
		// Picks without replacement: each chosen friend is removed from the copy. With six
		// friends, four distinct ones are drawn; with two, both are shown.
		for(int i=0; i<slotCount; i++)
		{
			FriendInfo info = list[Random.Range(0, list.Count)];
			list.Remove(info);
			
			MakeSlot(info);
		}
		
		uiGrid.Reposition();
	}
		
	private void MakeSlot(FriendInfo info)
	{
		// The template is hidden in Play, so each clone must be activated explicitly.
		GameObject obj = GameObject.Instantiate(originalSlot) as GameObject;
		obj.SetActive(true);
		
		PanelMainMenuFriendsPictureSlot script = obj.GetComponent<PanelMainMenuFriendsPictureSlot>();
		script.Play(info);
		
		Utility.SetParentSaveChildLocalTranform(uiGrid.transform, obj.transform);
		m_listSlot.Add(obj);
	}	
}
