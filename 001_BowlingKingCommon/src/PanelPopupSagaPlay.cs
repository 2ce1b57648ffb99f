/*
 * References for the saga stage popup: labels, star slots, heart, enter button, and the stage id
 * and star count.
 */
using UnityEngine;

public class PanelPopupSagaPlay : UIPopupPanel
{
	public UILabel m_labelStage;
	public UILabel m_labelGoalMsg;
	public UILabel m_labelHeartCount;
	public UISprite m_imageBtnBack;
	public UISprite m_imageTitleBack;

	public GameObject[] m_StarSlot = new GameObject[3];
	public GameObject m_Heart;
	public GameObject m_btnEnter;

	int m_StageID;
	int m_StarCount;
}
