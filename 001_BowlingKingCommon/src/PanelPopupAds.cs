/*
 * Offers a rewarded video ad in a popup that shows what the ad grants. SetReward stores the reward
 * type, the amount and the item id, and OnIn turns them into one visible reward icon and a cost
 * label, so SetReward must be called before the panel opens. Clicking the button requests a Fyber
 * reward video. The completion handler is subscribed only while the object is enabled; unless the
 * video was skipped, it notifies the server of the ad reward and closes the popup.
 */
using System;
using UnityEngine;

public class PanelPopupAds : UIPopupPanel
{
    public UnityEngine.GameObject btnAds;

    public UnityEngine.GameObject rewardChip;

    public UnityEngine.GameObject rewardCash;

    public UnityEngine.GameObject rewardTicket;

    public UnityEngine.GameObject rewardDiamond;

    public UITexture texBall;

    public UnityEngine.GameObject rewardItemSizeUp;

    public UnityEngine.GameObject rewardItemNoGutter;

    public UILabel labelCost;

    /// <summary>
    /// Defaults to Chip, so if OnIn runs without SetReward it shows the chip icon with cost 0.
    /// </summary>
    private CommonDefine.RewardCostType m_rewardCostType = CommonDefine.RewardCostType.Chip;

    private int m_costValue;

    private int m_itemID;

    private void Awake()
    {
        // Added once in Awake with +=, so each object gets a single click handler.
        UIEventListener.Get(this.btnAds).onClick += new UIEventListener.VoidDelegate(this.OnClickFunction);
    }

    private void OnEnable()
    {
        AdManager.Instance.Fyber.eventBrandEngageResult += new Action<string, bool>(this.OnImpactVideoCompleted);
        // The Fyber reward center flag is true only while this object is enabled; OnDisable clears
        // it.
        AdManager.Instance.Fyber.RewardCenterAvailable = true;
        // The ad button is switched on only when the panel is enabled during the GameResult phase;
        // in any other phase it keeps its current state.
        if (PhaseManager.Instance.CurrentPhase == CommonDefine.Phase.GameResult)
        {
            this.btnAds.SetActive(true);
        }
    }

    private void OnDisable()
    {
        AdManager.Instance.Fyber.eventBrandEngageResult -= new Action<string, bool>(this.OnImpactVideoCompleted);
        AdManager.Instance.Fyber.RewardCenterAvailable = false;
    }

    protected override void OnIn(bool isFirstCall)
    {
        this.rewardChip.SetActive(this.m_rewardCostType == CommonDefine.RewardCostType.Chip);
        this.rewardCash.SetActive(this.m_rewardCostType == CommonDefine.RewardCostType.Gold);
        this.rewardTicket.SetActive(this.m_rewardCostType == CommonDefine.RewardCostType.Ticket);
        this.rewardDiamond.SetActive(this.m_rewardCostType == CommonDefine.RewardCostType.Diamond);
        this.texBall.gameObject.SetActive(this.m_rewardCostType == CommonDefine.RewardCostType.Ball);
        // For ConsumeItem, item id 4 shows the size-up icon and 5 the no-gutter icon; other ids
        // and other reward types hide both.
        if (this.m_rewardCostType == CommonDefine.RewardCostType.ConsumeItem)
        {
            if (this.m_itemID == 4)
            {
                this.rewardItemSizeUp.SetActive(true);
                this.rewardItemNoGutter.SetActive(false);
            }
            else if (this.m_itemID == 5)
            {
                this.rewardItemSizeUp.SetActive(false);
                this.rewardItemNoGutter.SetActive(true);
            }
            else
            {
                this.rewardItemSizeUp.SetActive(false);
                this.rewardItemNoGutter.SetActive(false);
            }
        }
        else
        {
            this.rewardItemSizeUp.SetActive(false);
            this.rewardItemNoGutter.SetActive(false);
        }
        CommonDefine.RewardCostType rewardCostType = this.m_rewardCostType;
        if (rewardCostType == CommonDefine.RewardCostType.Ball)
        {
            // For a Ball reward, m_itemID is the ball id passed to SetReward.
            BallInfo ballInfo = EquipmentInfoManager.Instance.GetBallInfo(this.m_itemID);
            this.texBall.mainTexture = DownloadAssetManager.Instance.GetAsset<UnityEngine.Texture>("Ball", AssetBundleDefine.BallIconAssetBundleName(ballInfo.assetId));
        }
        this.labelCost.text = Localization.Get("PopupHooray_CostValue", new object[]
		{
			this.m_costValue
		});
    }

    public void SetReward(CommonDefine.RewardCostType rewardCostType, int cost, int itemID)
    {
        this.m_rewardCostType = rewardCostType;
        this.m_costValue = cost;
        this.m_itemID = itemID;
    }

    private void OnClickFunction(UnityEngine.GameObject go)
    {
        if (this.btnAds == go)
        {
            // Turns on the input-blocking black back before the video request starts.
            UIPopupPanelManager.Instance.SetInputDefenceBlackBack(true, 10f);
            AdManager.Instance.Fyber.RequestRewardVideo("PopupAds", 0, string.Empty, string.Empty, null);
        }
    }

    private void OnImpactVideoCompleted(string rewardItemKey, bool skipped)
    {
        // A skipped video grants nothing and leaves the popup open.
        if (!skipped)
        {
            UIPopupPanelManager.Instance.OpenTouchDefence(7f);
            BKNetwork.Instance.NotifyADReward(11, "PopupAds");
            // OutNow closes the popup after the touch defence opens and the reward notice is sent.
            this.OutNow();
        }
    }
}
