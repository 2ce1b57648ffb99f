/*
 * Lobby button that opens the equipment shop on the ball tab; it is hidden during a game with a
 * friend. On each open it shows a New or Sale badge, taken from the badge counter or from the
 * shop's badge type depending on the pin-lane test.
 */
using UnityEngine;

// 장비 아이콘
public class PanelEquipmentIconT : UIPopupPanel
{
	public GameObject btnEquipment;
	
	public GameObject m_IconNew;
	public GameObject m_IconSale;
	
	private void Awake()
	{
		UIEventListener.Get(btnEquipment).onClick = OnClickFunction;
	}
	
	protected override void OnIn(bool isFirstCall)
	{
		UpdateIconPosition();
		
        SetBadge();
	}
	
	private void UpdateIconPosition()
	{
		btnEquipment.SetActive(!GameManager.Instance.IsWithFriendGame());
	}
	
	private void SetBadge()
	{
        // Under the new pin-lane test the main-shop badge counter decides: 1 shows New, 2 shows
        // Sale, and any other value shows neither.
        if (ABTestManager.Instance.IsNewPinLane == true)
        {
            int _nNumber = MainMenuBadgeManager.Instance.Get(BowlingKingWebCommon.EMAIN_MENU_ID.MainShop);
            m_IconNew.SetActive(_nNumber == 1);
            m_IconSale.SetActive(_nNumber == 2);
        }
        else
        {
            // Both badges are cleared first, so a badge type other than Sale or New leaves none
            // shown.
            m_IconNew.SetActive(false);
            m_IconSale.SetActive(false);

            switch (ShopInfoManager.Instance.GetMainBadgeType())
            {
                case CommonDefine.BadgeType.Sale:
                    m_IconSale.SetActive(true);
                    break;
                case CommonDefine.BadgeType.New:
                    m_IconNew.SetActive(true);
                    break;
            }
        }
	}
	
	// 장비창 Open
	private void OnClickFunction(GameObject go)
	{
		if (go == btnEquipment)
		{
			ShopUI.Instance.OpenEquipmentShop(CommonDefine.EquipTitleType.Ball, false);
		}
	}
}
