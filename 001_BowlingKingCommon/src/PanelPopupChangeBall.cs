/*
 * Runs the equipment popup with Ball, Pin and Lane tabs plus chip, cash and diamond balances.
 * Awake routes the three tab toggles to SetTap. SetTap shows one tab panel and syncs the toggles.
 * OnIn refreshes the badges, picks the starting tab and hides Pin and Lane during the
 * roll-the-ball minigame. OnUpdate polls the account balances and rewrites the labels only when a
 * value changes. A close callback, if set, runs once on the next close and is then cleared.
 */
using UnityEngine;

public class PanelPopupChangeBall : UIPopupPanel
{
    public GameObject       moneyCashChip;
    public GameObject       moneyDiamond;

    public PanelPopupChangeBallTapBall panelPopupChangeBallTapBall;
    public PanelPopupChangeBallTapPin panelPopupChangeBallTapPin;
    public PanelPopupChangeBallTapLane panelPopupChangeBallTapLane;

    public UILabel labelChip;
    public UILabel labelCash;
    public UILabel labelDiamond;

    public UIToggle btnBall;
    public UIToggle btnPin;
    public UIToggle btnLane;

    /// <summary>
    /// Indexed by the integer value of the equipment title type, and by tier for the sub icons.
    /// </summary>
    public UISprite[] m_TitleHotIcon = new UISprite[5];
    public UISprite[] m_SubHotIcon = new UISprite[4];

    private Tap m_CurrTitle;

	void Awake()
    {
        UIEventListener.Get(btnBall.gameObject).onClick      = OnClickFunction;
        UIEventListener.Get(btnPin.gameObject).onClick      = OnClickFunction;
        UIEventListener.Get(btnLane.gameObject).onClick      = OnClickFunction;
    }

    protected override void OnIn(bool isFirstCall)
    {
        bool isMinigame = (PhaseManager.Instance.CurrentPhase == CommonDefine.Phase.MinigameRolltheBall);

        SetTitleBadge();

        // The Ball tab is forced on the first open and on every open during the minigame, because
        // the minigame hides the Pin and Lane buttons. Other opens keep the last tab.
        if (isFirstCall || isMinigame)
        {
            SetTap(Tap.Ball);
        }

        btnPin.gameObject.SetActive(isMinigame == false);
        btnLane.gameObject.SetActive(isMinigame == false );

        UpdateChipCash();
        UpdateDiamond();
    }

    public delegate void OnCloseChangeBall();
    public OnCloseChangeBall onCloseChangeBall;

    protected override void OnOut()
    {
        if(onCloseChangeBall != null)
        {
            onCloseChangeBall();
        }
        // Clearing the callback after calling it means each assignment fires on one close only.
        onCloseChangeBall = null;
    }

    /// <summary>
    /// Balances from the last label refresh. OnUpdate compares them with the account to avoid
    /// rewriting the labels every frame.
    /// </summary>
    long m_lastChip;
    long m_lastCash;
    int m_lastDiamond;

    protected override void OnUpdate()
    {
        if( m_lastChip != AccountManager.Instance.Chip || m_lastCash != AccountManager.Instance.Cash )
        {
            UpdateChipCash();
        }

        if( m_lastDiamond != AccountManager.Instance.Diamond )
        {
            UpdateDiamond();
        }
    }



    void SetTitleBadge()
    {
        CommonDefine.BadgeType badge = CommonDefine.BadgeType.None;
        // Loops over title types from Ball up to index 4. An icon is only switched on for New or
        // Sale badges and is never switched off here, so it keeps its state across opens.
        for (int i = (int)CommonDefine.EquipTitleType.Ball; i < 5; i++)
        {
            badge = ShopInfoManager.Instance.GetTitleBadgeType((CommonDefine.EquipTitleType)i);
            if (m_TitleHotIcon[i] != null)
            {
                if (badge == CommonDefine.BadgeType.New || badge == CommonDefine.BadgeType.Sale)
                {
					m_TitleHotIcon[i].gameObject.SetActive(true);
                    m_TitleHotIcon[i].spriteName = CommonDefine.GetBadgeName(badge);
                }
            }
        }
    }

    void SetSubBadge()
    {
        CommonDefine.BadgeType badge = CommonDefine.BadgeType.None;
        for (int i = (int)CommonDefine.EquipSubType.Standard; i < 3; i++)
        {
            // The current tab value is cast straight to an equipment title type and each loop
            // index to a tier. Sub icons 0 to 2 are checked.
            badge = ShopInfoManager.Instance.GetSubBadgeType((CommonDefine.EquipTitleType)m_CurrTitle, (CommonDefine.EquipItemTier)i);
            if (m_SubHotIcon[i] != null)
            {
                if (badge == CommonDefine.BadgeType.New || badge == CommonDefine.BadgeType.Sale)
                {
					m_SubHotIcon[i].gameObject.SetActive(true);
                    m_SubHotIcon[i].spriteName = CommonDefine.GetBadgeName(badge);
                }
            }
        }

    }


    public enum Tap
    {
        Ball,
        Pin,
        Lane,
    }

    public void SetTap(Tap tap)
    {
        m_CurrTitle = tap;

        // 탭 객체 활성화
        panelPopupChangeBallTapBall.transform.parent.gameObject.SetActive(tap == Tap.Ball);
        panelPopupChangeBallTapPin.SetActive(tap == Tap.Pin);
        panelPopupChangeBallTapLane.SetActive(tap == Tap.Lane);
        // 버튼 활성화
        btnBall.value = tap == Tap.Ball;
        btnPin.value = tap == Tap.Pin;
        btnLane.value = tap == Tap.Lane;

        // Sub-tier badges are refreshed only on the Ball tab and only when the new pin/lane layout
        // flag is off.
        if (ABTestManager.Instance.IsNewPinLane == false && tap == Tap.Ball)
        {
            SetSubBadge();
        }
    }

    void UpdateChipCash()
    {
        labelChip.text = Localization.Get("Number",AccountManager.Instance.Chip);
        labelCash.text = Localization.Get("Number",AccountManager.Instance.Cash);
        labelDiamond.text = Localization.Get("Number", AccountManager.Instance.Diamond);

        m_lastChip = AccountManager.Instance.Chip;
        m_lastCash = AccountManager.Instance.Cash;
        m_lastDiamond = AccountManager.Instance.Diamond;
    }

    /// <summary>
    /// Updating the diamond label goes through the combined refresh, which rewrites all three
    /// balances and their stored values.
    /// </summary>
    void UpdateDiamond()
    { 
        UpdateChipCash();
    }

    void OnClickFunction(GameObject go)
    {
        if(go == btnBall.gameObject)
        {
            SetTap(Tap.Ball);
        }
        else if (go == btnPin.gameObject)
        {
            SetTap(Tap.Pin);
        }
        else if (go == btnLane.gameObject)
        {
            SetTap(Tap.Lane);
        }
    }

}
