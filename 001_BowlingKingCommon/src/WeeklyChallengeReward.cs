/*
 * Reads the cached reward table, decrypts and parses it, and files each node's reward by stage ID
 * into one of two dictionaries, chosen by its IsNewReward flag. GetWeeklyRewardInfos hands out one
 * of them whole.
 */
using System.Collections.Generic;
using BKNetworkFrameworkCS;
using BraveRix;

/// <summary>
/// Weekly challenge stage rewards from the reward table, by stage ID in file order. The table holds
/// two sets, the current one and the new one an A/B test switches to.
/// </summary>
public class WeeklyChallengeReward
{
	const string reward_filename = "New_RefWeeklyChallengeReward.xts";

	static WeeklyChallengeReward s_instance = null;

	Dictionary<int, List<WeeklyRewardInfo>> m_dicReward = new Dictionary<int, List<WeeklyRewardInfo>>();
	Dictionary<int, List<WeeklyRewardInfo>> m_dicNewReward = new Dictionary<int, List<WeeklyRewardInfo>>();

	public static WeeklyChallengeReward Instance
	{
		get
		{
			if (s_instance == null)
			{
				s_instance = new WeeklyChallengeReward();
			}
			return s_instance;
		}
	}

	public void Load()
	{
		// Both sets are cleared together, so a reload replaces them rather than doubling them.
		m_dicReward.Clear();
		m_dicNewReward.Clear();

		byte[] byteData = ResourceManager.Instance.GetCacheData(reward_filename);
		byte[] decryptData = Galnevex_Xts.Decrypt(byteData);

		TinyXmlReader xml = new TinyXmlReader(Utility.ToString(decryptData));

		while (xml.Read())
		{
			if (xml.tagName == "Node" && xml.isOpeningTag)
			{
				WeeklyRewardInfo info = new WeeklyRewardInfo();
				// A node with no IsNewReward tag goes to the current set.
				bool isNewReward = false;

				while (xml.Read("Node"))
				{
					if (xml.tagName == "ID" && xml.isOpeningTag)			{ info.nID = System.Convert.ToInt32(xml.content); }
					// The number is cast straight to RewardType, so a value the enum does not name
					// still passes through.
					if (xml.tagName == "RewardType" && xml.isOpeningTag)	{ info.eRewardType = (RewardType)System.Convert.ToInt32(xml.content); }
					if (xml.tagName == "RewardItemID" && xml.isOpeningTag)	{ info.nRewardItemID = System.Convert.ToInt32(xml.content); }
					if (xml.tagName == "RewardValue" && xml.isOpeningTag)	{ info.nRewardValue = System.Convert.ToInt64(xml.content); }
					// Any nonzero number marks the row as new; 2 counts the same as 1.
					if (xml.tagName == "IsNewReward" && xml.isOpeningTag)	{ isNewReward = System.Convert.ToInt32(xml.content) != 0; }
				}

				// Rows are grouped by ID in file order, so one stage can carry several rewards.
				Dictionary<int, List<WeeklyRewardInfo>> dic = isNewReward ? m_dicNewReward : m_dicReward;
				if (dic.ContainsKey(info.nID) == false)
				{
					dic.Add(info.nID, new List<WeeklyRewardInfo>());
				}
				dic[info.nID].Add(info);
			}
		}
	}

	public Dictionary<int, List<WeeklyRewardInfo>> GetWeeklyRewardInfos(bool isNewReward)
	{
		// The dictionary itself is returned, not a copy; changes to it last until the next Load.
		return isNewReward ? m_dicNewReward : m_dicReward;
	}
}
