/*
 * Lists the names of friends who were already invited, with one cloned slot per name under a
 * UITable. SetOverlapInviteUser activates the panel, destroys the previous slots, clones
 * OriginalSlot for each name and repositions the table with sorting turned off.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class PanelPopupAlreadyInvitedFriendsList : UIPopupPanel
{
    public UnityEngine.GameObject OriginalSlot;

    public UITable UiTable;

    private List<UnityEngine.GameObject> m_listSlots = new List<UnityEngine.GameObject>();

    protected override void OnIn(bool isFirstCall)
    {
        this.UiTable.sorting = UITable.Sorting.None;
        this.UiTable.Reposition();
    }

    protected override void OnOut()
    {
    }

    public void SetOverlapInviteUser(List<string> m_listName)
    {
        base.gameObject.SetActive(true);
        this.CleardSlot();
        for (int i = 0; i < m_listName.Count; i++)
        {
            this.MakeSlot(m_listName[i], i);
        }
        this.UiTable.sorting = UITable.Sorting.None;
        this.UiTable.Reposition();
    }

    private void MakeSlot(string strName, int nIndex)
    {
        // Each slot is a clone of OriginalSlot whose first child UILabel shows the name; the slot
        // is named by its zero-padded index, so index 0 becomes "000".
        UnityEngine.GameObject gameObject = UnityEngine.Object.Instantiate<UnityEngine.GameObject>(this.OriginalSlot);
        gameObject.SetActive(true);
        UILabel componentInChildren = gameObject.GetComponentInChildren<UILabel>();
        componentInChildren.text = strName;
        gameObject.name = string.Format("{0:000}", nIndex);
        Utility.SetParentSaveChildLocalTranform(this.UiTable.transform, gameObject.transform);
        this.m_listSlots.Add(gameObject);
    }

    private void CleardSlot()
    {
        foreach (UnityEngine.GameObject current in this.m_listSlots)
        {
            // DestroyImmediate removes the old slots at once, so they are already gone when
            // Reposition runs later in the same call.
            UnityEngine.Object.DestroyImmediate(current);
        }
        this.m_listSlots.Clear();
    }
}
