/*
 * Switches the shop between ball, pin, lane and an optional bowling-alley tab. Callers set the
 * static tab and view ID before enabling; OnEnable applies them through SetTap and
 * SetAutoMoveSlot. Disabling resets the tab to Ball, and the view ID returns to -1 once used.
 * SetTap toggles the panels, the toggles and the top bar, and it refreshes sub-tier badges for the
 * ball tab; title badges are refreshed on enable.
 */
using UnityEngine;

public class PanelShopBall : UIPopupPanel 
{
	public static int _nViewID = -1;
    public static CommonDefine.EquipTitleType	_eOpenTapType;

	public PanelShopBallTapBall		panelShopBallTapBall;
	public PanelShopBallTapPin		panelShopBallTapPin;
    public PanelShopBallTapLane		panelShopBallTapLane;
    
    public PanelShopBallBowlingAlley m_panelShopBallTapAlley;

    public UIToggle			btnBall;
	public UIToggle			btnPin;
	public UIToggle			btnLane;
    public UIToggle         m_btnAlley;

	/// <summary>
	/// Each array is indexed by enum value, so its size is the enum's Max. A null slot means that
	/// tab has no badge icon.
	/// </summary>
	public UISprite[]		m_TitleHotIcon = new UISprite[(int)CommonDefine.EquipTitleType.Max];
	public UISprite[]		m_SubHotIcon = new UISprite[(int)CommonDefine.EquipSubType.Max];

	/// <summary>
	/// Max means no tab is selected; OnOut restores it.
	/// </summary>
	CommonDefine.EquipTitleType	      m_CurrTitle = CommonDefine.EquipTitleType.Max;
	CommonDefine.EquipSubType	      m_CurrSub = CommonDefine.EquipSubType.Max;

    void Awake()
    {
		UIEventListener.Get(btnBall.gameObject).onClick = OnClickFunction;
		UIEventListener.Get(btnPin.gameObject).onClick = OnClickFunction;
		UIEventListener.Get(btnLane.gameObject).onClick = OnClickFunction;
        if (m_btnAlley != null)
        {
            UIEventListener.Get(m_btnAlley.gameObject).onClick = OnClickFunction;
        }
    }

	protected override void OnOut ()
	{
        if (m_panelShopBallTapAlley != null)
        {
            m_panelShopBallTapAlley.DestoryObject();
        }
        
        m_CurrTitle = CommonDefine.EquipTitleType.Max;
        m_CurrSub = CommonDefine.EquipSubType.Max;
	}
    
    void OnEnable()
    {
		SetTap(_eOpenTapType);
		SetTitleBadge();
		SetAutoMoveSlot(_eOpenTapType);
	}

	void OnDisable()
	{
		_eOpenTapType = CommonDefine.EquipTitleType.Ball;
	}

	void SetTitleBadge()
	{
		CommonDefine.BadgeType badgeType = CommonDefine.BadgeType.None;
		// Only New or Sale turns an icon on and sets its sprite. Any other badge type leaves the
		// icon as it already was.
		for(CommonDefine.EquipTitleType tap = CommonDefine.EquipTitleType.Ball; tap < CommonDefine.EquipTitleType.Max; tap++)
		{
			badgeType = ShopInfoManager.Instance.GetTitleBadgeType(tap);
			if(m_TitleHotIcon[(int)tap] != null)
			{
				if(badgeType == CommonDefine.BadgeType.New ||
					badgeType == CommonDefine.BadgeType.Sale)
				{
					m_TitleHotIcon[(int)tap].gameObject.SetActive(true);
					m_TitleHotIcon[(int)tap].spriteName = CommonDefine.GetBadgeName(badgeType);
				}
			}
		}
	}
	void SetSubBadge()
	{
		CommonDefine.BadgeType badgeType = CommonDefine.BadgeType.None;
		// Loops over the sub types below Owned and casts each to EquipItemTier, relying on the two
		// enums sharing numbers for these tiers.
		for(CommonDefine.EquipSubType tap = CommonDefine.EquipSubType.Standard; tap < CommonDefine.EquipSubType.Owned; tap++)
		{
			badgeType = ShopInfoManager.Instance.GetSubBadgeType(m_CurrTitle, (CommonDefine.EquipItemTier)tap);
			if(m_SubHotIcon[(int)tap] != null)
			{
				if(badgeType == CommonDefine.BadgeType.New ||
					badgeType == CommonDefine.BadgeType.Sale)
				{
					m_SubHotIcon[(int)tap].gameObject.SetActive(true);
					m_SubHotIcon[(int)tap].spriteName = CommonDefine.GetBadgeName(badgeType);
				}
			}
		}
	}

	void SetAutoMoveSlot(CommonDefine.EquipTitleType tap)
	{
		// -1 means no slot is pending. The ID is used once; only the pin and lane tabs scroll, so
		// a request on ball or alley is dropped.
		if(_nViewID > -1)
		{
			switch(tap)
			{
				case CommonDefine.EquipTitleType.Pin:
					panelShopBallTapPin.SetAutoMoveSlot(_nViewID);
					break;
                case CommonDefine.EquipTitleType.Lane:
                    panelShopBallTapLane.SetAutoMoveSlot(_nViewID);
					break;
			}
			_nViewID = -1;
		}
	}

	public void SetTap(CommonDefine.EquipTitleType tap)
	{
		m_CurrTitle = tap;
		// The ball tab is shown or hidden through its parent object, while the other tabs use
		// their own SetActive.
		panelShopBallTapBall.transform.parent.gameObject.SetActive(tap == CommonDefine.EquipTitleType.Ball);
		panelShopBallTapPin.SetActive(tap == CommonDefine.EquipTitleType.Pin);
        panelShopBallTapLane.SetActive(tap == CommonDefine.EquipTitleType.Lane);
        if (m_panelShopBallTapAlley != null)
        {
            m_panelShopBallTapAlley.SetActive(tap == CommonDefine.EquipTitleType.BowlingAlley);
        }

        if (m_btnAlley != null)
            m_btnAlley.isChecked = (tap == CommonDefine.EquipTitleType.BowlingAlley);

        btnBall.value = (tap == CommonDefine.EquipTitleType.Ball);
		btnPin.value = (tap == CommonDefine.EquipTitleType.Pin);
		btnLane.value = (tap == CommonDefine.EquipTitleType.Lane);

		if(tap == CommonDefine.EquipTitleType.Ball ||
            tap == CommonDefine.EquipTitleType.BowlingAlley)
			ShopUI.Instance.ShowTopBarFromType("CashChipDiamond");
		else 
			ShopUI.Instance.ShowTopBarFromType("CashChipDiamond");		
        
		// Sub badges refresh only for the ball tab, and only while ABTestManager's IsNewPinLane is
		// false.
		if(ABTestManager.Instance.IsNewPinLane == false &&
			tap == CommonDefine.EquipTitleType.Ball)
		{
			SetSubBadge();
		}
	}

	void OnClickFunction(GameObject go)
	{
		if(go == btnBall.gameObject)
		{
			SetTap(CommonDefine.EquipTitleType.Ball);
		}
		else if(go == btnPin.gameObject)
		{
			SetTap(CommonDefine.EquipTitleType.Pin);
		}
		else if(go == btnLane.gameObject)
		{
			SetTap(CommonDefine.EquipTitleType.Lane);
		}
        else if (m_btnAlley != null && go == m_btnAlley.gameObject)
        {
            SetTap(CommonDefine.EquipTitleType.BowlingAlley);
        }
    }
}
