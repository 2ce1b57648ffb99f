using BKNetworkFrameworkCS;

/// <summary>
/// 주간 챌린지 보상 한 줄: the reward for clearing challenge stage nID.
/// </summary>
public class WeeklyRewardInfo
{
	public int nID;
	public RewardType eRewardType;
	public int nRewardItemID;
	public long nRewardValue;
}
