using BKNetworkFrameworkCS;

/// <summary>
/// One row of the weekly challenge rewards: the reward for clearing challenge stage nID.
/// </summary>
public class WeeklyRewardInfo
{
	public int nID;
	public RewardType eRewardType;
	public int nRewardItemID;
	public long nRewardValue;
}
