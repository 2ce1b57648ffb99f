/*
 * Shows one league row: the level range, the localized league name and the first league reward
 * that RankManager lists for that league's ID. SetReward hides the reward objects it resets, then
 * shows the one that matches the reward type, with the amount formatted. Ball rewards show an icon
 * loaded from the Ball asset bundle instead of a count.
 */
using UnityEngine;
using BKNetworkFrameworkCS;
using System.Collections.Generic;

public class PanelPopupLeagueRankingRewardSlot : MonoBehaviour
{
    [SerializeField] public UILabel LabelLevel;
    [SerializeField] public UILabel LabelLevelName;

    [SerializeField] public UILabel labelChip;
    [SerializeField] public UILabel labelCash;
    [SerializeField] public UILabel labelTicket;
    [SerializeField] public UILabel labelDiamond;
    [SerializeField] public UILabel labelStamina;
    [SerializeField] public UILabel labelSizeUp;
    [SerializeField] public UILabel labelNoGutter;
    [SerializeField] public UILabel labelSplit;
    [SerializeField] public UILabel labelRewind;

    [SerializeField] public UITexture texBall;

    [SerializeField] public GameObject rewardChip;
    [SerializeField] public GameObject rewardCash;
    [SerializeField] public GameObject rewardTicket;
    [SerializeField] public GameObject rewardDiamond;
    [SerializeField] public GameObject rewardStamina;
    [SerializeField] public GameObject rewardIngameItemSizeUp;
    [SerializeField] public GameObject rewardIngameItemNoGutter;
    [SerializeField] public GameObject rewardIngameSplit;
    [SerializeField] public GameObject rewardIngameRewind;
    [SerializeField] public GameObject rewardBall;
    
    void Start()
    {

    }

    void Update()
    {

    }

    public void Play(MyLeagueInfo pMyLeagueInfo)
    {
        // The localized format receives nLvMin and nLvMax as its two arguments.
        LabelLevel.text = Localization.Get("PanelPopupLeagueRankingInfo_Lev", pMyLeagueInfo.nLvMin, pMyLeagueInfo.nLvMax);
        // The localization key is built by appending the league's strName to a fixed prefix.
        LabelLevelName.text = Localization.Get("PanelPopupLeagueRank_Label" + pMyLeagueInfo.strName);
        RankingRewardInfo pRankingRewardInfo = null;
        List<RankingRewardInfo> pList = RankManager.Instance.GetRankReward(RankingType.League, pMyLeagueInfo.nID);
        // Only the first reward in the list is used. If the list is null or empty, SetReward is
        // not called and the reward objects keep their earlier state.
        if (pList != null && pList.Count > 0)
        {
            pRankingRewardInfo = pList[0];
        }

        if(pRankingRewardInfo != null)
            SetReward(pRankingRewardInfo.rewardType, pRankingRewardInfo.rewardKey, pRankingRewardInfo.rewardValue);
    }

    /// <summary>
    /// i32ApplyItemID is read only for the Ball and Item reward types; the other types ignore it.
    /// </summary>
    private void SetReward(RewardType eRewardType, int i32ApplyItemID, long nRewardValue)
    {
        rewardChip.SetActive(false);
        rewardCash.SetActive(false);
        rewardTicket.SetActive(false);
        rewardDiamond.SetActive(false);
        rewardIngameItemSizeUp.SetActive(false);
        rewardIngameItemNoGutter.SetActive(false);
        rewardIngameSplit.SetActive(false);
        rewardStamina.SetActive(false);
        rewardBall.SetActive(false);

        // A reward type with no matching branch leaves every reset reward object hidden.
        if (eRewardType == RewardType.Cash)
        {
            rewardCash.SetActive(true);
            // The "#,###" format inserts group separators, so 12345 becomes "12,345" with a comma
            // separator. A value of 0 gives an empty string.
            labelCash.text = nRewardValue.ToString("#,###");
        }
        else if (eRewardType == RewardType.Chip)
        {
            rewardChip.SetActive(true);
            labelChip.text = nRewardValue.ToString("#,###");
        }
        else if (eRewardType == RewardType.Ticket)
        {
            rewardTicket.SetActive(true);
            labelTicket.text = nRewardValue.ToString("#,###");
        }
        else if (eRewardType == RewardType.Diamond)
        {
            rewardDiamond.SetActive(true);
            labelDiamond.text = nRewardValue.ToString("#,###");
        }
        else if (eRewardType == RewardType.Stamina)
        {
            rewardStamina.SetActive(true);
            labelStamina.text = nRewardValue.ToString("#,###");
        }
        else if (eRewardType == RewardType.Ball)
        {
            // The ball is shown only if GetBallInfo finds the ID. The icon comes from
            // DownloadAssetManager using the bundle name built from info.assetId.
            BallInfo info = EquipmentInfoManager.Instance.GetBallInfo(i32ApplyItemID);
            if (info != null)
            {
                rewardBall.SetActive(true);
                texBall.gameObject.SetActive(true);
                texBall.mainTexture = DownloadAssetManager.Instance.GetAsset<Texture>("Ball", AssetBundleDefine.BallIconAssetBundleName(info.assetId));
            }
        }
        else if (eRewardType == RewardType.Item)
        {
            // 인게임 아이템
            if (i32ApplyItemID == 4)
            {
                // Item IDs 4, 5, 6 and 100 select the SizeUp, NoGutter, Split and Rewind objects.
                // Any other item ID leaves all of them hidden.
                rewardIngameItemSizeUp.SetActive(true);
                labelSizeUp.text = nRewardValue.ToString("#,###");
            }
            else if (i32ApplyItemID == 5)
            {
                rewardIngameItemNoGutter.SetActive(true);
                labelNoGutter.text = nRewardValue.ToString("#,###");
            }
            else if (i32ApplyItemID == 6)
            {
                rewardIngameSplit.SetActive(true);
                labelSplit.text = nRewardValue.ToString("#,###");
            }
            else if (i32ApplyItemID == 100)
            {
                rewardIngameRewind.SetActive(true);
                labelRewind.text = nRewardValue.ToString("#,###");
            }
        }
    }
}
