/// <summary>
/// Holds one mission row and one reward row, as built by MissionManager's loaders. MissionInfo
/// tracks a player's progress toward value and reports whether the mission is cleared.
/// MissionRewardInfo keeps two reward variants and chooses the amount each time it is read, using
/// the AB test flag.
/// </summary>
public class MissionInfo
{
    public int id;
    public int type;
    public string value;
    public bool winFlag;
    public string descKey;
    public bool isProgress;

    public int progress;
    public bool isClear;

    public MissionInfo() {}
    public MissionInfo(int id, int type, string value, bool winFlag, string descKey, bool isProgress)
    {
        this.id = id;
        this.type = type;
        this.value = value;
        this.winFlag = winFlag;
        this.descKey = descKey;
        this.isProgress = isProgress;
        this.progress = 0;
        this.isClear = false;
    }

    public string GetDescriptionText()
    {
        // The localized text receives value as {0}; progress missions then append a counter, e.g.
        // value "3" and progress 1 give "text(1/3)".
        string descriptionText = string.Format(DesignDataLocalization.Instance.Get(descKey), value);

        if (this.isProgress)
        {
            return string.Format("{0}({1}/{2})", descriptionText, progress, value);
        }

        return descriptionText;
    }

    public void NotifyProgress(int progress)
    {
        this.progress = progress;
        if (isProgress)
        {
            // value must parse as an integer here or int.Parse throws; the mission is clear only
            // when progress equals it exactly, e.g. value "5" and progress 5.
            isClear = (int.Parse(value) == progress);
        }
        else
        {
            // Missions without progress count as cleared on any notification.
            isClear = true;
        }
    }

    public void Reset()
    {
        this.progress = 0;
        this.isClear = false;
    }
}

public class MissionRewardInfo
{
    public int sequence;
    public CommonDefine.RewardCostType rewardType_TypeA;
    public int itemId_TypeA;
    public long amountValue_TypeA;

    public CommonDefine.RewardCostType rewardType_TypeB;
    public int itemId_TypeB;
    public long amountValue_TypeB;

    public MissionRewardInfo(
        int sequence, 
        CommonDefine.RewardCostType rewardType, 
        int itemId, 
        long amount,
        CommonDefine.RewardCostType rewardType_typeB,
        int itemId_typeB,
        long amount_typeB)
    {
        this.sequence = sequence;
        this.rewardType_TypeA = rewardType;
        this.itemId_TypeA = itemId;
        this.amountValue_TypeA = amount;
        this.rewardType_TypeB = rewardType_typeB;
        this.itemId_TypeB = itemId_typeB;
        this.amountValue_TypeB = amount_typeB;
    }

    public long amount
    {
        get
        {
            long amount = this.amountValue_TypeA;
            // The TypeB amount is used whenever the AB test flag is on; the reward type and item
            // id are not switched here.
            if (ABTestManager.Instance.GetRewardMission == true)
            {
                amount = this.amountValue_TypeB;   
            }

            return amount;
        }
    }
}
