using UnityEngine;
using System.Collections.Generic;

public class PanelPopupDiamondNeeded : UIPopupPanel {
	public PanelPopupDiamondNeededProductSlot 	panelShopProductSlotLeft;
	public PanelPopupDiamondNeededProductSlot 	panelShopProductSlotRight;
	public PanelPopupDiamondNeededProductSlot 	panelShopProductSlotCenter;
	public UILabel labelNeedDiamond;
	
	public GameObject btnWatchVideo;
	private bool	m_bIsPurchaseComplete;
	private CashShopInfo m_CashShopInfo;
	private bool m_bRestore;

	private int m_goalDiamond;

	private class CashShopPackageInfo
	{		
		public CashShopInfo cashShopInfo;
		public PackageItemInfo packageItemInfo;
		public CashShopPackageInfo(CashShopInfo _cashShopInfo, PackageItemInfo _packageItemInfo)
		{
			cashShopInfo = _cashShopInfo;
			packageItemInfo = _packageItemInfo;
		}
	}

	void Awake()
	{
		UIEventListener.Get (btnWatchVideo).onClick = OnClickFunction;
	}

	protected override void OnIn(bool isFirstCall)
	{
		ShopManager.Instance.AddPurchaseCompleteDelegate(PurchaseComplete);
		
		#if UNITY_IOS || UNITY_ANDROID
		btnWatchVideo.SetActive(ShardConfigInfo.Instance.CanRecvAdReward);
		#else
		btnWatchVideo.SetActive(false);
		#endif
		
		List<CashShopPackageInfo> listCashShop = new List<CashShopPackageInfo>();
	
		List<CashShopInfo> list = new List<CashShopInfo>( ShopInfoManager.Instance.GetCashShopInfos(CommonDefine.ProductType.Diamond) );
		foreach (CashShopInfo info in list)
		{
			PackageItemInfo packageItemInfo = ShopInfoManager.Instance.GetPackageItemInfo(info.packageItemID);
			if (packageItemInfo == null)
			{
				continue;
			}
			listCashShop.Add(new CashShopPackageInfo(info, packageItemInfo));
		}
		
		listCashShop.Sort(SortProduct);
		
		int needDiamond = m_goalDiamond - AccountManager.Instance.Diamond;
			
		int NeedDiamondShow = Mathf.Max(0, needDiamond);
		labelNeedDiamond.text = Localization.Get("PanelPopupDiamondNeeded_LabelDiamond", NeedDiamondShow);
		
		CashShopPackageInfo packagesInfo = null;
		CashShopPackageInfo packagesInfo2 = null;

		if(needDiamond < 0)
			needDiamond = 0;

		int packageCount = listCashShop.Count;
		for (int i=0; i<packageCount; ++i)
		{
			if (listCashShop[i].packageItemInfo.amount >= needDiamond)
			{
				packagesInfo = listCashShop[i];
				if (i+1 < packageCount)
				{
					packagesInfo2 = listCashShop[i+1];
				}
				break;
			}
		}
		
		if (packagesInfo == null)
		{
			packagesInfo = listCashShop[packageCount-1];
		}
		
		if (packagesInfo2 == null)
		{
			//여기에 도달하면 First패키지가 남은 다이몬드 보다 큰것이 없다는 것.
			panelShopProductSlotLeft.SetActive (false);
			panelShopProductSlotRight.SetActive (false);
			panelShopProductSlotCenter.SetActive (true);
			panelShopProductSlotCenter.Play(packagesInfo.cashShopInfo);
		}
		else
		{
			panelShopProductSlotLeft.SetActive (true);
			panelShopProductSlotRight.SetActive (true);
			panelShopProductSlotCenter.SetActive (false);
			panelShopProductSlotLeft.Play(packagesInfo.cashShopInfo);
			panelShopProductSlotRight.Play(packagesInfo2.cashShopInfo);			
		}

        ShopManager.Instance.OpenShop();

		AdManager.Instance.Fyber.eventBrandEngageResult += OnImpactVideoCompleted;
		AdManager.Instance.Fyber.RewardCenterAvailable = true;
	}

	
	protected override void OnOut()
	{
		AdManager.Instance.Fyber.eventBrandEngageResult -= OnImpactVideoCompleted;
		AdManager.Instance.Fyber.RewardCenterAvailable = false;

		ShopManager.Instance.DeletePurchaseCompleteDelegate();
        ShopManager.Instance.CloseShop();
	}

	void OnEnable()
	{
		m_bIsPurchaseComplete = false;
		m_CashShopInfo = null;
		m_bRestore = false;
	}

	void OnDisable()
	{
		if (m_bIsPurchaseComplete == true)
		{
			PopupUI.Instance.OpenPopupPurchasesSuccessItem(m_CashShopInfo, m_bRestore);	
		}
	}

	public void SetGoalDiamond(int goal)
	{
		m_goalDiamond = goal;
	}

	private int SortProduct(CashShopPackageInfo a, CashShopPackageInfo b)
	{
		return a.packageItemInfo.amount.CompareTo(b.packageItemInfo.amount);
	}

	void OnClickFunction(GameObject go)
	{
		if (go == btnWatchVideo)
		{
			UIPopupPanelManager.Instance.SetInputDefenceBlackBack(true, 10.0f);
			AdManager.Instance.Fyber.RequestRewardVideo("Diamond_Needed",1, "Diamond", string.Empty, null);
		}
	}

	private void OnImpactVideoCompleted(string rewardItemKey, bool skipped)
	{
		if (skipped==false)
		{
			BKNetwork.Instance.NotifyADReward(14, "Diamond_Needed");
		}
	}

	private void PurchaseComplete(bool isSuccess, CashShopInfo product, bool bRestore = false)
	{
		if(isSuccess == true)
		{
			if (m_goalDiamond <= AccountManager.Instance.Diamond)
			{			
				m_CashShopInfo = product;
				m_bIsPurchaseComplete = true;
				m_bRestore = bRestore;
				Out();	
			}
			else
			{
				PopupUI.Instance.OpenPopupPurchasesSuccessItem(product, bRestore);
			}
		}
	}
	
}
