/*
 * Holds the state of a profile image picker: a slot template laid out by a grid inside a scroll
 * view, the list of created slots, and a selected index that starts at -1, meaning nothing is
 * selected.
 */
using UnityEngine;
using System.Collections.Generic;

public class PanelPopupProfileImageSelect : UIPopupPanel
{
    public GameObject m_btnChangeTexture;
    public GameObject m_btnCancel;

    public GameObject m_SlotObjectBase;
    public GameObject m_btnRight;
    public GameObject m_btnLeft;

    public UIGrid m_UIGrid;
    public UIScrollView m_DraggablePanel;
    

    private List<PanelPopupProfileImageSlot> m_ImageSlots = new List<PanelPopupProfileImageSlot>();
    private int m_SelectIndex = -1;

    private float m_DragSize = 400.0f;
    private float m_DragCenterGap = 135.0f;
}
