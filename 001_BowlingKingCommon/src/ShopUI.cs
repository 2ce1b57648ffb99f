/*
 * Runs the in-game shop UI as a singleton MonoBehaviour. The public Open* methods record the
 * requested section. When no live event is known, they first refresh cash-shop event data from the
 * server. They then push that section onto a navigation list whose last entry is the visible
 * panel. Close and the back button pop that list, replaying the previous panel, or tearing down
 * the shared top bar and backdrop once it empties. SetCashShopEventInfoz rebuilds the event maps
 * that the timing properties, the rotating current event (NextEventType, CurEventType) and the
 * banner texture loader all read.
 */
using System.Collections;
using System.Collections.Generic;
using BKNetworkFrameworkCS;
using UnityEngine;

public class ShopUI : MonoBehaviour
{
	/// <summary>
	/// One chosen offer per product type, kept in m_OfferInfos. SetCashShopEventInfoz keeps the
	/// active event that ends soonest for each type, and NextEventType ranks types by m_ProductID.
	/// </summary>
	public class OfferInfo
	{
		public int m_ProductID;
		public System.DateTime m_EndShopEventTime = System.DateTime.MaxValue;		// 가장 최근에 끝나는 이벤트
	}

	public enum State
	{
        Main,
        Equipment,
        Cash,
        Chip,
        Power,
        Ticket,
        Special,
		Diamond,
		ShopRecruitingPro,
		CharacterInfo,
		Stamina,
		Ball,		// 이전 Major에서는 쓰니까 가장 하단에서 하나 더 추가
		Pin,
		Lane ,
		None,		// 이건 비워있는상태로 
        Ticket2,	// 이전 Major에 영향이 가지 않도록 가장 하단에서 하나 더 추가(Ticket 밑으로 옮겨지면 안됨)
        /// <summary>
        /// Shop is an alias with the same underlying value as Main, so code passing Shop reaches
        /// the Main cases in GetPanel, OutPanel and SetTop.
        /// </summary>
        Shop = Main,
    }
    public delegate void CloseDelegate();


    public AudioClip buyAudioClip;
    public AudioClip cashAudioClip;
    public AudioClip chipAudioClip;
    public AudioClip ticketAudioClip;
    public AudioClip inGameItemAudioClip;
    public AudioClip inGameItemSizeUpAudioClip;
    public AudioClip specialAudioClip;
    public AudioClip ballAudioClip;
    public AudioClip equipBallAudioClip;
    
    public AudioClip PinAudioClip;
    public AudioClip LaneAudioClip;
    public AudioClip CharAudioClip;
    public AudioClip equipCharAudioClip;

	private Texture m_ShopEventTexture = null;
	private bool m_bIsLoadingShopEventTexture = false;

	/// <summary>
	/// Section to open once the event-info request answers; CashShopEventInfoAck reads it at that
	/// moment, so every Open* method sets it before sending the request.
	/// </summary>
	private State m_CurOpenState = State.Main;
    private bool m_bIsEvent = false;
    private CloseDelegate m_CloseDelegate = null;


	/// <summary>
	/// First event seen for each product type in the last list given to SetCashShopEventInfoz, in
	/// list order rather than earliest, and including events that have not started yet.
	/// </summary>
	private Dictionary<CommonDefine.ProductType, CCashShopEventInfo2> m_DicShopEventTime	= new Dictionary<CommonDefine.ProductType, CCashShopEventInfo2>();
	/// <summary>
	/// Every event product ID per product type from the same list, including not-yet-started
	/// events; sold-out active events are left out.
	/// </summary>
	private Dictionary<CommonDefine.ProductType, HashSet<int>> m_DicShopEventItem		= new Dictionary<CommonDefine.ProductType, HashSet<int>>();
	/// <summary>
	/// Scratch target for GetCashShopEventItem's TryGetValue; each call overwrites it, with null on
	/// a miss.
	/// </summary>
	private HashSet<int> m_pCashShopEventItem											= new HashSet<int>();
	/// <summary>
	/// Earliest start time among events still in the future; MaxValue when there are none.
	/// </summary>
	private System.DateTime	m_NextShopEventTime											= System.DateTime.MaxValue;


	private bool								m_IsNotNextEvent						= false;	// 다음 상점 이벤트를 받아들일 수 있는지확인
	/// <summary>
	/// ProductType.Max is the sentinel for "no current event", used throughout the rotation in
	/// NextEventType.
	/// </summary>
	private CommonDefine.ProductType			m_CurEventType							= CommonDefine.ProductType.Max; // 초기값은 아무것도없는 상태

	private Dictionary<CommonDefine.ProductType, OfferInfo> m_OfferInfos			= new Dictionary<CommonDefine.ProductType, OfferInfo>();



    /// <summary>
    /// Navigation history of open sections. OpenShop removes a state before appending it, so each
    /// state appears at most once, and the last node is the panel on screen.
    /// </summary>
    private LinkedList<State> m_llistState = new LinkedList<State>();
    
    private static ShopUI s_instance = null;
    /// <summary>
    /// Lazily creates a holder object when none exists yet; Awake also assigns s_instance, so a
    /// scene-placed component takes over the field when it wakes.
    /// </summary>
    public static ShopUI Instance
    {
        get
        {
            if (null == s_instance)
                s_instance = Utility.EditmodeCreateGameObject<ShopUI>("ShopUI");
            return s_instance;
        }
    }

    /// <summary>
    /// Each panel property below forwards to PrefabManager, so ShopUI holds no panel references of
    /// its own.
    /// </summary>
    public PanelShopT panelShopTop
    {
        get { return PrefabManager.Instance.panelShopTop; }
    }

    public PanelShopBackBtn panelShopBackBtn
    {
        get { return PrefabManager.Instance.panelShopBackBtn; }
    }

    public PanelPopupShopBack panelShopBack
    {
        get { return PrefabManager.Instance.panelShopBack; }
    }

    public PanelShopMain panelShopMain
    {
        get { return PrefabManager.Instance.panelShopMain; }
    }


    /// <summary>
    /// 신버전
    /// </summary>
    public PanelShopEquipMent panelShopBallNew
    {
        get { return PrefabManager.Instance.panelShopBallNew; }
    }


    /// <summary>
    /// 구버전
    /// </summary>
    public PanelShopBall panelShopBall
    {
        get { return PrefabManager.Instance.panelShopBall; }
    }

    public PanelShopCategory panelShopCash
    {
        get { return PrefabManager.Instance.panelShopCash; }
    }

    public PanelShopCategory panelShopChip
    {
        get { return PrefabManager.Instance.panelShopChip; }
    }

    public PanelShopCategory panelShopPower
    {
        get { return PrefabManager.Instance.panelShopPower; }
    }

    public PanelShopCategory panelShopTicket
    {
        get { return PrefabManager.Instance.panelShopTicket; }
    }

    public PanelShopLimitedEdition panelShopSpecial
    {
        get { return PrefabManager.Instance.panelShopSpecial; }
    }

	public PanelShopCategory panelShopDiamond
	{
		get { return PrefabManager.Instance.panelShopDiamond; }
	}

	public PanelShopCategory panelShopStamina
	{
		get { return PrefabManager.Instance.panelShopStamina; }
	}

    public PanelPopupIng panelPopupIng
    {
        get { return PrefabManager.Instance.panelPopupIng; }
    }

	private void Awake()
	{
        s_instance = this;
    }

	/// <summary>
	/// Callback for CashShopEventInfoReq: opens whatever section m_CurOpenState names when the
	/// reply arrives, so a later Open* call made before the reply changes which panel appears. It
	/// then lifts the touch blocker raised by the Open* method.
	/// </summary>
	private void CashShopEventInfoAck()
	{
		OpenShop(m_CurOpenState);
		UIPopupPanelManager.Instance.CloseTouchDefence();
	}

    /// <summary>
    /// Same pattern as the other Open* methods: while bIsEvent is false (no event data yet, or the
    /// current offer has ended), the touch blocker goes up and the panel only opens from the server
    /// reply. With a live event, it opens at once.
    /// </summary>
    public void OpenShop()
    {
        m_CurOpenState = State.Main;
        if (ShopUI.Instance.bIsEvent == false)
        {
            UIPopupPanelManager.Instance.OpenTouchDefence(10);
            BKNetwork.Instance.CashShopEventInfoReq(CashShopEventInfoAck);
        }
        else
            OpenShop(State.Main);
    }

	// open_mainshop => 상점 메인 이외에 상점 열고 뒤로 가기 상점메인으로 가야할 때 true
    public void OpenEquipmentShop(CommonDefine.EquipTitleType eOpenTapTyp = CommonDefine.EquipTitleType.Ball, bool open_mainshop = false)
    {
        // Opens without requesting event info, unlike most other sections. The requested tab is
        // written to a static on whichever panel class the A/B flag selects before the panel is
        // opened.
        m_CurOpenState = State.Equipment;

        if(ABTestManager.Instance.IsNewPinLane)
        {
            PanelShopEquipMent._eOpenTitleType = eOpenTapTyp;
        }
        else
        {
            PanelShopBall._eOpenTapType = eOpenTapTyp;
        }

        // Pushing Main first puts it beneath Equipment in the navigation list, so Close from the
        // equipment panel returns to the shop main page.
        if (open_mainshop)
            OpenShop(State.Main);
        
        OpenShop(State.Equipment);
    }

	public void OpenCashShop()
    {
        m_CurOpenState = State.Cash;
        // The Fyber virtual-currency request is made on every call, before the event check.
        AdManager.Instance.Fyber.VirtualCurrencyRequest();
        if (ShopUI.Instance.bIsEvent == false)
        {
            UIPopupPanelManager.Instance.OpenTouchDefence(10);
            BKNetwork.Instance.CashShopEventInfoReq(CashShopEventInfoAck);
        }
        else
            OpenShop(State.Cash);
    }

    public void OpenChipShop()
    {
        // 알박 계정 생성시에는 칩을 팔지 않는다.
        #region ALBAK
        if( AccountManager.Instance.IsDeliberate == true )
        {
            // Accounts flagged IsDeliberate are redirected to the Special section, and no event
            // request is sent.
            OpenSpecialShop();
            return;
        }
        #endregion

        m_CurOpenState = State.Chip;
        if (ShopUI.Instance.bIsEvent == false)
        {
            UIPopupPanelManager.Instance.OpenTouchDefence(10);
            BKNetwork.Instance.CashShopEventInfoReq(CashShopEventInfoAck);
        }
        else
            OpenShop(State.Chip);
    }

    public void OpenPowerShop()
    {
        m_CurOpenState = State.Power;
        if (ShopUI.Instance.bIsEvent == false)
        {
            UIPopupPanelManager.Instance.OpenTouchDefence(10);
            BKNetwork.Instance.CashShopEventInfoReq(CashShopEventInfoAck);
        }
        else
            OpenShop(State.Power);
    }

    public void OpenTicketShop()
    {
        // 알박 계정 생성시에는 이용권을 팔지 않는다.
        #region ALBAK
        if( AccountManager.Instance.IsDeliberate == true )
        {
            OpenSpecialShop();
            return;
        }
        #endregion
        
        m_CurOpenState = State.Ticket;
        if (ShopUI.Instance.bIsEvent == false)
        {
            UIPopupPanelManager.Instance.OpenTouchDefence(10);
            BKNetwork.Instance.CashShopEventInfoReq(CashShopEventInfoAck);
        }
        else
            OpenShop(State.Ticket);
    }

	public void OpenSpecialShop()
	{
		// Opens directly, never through the event-info request.
		m_CurOpenState = State.Special;
		OpenShop(State.Special);
	}

	public void OpenStaminaShop()
	{
		m_CurOpenState = State.Stamina;
		if (ShopUI.Instance.bIsEvent == false)
		{
			UIPopupPanelManager.Instance.OpenTouchDefence(10);
			BKNetwork.Instance.CashShopEventInfoReq(CashShopEventInfoAck);
		}
		else
			OpenShop(State.Stamina);
	}

	public void OpenDiamondShop()
	{
		m_CurOpenState = State.Diamond;
		if (ShopUI.Instance.bIsEvent == false)
		{
			UIPopupPanelManager.Instance.OpenTouchDefence(10);
			BKNetwork.Instance.CashShopEventInfoReq(CashShopEventInfoAck);
		}
		else
			OpenShop(State.Diamond);
	}

    
    public bool IsOpenPurchasingPopup()
    {
        // Reports the purchasing popup panel's active flag; the refresh-actor popup uses the same
        // panel, so that one counts as well.
        return panelPopupIng._activeSelf;
    }
    
    public void OpenPurchasingPopup(bool bRestore = false)
    {
        panelPopupIng.OpenPurchasing(bRestore);
    }

    public void ClosePurchasingPopup()
    {
        // Out on the shared popup panel; CloseRefreshActorData does the same, so either call hides
        // whichever of the two is showing.
        panelPopupIng.Out();
    }

    public void OpenRefreshActorData()
    {
        panelPopupIng.OpenRefreshActorData();
    }

    public void CloseRefreshActorData()
    {
        panelPopupIng.Out();
    }

	/// <summary>
	/// Hard reset: hides every shop panel and clears the navigation list in one step, without the
	/// Close path's panel replay and without invoking m_CloseDelegate.
	/// </summary>
	public void CloseAll()
	{
		panelShopBackBtn.DeleteBackBtnClickDelegate(BackBtnClick);
		panelShopTop.Out();
		panelShopBack.Out();
		panelShopMain.Out();
		panelShopBallNew.Out();
		panelShopBall.Out();
		panelShopCash.Out();
		panelShopDiamond.Out();
		panelShopStamina.Out();
		panelShopChip.Out();
        panelShopPower.Out();
        panelShopTicket.Out();
		panelShopSpecial.Out();
        panelPopupIng.Out();

        m_llistState.Clear();

        ShopManager.Instance.CloseShop();
    }

    /// <summary>
    /// Plays a category clip for the product type, then always plays buyAudioClip. Diamond and
    /// Stamina, and any type without a case, get only the buy clip.
    /// </summary>
    public void PurchaseSuccess(CashShopInfo info)
    {
        switch (info.productType)
        {
            case CommonDefine.ProductType.Cash:
                AudioManager.Instance.PlayAudioClip(cashAudioClip, AudioType.Effect);
                break;
            case CommonDefine.ProductType.Chip:
                AudioManager.Instance.PlayAudioClip(chipAudioClip, AudioType.Effect);
                break;
            case CommonDefine.ProductType.Ticket:
                AudioManager.Instance.PlayAudioClip(ticketAudioClip, AudioType.Effect);
                break;
            case CommonDefine.ProductType.InGameItem:
                // In-game items look up their package entry; one specific itemId selects the
                // size-up clip, and every other item gets the general in-game item clip.
                PackageItemInfo pItemInfo = ShopInfoManager.Instance.GetPackageItemInfo(info.packageItemID);
                if (pItemInfo.itemId == 4)
                    AudioManager.Instance.PlayAudioClip(inGameItemSizeUpAudioClip, AudioType.Effect);
                else
                    AudioManager.Instance.PlayAudioClip(inGameItemAudioClip, AudioType.Effect);
                break;
            case CommonDefine.ProductType.Special:
            case CommonDefine.ProductType.DailyNonPUItem:
                AudioManager.Instance.PlayAudioClip(specialAudioClip, AudioType.Effect);
                break;
			case CommonDefine.ProductType.Diamond:
				break;
			case CommonDefine.ProductType.Stamina:
				break;				
        }
        AudioManager.Instance.PlayAudioClip(buyAudioClip, AudioType.Effect);
    }

    public void PurchaseCharSuccess()
    {

        AudioManager.Instance.PlayAudioClip(CharAudioClip, AudioType.Voice);
        AudioManager.Instance.PlayAudioClip(buyAudioClip, AudioType.Effect);
    }

    /// <summary>
    /// Both clips are suppressed while the phase is MinigameRullet; outside it, Ball adds the voice
    /// clip before the buy effect.
    /// </summary>
    public void PurchaseSuccess(State eState)
    {
        if (eState == State.Ball)
        {
            if (PhaseManager.Instance.CurrentPhase != CommonDefine.Phase.MinigameRullet)
            {
                AudioManager.Instance.PlayAudioClip(ballAudioClip, AudioType.Voice);
            }
        }

        if (PhaseManager.Instance.CurrentPhase != CommonDefine.Phase.MinigameRullet)
        {
            AudioManager.Instance.PlayAudioClip(buyAudioClip, AudioType.Effect);
        }
    }

    public void EquipChar()
    {
        AudioManager.Instance.PlayAudioClip(equipCharAudioClip, AudioType.Effect);
    }

    public void EquipBall()
    {
        AudioManager.Instance.PlayAudioClip(equipBallAudioClip, AudioType.Effect);
    }

    /// <summary>
    /// Pops the visible section. If sections remain, the new last one is replayed with its top bar
    /// and back label. Otherwise the shared chrome is closed. An empty list returns before anything
    /// happens, including the delegate.
    /// </summary>
    public void Close()
    {
        if (m_llistState.Count == 0)
            return;

        State curState = m_llistState.Last.Value;
        m_llistState.RemoveLast();

        OutPanel(curState);
        if (m_llistState.Count == 0)
        {
            CloseShopUI();
        }
        else
        {
            State beforeState = m_llistState.Last.Value;
            UIPopupPanel beforePanel = GetPanel(beforeState);
            // The previous panel was hidden by OutPanel when the popped section opened, so it must
            // be played again here.
            UIPopupPanelManager.Play(beforePanel);

            SetTop(beforeState);
            SetShopBackLabel(beforeState);
        }

        // Runs after every successful pop, whether the shop stayed open or closed completely.
        if (m_CloseDelegate != null)
            m_CloseDelegate();
    }

    /// <summary>
    /// Normal accounts get the section text on the backdrop. IsDeliberate accounts instead show the
    /// free-pack object for non-Korean languages. For Korean, the backdrop bottom is toggled, but
    /// only while the backdrop is active.
    /// </summary>
    public void SetShopBackLabel(State state)
    {
        if( AccountManager.Instance.IsDeliberate == false )
        {
            panelShopBack.SetShopText(state);
			return;
        }

        // ALBAK
        {
			if(Localization.language.Equals("Korean") == false)
			{
				panelShopBack.ActiveFreePackObj();
			}
			else
			{
				bool bShopStateIsShop = false;

				// Only these six sections count as shop pages for the bottom area; Main, Chip,
				// Equipment and the rest pass false.
				switch (state)
				{
				case ShopUI.State.Cash:
				case ShopUI.State.Power:
				case ShopUI.State.Ticket:
				case ShopUI.State.Special:
				case ShopUI.State.Diamond:
				case ShopUI.State.Stamina:
					bShopStateIsShop = true;
					break;
				}

				if(panelShopBack._activeSelf)
				{
					panelShopBack.SetVisibleBottom(bShopStateIsShop, state);
				}
			}
		}
    }

	public void ShowTopBarFromType(string strType)
	{
		panelShopTop.ShowTopType(strType);
	}

    /// <summary>
    /// Returns the live set stored in the map, not a copy, so changes made by the caller affect
    /// later lookups until the next SetCashShopEventInfoz. Returns null when the type has no
    /// events.
    /// </summary>
    public HashSet<int> GetCashShopEventItem(CommonDefine.ProductType eProductType)
    {
        if (m_DicShopEventItem.TryGetValue(eProductType, out m_pCashShopEventItem))
            return m_pCashShopEventItem;
        return null;
    }

	/// <summary>
	/// Returns the first-listed event for the type, which may not have started yet; null when the
	/// type is absent.
	/// </summary>
	public CCashShopEventInfo2 GetCashShopEventTime(CommonDefine.ProductType eProductType)
	{
		CCashShopEventInfo2 pCasheShopEventInfo = null;

		if (m_DicShopEventTime.TryGetValue(eProductType, out pCasheShopEventInfo))
        return pCasheShopEventInfo;
		return null;
	}

	/// <summary>
	/// True whenever any unexpired event was listed, even if none has started, so this differs from
	/// bIsEvent.
	/// </summary>
	public bool IsCashShopEventData()
	{
		return m_DicShopEventTime.Count > 0;
	}

	public bool IsCashShopEventType(CommonDefine.ProductType eProductType)
	{
		return m_DicShopEventTime.ContainsKey(eProductType);
	}

    // ShopUI.cs에서 이벤트 상품들을 셋팅시켜 줄 때, 리스트 초기화 호출
    public void SetCashShopEventInfoz(List<CCashShopEventInfo> listCashShopEventInfo)
    {
        m_DicShopEventTime.Clear();
        m_DicShopEventItem.Clear();

        CCashShopEventInfo cCashShopEventInfo;

        CashShopInfo cCashShopInfo;

        int nCount = listCashShopEventInfo.Count;

		m_bIsEvent = false;

        m_NextShopEventTime = System.DateTime.MaxValue;
		m_OfferInfos.Clear();

        for (int i = 0; i < nCount; ++i)
        {
            cCashShopEventInfo = listCashShopEventInfo[i];

            // 종료시간 전인 이벤트만 셋팅해준다.
            if (cCashShopEventInfo.dtEndTime < BKNetwork.Instance.ServerTime)
                continue;

            cCashShopInfo = ShopInfoManager.Instance.GetCashShopInfo(cCashShopEventInfo.i32ProductID);

            // Events whose product is unknown to ShopInfoManager are ignored as well.
            if (null != cCashShopInfo)
            {
                if ((BKNetwork.Instance.ServerTime - cCashShopEventInfo.dtStartTime).TotalSeconds >= 0)
                {
                    if ((cCashShopEventInfo.dtEndTime - BKNetwork.Instance.ServerTime).TotalSeconds > 0)
                    {
						// 이미 상품이 소다웃된것은 제외
						if(ShopManager.Instance.IsSoldOut(cCashShopEventInfo.i32ProductID))
							continue;

                        // 현재 활성화되어있는 이벤트중에 하나가 있다.
						// 제일 먼저 끝나는 이벤트 타임을 찾아적용시킨다.

                        m_bIsEvent = true;

						// Keeps the soonest-ending active event per type. Example: Special events
						// ending at 18:00 and 20:00 leave the 18:00 one here, whatever their order
						// in the list.
						if(m_OfferInfos.ContainsKey (cCashShopInfo.productType))
						{
							if(m_OfferInfos[cCashShopInfo.productType].m_EndShopEventTime > cCashShopEventInfo.dtEndTime)
							{
								m_OfferInfos[cCashShopInfo.productType].m_ProductID = cCashShopEventInfo.i32ProductID;
								m_OfferInfos[cCashShopInfo.productType].m_EndShopEventTime = cCashShopEventInfo.dtEndTime;
							}
						}
						else
						{
							OfferInfo offerInfo = new OfferInfo();
							offerInfo.m_ProductID = cCashShopEventInfo.i32ProductID;
							offerInfo.m_EndShopEventTime = cCashShopEventInfo.dtEndTime;

							m_OfferInfos.Add(cCashShopInfo.productType,offerInfo);
						}
                    }
                }
                // 시간 전 일때
                else
                {
                    // Future events only move the next-start marker; they still fall through and
                    // are recorded in the time and item maps.
                    if (m_NextShopEventTime > cCashShopEventInfo.dtStartTime)
                    {
                        m_NextShopEventTime = cCashShopEventInfo.dtStartTime;
                    }
                }

                // Only the first event of each type is stored, so later entries of that type never
                // replace it.
                if (m_DicShopEventTime.ContainsKey(cCashShopInfo.productType) == false)
                {
                    CCashShopEventInfo2 pCashShopEventInfo2 = new CCashShopEventInfo2();
                    pCashShopEventInfo2.i32ProductID = cCashShopEventInfo.i32ProductID;
                    pCashShopEventInfo2.dtStartTime = cCashShopEventInfo.dtStartTime;
                    pCashShopEventInfo2.dtEndTime = cCashShopEventInfo.dtEndTime;
                    m_DicShopEventTime.Add(cCashShopInfo.productType, pCashShopEventInfo2);
                }

                if (m_DicShopEventItem.ContainsKey(cCashShopInfo.productType))
                {
                    m_DicShopEventItem[cCashShopInfo.productType].Add(cCashShopEventInfo.i32ProductID);
                }
                else
                {
                    m_DicShopEventItem.Add(cCashShopInfo.productType, new HashSet<int>());
                    m_DicShopEventItem[cCashShopInfo.productType].Add(cCashShopEventInfo.i32ProductID);  
                }

            }
        }

		// Both loads reset the texture and set the loading flag. When both types have offers, two
		// requests run, and each successful callback overwrites m_ShopEventTexture.
		if(m_OfferInfos.ContainsKey(CommonDefine.ProductType.Special))
		{
			LoadShopEventTexture(m_OfferInfos[CommonDefine.ProductType.Special].m_ProductID);
		}
		if(m_OfferInfos.ContainsKey(CommonDefine.ProductType.DailyNonPUItem))
		{
			LoadShopEventTexture(m_OfferInfos[CommonDefine.ProductType.DailyNonPUItem].m_ProductID);
		}
    }

	/// <summary>
	/// Does nothing unless SetCashShopEventInfoz found an active event. productID 0 means the
	/// current rotating offer, read through CurProductID, which can advance m_CurEventType.
	/// </summary>
	public void LoadShopEventTexture(int productID = 0)
	{
		if(m_bIsEvent)
		{
			if(productID == 0)
			{
				productID = CurProductID;
			}

			m_ShopEventTexture = null;
			m_bIsLoadingShopEventTexture = true;

			string imgURL = ShopInfoManager.Instance.GetPopupEventURL(productID);
			// The request is sent only when ShopInfoManager has a popup URL for the product.
			if(string.IsNullOrEmpty(imgURL) == false)
			{
				WWWManager.Instance.LoadWWWAsync(
					imgURL, 
					true,
					false,
					LoadShopEventTextureCallback);
			}
		}
	}

	public void PurchaseSpecialBall(int itemID, int prev_popupLevel)
	{
		StopCoroutine("PurchaseSpecialBallCoroutine");
		StartCoroutine(PurchaseSpecialBallCoroutine(itemID, prev_popupLevel));
	}

	/// <summary>
	/// Waits for the popups above prev_popupLevel to close, then opens the equipment shop on the
	/// ball's tab. Example: prev 2 and current 4 waits frame by frame until the level drops to 2,
	/// and gives up if 10 seconds of TimeHelper.time pass first.
	/// </summary>
	IEnumerator PurchaseSpecialBallCoroutine(int itemID, int prev_popupLevel)
	{
		// A negative level, or a current level not above prev at start, ends the routine without
		// opening anything.
		if (prev_popupLevel < 0)
			yield break;

		float wait_time = TimeHelper.time;
		int curr_popupLevel = UIPopupPanelManager.CurrentLevel;

		// 연출에 사용된 팝업 모두 닫힙니다.
		if (curr_popupLevel > prev_popupLevel)
		{
			while(curr_popupLevel > prev_popupLevel)
			{
				if (TimeHelper.time - wait_time >= 10.0f)
					yield break;
				yield return null;
				curr_popupLevel = UIPopupPanelManager.CurrentLevel;
			}
		}
		else if (curr_popupLevel <= prev_popupLevel)
		{
			yield break;
		}
		
		// The ball's product entry decides the tab: owned balls go to Owned first, then tier 0 to
		// Standard, Premium and Special to their tabs; any other tier aborts.
		BallShopProductInfo ballinfo = ShopInfoManager.Instance.GetBallProductInfo(itemID);
		if (ballinfo != null)
		{
            CommonDefine.EquipSubType eOpenTapType = CommonDefine.EquipSubType.Standard;

            if(EquipmentManager.Instance.IsMyBall( ballinfo.ballId ) )
            {
                eOpenTapType = CommonDefine.EquipSubType.Owned;
            }
            else if (ballinfo.EquipItemTier == 0)
            {
                eOpenTapType = CommonDefine.EquipSubType.Standard;
            }
            else if (ballinfo.EquipItemTier == CommonDefine.EquipItemTier.Premium)
            {
                eOpenTapType = CommonDefine.EquipSubType.Premium;
            }
            else if (ballinfo.EquipItemTier == CommonDefine.EquipItemTier.Special)
            {
                eOpenTapType = CommonDefine.EquipSubType.Special;
            }
			else
			{
				// error
				yield break;
			}

            // IsDeliberate accounts are never taken to the Special tab.
            if(AccountManager.Instance.IsDeliberate == true && 
               eOpenTapType == CommonDefine.EquipSubType.Special)
            {
                yield break;
            }
			
			// The tab and view id go to the static fields of whichever ball panel the A/B flag
			// selects, before the equipment shop is opened.
			if(ABTestManager.Instance.IsNewPinLane)
            {
                PanelBallMain._eOpenTapType = eOpenTapType;
                PanelBallMain._nViewID = ballinfo.viewId;
            }
            else
            {
                PanelShopBallMain._eOpenTapType = eOpenTapType;
                PanelShopBallMain._nViewID = ballinfo.viewId;
            }

			Instance.OpenEquipmentShop(CommonDefine.EquipTitleType.Ball);
		}
	}

	/// <summary>
	/// The texture is kept only on success, but the loading flag clears either way, so callers can
	/// stop waiting after a failed load.
	/// </summary>
	private void LoadShopEventTextureCallback(WWWManager.WWWObject wwwObject)
	{
		if(WWWManager.IsSuccessWWWObject(wwwObject))
		{
			m_ShopEventTexture = wwwObject.Texture;
		}
		m_bIsLoadingShopEventTexture = false;
	}

    #region privateFunction
    /// <summary>
    /// Sets the top bar to the section, then picks its currency layout: Diamond, Stamina (as
    /// "Heart"), Ticket and Power (as "Item") have their own layouts, and every other state uses
    /// "CashChipDiamond".
    /// </summary>
    private void SetTop(State state)
    {
        panelShopTop.SetShopState(state);

        if (state == ShopUI.State.Diamond)
        {
            panelShopTop.ShowTopType("Diamond");
		}
		else if (state == ShopUI.State.Stamina)
		{
			panelShopTop.ShowTopType("Heart");
        }
        else if (state == ShopUI.State.Ticket)
        {
            panelShopTop.ShowTopType("Ticket");
        }
        else if( state == ShopUI.State.Power)
        {
            panelShopTop.ShowTopType("Item");
        }
        else
        {
            panelShopTop.ShowTopType("CashChipDiamond");
        }
    }

    private bool IsOpenedShop()
    {
        return panelShopBack._activeSelf;
    }

    /// <summary>
    /// The first section opened also registers the back-button handler, opens the top bar, backdrop
    /// and back button with the panel through PlayPopup, and tells ShopManager the shop opened.
    /// Later sections hide the current panel and play only the new one.
    /// </summary>
    private void OpenShop(State state)
    {
        UIPopupPanel[] arrOpenedPanel = null;

        if (m_llistState.Count == 0)
        {
            panelShopBackBtn.AddBackBtnClickDelegate(BackBtnClick);
            // 팝업 위에 팝업을 띄우는 경우, 그 밑에 팝업은 닫히지 않는 문제를 수정
            arrOpenedPanel = new UIPopupPanel[] { panelShopTop, panelShopBack, panelShopBackBtn };

            ShopManager.Instance.OpenShop();
        }
		else
        {
			State curState = m_llistState.Last.Value;
			// Reopening the section already on top does nothing, so no duplicate entry or sound is
			// produced.
			if(curState == state)
			{
				return;
			}
            OutPanel(curState);

        }

        UIPopupPanel panel = GetPanel(state);

        if (arrOpenedPanel == null)
            UIPopupPanelManager.Play(panel);
        else
            UIPopupPanelManager.PlayPopup(panel, arrOpenedPanel);

        // Moves the state to the end. Example: list [Main, Cash, Chip] and OpenShop(Main) gives
        // [Cash, Chip, Main], so the next Close shows Chip.
        m_llistState.Remove(state);
        m_llistState.AddLast(state);
        
        SetTop(state);
        SetShopBackLabel(state);
        GALNEVEX.AchievementManager.Instance.NotifyAchievement(CommonDefine.AchievementType.EnterShop);

	}

	/// <summary>
	/// States without a case here (Ball, Pin, Lane, None, and others) are skipped silently.
	/// Equipment hides both ball panels, each only if active, because either variant may be the one
	/// open.
	/// </summary>
	private void OutPanel(State state)
	{
		switch (state)
		{
		case State.Main:
			panelShopMain.Out();
			break;
		case State.Equipment:
			if(panelShopBallNew._activeSelf)
            {
                panelShopBallNew.Out();
            }
            if(panelShopBall._activeSelf)
            {
                panelShopBall.Out();
            }
			break;
		case State.Cash:
			panelShopCash.Out();
			break;
		case State.Chip:
			panelShopChip.Out();
			break;
        case State.Power:
            panelShopPower.Out();
            break;
        case State.Ticket:
            panelShopTicket.Out();
            break;
        case State.Special:
            panelShopSpecial.Out();
            break;
        case State.Diamond:
            panelShopDiamond.Out();
            break;
		case State.Stamina:
			panelShopStamina.Out();
			break;
		}
	}

	/// <summary>
	/// Equipment resolves to the new or old ball panel by the A/B flag at call time. Any state
	/// without a case returns null.
	/// </summary>
	private UIPopupPanel GetPanel(State state)
	{
        UIPopupPanel panel = null;
        switch (state)
        {
        case State.Main:
            panel = panelShopMain;
            break;
        case State.Equipment:
        {
            if(ABTestManager.Instance.IsNewPinLane)
            {
                panel = panelShopBallNew;
            }
            else
            {
                panel = panelShopBall;
            }
            break;
        }
        case State.Cash:
            panel = panelShopCash;
            break;
        case State.Chip:
            panel = panelShopChip;
            break;
        case State.Power:
            panel = panelShopPower;
            break;
        case State.Ticket:
            panel = panelShopTicket;
            break;
        case State.Special:
            panel = panelShopSpecial;
            break;
        case State.Diamond:
            panel = panelShopDiamond;
            break;
		case State.Stamina:
			panel = panelShopStamina;
			break;
		}
        return panel;
	}

	/// <summary>
	/// Counterpart to the first-open branch of OpenShop: unregisters the back handler and hides the
	/// shared chrome that was opened with the first section.
	/// </summary>
	private void CloseShopUI()
	{
		panelShopBackBtn.DeleteBackBtnClickDelegate(BackBtnClick);
		panelShopBackBtn.Out();
		panelShopTop.Out();
		panelShopBack.Out();

		ShopManager.Instance.CloseShop();
	}
	#endregion

	private void BackBtnClick()
	{
		Close();
	}

    public void SetCloseDelegate(CloseDelegate closeDelegate)
    {
        m_CloseDelegate = closeDelegate;
    }

    public bool IsOpenShop
    {
        // True while any section remains in the navigation list.
        get{ return m_llistState.Count > 0; }
    }
    public bool bIsEvent
    {
		// Requires both an active event from the last rebuild and an end time after server time
		// for the current rotating offer. Reading EndShopEventTime can advance m_CurEventType.
		// With no offers, the end time is the minimum DateTime, so this is false.
		get{ return m_bIsEvent && ((EndShopEventTime - BKNetwork.Instance.ServerTime).TotalMinutes > 0);}
    }
	public System.DateTime NextShopEventTime
	{
		get{ return m_NextShopEventTime;}
	}
    public System.DateTime EndShopEventTime
    {
        get{ 
			CommonDefine.ProductType type = CurEventType;
			return GetEventTypeEndTime(type);
		}
    }

	/// <summary>
	/// Removes only the first offer, in ProductType order from Cash, whose product ID matches. The
	/// time and item maps keep the event.
	/// </summary>
	public void DeleteEvent(int id)
	{
		for (CommonDefine.ProductType i = CommonDefine.ProductType.Cash ; i < CommonDefine.ProductType.Max; i++) 
		{
			if(!m_OfferInfos.ContainsKey(i))
				continue;
			if(m_OfferInfos[i].m_ProductID != id)
				continue;
			m_OfferInfos.Remove(i);
			break;
		}
	}

	/// <summary>
	/// Rotates the current event type through the types that have offers. From the Max sentinel (or
	/// after IsNotNextEvent was set), it picks the type with the highest product ID, and stays Max
	/// if no ID is above 0. Otherwise it moves to the next type after the current one; with types
	/// A&lt;B&lt;C, B goes to C and C wraps to A.
	/// </summary>
	public CommonDefine.ProductType NextEventType()
	{
		if(m_IsNotNextEvent)
		{
			m_CurEventType = CommonDefine.ProductType.Max;
			m_IsNotNextEvent = false;
		}

		if(m_CurEventType == CommonDefine.ProductType.Max)
		{
			int MaxPriority = 0;
			// Only types from Cash up to but not including Max are scanned, so any type ordered
			// before Cash never becomes current.
			for (CommonDefine.ProductType i = CommonDefine.ProductType.Cash ; i < CommonDefine.ProductType.Max; i++) 
			{
				if(!m_OfferInfos.ContainsKey(i))
					continue;

				if(m_OfferInfos[i].m_ProductID > MaxPriority)
				{
					MaxPriority = m_OfferInfos[i].m_ProductID;
					m_CurEventType = i;
				}
			}

		}
		else
		{
			CommonDefine.ProductType RightType = CommonDefine.ProductType.Max; 	// 왼쪽 으로 이동
			CommonDefine.ProductType LeftType  = CommonDefine.ProductType.Max;	// 오른쪽으로 이동 (오른쪽이 시작점이므로 앞에 있는 것을 오른쪽으로 이동시켜준다)

			for (CommonDefine.ProductType i = CommonDefine.ProductType.Cash ; i < CommonDefine.ProductType.Max; i++)
			{
				if(!m_OfferInfos.ContainsKey(i))
					continue;
				if(i == m_CurEventType)
					continue;
				if(i < m_CurEventType)
				{
					if(LeftType == CommonDefine.ProductType.Max)
						LeftType = i;
				}
				else  // 교차가 번어 났다.
				{
					RightType = i;
					break;
				}
			}

			// 다음 이벤트로
			if(RightType != CommonDefine.ProductType.Max)
			{
				m_CurEventType = RightType;
			}
			// 맨앞으로 이동
			else if(LeftType != CommonDefine.ProductType.Max)
			{
				m_CurEventType = LeftType;
			}
			// 현재 인덱스가 이벤트 리스트에 없다면, 초기화
			else if(m_OfferInfos.ContainsKey(m_CurEventType) == false)
			{
				m_CurEventType = CommonDefine.ProductType.Max;
			}

		}
		return m_CurEventType;
	}

	/// <summary>
	/// Returns the default DateTime (its minimum value) when the type has no offer, which makes
	/// bIsEvent false.
	/// </summary>
	public System.DateTime GetEventTypeEndTime(CommonDefine.ProductType type)
	{
		if(m_OfferInfos.ContainsKey(type))
		{
			return m_OfferInfos[type].m_EndShopEventTime;
		}
		return new System.DateTime();
	}

	/// <summary>
	/// Advances the rotation once when the stored type lost its offer, for example after
	/// DeleteEvent or a rebuild. It can still return Max when no offers exist.
	/// </summary>
	public CommonDefine.ProductType CurEventType
	{
		get
		{
			if(!m_OfferInfos.ContainsKey(m_CurEventType))
			{
				NextEventType();			
			}
			return m_CurEventType;
		}
	}

    public int CurProductID
	{
		get
		{
			// 0 stands for "no current offer" here, which LoadShopEventTexture also uses as its
			// "use current" default.
			CommonDefine.ProductType type = CurEventType;
			if(m_OfferInfos.ContainsKey(type))
			{
				return m_OfferInfos[type].m_ProductID;
			}
			return 0;
		}
	}

	public Texture ShopEventTexture
	{
		get
		{
			return m_ShopEventTexture;
		}
    }

	public bool IsLoadingShopEventTexture
	{
		get
		{
			return m_bIsLoadingShopEventTexture;
		}
	}

	/// <summary>
	/// Write-only switch: setting it makes the next NextEventType call drop the current type and
	/// reselect by highest product ID.
	/// </summary>
	public bool IsNotNextEvent
	{
		set
		{
			m_IsNotNextEvent = value;
		}
	}

}
