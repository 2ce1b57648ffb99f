/*
 * The panel opens on the tab and slot the caller put in the static fields. OnEnable shows that tab
 * and scrolls to the slot. OnDisable resets the tab and slot, so a later opening without setup
 * starts on Standard with no scrolling.
 */
using UnityEngine;

/// <summary>
/// Ball panel with four tabs. The caller sets the static fields before enabling it to pick the tab
/// and the slot to scroll to.
/// </summary>
public class PanelBallMain : MonoBehaviourObject
{
	/// <summary>
	/// -1 means there is no slot to scroll to, and SetAutoMoveSlot sets it back to -1 after one
	/// use.
	/// </summary>
	public static int				_nViewID = -1;
	public static CommonDefine.EquipSubType	_eOpenTapType = CommonDefine.EquipSubType.Standard;
	/// <summary>
	/// OnDisable does not reset this, so it keeps its last value across openings.
	/// </summary>
	public static bool				_isShop = true;

	public PanelTapBall		m_panelStandardTap;
	public PanelTapBall		m_panelPremiumTap;
	public PanelTapBall		m_panelSpecialTap;
	public PanelTapBall		m_panelOwnedTap;
	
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
			_nViewID = -1;
		}
	}
	
	public void SetTap(CommonDefine.EquipSubType tap)
	{
		// At most one tab is active, and a type other than these four leaves all of them hidden.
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
