/*
 * Main shop menu panel. Awake wires every shop button to one click handler and hides the chip and
 * ticket shop buttons when the account is flagged IsDeliberate. Each time the panel comes in or
 * regains focus, it refreshes the sale ribbons and new/sale badges from server time and the badge
 * managers, and OnIn also decides whether the bottom area shows. Clicks are routed to the matching
 * ShopUI open method.
 */
using UnityEngine;
using static CommonDefine;

public class PanelShopMain : UIPopupPanel
{
	public				GameObject			btnBallShop;
	public				GameObject			btnDiamondShop;
	public				GameObject			btnCashShop;
	public				GameObject			btnChipShop;
	public				GameObject			btnPowerShop;
	public				GameObject			btnTicketShop;
	public				GameObject			btnSpecial;
	public				GameObject			btnStamina;			// 스태미너 상점

	public				GameObject			goBallSale;
	public				GameObject			goDiamondSale;
	public				GameObject			goCashSale;
	public				GameObject			goChipSale;
	public				GameObject			goPowerSale;
	public				GameObject			goTicketSale;
	public				GameObject			goStaminaSale;

	public				GameObject			m_LimitedSale;

	public				GameObject			m_BallNew;

	public				GameObject			m_LimitedNew;

	public				GameObject			goBottom;


	void Awake()
	{
		UIEventListener.Get(btnBallShop	).onClick	= OnClickFunction;
		UIEventListener.Get(btnDiamondShop).onClick	= OnClickFunction;
		UIEventListener.Get(btnCashShop).onClick	= OnClickFunction;
		UIEventListener.Get(btnChipShop	).onClick	= OnClickFunction;
		UIEventListener.Get(btnPowerShop).onClick	= OnClickFunction;
		UIEventListener.Get(btnTicketShop).onClick	= OnClickFunction;
		UIEventListener.Get(btnSpecial).onClick		= OnClickFunction;
		UIEventListener.Get(btnStamina).onClick		= OnClickFunction;

		if (AccountManager.Instance.IsDeliberate)
		{
			btnChipShop.SetActive(false);
			btnTicketShop.SetActive(false);
		}
	}

	protected override void OnIn(bool isFirstCall)
	{
		UpdatEventRibbon();

		// The bottom area is hidden while a free pack reward can be received; otherwise it shows
		// unless the account is ad-free.
		if (AccountManager.Instance.CanRecvFreePackReward())
		{
			if (goBottom != null)
				goBottom.SetActive(false);
		}
		else
		{
			if (goBottom != null)
				goBottom.SetActive(!AccountManager.Instance.IsADFree);
		}
	}

	/// <summary>
	/// Refreshes ribbons and badges only; the bottom area keeps whatever OnIn set.
	/// </summary>
	protected override void OnFocus()
	{
		UpdatEventRibbon();
	}

	void UpdatEventRibbon()
	{
		// 보석 (기존 Gold)
		var timeInfo = ShopUI.Instance.GetCashShopEventTime(CommonDefine.ProductType.Diamond);
		// A ribbon shows only while server time is at or after the event start and strictly before
		// its end. For example, an event from 10:00 to 12:00 shows at 10:00 and 11:59 but not at
		// 12:00, and a type with no event time stays hidden. The same check repeats for each
		// product type below.
		bool sale = false;
		if (timeInfo != null)
		{
			 
			if ((BKNetwork.Instance.ServerTime - timeInfo.dtStartTime).TotalSeconds >= 0)
			{
				if ((timeInfo.dtEndTime - BKNetwork.Instance.ServerTime).TotalSeconds > 0)
				{
					sale = true;
				}
			}
		}
		goDiamondSale.SetActive(sale);

		// 캐쉬
		timeInfo = ShopUI.Instance.GetCashShopEventTime(CommonDefine.ProductType.Cash);
		sale = false;
		if (timeInfo != null)
		{

			if ((BKNetwork.Instance.ServerTime - timeInfo.dtStartTime).TotalSeconds >= 0)
			{
				if ((timeInfo.dtEndTime - BKNetwork.Instance.ServerTime).TotalSeconds > 0)
				{
					sale = true;
				}
			}
		}
		goCashSale.SetActive(sale);

		// 칩
		timeInfo = ShopUI.Instance.GetCashShopEventTime(CommonDefine.ProductType.Chip);
		sale = false;
		if (timeInfo != null)
		{

			if ((BKNetwork.Instance.ServerTime - timeInfo.dtStartTime).TotalSeconds >= 0)
			{
				if ((timeInfo.dtEndTime - BKNetwork.Instance.ServerTime).TotalSeconds > 0)
				{
					sale = true;
				}
			}
		}
		goChipSale.SetActive(sale);

		// 쿠폰
		timeInfo = ShopUI.Instance.GetCashShopEventTime(CommonDefine.ProductType.Ticket);
		sale = false;
		if (timeInfo != null)
		{

			if ((BKNetwork.Instance.ServerTime - timeInfo.dtStartTime).TotalSeconds >= 0)
			{
				if ((timeInfo.dtEndTime - BKNetwork.Instance.ServerTime).TotalSeconds > 0)
				{
					sale = true;
				}
			}
		}
		goTicketSale.SetActive(sale);

		// 파워
		timeInfo = ShopUI.Instance.GetCashShopEventTime(CommonDefine.ProductType.InGameItem);
		// The power shop ribbon follows InGameItem events.
		sale = false;
		if (timeInfo != null)
		{

			if ((BKNetwork.Instance.ServerTime - timeInfo.dtStartTime).TotalSeconds >= 0)
			{
				if ((timeInfo.dtEndTime - BKNetwork.Instance.ServerTime).TotalSeconds > 0)
				{
					sale = true;
				}
			}
		}
		goPowerSale.SetActive(sale);

		// 스태미너
		timeInfo = ShopUI.Instance.GetCashShopEventTime(CommonDefine.ProductType.Stamina);
		sale = false;
		if (timeInfo != null)
		{

			if ((BKNetwork.Instance.ServerTime - timeInfo.dtStartTime).TotalSeconds >= 0)
			{
				if ((timeInfo.dtEndTime - BKNetwork.Instance.ServerTime).TotalSeconds > 0)
				{
					sale = true;
				}
			}
		}
		goStaminaSale.SetActive(sale);
		// One badge value for the special shop picks between the new and sale markers; any other
		// value hides both.
		int limitBadgeId = MainMenuBadgeManager.Instance.Get(BowlingKingWebCommon.EMAIN_MENU_ID.SpecialShop);

		if (null != m_LimitedNew)
		{
			m_LimitedNew.SetActive(limitBadgeId == (int)BadgeType.New ? true : false);
		}

		if (null != m_LimitedSale)
		{
			m_LimitedSale.SetActive(limitBadgeId == (int)BadgeType.Sale ? true : false);
		}
		if (null != m_BallNew)
		{
			// With IsNewPinLane, the ball button takes its new/sale markers from the EquipShop
			// menu badge; otherwise both are cleared and set from ShopInfoManager's main badge
			// type. goBallSale is updated only when m_BallNew is assigned.
			if (ABTestManager.Instance.IsNewPinLane)
			{
				// 상점 뒤집힌 거 처리
				limitBadgeId = MainMenuBadgeManager.Instance.Get(BowlingKingWebCommon.EMAIN_MENU_ID.EquipShop);
				m_BallNew.SetActive(limitBadgeId == (int)BadgeType.New ? true : false);
				goBallSale.SetActive(limitBadgeId == (int)BadgeType.Sale ? true : false);
			}
			else
			{
				m_BallNew.SetActive(false);
				goBallSale.SetActive(false);

				switch (ShopInfoManager.Instance.GetMainBadgeType())
				{
					case CommonDefine.BadgeType.Sale:			goBallSale.SetActive(true); break;
					case CommonDefine.BadgeType.New:			m_BallNew.SetActive(true); break;
				}
			}
		}
	}

	void OnClickFunction(GameObject go)
	{
		if (go == btnBallShop)
		{
			// Set before the open call, so the flag is already true when the equipment shop opens
			// with the Ball title type.
			PanelShopEquipMent._isShop = true;
			ShopUI.Instance.OpenEquipmentShop(CommonDefine.EquipTitleType.Ball, false);
		}
		else if (go == btnDiamondShop)
		{
			ShopUI.Instance.OpenDiamondShop();
		}
		else if (go == btnCashShop)
		{
			ShopUI.Instance.OpenCashShop();
		}
		else if (go == btnChipShop)
		{
			ShopUI.Instance.OpenChipShop();
		}
		else if (go == btnPowerShop)
		{
			ShopUI.Instance.OpenPowerShop();
		}
		else if( go == btnTicketShop)
		{
			ShopUI.Instance.OpenTicketShop();
		}
		else if (go == btnSpecial)
		{
			ShopUI.Instance.OpenSpecialShop();
		}
		else if( go == btnStamina)
		{
			ShopUI.Instance.OpenStaminaShop();
		}
	}
}
