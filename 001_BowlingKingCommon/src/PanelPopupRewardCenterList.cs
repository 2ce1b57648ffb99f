/*
 * Shows the progressive periodic reward list, with one scroll entry per reward up to
 * RewardCenterManager's max count. Each slot gets status 0 below the progressive reward count, 1
 * at it and 2 above it. OnIn rebuilds the list from the stored remaining continue-reward time and
 * registers the panel as the manager's current list. The per-frame OnUpdate runs UpdateTimer,
 * which switches the notice and countdown text once the progressive count reaches the maximum. In
 * that state, when the continue-reward time is reached, it resets the reward and rebuilds from
 * zero. Every rebuild also runs any callback stored by OpenResultRewardAds.
 */
using UnityEngine;

//! 롤시트 Ui
public class PanelPopupRewardCenterList : UIPopupPanel
{
    public UIScrollSection m_pRewardCenterListSection = null;
    public GameObject m_goRewardCenterSlot = null;
    public UIScrollBuilder m_pUIScrollBuilder = null;
    public UIScrollView m_pUIScrollView = null;

    GameObject btnEdit = null;

    public UILabel m_labelNotice = null;
    public UILabel m_labelremainTimer = null;
    int m_rewardCount = 0;
    bool m_isTimer = false;

    public delegate void VoidDelegate();
    VoidDelegate m_callback_function = null;

    /// <summary>
    /// 초기화
    /// </summary>
    void Awake()
    {
        // Registering the section in Awake puts it in the builder before OnIn first rebuilds the
        // list.
        Init();
    }

    /// <summary>
    /// 초기화
    /// </summary>
    void Init()
    {
        m_pUIScrollBuilder.AddScrollSection(m_pRewardCenterListSection);
        m_pUIScrollBuilder.Reposition();

        m_pUIScrollView.ResetPosition();
    }

    protected override void OnIn(bool isFirstCall)
    {
        if (isFirstCall)
        {
            m_isTimer = false;
        }
        // Passes the stored remaining time back into UpdateReward, which writes it to
        // AccountManager again before refreshing the timer and slots.
        UpdateReward((int)AccountManager.Instance.RemainContinueRewardTime);
        // The panel registers itself as the current list on every OnIn, not only the first.
        RewardCenterManager.Instance.CurrentRewardCenterList = this;
    }

    protected override void OnOut()
    {
    }

    void OnEnable()
    {

    }

    void OnDisable()
    {
    }

    protected override void OnUpdate()
    {
        UpdateTimer();
    }

    void OnClickFunction(GameObject go)
    {
    }

    public void OpenResultRewardAds(VoidDelegate callback_function)
    {
        m_callback_function = callback_function;
    }

    void UpdateTimer()
    {
        if (m_labelremainTimer != null)
        {
            int nMaxCount = RewardCenterManager.Instance.GetRewardMaxCount();
            int nProgressiveRewardCount = AccountRewardManager.Instance.GetPeriodicRewardCount(CommonDefine.PeriodicRewardType.ePeriodicRewardType_Progressive);
            // With a max of 5 and 5 progressive rewards counted, the countdown and the second
            // subtitle show. With 3 counted, the timer text is cleared and the first subtitle
            // shows.
            if (nMaxCount <= nProgressiveRewardCount)
            {
                m_labelremainTimer.text = RewardCenterManager.Instance.GetRemainTime();
                m_labelNotice.text = Localization.Get("RefProgressiveAdSubtitle2");

                if (!m_isTimer)
                {
                    m_isTimer = true;
                }

                // m_isTimer was just set, so this branch runs whenever IsInContinueRewardTime is
                // true at the maximum. The flag is cleared before UpdateReward(0), which calls
                // back into UpdateTimer.
                if (AccountManager.Instance.IsInContinueRewardTime)
                {

                    if (m_isTimer)
                    {
                        m_isTimer = false;
                        RewardCenterManager.Instance.ResetContinueReward();
                        UpdateReward(0);
                    }
                }
            }
            else
            {
                m_labelremainTimer.text = string.Empty;
                m_labelNotice.text = Localization.Get("RefProgressiveAdSubtitle1");

            }
        }
    }

    /// <summary>
    /// 리스트 갱신
    /// </summary>
    public void UpdateReward(int nRemainTime)
    {
        if (m_pRewardCenterListSection != null)
        {
            // All existing entries are removed first so that CreateAddReward builds the list fresh
            // instead of appending to it.
            m_pRewardCenterListSection.AllRemoveScrollContent();

            AccountManager.Instance.SetRemainContinueRewardTime(nRemainTime);

            UpdateTimer();
            CreateAddReward();

            // The stored callback is never cleared here, so it runs after every later rebuild, not
            // just once.
            if (m_callback_function != null)
            {
                m_callback_function();
            }
        }
    }

    /// <summary>
    /// 보상 추가 리스트 생성
    /// </summary>
    void CreateAddReward()
    {
        if (m_pRewardCenterListSection != null)
        {
            int rewardMaxCount = RewardCenterManager.Instance.GetRewardMaxCount();
            // A zero or negative max count adds no entries, but bounds are still recalculated and
            // the section refreshed.
            for (int i = 0; i < rewardMaxCount; ++i)
            {
                UIScrollContent content = new UIScrollContent();
                // IDs run "RewardCenterList0", "RewardCenterList1" and so on, and nIndex carries
                // the same index to InitalizeListSlot.
                content.id = "RewardCenterList" + i.ToString();
                content.prefab = m_goRewardCenterSlot;
                content.onInitContent = InitalizeListSlot;
                content.nIndex = i;
                m_pRewardCenterListSection.AddScrollContent(content);
            }
            m_pRewardCenterListSection.CalculateBounds();
            m_pRewardCenterListSection.Refresh();
        }

        // The builder and scroll view are repositioned even when the section is null.
        m_pUIScrollBuilder.Reposition();
        m_pUIScrollView.ResetPosition();
    }

    /// <summary>
    /// 롤시트 리스트에 슬롯 UI 갱신
    /// </summary>
    public void InitalizeListSlot(ref UIScrollContent content, GameObject go)
    {
        UIButtonScale btnScale = go.GetComponentInChildren<UIButtonScale>() as UIButtonScale;

        // The count is re-read each time a slot is initialised, so every slot compares against the
        // latest value.
        m_rewardCount = AccountRewardManager.Instance.GetPeriodicRewardCount(CommonDefine.PeriodicRewardType.ePeriodicRewardType_Progressive);
        if (null != btnScale)
        {
            // btnEdit keeps only the button of the most recently initialised slot.
            btnEdit = btnScale.gameObject;
            if (null != btnEdit)
                UIEventListener.Get(btnEdit).onClick = OnClickFunction;
        }
        else
        {
            btnEdit = null;
        }

        PanelRewardCenterListSlot pRewardSlot = go.GetComponent<PanelRewardCenterListSlot>();
        if (pRewardSlot != null)
        {
            int i = content.nIndex;

            AccountPeriodicRewardInfo rewardInfo = AccountRewardManager.Instance.GetPeriodicReward(CommonDefine.PeriodicRewardType.ePeriodicRewardType_Progressive, i);

            // A slot whose index has no reward info keeps whatever the prefab shows.
            if (rewardInfo != null)
            {
                int nStatus = 0;
                // With a count of 2, slots 0 and 1 get status 0, slot 2 gets 1, and slots 3 onward
                // get 2.
                if (i == m_rewardCount)
                {
                    nStatus = 1;
                }
                else if (i > m_rewardCount)
                {
                    nStatus = 2;
                }
                else
                {
                    nStatus = 0;
                }
                pRewardSlot.InitRewardCenterListSlot(rewardInfo.rewardCostType, rewardInfo.rewardCost, nStatus);
            }
        }
    }
}
