/*
 * Shows the current mission, an optional win mission and the next reward in an in-game panel that
 * widens to fit its text. Play fills both rows and the reward icon, then registers
 * NotifyMissionProgress with the mission manager. Later progress then refreshes only the first
 * row's text, colour and clear marks. Both paths end in UpdatePanelSize, which sets the background
 * widths from the shown labels.
 */
using UnityEngine;

public class PanelGameTopMission : MonoBehaviourObject
{
    public MissionObject[] missions;
    public GameObject goCash;
    public GameObject goChip;
    public GameObject goSizeup;
    public GameObject goTicket;
	public GameObject goDiamond;
    public UILabel labelAmount;

    public Color colorLabelDefault;
    public Color colorLabelClear;

    public Transform transSpriteBG;
    public Transform transSpriteBottomBG;
    public UISprite spriteBG;
    public UISprite spriteBottomBG;

    /// <summary>
    /// The panel width never drops below this many pixels.
    /// </summary>
    private const int PanelMinPixelWidth = 155;
    private const float MinRateText = 0.75f;
    /// <summary>
    /// Padding added to each label's width when sizing the panel.
    /// </summary>
    private const int TextGap = 22;

    [System.Serializable]
    public class MissionObject
    {
        public GameObject gameObject;
        public UILabel labelDescription;
        public GameObject goClear;
        public GameObject spriteClearLine;
        public UISprite uiSpriteClearLine;
    }

    public void Play()
    {
        MissionInfo currentInfo = MissionManager.Instance.CurrentMissionInfo;
        MissionRewardInfo rewardInfo = MissionManager.Instance.NextRewardInfo();
        // Without a current mission or a next reward, the whole panel is hidden and no progress
        // callback is registered.
        if(currentInfo == null || rewardInfo == null)
        {
            gameObject.SetActive(false);
            return;
        }

        gameObject.SetActive(true);
        missions[0].gameObject.SetActive(true);
        missions[0].labelDescription.text = currentInfo.GetDescriptionText();
        missions[0].labelDescription.color = colorLabelDefault;
        missions[0].goClear.SetActive(false);
        missions[0].spriteClearLine.SetActive(false);
        
        // The second row, a fixed localized description, shows only when the mission has a win
        // flag.
        missions[1].gameObject.SetActive(currentInfo.winFlag);
        missions[1].labelDescription.text = DesignDataLocalization.Instance.Get("RefMission_Desc0");
        missions[1].labelDescription.color = colorLabelDefault;
        missions[1].goClear.SetActive(false);
        missions[1].spriteClearLine.SetActive(false);

        // The A/B flag picks which of the reward's two types decides the icon; exactly one of the
        // five icons is shown when the type matches one of them.
        CommonDefine.RewardCostType rewardType = ABTestManager.Instance.GetRewardMission ? rewardInfo.rewardType_TypeB : rewardInfo.rewardType_TypeA;
        goCash.SetActive(rewardType == CommonDefine.RewardCostType.Gold);
        goChip.SetActive(rewardType == CommonDefine.RewardCostType.Chip);
        goSizeup.SetActive(rewardType == CommonDefine.RewardCostType.ConsumeItem);
        goTicket.SetActive(rewardType == CommonDefine.RewardCostType.Ticket);
		goDiamond.SetActive(rewardType == CommonDefine.RewardCostType.Diamond);
        labelAmount.text = Localization.Get("NumberX", rewardInfo.amount);

        // The assignment replaces any callback registered before.
        MissionManager.Instance.NotifyProgressDelegate = NotifyMissionProgress;

        UpdatePanelSize();
    }

    void UpdatePanelSize()
    {
        System.Collections.Generic.List<float> widths = new System.Collections.Generic.List<float>();

        widths.Add(PanelMinPixelWidth);
        widths.Add(missions[0].labelDescription.width + TextGap);
        if (missions[1].gameObject.activeSelf)
            widths.Add(missions[1].labelDescription.width + TextGap);

        // For example, a 200-pixel first label gives 222, while a 100-pixel label with no second
        // row gives the minimum of 155.
        float maxWidth = Mathf.Max(widths.ToArray());

        spriteBG.width = (int)maxWidth;
        spriteBottomBG.width = (int)maxWidth;
    }

    public void NotifyMissionProgress()
    {
        MissionInfo currentInfo = MissionManager.Instance.CurrentMissionInfo;
        if(currentInfo == null)
        {
            return;
        }

        missions[0].labelDescription.text = currentInfo.GetDescriptionText();
        missions[0].labelDescription.color = currentInfo.isClear ? colorLabelClear : colorLabelDefault;
        missions[0].goClear.SetActive(currentInfo.isClear);
        missions[0].spriteClearLine.SetActive(currentInfo.isClear);
        // The strike line is stretched to the label's width, which is read after the new text was
        // set.
        if(currentInfo.isClear)
        {
            missions[0].uiSpriteClearLine.width = missions[0].labelDescription.width;
        }
        UpdatePanelSize();
    }
}
