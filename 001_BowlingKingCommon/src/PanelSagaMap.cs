/*
 * Saga map popup references: profile and loading objects, friend profile, grid, scroll view and
 * star slot.
 */
using UnityEngine;

/// <summary>
/// 사가 맵
/// </summary>
public class PanelSagaMap : UIPopupPanel
{
	public GameObject		m_MyProfile;
	public GameObject		m_Loading;

	public PanelSagaFriendInfo	m_FriendProfile;

	public UIGrid			m_Grid;
	public UIScrollView		m_DragablePanel;

	public PanelSagaStarSlot	m_Star;
}
