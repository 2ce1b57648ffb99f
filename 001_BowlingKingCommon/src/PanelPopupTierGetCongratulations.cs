/*
 * Shows a congratulation popup for one collected pin or lane and lets the player equip it. SetData
 * must run before the popup opens: it looks the item up by id, and OnIn closes the popup at once
 * when that lookup gave null. Otherwise OnIn shows only the subpanel that matches the item type
 * and hands it the info. Pressing the use button sends an equip request, closes the popup and
 * opens the unlock popup for the same id. The two callbacks read an equipped id from a JSON
 * response and apply it locally.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using MiniJSON;

public class PanelPopupTierGetCongratulations : UIPopupPanel
{
	public PanelPopupTierGetCongratulationsPin panelTierGetCongratulationsPin;
	public PanelPopupTierGetCongratulationsLane panelTierGetCongratulationsLane;

	public GameObject btnUse;

	/// <summary>
	/// Set by SetData and read by OnIn and the click handler; it stays null until SetData finds the
	/// id.
	/// </summary>
	private CollectEquipmentInfo m_info = null;

    void Awake()
    {
		UIEventListener.Get(btnUse).onClick = OnClickFunction;
    }

	protected override void OnIn(bool isFirstCall)
	{
		if(m_info == null)
		{
			Out();
			return;
		}

		panelTierGetCongratulationsPin.gameObject.SetActive(m_info.type == CollectEquipmentInfo.Type.Pin);
		panelTierGetCongratulationsLane.gameObject.SetActive(m_info.type == CollectEquipmentInfo.Type.Lane);

		switch(m_info.type)
		{
		case CollectEquipmentInfo.Type.Pin:
			panelTierGetCongratulationsPin.Play(m_info);
			break;
		case CollectEquipmentInfo.Type.Lane:
			panelTierGetCongratulationsLane.Play(m_info);
			break;
		}
	}

	public void SetData (int id)
	{
		m_info = EquipmentManager.Instance.GetCollectEquipmentInfo(id);
	}

	private void OnClickFunction (GameObject go)
	{
		if( go == btnUse )
		{
			// The listed in-game phases and the default branch take the same steps: send the equip
			// request for the item type, close, then open the unlock popup with this item's id.
			switch(PhaseManager.Instance.CurrentPhase)
			{
			case CommonDefine.Phase.Game:
			case CommonDefine.Phase.GameResult:
			case CommonDefine.Phase.SingleGame:
			case CommonDefine.Phase.SingleGameResult:
			case CommonDefine.Phase.Quickfire:					
				switch(m_info.type)
				{
				case CollectEquipmentInfo.Type.Pin:
					BKNetwork.Instance.ChangeInGameEquipPinReq(AccountManager.Instance.PID, m_info.id);
					break;
					
				case CollectEquipmentInfo.Type.Lane:
					BKNetwork.Instance.ChangeInGameEquipLaneReq(AccountManager.Instance.PID, m_info.id);
					break;
				}
				Out();
				
				PopupUI.Instance.OpenPopupTierUnLock(m_info.id);
				break;
				
			default:
				switch(m_info.type)
				{
				case CollectEquipmentInfo.Type.Pin:
					BKNetwork.Instance.ChangeInGameEquipPinReq(AccountManager.Instance.PID, m_info.id);
					break;
					
				case CollectEquipmentInfo.Type.Lane:
					BKNetwork.Instance.ChangeInGameEquipLaneReq(AccountManager.Instance.PID, m_info.id);
					break;
				}
				Out();
				
				PopupUI.Instance.OpenPopupTierUnLock(m_info.id);
				break;
			}
		}
	}

	private void EquipPinCallback (bool isSuccess, int errorCode, string responseData)
	{
		// On failure the popup stays open and nothing changes.
		if(isSuccess == false)
			return;
		
		int id = 0;
		
		var dic = Json.Deserialize(responseData) as Dictionary<string, object>;
		// Without a d01 key id stays 0, so no equipment is changed and no unlock popup follows.
		if( dic.ContainsKey("d01") == true )
		{
			id = Convert.ToInt32(dic["d01"]);
			EquipmentManager.Instance.ChangePin(id);
		}

		Out();
		
		if(id != 0)
			PopupUI.Instance.OpenPopupTierUnLock(id);
	}

	private void EquipLaneCallback (bool isSuccess, int errorCode, string responseData)
	{
		if(isSuccess == false)
			return;
		
		int id = 0;
		
		var dic = Json.Deserialize(responseData) as Dictionary<string, object>;
		if( dic.ContainsKey("d01") == true )
		{
			id = Convert.ToInt32(dic["d01"]);
			EquipmentManager.Instance.ChangeLane(id);
		}

		Out();
		
		if(id != 0)
			PopupUI.Instance.OpenPopupTierUnLock(id);
	}
}
