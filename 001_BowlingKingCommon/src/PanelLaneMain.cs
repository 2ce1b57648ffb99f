/*
 * Hosts the four lane tabs (Standard, Premium, Special, Owned). Each time it is enabled, it shows
 * the tab named by the static _eOpenTapType and scrolls that tab to the slot in _nViewID. Callers
 * set these statics before enabling the panel. Disabling resets them to Standard and -1, so a
 * later open without setup shows the Standard tab with no scroll.
 */
using UnityEngine;

public class PanelLaneMain : MonoBehaviourObject
{
	/// <summary>
	/// -1 means no slot to scroll to; any higher value is used once by SetAutoMoveSlot and then
	/// reset.
	/// </summary>
	public static int				_nViewID = -1;
	public static CommonDefine.EquipSubType	_eOpenTapType = CommonDefine.EquipSubType.Standard;
	/// <summary>
	/// When true, SetTap also switches the shop top bar to the cash, chip and diamond display.
	/// </summary>
	public static bool				_isShop = true;

	public PanelTapLane 		m_panelStandardTap;
	public PanelTapLane 		m_panelPremiumTap;
	public PanelTapLane 		m_panelSpecialTap;
	public PanelTapLane 		m_panelOwnedTap;	
	
	void OnEnable()
	{
		SetTap(_eOpenTapType);
		SetAutoMoveSlot(_eOpenTapType);
	}

	void OnDisable()
	{
		_eOpenTapType = CommonDefine.EquipSubType.Standard;
		_nViewID = -1;
	}

	void SetAutoMoveSlot(CommonDefine.EquipSubType tap)
	{
		if (_nViewID > -1)
		{
			switch (tap)
			{
				case CommonDefine.EquipSubType.Standard:
				m_panelStandardTap.SetAutoMoveSlot(_nViewID);
				break;
				case CommonDefine.EquipSubType.Premium:
				m_panelPremiumTap.SetAutoMoveSlot(_nViewID);
				break;
				case CommonDefine.EquipSubType.Special:
				m_panelSpecialTap.SetAutoMoveSlot(_nViewID);
				break;
				case CommonDefine.EquipSubType.Owned:
				m_panelOwnedTap.SetAutoMoveSlot(_nViewID);
				break;
			}
			// Cleared after use so a later SetTap or re-enable does not scroll again to the same
			// slot.
			_nViewID = -1;
		}
	}
	
	public void SetTap(CommonDefine.EquipSubType tap)
	{
		// Exactly one tab is active when tap is one of the four sub types; any other value hides
		// all four.
		m_panelStandardTap.SetActive(tap == CommonDefine.EquipSubType.Standard);
		m_panelPremiumTap.SetActive(tap == CommonDefine.EquipSubType.Premium);
		m_panelSpecialTap.SetActive(tap == CommonDefine.EquipSubType.Special);
		m_panelOwnedTap.SetActive(tap == CommonDefine.EquipSubType.Owned);

		if (_isShop)
		{
			ShopUI.Instance.ShowTopBarFromType("CashChipDiamond");
		}
	}
}
