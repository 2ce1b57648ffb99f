/*
 * Offers chip packs toward a goal grade, which SetGoalGrade must set before the popup opens. OnIn
 * opens the shop, pairs each chip product with its package info, sorts them by chip amount and
 * picks the smallest pack that covers the shortfall plus the next larger one. It shows an
 * invite-friend reward section when one exists, and that choice also sets the panel's position and
 * background scale. A purchase callback added on open closes the popup once chips reach the goal,
 * and OnDisable removes the callback and closes the shop.
 */
using UnityEngine;
using System.Collections.Generic;

public class PanelPopupChipsNeeded : UIPopupPanel
{
	public PanelShopProductSlot panelShopProductSlotLeft;
	public PanelShopProductSlot panelShopProductSlotRight;
	public PanelShopProductSlot panelShopProductSlotCenter;
	public UISprite spriteGrade;
	public UILabel labelGoalChip;
	public Vector3 defaultPosition;
	public Vector3 defaultBackScale;
	public Vector3 inviteFriendPosition;
	public Vector3 inviteFriendBackScale;
	public GameObject inviteFriendObject;
	public Transform spriteBack;
	public GameObject btnInviteFriend;
	public UILabel labelInviteCount;
	public UILabel labelInviteReward;

	private CommonDefine.UserGrade m_goalGrade;

	private void Awake()
	{
		UIEventListener.Get(btnInviteFriend).onClick = OnClickFunction;
	}

	protected override void OnIn(bool isFirstCall)
	{
		ShopManager.Instance.OpenShop();

		List<CashShopPackageInfo> listProducts = new List<CashShopPackageInfo>();
		List<CashShopInfo> listCashShopInfo = new List<CashShopInfo>(ShopInfoManager.Instance.GetCashShopInfos (CommonDefine.ProductType.Chip));
		// Products without package info are dropped, because the amount used for sorting and
		// choosing comes from it.
		foreach(CashShopInfo info in listCashShopInfo) {
			PackageItemInfo packageItemInfo = ShopInfoManager.Instance.GetPackageItemInfo(info.packageItemID);
			if(packageItemInfo == null) {
				continue;
			}
			listProducts.Add(new CashShopPackageInfo(info, packageItemInfo));
		}
		listProducts.Sort(SortProduct);

		CashShopPackageInfo appearItem = null;
		CashShopPackageInfo appearNextItem = null;
		long goalChip = AccountInfoManager.Instance.GetGradeMinChip(m_goalGrade);
		long currentChip = AccountManager.Instance.Chip;
		// Chips still missing for the goal grade's minimum. It is floored at 0 when the player
		// already has enough.
		long shortageChip = goalChip - currentChip;
		if(shortageChip < 0)
		{
			shortageChip = 0;
		}
		int count = listProducts.Count;
		// With amounts 1000, 5000 and 20000, a shortfall of 3000 picks 5000 and 20000 for left and
		// right. A shortfall of 0 picks 1000 and 5000, and a shortfall of 30000 matches nothing.
		for(int i=0; i<count; ++i)
		{
			if(listProducts[i].packageItemInfo.amount >= shortageChip)
			{
				appearItem = listProducts[i];
				if(i+1 < count)
				{
					appearNextItem = listProducts[i+1];
				}
				break;
			}
		}
		// No pack covers the shortfall, so the largest is shown.
		if(appearItem == null)
		{
			appearItem = listProducts[count-1];
		}

		// Also reached when the chosen pack is the largest, since there is no next item. Then the
		// single pack goes in the centre slot.
		if(appearNextItem == null)
		{
			panelShopProductSlotLeft.SetActive(false);
			panelShopProductSlotRight.SetActive(false);
			panelShopProductSlotCenter.SetActive(true);
			panelShopProductSlotCenter.Play(appearItem.cashShopInfo);
		}
		else
		{
			panelShopProductSlotLeft.SetActive(true);
			panelShopProductSlotRight.SetActive(true);
			panelShopProductSlotCenter.SetActive(false);
			panelShopProductSlotLeft.Play(appearItem.cashShopInfo);
			panelShopProductSlotRight.Play(appearNextItem.cashShopInfo);
		}

		spriteGrade.spriteName = AccountInfoManager.Instance.GetGradeSpriteName(m_goalGrade);
		labelGoalChip.text = Localization.instance.Get("Number", goalChip);

		// The chip reward for the current invite count decides whether the invite section and its
		// larger layout are used.
		AccountRewardInfo rewardInfo = AccountRewardManager.Instance.GetInviteFriendRewardInfo(CommonDefine.RewardCostType.Chip, AccountManager.Instance.InviteFriendCount);
		bool isActiveInviteFriend = (rewardInfo != null);
		if(isActiveInviteFriend)
		{
			int friendCount = AccountRewardManager.Instance.GetInviteFriendCount(rewardInfo.rewardType);
			labelInviteCount.text = Localization.instance.Get("PopupChipsNeeded_InviteFriend_FriendCount", friendCount);
			labelInviteReward.text = Localization.instance.Get("Number", rewardInfo.rewardCost);
		}
		inviteFriendObject.SetActive(isActiveInviteFriend);
		spriteBack.localScale = isActiveInviteFriend ? inviteFriendBackScale : defaultBackScale;
		_transform.localPosition = isActiveInviteFriend ? inviteFriendPosition : defaultPosition;

		// Added last. OnDisable deletes it and closes the shop opened at the top of OnIn.
		ShopManager.Instance.AddPurchaseCompleteDelegate(PurchaseComplete);
	}

	private void OnDisable()
	{
		ShopManager.Instance.DeletePurchaseCompleteDelegate();
		ShopManager.Instance.CloseShop();
	}

	public void SetGoalGrade(CommonDefine.UserGrade grade)
	{
		m_goalGrade = grade;
	}

	private int SortProduct(CashShopPackageInfo a, CashShopPackageInfo b)
	{
		return a.packageItemInfo.amount.CompareTo(b.packageItemInfo.amount);
	}

	private void PurchaseComplete(bool isSuccess, CashShopInfo product, bool bRestore)
	{
		if(isSuccess)
		{
			// Only a purchase that lifts chips to the goal grade's minimum closes the popup. A
			// smaller one leaves it open for another buy.
			if(AccountManager.Instance.Chip >= AccountInfoManager.Instance.GetGradeMinChip(m_goalGrade))
			{
				Out();
			}
		}
	}

	void OnClickFunction(GameObject go)
	{
		if(btnInviteFriend == go)
		{
			// Without a Facebook login, a successful login opens the invite-friend popup instead
			// of inviting directly.
			if(AccountManager.Instance.IsFacebookLogin)
			{
				FacebookManager.Instance.InviteFriend(Localization.instance.Get("FacebookInvite_Message1"), null);				
			}
			else
			{
				FacebookManager.Instance.Login(OnFacebookLoginComplete);
			}
		}
	}

	void OnFacebookLoginComplete(bool success)
	{
		if(success)
		{
			PopupUI.Instance.OpenInviteFriendFacebook();
		}
	}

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
}
