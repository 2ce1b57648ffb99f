/*
 * Runs the equipment shop popup: five title categories, each shown by its own main panel, and a
 * sub-tab row used only by Ball, Pin and Lane. BowlingAlley and Country swap in their own
 * sub-category rows instead. On open, it marks the ball, pin and lane panels as in-shop, sets
 * Hot/New badges from ShopInfoManager, and selects the title held in the static _eOpenTitleType.
 * For Ball, Pin or Lane, it then selects the tab stored in that panel's static _eOpenTapType. On
 * close, it resets the static flags and selection sentinels, hides the shop camera, destroys the
 * alley objects and hides every main panel. Title clicks reset the sub tab through InitClick, and
 * sub clicks go to the current panel's SetTap.
 */
using UnityEngine;

public class PanelShopEquipMent : UIPopupPanel
{
	/// <summary>
	/// Public statics, so code elsewhere can set shop state and the opening title before the popup
	/// opens; OnIn reads _eOpenTitleType and OnOut resets it to Ball.
	/// </summary>
	public static bool _isShop = false;

	public static CommonDefine.EquipTitleType _eOpenTitleType;

	public GameObject m_BigScrollBar;

	/// <summary>
	/// Sub-category rows: one for BowlingAlley, one for Country, and m_SubCategory (shown with
	/// m_BigScrollBar) for Ball, Pin and Lane.
	/// </summary>
	public GameObject m_SubCategoryAlley;

	public GameObject m_SubCategoryCountry;

	public GameObject m_SubCategory;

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

	public PanelPinMain m_ShopPinMain;

	public PanelLaneMain m_ShopLaneMain;

	public PanelBowlingAlleyMain m_ShopBowlingAlleyMain;

	public PanelCountryMain m_ShopCountryMain;

	public UISprite[] m_BtnTitleBg = new UISprite[5];

	public UISprite[] m_BtnSubBg = new UISprite[4];

	/// <summary>
	/// Hot and New badge icons indexed by enum value; SetTitleBadge and SetSubBadge switch them on
	/// from ShopInfoManager's badge type.
	/// </summary>
	public GameObject[] m_TitleHotIcon = new GameObject[5];

	public GameObject[] m_SubHotIcon = new GameObject[4];

	public GameObject[] m_TitleNewIcon = new GameObject[5];

	public GameObject[] m_SubNewIcon = new GameObject[4];

	public Color m_SelectColor = new Color(0.286f, 0.4f, 0.65f, 1f);

	public Color m_DefaultColor = new Color(0.239f, 0.27f, 0.27f, 1f);

	/// <summary>
	/// Max sentinels mean nothing is selected; OnOut restores them so reopening always re-runs the
	/// full title and tab selection.
	/// </summary>
	private CommonDefine.EquipTitleType m_CurrTitle = CommonDefine.EquipTitleType.Max;

	private CommonDefine.EquipSubType m_CurrSub = CommonDefine.EquipSubType.Max;

	private void Awake()
	{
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
		// Marks the panels as in the shop, which PanelTapBall uses to refresh its slots instead of
		// closing when the equipped ball changes.
		PanelBallMain._isShop = true;
		PanelPinMain._isShop = true;
		PanelLaneMain._isShop = true;
		SetTitleBadge();
		// The title must be set before the tab because SubClickButton dispatches on m_CurrTitle.
		// BowlingAlley and Country have no case below, so they get no tab.
		TitleClickButton(_eOpenTitleType);
		switch (_eOpenTitleType)
		{
		case CommonDefine.EquipTitleType.Ball:
			// Opens the tab stored in the panel's static _eOpenTapType rather than always opening
			// Standard.
			SubClickButton(PanelBallMain._eOpenTapType);
			break;
		case CommonDefine.EquipTitleType.Pin:
			SubClickButton(PanelPinMain._eOpenTapType);
			break;
		case CommonDefine.EquipTitleType.Lane:
			SubClickButton(PanelLaneMain._eOpenTapType);
			break;
		}
	}

	protected override void OnOut()
	{
		_isShop = false;
		PanelBallMain._isShop = false;
		PanelPinMain._isShop = false;
		PanelLaneMain._isShop = false;
		// Resets shared static state and both sentinels so the next OnIn starts from
		// _eOpenTitleType with both click checks passing.
		_eOpenTitleType = CommonDefine.EquipTitleType.Ball;
		m_CurrTitle = CommonDefine.EquipTitleType.Max;
		m_CurrSub = CommonDefine.EquipSubType.Max;
		// The shop camera is held by PrefabManager; the null check lets the popup close when no
		// camera is set.
		if (PrefabManager.Instance.shopCameraTransform != null)
		{
			PrefabManager.Instance.shopCameraTransform.gameObject.SetActive(value: false);
		}
		if (m_ShopBowlingAlleyMain != null)
		{
			m_ShopBowlingAlleyMain.DestoryObject();
		}
		m_ShopBallMain.SetActive(false);
		m_ShopPinMain.SetActive(false);
		m_ShopLaneMain.SetActive(false);
		m_ShopBowlingAlleyMain.SetActive(false);
		m_ShopCountryMain.SetActive(false);
	}

	private void SetTitleBadge()
	{
		CommonDefine.BadgeType badgeType = CommonDefine.BadgeType.None;
		// Walks the five title types; the badge type decides which of the Hot and New icons, if
		// either, is shown.
		for (CommonDefine.EquipTitleType equipTitleType = CommonDefine.EquipTitleType.Ball; (int)equipTitleType < 5; equipTitleType++)
		{
			badgeType = ShopInfoManager.Instance.GetTitleBadgeType(equipTitleType);
			if (m_TitleHotIcon[(int)equipTitleType] != null)
			{
				m_TitleHotIcon[(int)equipTitleType].SetActive(badgeType == CommonDefine.BadgeType.Hot);
			}
			if (m_TitleNewIcon[(int)equipTitleType] != null)
			{
				m_TitleNewIcon[(int)equipTitleType].SetActive(badgeType == CommonDefine.BadgeType.New);
			}
		}
	}

	private void SetSubBadge()
	{
		CommonDefine.BadgeType badgeType = CommonDefine.BadgeType.None;
		// Covers sub types below value 3 and casts each to EquipItemTier for the badge lookup. The
		// lookup uses m_CurrTitle, so this must run after the title is set.
		for (CommonDefine.EquipSubType equipSubType = CommonDefine.EquipSubType.Standard; (int)equipSubType < 3; equipSubType++)
		{
			CommonDefine.EquipItemTier type = (CommonDefine.EquipItemTier)equipSubType;
			badgeType = ShopInfoManager.Instance.GetSubBadgeType(m_CurrTitle, type);
			if (m_SubHotIcon[(int)equipSubType] != null)
			{
				m_SubHotIcon[(int)equipSubType].SetActive(badgeType == CommonDefine.BadgeType.Hot);
			}
			if (m_SubNewIcon[(int)equipSubType] != null)
			{
				m_SubNewIcon[(int)equipSubType].SetActive(badgeType == CommonDefine.BadgeType.New);
			}
		}
	}

	private bool TitleClickButton(CommonDefine.EquipTitleType type)
	{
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
		// flag marks BowlingAlley and flag2 marks Country; Ball, Pin and Lane leave both false.
		bool flag = false;
		bool flag2 = false;
		switch (m_CurrTitle)
		{
		case CommonDefine.EquipTitleType.BowlingAlley:
			flag = true;
			break;
		case CommonDefine.EquipTitleType.Country:
			flag2 = true;
			break;
		case CommonDefine.EquipTitleType.Ball:
		case CommonDefine.EquipTitleType.Pin:
		case CommonDefine.EquipTitleType.Lane:
			break;
		}
		m_SubCategoryAlley.SetActive(flag);
		m_SubCategoryCountry.SetActive(flag2);
		// The standard sub-category row and the big scroll bar show only when neither of those two
		// titles is selected.
		m_SubCategory.SetActive(!flag && !flag2);
		m_BigScrollBar.SetActive(!flag && !flag2);
		m_ShopBallMain.SetActive(m_CurrTitle == CommonDefine.EquipTitleType.Ball);
		m_ShopPinMain.SetActive(m_CurrTitle == CommonDefine.EquipTitleType.Pin);
		m_ShopLaneMain.SetActive(m_CurrTitle == CommonDefine.EquipTitleType.Lane);
		m_ShopBowlingAlleyMain.SetActive(m_CurrTitle == CommonDefine.EquipTitleType.BowlingAlley);
		m_ShopCountryMain.SetActive(m_CurrTitle == CommonDefine.EquipTitleType.Country);
		// Sub badges are refreshed only for titles that use the standard sub row.
		if (!flag && !flag2)
		{
			SetSubBadge();
		}
		return true;
	}

	private bool SubClickButton(CommonDefine.EquipSubType type)
	{
		// BowlingAlley and Country have their own rows, so tab clicks are ignored and m_CurrSub
		// keeps its value.
		if (m_CurrTitle == CommonDefine.EquipTitleType.BowlingAlley || m_CurrTitle == CommonDefine.EquipTitleType.Country)
		{
			return false;
		}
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
		// Only these three panels take a tab; for example, Pin with Premium calls
		// m_ShopPinMain.SetTap(Premium).
		switch (m_CurrTitle)
		{
		case CommonDefine.EquipTitleType.Ball:
			m_ShopBallMain.SetTap(type);
			break;
		case CommonDefine.EquipTitleType.Pin:
			m_ShopPinMain.SetTap(type);
			break;
		case CommonDefine.EquipTitleType.Lane:
			m_ShopLaneMain.SetTap(type);
			break;
		}
		return true;
	}

	private void InitClick()
	{
		// Setting m_CurrSub to Max means that, after a later switch back to Ball, Pin or Lane,
		// SubClickButton(Standard) is not rejected as already selected.
		if (m_CurrTitle == CommonDefine.EquipTitleType.BowlingAlley || m_CurrTitle == CommonDefine.EquipTitleType.Country)
		{
			m_CurrSub = CommonDefine.EquipSubType.Max;
		}
		else
		{
			SubClickButton(CommonDefine.EquipSubType.Standard);
		}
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
