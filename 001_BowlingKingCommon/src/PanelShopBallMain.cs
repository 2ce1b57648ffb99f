/*
 * Switches the ball shop between the standard, premium, special and owned tier tabs. Callers set
 * the static tab and view ID before enabling; OnEnable shows that tab and scrolls it to the slot.
 * Afterwards the view ID returns to -1, and disabling resets the tab to Standard.
 */
using UnityEngine;

public class PanelShopBallMain : UIPopupPanel 
{
	public static int _nViewID = -1;
    public static CommonDefine.EquipSubType	_eOpenTapType;

	public PanelShopBallTapBall		panelStandardTap;
	public PanelShopBallTapBall		panelPremiumTap;	
	public PanelShopBallTapBall		panelSpecialTap;
	public PanelShopBallTapBall		panelOwnedTap;	

	public UIToggle			btnStandard;
	public UIToggle			btnPremium;
	public UIToggle			btnSpecial;
	public UIToggle			btnOwned;

    void Awake()
    {
		UIEventListener.Get(btnStandard.gameObject).onClick = OnClickFunction;
		UIEventListener.Get(btnPremium.gameObject).onClick = OnClickFunction;
		UIEventListener.Get(btnSpecial.gameObject).onClick = OnClickFunction;
		UIEventListener.Get(btnOwned.gameObject).onClick = OnClickFunction;

		// For deliberate accounts the special button is hidden and the owned button moves into its
		// place, so no gap is left. The click handler also ignores special for these accounts.
		if(AccountManager.Instance.IsDeliberate)
		{
			btnSpecial.gameObject.SetActive(false);
			Vector3 vTmp = btnSpecial.transform.localPosition;
			btnOwned.transform.localPosition = vTmp;
		}
    }

    void OnEnable()
    {
		SetTap(_eOpenTapType);
		SetAutoMoveSlot(_eOpenTapType);
	}

	void OnDisable()
	{
		_eOpenTapType = CommonDefine.EquipSubType.Standard;
	}

	void SetAutoMoveSlot(CommonDefine.EquipSubType tap)
	{
		if(_nViewID > -1)
		{
			switch(tap)
			{
			case CommonDefine.EquipSubType.Standard:
				panelStandardTap.SetAutoMoveSlot(_nViewID);
				break;
			case CommonDefine.EquipSubType.Premium:
				panelPremiumTap.SetAutoMoveSlot(_nViewID);
				break;
			case CommonDefine.EquipSubType.Special:
				panelSpecialTap.SetAutoMoveSlot(_nViewID);
				break;
			case CommonDefine.EquipSubType.Owned:
				panelOwnedTap.SetAutoMoveSlot(_nViewID);
				break;
			}
			// Cleared after any tab, so a slot request applies to a single opening.
			_nViewID = -1;
		}
	}

	/// <summary>
	/// One tier panel and its toggle become active, and the other three are turned off.
	/// </summary>
	public void SetTap(CommonDefine.EquipSubType tap)
	{
		panelStandardTap.SetActive(tap == CommonDefine.EquipSubType.Standard);
		panelPremiumTap.SetActive(tap == CommonDefine.EquipSubType.Premium);
		panelSpecialTap.SetActive(tap == CommonDefine.EquipSubType.Special);
		panelOwnedTap.SetActive(tap == CommonDefine.EquipSubType.Owned);

		btnStandard.value = (tap == CommonDefine.EquipSubType.Standard);
		btnPremium.value = (tap == CommonDefine.EquipSubType.Premium);
		btnSpecial.value = (tap == CommonDefine.EquipSubType.Special);
		btnOwned.value = (tap == CommonDefine.EquipSubType.Owned);
		
		ShopUI.Instance.ShowTopBarFromType("CashChipDiamond");		
    }

	void OnClickFunction(GameObject go)
	{
		if(go == btnStandard.gameObject)
		{
			SetTap(CommonDefine.EquipSubType.Standard);
		}
		else if(go == btnPremium.gameObject)
		{
			SetTap(CommonDefine.EquipSubType.Premium);
		}
		else if(go == btnSpecial.gameObject)
		{
			if(!AccountManager.Instance.IsDeliberate)
				SetTap(CommonDefine.EquipSubType.Special);
		}
		else if(go == btnOwned.gameObject)
		{
			SetTap(CommonDefine.EquipSubType.Owned);
		}
	}
}
