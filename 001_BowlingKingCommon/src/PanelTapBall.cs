/*
 * Fills one ball tab's scrolling grid with slots built from ShopInfoManager's ball products. Each
 * product is filtered by the tab type in eType, and the slots are sorted by SortList. Slots are
 * renamed to zero-padded indices so the grid's alphabetical layout follows the sorted order. The
 * component watches EquipmentManager's equipped ball id and ball count. On enable, a change
 * rebuilds the list; in Update, a change either refreshes every slot (in the shop) or closes the
 * enclosing popup (outside it). SetAutoMoveSlot scrolls to the slot whose product has a given
 * viewId.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class PanelTapBall : MonoBehaviourObject
{
	/// <summary>
	/// Tab this list shows; it drives both the product filter in MakeShopBallSlot and the ordering
	/// in SortList.
	/// </summary>
	public CommonDefine.EquipSubType eType;

	/// <summary>
	/// Template slot, hidden in Start; each product slot is an instantiated copy of it.
	/// </summary>
	public GameObject m_originalObject;

	public UIGrid m_uiGrid;

	/// <summary>
	/// Equipped ball id and ball count last seen; a change in either triggers a rebuild on enable,
	/// or a refresh or close in Update.
	/// </summary>
	private int m_lastBallId;

	private int m_lastBallCount;

	private UIScrollView m_UIDraggablePanel;

	private string m_lastLangage = string.Empty;

	private List<PanelBallSlot> m_listBallSlots = new List<PanelBallSlot>();

	private void Start()
	{
		m_UIDraggablePanel = GetComponent<UIScrollView>();
		m_originalObject.SetActive(false);
		m_lastBallId = EquipmentManager.Instance.CurrentBallId;
		m_lastBallCount = EquipmentManager.Instance.BallCount;
	}

	private void OnEnable()
	{
		// Unity calls OnEnable before Start, so on the first enable the comparison is against the
		// zero field defaults and m_UIDraggablePanel is still null.
		int currentBallId = EquipmentManager.Instance.CurrentBallId;
		int ballCount = EquipmentManager.Instance.BallCount;
		if (currentBallId != m_lastBallId || m_lastBallCount != ballCount)
		{
			ClearSlots();
			MakeShopBallSlot();
			m_lastBallId = currentBallId;
			m_lastBallCount = ballCount;
		}
		else
		{
			// No change since last time, so the slots are kept and the view is only scrolled back
			// to the first row.
			SetDragePanel(0);
		}
		// A language switch makes every slot redraw its state through UpdateState.
		if (m_lastLangage != Localization.language)
		{
			m_lastLangage = Localization.language;
			for (int i = 0; i < m_listBallSlots.Count; i++)
			{
				if (!(m_listBallSlots[i] == null))
				{
					m_listBallSlots[i].UpdateState();
				}
			}
		}
	}

	private void SetDragePanel(int count)
	{
		if (!(m_UIDraggablePanel == null))
		{
			// Moves the scroll view so its local position becomes (0, count × cellHeight, z); for
			// example, count 3 with cellHeight 120 targets y = 360, and RestrictWithinBounds then
			// clamps that to the content.
			m_UIDraggablePanel.MoveRelative(new Vector3(0f, (float)count * m_uiGrid.cellHeight, m_UIDraggablePanel.transform.localPosition.z) - m_UIDraggablePanel.transform.localPosition);
			m_UIDraggablePanel.RestrictWithinBounds(instant: true);
		}
	}

	private IEnumerator OnAutoMoveSlot(int nViewID)
	{
		// Resumes on a later frame, then searches the slots in sorted order for the first one
		// whose product viewId matches and scrolls to that row; with no match, the view is left as
		// it is.
		yield return 0.5f;
		int nSize = m_listBallSlots.Count;
		int nCount = -1;
		for (int a = 0; a < nSize; a++)
		{
			if (!(m_listBallSlots[a] == null) && m_listBallSlots[a].ballShopProductInfo != null && m_listBallSlots[a].ballShopProductInfo.viewId == nViewID)
			{
				nCount = a;
				break;
			}
		}
		if (nCount >= 0)
		{
			SetDragePanel(nCount);
		}
	}

	public void SetAutoMoveSlot(int nViewID)
	{
		StartCoroutine(OnAutoMoveSlot(nViewID));
	}

	private int SortList(PanelBallSlot a, PanelBallSlot b)
	{
		BallShopProductInfo ballShopProductInfo = a.ballShopProductInfo;
		BallShopProductInfo ballShopProductInfo2 = b.ballShopProductInfo;
		// Owned tab: the default ball goes after any other ball, then Special comes before
		// Premium, which comes before the rest.
		if (eType == CommonDefine.EquipSubType.Owned)
		{
			if (ballShopProductInfo.ballId == ShardConfigInfo.Instance.DefalutBallID)
			{
				return 1;
			}
			if (ballShopProductInfo2.ballId == ShardConfigInfo.Instance.DefalutBallID)
			{
				return -1;
			}
			if (ballShopProductInfo.EquipItemTier == CommonDefine.EquipItemTier.Special && ballShopProductInfo2.EquipItemTier != CommonDefine.EquipItemTier.Special)
			{
				return -1;
			}
			if (ballShopProductInfo2.EquipItemTier == CommonDefine.EquipItemTier.Special && ballShopProductInfo.EquipItemTier != CommonDefine.EquipItemTier.Special)
			{
				return 1;
			}
			if (ballShopProductInfo.EquipItemTier == CommonDefine.EquipItemTier.Premium && ballShopProductInfo2.EquipItemTier != CommonDefine.EquipItemTier.Premium)
			{
				return -1;
			}
			if (ballShopProductInfo2.EquipItemTier == CommonDefine.EquipItemTier.Premium && ballShopProductInfo.EquipItemTier != CommonDefine.EquipItemTier.Premium)
			{
				return 1;
			}
		}
		else
		{
			// Other tabs: New badges come first, then Hot, then the rest.
			if (ballShopProductInfo.Badge == CommonDefine.BadgeType.New && ballShopProductInfo2.Badge != CommonDefine.BadgeType.New)
			{
				return -1;
			}
			if (ballShopProductInfo2.Badge == CommonDefine.BadgeType.New && ballShopProductInfo.Badge != CommonDefine.BadgeType.New)
			{
				return 1;
			}
			if (ballShopProductInfo.Badge == CommonDefine.BadgeType.Hot && ballShopProductInfo2.Badge != CommonDefine.BadgeType.Hot)
			{
				return -1;
			}
			if (ballShopProductInfo2.Badge == CommonDefine.BadgeType.Hot && ballShopProductInfo.Badge != CommonDefine.BadgeType.Hot)
			{
				return 1;
			}
		}
		// Remaining ties fall back to ascending viewId.
		return (ballShopProductInfo.viewId >= ballShopProductInfo2.viewId) ? 1 : (-1);
	}

	private void Update()
	{
		int currentBallId = EquipmentManager.Instance.CurrentBallId;
		int ballCount = EquipmentManager.Instance.BallCount;
		if (currentBallId != m_lastBallId || m_lastBallCount != ballCount)
		{
			// Outside the shop, a change of equipped ball or ball count closes the enclosing popup
			// instead of refreshing the slots.
			if (!PanelBallMain._isShop)
			{
				UIPopupPanel componentInParent = base.gameObject.GetComponentInParent<UIPopupPanel>();
				if (componentInParent != null)
				{
					componentInParent.Out();
				}
				return;
			}
			for (int i = 0; i < m_listBallSlots.Count; i++)
			{
				if (!(m_listBallSlots[i] == null))
				{
					m_listBallSlots[i].UpdateState();
				}
			}
		}
		m_lastBallId = currentBallId;
		m_lastBallCount = ballCount;
	}

	private void ClearSlots()
	{
		for (int i = 0; i < m_listBallSlots.Count; i++)
		{
			if (!(m_listBallSlots[i] == null))
			{
				// DestroyImmediate removes slot objects at once, so the grid no longer holds them
				// when Reposition runs after a rebuild.
				Object.DestroyImmediate(m_listBallSlots[i].gameObject);
			}
		}
		m_listBallSlots.Clear();
	}

	private void MakeShopBallSlot()
	{
		ClearSlots();
		BallShopProductInfo[] ballProductInfos = ShopInfoManager.Instance.GetBallProductInfos();
		if (ballProductInfos != null)
		{
			for (int i = 0; i < ballProductInfos.Length; i++)
			{
				// A product is listed when displayTypeB is outside 1–2 and neither its cost type
				// nor its sale cost type is CashPurchase (both checks waived on Owned). Its tier
				// must match the Standard, Premium or Special tab, and Special also excludes
				// displayTypeB 2 when IsDeliberate is set. On Owned, EquipmentManager must report
				// the ball as the player's.
				if (ballProductInfos[i] != null && ((ballProductInfos[i].displayTypeB < 1 || ballProductInfos[i].displayTypeB > 2 || eType == CommonDefine.EquipSubType.Owned) && (ballProductInfos[i].buyCostType != CommonDefine.CostType.CashPurchase && ballProductInfos[i].buySaleCostType != CommonDefine.CostType.CashPurchase || eType == CommonDefine.EquipSubType.Owned) && (eType != CommonDefine.EquipSubType.Standard || ballProductInfos[i].EquipItemTier == CommonDefine.EquipItemTier.Standard) && (eType != CommonDefine.EquipSubType.Premium || ballProductInfos[i].EquipItemTier == CommonDefine.EquipItemTier.Premium) && (eType != CommonDefine.EquipSubType.Special || (ballProductInfos[i].EquipItemTier == CommonDefine.EquipItemTier.Special && (!AccountManager.Instance.IsDeliberate || ballProductInfos[i].displayTypeB != 2))) && (eType != CommonDefine.EquipSubType.Owned || EquipmentManager.Instance.IsMyBall(ballProductInfos[i].ballId))))
				{
					GameObject gameObject = MakeSlot(ballProductInfos[i]);
					Utility.SetParentSaveChildLocalTranform(m_uiGrid.transform, gameObject.transform);
				}
			}
		}
		SetSort();
		// SetSort has already renamed the slots by index, so alphabetical grid sorting lays them
		// out in sorted list order.
		m_uiGrid.sorting = UIGrid.Sorting.Alphabetic;
		m_uiGrid.Reposition();
	}

	private void SetSort()
	{
		m_listBallSlots.Sort(SortList);
		for (int i = 0; i < m_listBallSlots.Count; i++)
		{
			if (!(m_listBallSlots[i] == null))
			{
				// Index 7 becomes "007", so alphabetical order matches list order for up to 1000
				// slots.
				m_listBallSlots[i].name = $"{i:000}";
			}
		}
	}

	private GameObject MakeSlot(BallShopProductInfo info)
	{
		GameObject gameObject = Object.Instantiate(m_originalObject);
		PanelBallSlot panelBallSlot = gameObject.GetComponent<PanelBallSlot>();
		panelBallSlot.Play(info, eType);
		m_listBallSlots.Add(panelBallSlot);
		// Temporary name taken from viewId; SetSort replaces it with the sorted index.
		gameObject.name = $"{info.viewId:000}";
		gameObject.SetActive(true);
		return gameObject;
	}
}
