/*
 * Announces a ball unlocked by a level-up and links to the ball shop. SetBallShopProductInfoList
 * must be called before the panel opens; OnIn closes the popup at once if the list is null or
 * empty. Otherwise it shows the first ball's icon, maps its tier to a shop tab, and shows the
 * largest of the three level-up chip rewards. The shop button closes the popup and opens the ball
 * shop on that tab and view id, through PanelBallMain or PanelShopBallMain depending on an A/B
 * flag.
 */
using UnityEngine;

public class PanelPopupBallUnlocked : UIPopupPanel
{
    public UnityEngine.AudioClip BK_UI_BallUnlock;

    public UILabel labelLevel;

    public UILabel labelChipRewardCount;

    public UILabel labelChipRewardCountLong;

    public UnityEngine.GameObject chipCountObject;

    public UnityEngine.GameObject chipCountObjectLong;

    public UITexture texBall1_1;

    public UnityEngine.GameObject btnGoShop;

    /// <summary>
    /// Text length from which the long chip label is used instead of the normal one.
    /// </summary>
    private const int chipLabelLongLength = 9;

    private CommonDefine.EquipSubType m_TapType;

    private int m_ViewID;

    private BallShopProductInfo[] m_infos;

    protected override void OnIn(bool isFirstCall)
    {
        if (isFirstCall)
        {
            // Assigned only on the first call, so reopening does not replace the handler.
            UIEventListener.Get(this.btnGoShop).onClick = new UIEventListener.VoidDelegate(this.OnClickFunction);
        }
        if (this.m_infos == null)
        {
            base.Out();
            return;
        }
        if (this.m_infos.Length == 0)
        {
            base.Out();
            return;
        }
        // Only the first product is shown, and its tier and view id decide where the shop button
        // leads.
        this.texBall1_1.mainTexture = this.GetBallIconTexture(this.m_infos[0]);
        this.m_ViewID = this.m_infos[0].viewId;
        // Tiers other than Normal, Premium and Special leave m_TapType at its previous value, or
        // at its default on first use.
        switch (this.m_infos[0].EquipItemTier)
        {
            case CommonDefine.EquipItemTier.Normal:
                this.m_TapType = CommonDefine.EquipSubType.Standard;
                break;
            case CommonDefine.EquipItemTier.Premium:
                this.m_TapType = CommonDefine.EquipSubType.Premium;
                break;
            case CommonDefine.EquipItemTier.Special:
                this.m_TapType = CommonDefine.EquipSubType.Special;
                break;
        }
        this.labelLevel.text = Localization.Get("PanelPopupBallUnlocked_Level", new object[]
		{
			AccountManager.Instance.Level
		});
        int aggregateBonusChip = 0;
        int columnBonusChip = 0;
        int chipBonusChip = 0;
        // The three chip rewards for the current level come back through out parameters, and only
        // the largest is shown; for example 100, 250 and 50 show 250.
        AccountInfoManager.Instance.GetLevelUpReward(AccountManager.Instance.Level, out aggregateBonusChip, out columnBonusChip, out chipBonusChip);
        string text = Localization.Get("PopupLevelUp_RewardCount", new object[]
		{
			Mathf.Max(new int[]
			{
				aggregateBonusChip,
				columnBonusChip,
				chipBonusChip
			})
		});
        // A text of 9 or more characters goes to the long label and the short label is blanked;
        // shorter text does the reverse, so only one of the two objects is visible.
        bool flag = text.Length >= 9;
        this.labelChipRewardCount.text = ((!flag) ? text : string.Empty);
        this.labelChipRewardCountLong.text = ((!flag) ? string.Empty : text);
        this.chipCountObject.SetActive(!flag);
        this.chipCountObjectLong.SetActive(flag);
        AudioManager.Instance.PlayAudioClip(this.BK_UI_BallUnlock, AudioType.Effect);
    }

    public void SetBallShopProductInfoList(BallShopProductInfo[] infos)
    {
        this.m_infos = infos;
    }

    /// <summary>
    /// Returns null for an unknown ball id, which leaves the icon texture empty.
    /// </summary>
    private UnityEngine.Texture GetBallIconTexture(BallShopProductInfo info)
    {
        BallInfo ballInfo = EquipmentInfoManager.Instance.GetBallInfo(info.ballId);
        if (ballInfo == null)
        {
            return null;
        }
        return DownloadAssetManager.Instance.GetAsset<UnityEngine.Texture>("Ball", AssetBundleDefine.BallIconAssetBundleName(ballInfo.assetId));
    }

    private void OnClickFunction(UnityEngine.GameObject go)
    {
        if (go == this.btnGoShop)
        {
            // The popup closes first, and then the tab and view id are written to static fields of
            // the shop panel class before the equipment shop opens.
            this.OutNow();
            if (ABTestManager.Instance.IsNewPinLane)
            {
                PanelBallMain._eOpenTapType = this.m_TapType;
                PanelBallMain._nViewID = this.m_ViewID;
            }
            else
            {
                PanelShopBallMain._eOpenTapType = this.m_TapType;
                PanelShopBallMain._nViewID = this.m_ViewID;
            }
            ShopUI.Instance.OpenEquipmentShop(CommonDefine.EquipTitleType.Ball, false);
        }
    }
}
