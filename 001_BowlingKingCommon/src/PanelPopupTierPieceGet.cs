/*
 * Runs the popup that reveals a newly collected piece of a pin or lane. It then offers a paid
 * reselect of the piece or, once the set is complete, paid activation. UpdateInfo reads the
 * current item and slot from EquipmentManager, starts the matching subpanel animation and hides
 * all buttons. The subpanel calls OnActionEnd when its blink ends, which unblocks clicks and shows
 * the right button with its cost. After a reselect request, WaitReselectAck polls a flag on
 * EquipmentManager and then redraws everything.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class PanelPopupTierPieceGet : UIPopupPanel
{
	public UILabel labelCollect;

	public Animation animGetItem;

	public GameObject getItemObj;
	
	public PanelPopupTierPieceGetPin panelPiecePin;
	public PanelPopupTierPieceGetLane panelPieceLane;

	public GameObject pinPieceObj;
	public GameObject lanePieceObj;

	public UILabel labelReselectCost;
	public UILabel labelActiveCost;

	public GameObject btnGetPiece;
	public GameObject btnActivation;

	public GameObject saleObj;
	public UILabel labelSale;

	int	m_pieceNumber;
	CollectEquipmentInfo m_info = null;

	/// <summary>
	/// The reselect counter is 1-based and is reset on each OnIn; each reselect price is looked up
	/// by its current value.
	/// </summary>
	int m_reselectCount = 1;
	/// <summary>
	/// True while the piece animation runs; it blocks the reselect button until OnActionEnd.
	/// </summary>
	bool m_isAction;
	bool m_isRequestReselect;

	/// <summary>
	/// Set while a diamond-needed popup is open, so the focus loss and regain that popup causes
	/// neither hide nor redraw this panel. It is cleared by OnIn or by a reselect the player can
	/// pay for.
	/// </summary>
	bool m_isOpenNeedDiamondPopup;

    void Awake()
    {
		UIEventListener.Get(btnGetPiece).onClick = OnClickFunction;
		UIEventListener.Get(btnActivation).onClick = OnClickFunction;
    }

	void OnDisable ()
	{
		// Cancels a running WaitReselectAck when the panel is hidden.
		StopAllCoroutines();
	}

	protected override void OnIn(bool isFirstCall)
	{
		m_reselectCount = 1;
		m_isOpenNeedDiamondPopup = false;

		UpdateInfo();
	}

	protected override void OnFocus ()
	{
		if(m_isOpenNeedDiamondPopup == true)
			return;

		UpdateInfo();
	}

	protected override void OnLostFocus ()
	{
		if(m_isOpenNeedDiamondPopup == true)
			return;

		DisableInfo();
	}

	void UpdateInfo ()
	{
		m_isAction = true;
		m_isRequestReselect = false;
		
		m_info = EquipmentManager.Instance.GetCollectEquipmentInfo(EquipmentManager.Instance.CurrentCollectEquipmentId);

		m_pieceNumber = EquipmentManager.Instance.CurrentUnlockSlotNumber;

		if(m_info == null)
		{
			Out();
			return;
		}

		// The slot number is zero-based, so slot 2 is shown as piece 3.
		labelCollect.text = Localization.Get("PanelPopupTierPieceGet_Collect", m_pieceNumber+1, m_info.Name);
		
		getItemObj.SetActive(true);

		panelPiecePin.gameObject.SetActive(m_info.type == CollectEquipmentInfo.Type.Pin);
		pinPieceObj.SetActive(m_info.type == CollectEquipmentInfo.Type.Pin);
		
		panelPieceLane.gameObject.SetActive(m_info.type == CollectEquipmentInfo.Type.Lane);
		lanePieceObj.SetActive(m_info.type == CollectEquipmentInfo.Type.Lane);
		
		switch(m_info.type)
		{
		case CollectEquipmentInfo.Type.Pin:
			panelPiecePin.Play(m_info, m_pieceNumber, OnActionEnd);
			break;
		case CollectEquipmentInfo.Type.Lane:
			panelPieceLane.Play(m_info, m_pieceNumber, OnActionEnd);
			break;
		}

		btnActivation.SetActive(false);
		btnGetPiece.SetActive(false);
		saleObj.SetActive(false);

		animGetItem.Play("TierPieceGetItem");
	}
	
	void DisableInfo ()
	{
		getItemObj.SetActive(false);
		pinPieceObj.SetActive(false);
		lanePieceObj.SetActive(false);
		saleObj.SetActive(false);
	}

	IEnumerator WaitReselectAck ()
	{
		m_isRequestReselect = true;
		
		// Polls each frame until the reselect result has been applied, then clears the flag so the
		// next reselect waits again.
		while(EquipmentManager.Instance.IsCollectPiece == false)
		{
			yield return null;
		}

		EquipmentManager.Instance.IsCollectPiece = false;

		DisableInfo();
		UpdateInfo();
	}
	
	private void OnClickFunction (GameObject go)
	{
		if( go == btnGetPiece )
		{
			if(m_isAction == true)
				return;
			
			if(m_isRequestReselect == true)
				return;

			CollectionReselectInfo reselectInfo = EquipmentInfoManager.Instance.GetCollectEquipmentReselectInfo(m_reselectCount);
			// A positive result means diamonds are missing: a cost of 30 with 10 owned gives 20,
			// so the diamond-needed popup opens instead of a request.
			int buyDiaCostValue = reselectInfo.cost - AccountManager.Instance.Diamond;

			if(buyDiaCostValue > 0)
			{
				m_isOpenNeedDiamondPopup = true;
				PopupUI.Instance.OpenDiamondNeeded(reselectInfo.cost);
			}
			else
			{
				m_isOpenNeedDiamondPopup = false;
				// Sends the current count and then increments it: the first press sends 1, and the
				// next price comes from entry 2.
				BKNetwork.Instance.ReselectRewardPieceReq(StageManager.Instance.CurrentStageId, m_info.id, (byte)(m_reselectCount++));
				StartCoroutine(WaitReselectAck());
			}
		}
		else if( go == btnActivation )
		{
			CollectEquipmentShopProductInfo info = ShopInfoManager.Instance.GetCollectEquipmentProductInfo(m_info.id);
			if(info != null)
			{
				int buyDiaCostValue = info.buyCostValue - AccountManager.Instance.Diamond;

				if(buyDiaCostValue > 0)
				{
					m_isOpenNeedDiamondPopup = true;
					PopupUI.Instance.OpenDiamondNeeded(info.buyCostValue);
				}
				else
				{
					switch(m_info.type)
					{
					case CollectEquipmentInfo.Type.Pin:
						BKNetwork.Instance.BuyInGameEquipPinReq(m_info.id, false);
						break;
					case CollectEquipmentInfo.Type.Lane:
						BKNetwork.Instance.BuyInGameEquipLaneReq(m_info.id, false);
						break;
					}

					Out();
				}
			}
		}
	}
	
	private void OnActionEnd ()
	{
		m_isAction = false;

		if(m_info.IsComplete == true)
		{
			btnActivation.SetActive(true);
			btnGetPiece.SetActive(false);

			CollectEquipmentShopProductInfo info = ShopInfoManager.Instance.GetCollectEquipmentProductInfo(m_info.id);
			if(info != null)
			{
				labelActiveCost.text = Localization.Get("PanelPopupTierPieceGet_ActiveDiamond", info.buyCostValue);
			}
		}
		else
		{
			// Past the last configured reselect entry the lookup gives null, so the count is
			// clamped to the maximum and that entry's cost is reused.
			CollectionReselectInfo reselectInfo = EquipmentInfoManager.Instance.GetCollectEquipmentReselectInfo(m_reselectCount);
			if(reselectInfo == null)
			{
				m_reselectCount = EquipmentInfoManager.Instance.CollectEquipmentMaxReselectCount();
				reselectInfo = EquipmentInfoManager.Instance.GetCollectEquipmentReselectInfo(m_reselectCount);
			}
			btnGetPiece.SetActive(true);
			labelReselectCost.text = Localization.Get("NumberX", reselectInfo.cost);

			saleObj.SetActive(reselectInfo.salePercent == 0 ? false : true);
			labelSale.text = string.Format("{0}%", reselectInfo.salePercent);
		}
	}
}
