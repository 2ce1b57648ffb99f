/*
 * Fills a popup showing how many levels remain until the next level that grants a bonus reward. It
 * also shows the current level, the next level, the target level and the reward amount for that
 * target level. Everything is computed in OnIn from the account's current level and the reward
 * data in AccountInfoManager.
 */
using UnityEngine;
public class PanelPopupLevelLeft : UIPopupPanel
{
    // UI
    public UILabel labelHead;

    public UILabel labelNowLevel;
    public UILabel labelNextLevel;
    public UILabel labelLastLevel;
    public GameObject nextLevel;

    //**************************************
    public GameObject cashTicketObject;
    public UILabel labelCashTicketRewardCount; 

    public GameObject chipObject;
    public UILabel labelChipRewardCount;
    public UILabel labelChipRewardCountLong;

    public GameObject chipCountObject;
    public GameObject chipCountObjectLong;

    public UILabel labelNextRewardBonus;
    /// <summary>
    /// A localized reward text of at least this many characters goes to the long chip label and its
    /// container instead of the normal one.
    /// </summary>
    private const int chipLabelLongLength = 9;

    // Life cycle
    //***********************************************************************
    protected override void OnIn(bool isFirstCall)
    {
        int nextRewardLevel = AccountInfoManager.Instance.GetNextBonusRewardLevel(AccountManager.Instance.Level);
        int target = nextRewardLevel;
        // E.g. level 7 with the next reward at level 10 gives levelLeft 3, so the head text
        // includes 3 and the in-between next-level marker is shown.
        int levelLeft = target - AccountManager.Instance.Level;

        if (levelLeft > 1)
        {
            labelHead.text = Localization.instance.Get("PopupLevelLeft_Head", new object[] { levelLeft });
        }
        else
        {
            labelHead.text = Localization.instance.Get("PopupLevelLeft_Head_1Level");
        }

        
        labelNowLevel.text = AccountManager.Instance.Level.ToString();
        labelNextLevel.text = (AccountManager.Instance.Level + 1).ToString();
        labelLastLevel.text = nextRewardLevel.ToString();

        // Shown only when at least one level lies between the next level and the reward level;
        // e.g. at level 9 with the reward at 10 it is hidden.
        nextLevel.SetActive((levelLeft >= 2));

        int chipCount = 0;
        int cashTicketCount = 0;
        int commonTicketCount = 0;
        AccountInfoManager.Instance.GetLevelUpReward(nextRewardLevel, out chipCount, out cashTicketCount, out commonTicketCount);
        // The label shows the largest of the three counts, so a reward of several kinds displays
        // only the biggest number.
        string labelText = Localization.instance.Get("PopupLevelLeft_Reward", new object[] { Mathf.Max(chipCount, cashTicketCount, commonTicketCount) });
        if (chipCount > 0)
        {
            chipObject.SetActive(true);
            cashTicketObject.SetActive(false);
            bool longText = labelText.Length >= chipLabelLongLength;
            labelChipRewardCount.text = longText ? string.Empty : labelText;
            labelChipRewardCountLong.text = longText ? labelText : string.Empty;

            chipCountObject.SetActive(longText == false);
            chipCountObjectLong.SetActive(longText == true);
        }
        
        // This check runs after the chip branch, so when both chips and tickets are given the
        // ticket panel wins and the chip panel is hidden.
        if (cashTicketCount > 0 || commonTicketCount > 0)
        {
            chipObject.SetActive(false);
            cashTicketObject.SetActive(true);
            labelCashTicketRewardCount.text = labelText;
        }

        // nextRewardLevel
        // nextRewardBonus
        string strRewardString = string.Empty;
        // A nextRewardLevel of 0 or less leaves the bonus label empty.
        if (nextRewardLevel > 0)
        {
            int nextRewardBonus = AccountInfoManager.Instance.GetLevelRewardBonus(nextRewardLevel);
            // With one level left the text uses the next-reward key, otherwise the key for a later
            // reward; both keys take the reward level and its bonus.
            if (levelLeft == 1)
            {
                strRewardString = Localization.instance.Get("PopupLevelLeft_NextRewardBonus", new object[] { nextRewardLevel, nextRewardBonus });
            }
            else
            {
                strRewardString = Localization.instance.Get("PopupLevelLeft_NextNextRewardBonus", new object[] { nextRewardLevel, nextRewardBonus });
            }
        }
        else
        {
            strRewardString = string.Empty;
        }
        labelNextRewardBonus.text = strRewardString;        
    }

}
