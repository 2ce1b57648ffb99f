/*
 * Decides whether a heart-purchase hot-deal popup should appear once stamina reaches zero, and
 * which hot-deal entry it uses. CheckHeardOffer must run before the popup opens, because it sets
 * the static _isEnable and m_hotdeal that OnIn reads. Each offer type is throttled by a
 * PlayerPrefs timestamp that allows it at most once a day. OnIn consumes _isEnable, picks the
 * background and fills in the price and bonus figures from the first package item. Get Now starts
 * a purchase of the stored product ID.
 */
using System;
using UnityEngine;

/// <summary>
/// 하트구입 이벤트 팝업
/// </summary>
public class PanelPopupHeartOffer : UIPopupPanel
{
	/// <summary>
	/// 1 for the first offer type, 2 for the second, 0 for none; OnIn reads it once and resets it
	/// to 0.
	/// </summary>
	public static int _isEnable = 0;	// ABTest 그룹 번호

	#region Serialized Members
	[SerializeField]	private GameObject m_btnExit;
	[SerializeField]	private GameObject m_btnGetNow;
	[SerializeField]	private UISprite[] m_sprBack;			// 0 : DIAMOND.png, 1: CASH.png
	[SerializeField]	private UILabel m_strPrevNum;			// 원래거
	[SerializeField]	private UILabel m_strNextNum;			// 변경거
	[SerializeField]	private UILabel m_strUpPercent;			// 상승 비율
	[SerializeField]	private UILabel m_strPrice;				// 가격
	#endregion

	/// <summary>
	///     변수
	/// </summary>
	private int m_productID;
	/// <summary>
	/// Static so the static check can hand the chosen deal to the panel instance.
	/// </summary>
	private static HotDealInfo m_hotdeal;

	//────────────────────────────────────────────────────────────

	/// <summary>
	///     초기화 함수(Public)
	/// </summary>
	#region Operation Method
	void Awake()
	{
		UIEventListener.Get(m_btnExit).onClick += onClickExit;
		UIEventListener.Get(m_btnGetNow).onClick += onClickGetNow;
	}

	void Start()
	{

	}

	protected override void OnIn(bool isFirstCall)
	{
		int isEnable_Temp = _isEnable;
		_isEnable = 0;
		// Background 0 is shown only for group 1 and background 1 in every other case, so exactly
		// one is visible.
		m_sprBack[0].gameObject.SetActive(isEnable_Temp == 1);
		m_sprBack[1].gameObject.SetActive(!m_sprBack[0].gameObject.activeSelf);

		// HotDeal
		if (m_hotdeal != null)
		{
			m_productID = m_hotdeal.productId;
			CashShopInfo pShopInfo = ShopInfoManager.Instance.GetCashShopInfo(m_hotdeal.productId);

			// A product missing from the cash-shop info closes the popup at once, leaving the
			// labels unfilled.
			if (pShopInfo == null)
			{
				OutNow();
				return;
			}

			m_strPrice.text = ShopInfoManager.Instance.GetStoreCost(pShopInfo.productId, pShopInfo.price);
			PackageItemInfo[] pItems = ShopInfoManager.Instance.GetPackageItemInfos(pShopInfo.packageItemID);

			if (0 < pItems.Length)
			{
				// Bonus ratio over the retail amount; for example retail 100 and amount 150 give
				// (150 − 100) / 100 = 0.5.
				float rate = ((float)(pItems[0].amount - pItems[0].retailAmount) / (float)pItems[0].retailAmount);

				m_strUpPercent.text = "+" + PanelShopProductSlot.GetSailNum(pItems[0], rate) + "%";
				m_strPrevNum.text = pItems[0].retailAmount.ToString();
				m_strNextNum.text = pItems[0].amount.ToString();
			}
		}
	}

	protected override void OnOut()
	{

	}

	#endregion

	//────────────────────────────────────────────────────────────

	/// <summary>
	///     체크 함수(static)
	/// </summary>
	#region Util Method
	public static bool CheckHeardOffer()
	{
		// GoldPackage는 하트충전 아래로 감. 10/60 찬스가 있을 때는 일단 그걸로, 10/60은 아니지만 15, 60을 표시해야 할 때는 일단 그걸로
		if (AccountManager.Instance.Stamina > 0)
			return false;

		// isShow has a side effect: when an offer is due, it pushes that key's next time one day
		// ahead, even if no deal is found later. The second key is checked only when the first
		// branch fails.
		bool isShow2 = isShow("isShowHeartOfferType1");	// 10/60
		if (isShow2 && ABTestManager.Instance.Getheart_10dallor > 0)
			_isEnable = 1;
		else
		{
			bool isShow1 = isShow("isShowHeartOfferType2");	// 15/60
			if (isShow1)
				_isEnable = 2;
		}

		// List 14 is searched for group 2, and also when neither type is due and _isEnable keeps
		// its current value. Group 1 uses 15 when Getheart_10dallor is at least 60 and 16 below
		// that.
		int listid = 14;
		switch (_isEnable)
		{
			case 1:
				listid = (ABTestManager.Instance.Getheart_10dallor >= 60) ? 15 : 16;
				break;
		}

		m_hotdeal = null;
		// The first displayed entry with a matching id wins.
		for (int i = 0; i < HotDealManager.Instance.GetlistHotDealInfo.Count; i++)
		{
			HotDealInfo dealInfo = HotDealManager.Instance.GetlistHotDealInfo[i];
			if (dealInfo.id == listid && dealInfo.isDisplay)
			{
				m_hotdeal = dealInfo;
				break;
			}
		}

		// With no matching deal the group is cleared, so a later OnIn cannot use a stale value.
		if (m_hotdeal == null)
		{
			_isEnable = 0;
			return false;
		}

		return true;
	}

	static bool isShow(string strKey)
	{
		// A missing key defaults to the current time, so the first check for a key is treated as
		// due right away.
		string value = PlayerPrefs.GetString(strKey, DateTime.Now.ToBinary().ToString());
		long binaryTime = long.Parse(value);
		TimeSpan timespan = Utility.DeltaTime(DateTime.Now.ToBinary(), binaryTime);

		// Due once the remaining span is zero or negative; the next allowed time is then stored as
		// now plus one day.
		bool isEnd = 0 >= timespan.TotalSeconds;
		if (isEnd)
		{	// 팝업 시작 되는 시점
			DateTime time = DateTime.Now.AddDays(1.0d);
			PlayerPrefs.SetString(strKey, time.ToBinary().ToString());
		}

		return isEnd;
	}

	#endregion

	//────────────────────────────────────────────────────────────

	/// <summary>
	///     이벤트 함수(Private)
	/// </summary>
	#region Event Method
	void onClickExit(GameObject go)
	{
		OutNow();
	}

	/// <summary>
	/// The purchase is started before the popup closes.
	/// </summary>
	void onClickGetNow(GameObject go)
	{
		// 구매로 넘기기
		ShopManager.Instance.Purchase(m_productID);
		OutNow();
	}
	#endregion

	//────────────────────────────────────────────────────────────
}
