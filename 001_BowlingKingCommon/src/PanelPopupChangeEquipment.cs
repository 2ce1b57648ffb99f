/*
 * Shows a popup, opened outside the shop, for picking equipment: a row of title buttons (Ball,
 * Pin, Lane, BowlingAlley, Country) and a row of sub-tab buttons, with the player's chip, cash and
 * diamond balances. Opening clears the static _isShop flags on the ball, pin and lane panels, then
 * selects the Ball title and the Standard tab. Choosing a title activates the matching main panel
 * and resets that panel's static opening tab and view id. Choosing a sub tab forwards it to the
 * active panel's SetTap. Closing runs the one-shot close callback and then clears it.
 */
using UnityEngine;

public class PanelPopupChangeEquipment : UIPopupPanel
{
	public delegate void OnCloseChangeBall();

	public GameObject m_moneyCashChip;

	public GameObject m_moneyDiamond;

	public UILabel m_labelChip;

	public UILabel m_labelCash;

	public UILabel m_labelDiamond;

	public GameObject m_btnBall;

	public GameObject m_btnPin;

	public GameObject m_btnLane;

	public GameObject m_btnBowlingAlley;

	public GameObject m_btnCountry;

	public GameObject m_btnStandard;

	public GameObject m_btnPremium;

	public GameObject m_btnSpecial;

	public GameObject m_btnOwned;

	public PanelBallMain m_ShopBallMain;

	public PanelPinMain m_shopPinMain;

	public PanelLaneMain m_shopLaneMain;

	public OnCloseChangeBall onCloseChangeBall;

	/// <summary>
	/// Last currency values written to the labels; OnUpdate compares them with AccountManager each
	/// frame to decide whether to redraw.
	/// </summary>
	private long m_lastChip;

	private long m_lastCash;

	private int m_lastDiamond;

	/// <summary>
	/// Background sprites of the five title buttons and four sub buttons, indexed by enum value;
	/// null entries are skipped when recoloring.
	/// </summary>
	public UISprite[] m_BtnTitleBg = new UISprite[5];

	public UISprite[] m_BtnSubBg = new UISprite[4];

	public GameObject[] m_TitleHotIcon = new GameObject[5];

	public GameObject[] m_SubHotIcon = new GameObject[4];

	public GameObject[] m_TitleNewIcon = new GameObject[5];

	public GameObject[] m_SubNewIcon = new GameObject[4];

	/// <summary>
	/// Tint for the selected button's background; every other non-null background gets
	/// m_DefaultColor.
	/// </summary>
	public Color m_SelectColor = new Color(0.286f, 0.4f, 0.65f, 1f);

	public Color m_DefaultColor = new Color(0.239f, 0.27f, 0.27f, 1f);

	/// <summary>
	/// Max means nothing is selected yet, so the first TitleClickButton and SubClickButton calls
	/// pass the same-value check.
	/// </summary>
	private CommonDefine.EquipTitleType m_CurrTitle = CommonDefine.EquipTitleType.Max;

	private CommonDefine.EquipSubType m_CurrSub = CommonDefine.EquipSubType.Max;

	private void Awake()
	{
		// Title buttons share one handler and sub buttons share another, and each handler tells
		// buttons apart by comparing the clicked GameObject with these fields.
		UIEventListener.Get(m_btnBall).onClick = OnClickTitleCategory;
		UIEventListener.Get(m_btnPin).onClick = OnClickTitleCategory;
		UIEventListener.Get(m_btnLane).onClick = OnClickTitleCategory;
		UIEventListener.Get(m_btnBowlingAlley).onClick = OnClickTitleCategory;
		UIEventListener.Get(m_btnCountry).onClick = OnClickTitleCategory;
		UIEventListener.Get(m_btnStandard).onClick = OnClickSubCategory;
		UIEventListener.Get(m_btnPremium).onClick = OnClickSubCategory;
		UIEventListener.Get(m_btnSpecial).onClick = OnClickSubCategory;
		UIEventListener.Get(m_btnOwned).onClick = OnClickSubCategory;
	}

	protected override void OnIn(bool isFirstCall)
	{
		// Clearing the static flags puts the ball, pin and lane panels in non-shop mode;
		// PanelTapBall then closes this popup when the equipped ball changes.
		PanelBallMain._isShop = false;
		PanelPinMain._isShop = false;
		PanelLaneMain._isShop = false;
		// The title is set first because SubClickButton forwards the tab to whichever panel
		// m_CurrTitle selects.
		TitleClickButton(CommonDefine.EquipTitleType.Ball);
		SubClickButton(CommonDefine.EquipSubType.Standard);
		// During the roll-the-ball minigame phase, the pin and lane title buttons are hidden.
		bool flag = PhaseManager.Instance.CurrentPhase == CommonDefine.Phase.MinigameRolltheBall;
		m_btnPin.SetActive(!flag);
		m_btnLane.SetActive(!flag);
		UpdateChipCash();
		UpdateDiamond();
	}

	protected override void OnOut()
	{
		// Fires the close callback once and then drops it, so a later close does nothing unless a
		// caller sets it again.
		if (this.onCloseChangeBall != null)
		{
			this.onCloseChangeBall();
		}
		this.onCloseChangeBall = null;
	}

	protected override void OnUpdate()
	{
		// Polls on every update, but labels are rewritten only when a cached value differs.
		if (m_lastChip != AccountManager.Instance.Chip || m_lastCash != AccountManager.Instance.Cash)
		{
			UpdateChipCash();
		}
		if (m_lastDiamond != AccountManager.Instance.Diamond)
		{
			UpdateDiamond();
		}
	}

	private void UpdateChipCash()
	{
		// Writes all three labels and re-caches all three values, so either change check in
		// OnUpdate refreshes everything.
		m_labelChip.text = Localization.Get("Number", AccountManager.Instance.Chip);
		m_labelCash.text = Localization.Get("Number", AccountManager.Instance.Cash);
		m_labelDiamond.text = Localization.Get("Number", AccountManager.Instance.Diamond);
		m_lastChip = AccountManager.Instance.Chip;
		m_lastCash = AccountManager.Instance.Cash;
		m_lastDiamond = AccountManager.Instance.Diamond;
	}

	private void UpdateDiamond()
	{
		UpdateChipCash();
	}

	private bool TitleClickButton(CommonDefine.EquipTitleType type)
	{
		// Returns false when the title is already current, and callers use that to skip resetting
		// the sub tab.
		if (m_CurrTitle == type)
		{
			return false;
		}
		m_CurrTitle = type;
		for (CommonDefine.EquipTitleType equipTitleType = CommonDefine.EquipTitleType.Ball; (int)equipTitleType < 5; equipTitleType++)
		{
			if (!(m_BtnTitleBg[(int)equipTitleType] == null))
			{
				if (equipTitleType == type)
				{
					m_BtnTitleBg[(int)equipTitleType].color = m_SelectColor;
				}
				else
				{
					m_BtnTitleBg[(int)equipTitleType].color = m_DefaultColor;
				}
			}
		}
		// Resets the chosen panel's static opening tab to Standard and its view id to -1 before
		// the panel is activated. BowlingAlley and Country have no case here and only hide the
		// three panels below.
		switch (m_CurrTitle)
		{
		case CommonDefine.EquipTitleType.Ball:
			PanelBallMain._eOpenTapType = CommonDefine.EquipSubType.Standard;
			PanelBallMain._nViewID = -1;
			break;
		case CommonDefine.EquipTitleType.Pin:
			PanelPinMain._eOpenTapType = CommonDefine.EquipSubType.Standard;
			PanelPinMain._nViewID = -1;
			break;
		case CommonDefine.EquipTitleType.Lane:
			PanelLaneMain._eOpenTapType = CommonDefine.EquipSubType.Standard;
			PanelLaneMain._nViewID = -1;
			break;
		}
		m_ShopBallMain.SetActive(m_CurrTitle == CommonDefine.EquipTitleType.Ball);
		m_shopPinMain.SetActive(m_CurrTitle == CommonDefine.EquipTitleType.Pin);
		m_shopLaneMain.SetActive(m_CurrTitle == CommonDefine.EquipTitleType.Lane);
		return true;
	}

	private bool SubClickButton(CommonDefine.EquipSubType type)
	{
		if (m_CurrSub == type)
		{
			return false;
		}
		m_CurrSub = type;
		for (int i = 0; i < 4; i++)
		{
			CommonDefine.EquipSubType equipSubType = (CommonDefine.EquipSubType)i;
			if (!(m_BtnSubBg[i] == null))
			{
				if (equipSubType == type)
				{
					m_BtnSubBg[i].color = m_SelectColor;
				}
				else
				{
					m_BtnSubBg[i].color = m_DefaultColor;
				}
			}
		}
		// Only Ball, Pin and Lane receive the tab; for other titles the click only recolors the
		// buttons.
		switch (m_CurrTitle)
		{
		case CommonDefine.EquipTitleType.Ball:
			m_ShopBallMain.SetTap(type);
			break;
		case CommonDefine.EquipTitleType.Pin:
			m_shopPinMain.SetTap(type);
			break;
		case CommonDefine.EquipTitleType.Lane:
			m_shopLaneMain.SetTap(type);
			break;
		}
		return true;
	}

	/// <summary>
	/// Runs only after the title actually changed, so the newly shown panel starts on Standard.
	/// </summary>
	private void InitClick()
	{
		SubClickButton(CommonDefine.EquipSubType.Standard);
	}

	private void OnClickTitleCategory(GameObject go)
	{
		if (m_btnBall == go)
		{
			if (TitleClickButton(CommonDefine.EquipTitleType.Ball))
			{
				InitClick();
			}
		}
		else if (m_btnPin == go)
		{
			if (TitleClickButton(CommonDefine.EquipTitleType.Pin))
			{
				InitClick();
			}
		}
		else if (m_btnLane == go)
		{
			if (TitleClickButton(CommonDefine.EquipTitleType.Lane))
			{
				InitClick();
			}
		}
		else if (m_btnBowlingAlley == go)
		{
			if (TitleClickButton(CommonDefine.EquipTitleType.BowlingAlley))
			{
				InitClick();
			}
		}
		else if (m_btnCountry == go && TitleClickButton(CommonDefine.EquipTitleType.Country))
		{
			InitClick();
		}
	}

	private void OnClickSubCategory(GameObject go)
	{
		if (m_btnStandard == go)
		{
			SubClickButton(CommonDefine.EquipSubType.Standard);
		}
		else if (m_btnPremium == go)
		{
			SubClickButton(CommonDefine.EquipSubType.Premium);
		}
		else if (m_btnSpecial == go)
		{
			SubClickButton(CommonDefine.EquipSubType.Special);
		}
		else if (m_btnOwned == go)
		{
			SubClickButton(CommonDefine.EquipSubType.Owned);
		}
	}
}
