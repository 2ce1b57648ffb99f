/*
 * Fills one row of the achievement list from an AchievementInfo. Play starts the icon download and
 * fits the title and description into a 290-unit width, swapping to a smaller label when the text
 * is too wide. It then shows either a progress gauge with an optional reward preview or a clear
 * mark. Finally it names the GameObject from the negated sort value, for example sort 5 gives
 * "-005".
 */
using UnityEngine;

public class PanelPopupAchievementSlot : UnityEngine.MonoBehaviour
{
    public UITexture texIcon;

    public UILabel labelTitleLarge;

    public UILabel labelTitleSmall;

    public UILabel labelDescriptionLarge;

    public UILabel labelDescriptionSmall;

    public UnityEngine.GameObject clearIcon;

    public UISprite spriteGauge;

    public UISprite spriteGaugeBg;

    public UILabel labelProgressInfo;

    public UnityEngine.GameObject goBallReward;

    public UITexture texBallReward;

    public UnityEngine.GameObject goItemReward;

    public UISprite spriteItemRewardIcon;

    public UILabel labelItemRewardInfo;

    public UnityEngine.GameObject goItemRewardBack;

    /// <summary>
    /// Maximum scaled width of the large title and description labels; the label methods compare
    /// against the same value written as 290f.
    /// </summary>
    private const int LabelMaxWidth = 290;

    public void Play(AchievementInfo info)
    {
        // Hidden until OnIconTextureCallback gets a texture.
        this.texIcon.gameObject.SetActive(false);
        WWWManager.Instance.LoadWWWAsync(info.iconUrl, true, false, new WWWManager.CallbackLoadComplete(this.OnIconTextureCallback));
        this.UpdateTitleLabel(info.title);
        this.UpdateDescriptionLabel(info.description);
        this.UpdateProgress(info);
        base.gameObject.name = string.Format("{0:000}", -info.sort);
    }

    /// <summary>
    /// The text is set on the large label first, so relativeSize reflects the new text, and then
    /// multiplied by localScale.x to get the width. For example, relativeSize.x 12 at scale 30
    /// gives 360, which is over 290, so the small label is shown instead.
    /// </summary>
    private void UpdateTitleLabel(string title)
    {
        this.labelTitleLarge.gameObject.SetActive(true);
        this.labelTitleSmall.gameObject.SetActive(false);
        this.labelTitleLarge.text = title;
        float num = this.labelTitleLarge.relativeSize.x * this.labelTitleLarge.transform.localScale.x;
        if (num > 290f)
        {
            this.labelTitleLarge.gameObject.SetActive(false);
            this.labelTitleSmall.gameObject.SetActive(true);
            this.labelTitleSmall.text = title;
        }
    }

    /// <summary>
    /// Same width rule as UpdateTitleLabel, applied to the description labels.
    /// </summary>
    private void UpdateDescriptionLabel(string description)
    {
        this.labelDescriptionLarge.gameObject.SetActive(true);
        this.labelDescriptionSmall.gameObject.SetActive(false);
        this.labelDescriptionLarge.text = description;
        float num = this.labelDescriptionLarge.relativeSize.x * this.labelDescriptionLarge.transform.localScale.x;
        if (num > 290f)
        {
            this.labelDescriptionLarge.gameObject.SetActive(false);
            this.labelDescriptionSmall.gameObject.SetActive(true);
            this.labelDescriptionSmall.text = description;
        }
    }

    private void UpdateProgress(AchievementInfo info)
    {
        // A cleared achievement shows only the clear icon; an uncleared one shows the gauge, its
        // background and the progress text.
        bool flag = GALNEVEX.AchievementManager.Instance.IsClear(info.id);
        this.spriteGauge.gameObject.SetActive(!flag);
        this.spriteGaugeBg.gameObject.SetActive(!flag);
        this.labelProgressInfo.gameObject.SetActive(!flag);
        this.clearIcon.SetActive(flag);
        // Reward previews appear only for uncleared achievements with canRecvReward, split by
        // reward type into the ball block and the item block. goItemRewardBack stays visible for
        // cleared rows too.
        this.goBallReward.SetActive(info.canRecvReward && !flag && info.rewardType == CommonDefine.RewardCostType.Ball);
        this.goItemReward.SetActive(info.canRecvReward && !flag && (info.rewardType == CommonDefine.RewardCostType.Gold || info.rewardType == CommonDefine.RewardCostType.Chip || info.rewardType == CommonDefine.RewardCostType.Ticket));
        this.goItemRewardBack.SetActive(info.canRecvReward || flag);
        if (!flag)
        {
            int currentProgress = GALNEVEX.AchievementManager.Instance.GetCurrentProgress(info.id);
            if (info.isProgressType)
            {
                // For example, 3 of 10 gives fillAmount 0.3 and the text "3/10". With a
                // targetCount of 0, float division gives Infinity or NaN rather than throwing.
                this.spriteGauge.fillAmount = (float)currentProgress / (float)info.targetCount;
                this.labelProgressInfo.text = string.Format("{0}/{1}", CommonDefine.NumberToString((long)currentProgress), CommonDefine.NumberToString((long)info.targetCount));
            }
            else
            {
                // Achievements without progress tracking always show an empty gauge and "0/1"
                // until cleared.
                this.spriteGauge.fillAmount = 0f;
                this.labelProgressInfo.text = "0/1";
            }
            if (info.canRecvReward)
            {
                string text = string.Format("x{0}", CommonDefine.NumberToString((long)info.rewardAmount));
                switch (info.rewardType)
                {
                    case CommonDefine.RewardCostType.Gold:
                    case CommonDefine.RewardCostType.Chip:
                    case CommonDefine.RewardCostType.Ticket:
                        // Gold, Chip and Ticket share one icon sprite, whose name comes from the
                        // info.
                        this.spriteItemRewardIcon.spriteName = info.rewardIconSpriteName;
                        this.labelItemRewardInfo.text = text;
                        break;
                    case CommonDefine.RewardCostType.Ball:
                        {
                            BallInfo ballInfo = EquipmentInfoManager.Instance.GetBallInfo(info.rewardItemId);
                            if (ballInfo != null)
                            {
                                this.texBallReward.mainTexture = DownloadAssetManager.Instance.GetAsset<UnityEngine.Texture>("Ball", AssetBundleDefine.BallIconAssetBundleName(ballInfo.assetId));
                            }
                            break;
                        }
                }
                // Resizes the sprite to its native size after the name change; this also runs for
                // ball rewards.
                this.spriteItemRewardIcon.MakePixelPerfect();
            }
        }
    }

    private void OnIconTextureCallback(WWWManager.WWWObject wwwObject)
    {
        if (this.texIcon != null && WWWManager.IsSuccessWWWObject(wwwObject) && wwwObject.Texture != null)
        {
            this.texIcon.gameObject.SetActive(true);
            this.texIcon.mainTexture = wwwObject.Texture;
        }
    }
}
