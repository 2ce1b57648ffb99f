/*
 * Keeps the client's ranking state in one lazily created instance. The constructor only fills the
 * per-type dictionaries with empty entries. Load then reads the config, reward, league and tier
 * tables from cached data, and it must run before any reward or tier lookup returns data. Network
 * replies feed in through SetSeasonInfo, SetMyInfo and SetRankingList, and screens read the
 * results back through the getters. The Single type is held under two keys, one per score type
 * (7001 and 7002), while every other type is keyed by its own enum value.
 */
using System;
using System.Collections.Generic;
using BKNetworkFrameworkCS;

public class RankManager
{
	/// <summary>
	/// The btScoreType the single ranking screens load with.
	/// </summary>
	public static class DataLoadType
	{
		public const byte Start = 1;
	}

	/// <summary>
	/// Cached page data for one ranking key. The list is readable only while isUpdateComplete is
	/// true.
	/// </summary>
	public class RankingListInfo
	{
		public bool isUpdateComplete;

		public List<CRankingUserData> list;

		public RankingListInfo(bool _isUpdateComplete, List<CRankingUserData> _list)
		{
			isUpdateComplete = _isUpdateComplete;
			list = _list;
		}
	}

	private const string totalwinningRankingRewardinfo_filename = "New_RefRankingRewardInfo.xts";

	private const string singleRankingRewardinfo_filename = "New_RefRankingSingleRewardInfo.xts";

	private const string RankingConfig_filename = "New_RefRankingConfig.xts";

	private const string RankingReward_filename = "New_RefRankingReward.xts";

	private const string MyLeague_filename = "New_RefMyLeague.xts";

	/// <summary>
	/// Same value as the 60-second throttle that RequestRankingList writes out as a literal.
	/// </summary>
	private const float RankingRequestLimitTime_sec = 60f;

	/// <summary>
	/// Tier numbers count down toward the top, so each section's "Min" tier is its numerically
	/// largest. For example, Amateur spans 20 down to 16.
	/// </summary>
	public const int AmateurMinTier = 20;

	public const int AmateurMaxTier = 16;

	public const int SemiProMinTier = 15;

	public const int SemiProMaxTier = 11;

	public const int ProMinTier = 10;

	public const int ProMaxTier = 6;

	public const int MasterMinTier = 5;

	public const int TopTier = 1;

	public const int UnrankedTier = 0;

	public const int MaxSlotCount = 100;

	public const int MaxSlotCountPerPage = 20;

	public const int MaxPageCount = 5;

	public const int MaxNewSlotPageCount = 50;

	public const int MaxChallengeSlotPageCount = 50;

	private static RankManager s_instance;

	/// <summary>
	/// Indexed by tier minus one, so tier 1 maps to the first entry and tier 20 to the last.
	/// </summary>
	private static string[] tiericon_sprites = new string[20]
	{
		"GrandMaster", "Master2", "Master3", "Master4", "Master5",
		"Pro1", "Pro2", "Pro3", "Pro4", "Pro5",
		"SemiPro1", "SemiPro2", "SemiPro3", "SemiPro4", "SemiPro5",
		"Amature1", "Amature2", "Amature3", "Amature4", "Amature5"
	};

	private static string[] tierprimeicon_sprites = new string[4] { "AmatureA", "SemiProS", "ProP", "GrandMasterG" };

	/// <summary>
	/// Maps a ranking type to the reward free set read from the config table. A type missing here
	/// resolves to -1.
	/// </summary>
	private Dictionary<RankingType, int> m_dictRankingConfig = new Dictionary<RankingType, int>();

	/// <summary>
	/// Reward rows grouped by free set, then by league id; rows without a league id fall under
	/// league 0.
	/// </summary>
	private Dictionary<int, Dictionary<int, List<RankingRewardInfo>>> m_DicRankingRewardInfo = new Dictionary<int, Dictionary<int, List<RankingRewardInfo>>>();

	private Dictionary<int, MyLeagueInfo> m_DicMyLeagueInfo = new Dictionary<int, MyLeagueInfo>();

	private Dictionary<int, RankingTierInfo> m_dictRankingTierInfo = new Dictionary<int, RankingTierInfo>();

	private Dictionary<RankingType, RankingSeasonInfo> m_dictCurrentSeasonInfo = new Dictionary<RankingType, RankingSeasonInfo>();

	private Dictionary<RankingType, DateTime> m_dictCurrentSeasonEndTime = new Dictionary<RankingType, DateTime>();

	/// <summary>
	/// Keyed by the RankingType value, or by 7000 plus the score type for Single. InitDict creates
	/// every key, so lookups with any other key throw.
	/// </summary>
	private Dictionary<int, CRankingInfo> m_dictMyInfo = new Dictionary<int, CRankingInfo>();

	private Dictionary<int, CRankingInfo> m_dictMyPrevInfo = new Dictionary<int, CRankingInfo>();

	private Dictionary<RankingType, CRankingUserHistory> m_dictMyHistoryInfo = new Dictionary<RankingType, CRankingUserHistory>();

	private Dictionary<int, RankingListInfo> m_dictRankingList = new Dictionary<int, RankingListInfo>();

	private Dictionary<RankingType, List<CRankingUserHistory>> m_dictLastRankingList = new Dictionary<RankingType, List<CRankingUserHistory>>();

	/// <summary>
	/// A value of -1 means the next first-page request for that type is not throttled.
	/// </summary>
	private Dictionary<RankingType, float> m_dictLastRankingRequestTime = new Dictionary<RankingType, float>();

	public static RankManager Instance
	{
		// Created on first access without any table data; Load fills the tables separately.
		get
		{
			if (s_instance == null)
			{
				s_instance = new RankManager();
			}
			return s_instance;
		}
	}

	private RankManager()
	{
		InitDict();
	}

	/// <summary>
	/// Maps a Single score type to its dictionary key. For example, score type 1 gives 7001 and
	/// score type 2 gives 7002.
	/// </summary>
	public static int GetSingleRankType(byte btScoreType)
	{
		return 7000 + btScoreType;
	}

	public void Load()
	{
		LoadRankingConfig();
		LoadRankingReward();
		LoadMyLeague();
		LoadRankingTierInfo();
	}

	/// <summary>
	/// Total winning tiers 1 to 20 with their score range and season reward, keyed by tier.
	/// </summary>
	private void LoadRankingTierInfo()
	{
		m_dictRankingTierInfo.Clear();
		// Cached bytes go through Decrypt and are turned into text before parsing. Each opening
		// "Node" tag starts one row, and the inner loop reads that row's child tags until the node
		// ends.
		byte[] cacheData = ResourceManager.Instance.GetCacheData(totalwinningRankingRewardinfo_filename);
		TinyXmlReader tinyXmlReader = new TinyXmlReader(Utility.ToString(BraveRix.Galnevex_Xts.Decrypt(cacheData)));
		while (tinyXmlReader.Read())
		{
			if (!(tinyXmlReader.tagName == "Node") || !tinyXmlReader.isOpeningTag)
			{
				continue;
			}
			short tier = 0;
			string name = string.Empty;
			string conditionType = string.Empty;
			long conditionValueMin = 0L;
			long conditionValueMax = 0L;
			RewardType rewardType = RewardType.Chip;
			int rewardKey = 0;
			long rewardValue = 0L;
			while (tinyXmlReader.Read("Node"))
			{
				if (!tinyXmlReader.isOpeningTag)
				{
					continue;
				}
				switch (tinyXmlReader.tagName)
				{
				case "Tier":
					tier = Convert.ToInt16(tinyXmlReader.content);
					break;
				case "Name":
					name = Convert.ToString(tinyXmlReader.content);
					break;
				case "ConditionType":
					conditionType = Convert.ToString(tinyXmlReader.content);
					break;
				case "ConditionValueByMin":
					conditionValueMin = Convert.ToInt64(tinyXmlReader.content);
					break;
				case "ConditionValueByMax":
					conditionValueMax = Convert.ToInt64(tinyXmlReader.content);
					break;
				case "RewardType":
					Enum.TryParse(Convert.ToString(tinyXmlReader.content), out rewardType);
					break;
				case "RewardKey":
					rewardKey = Convert.ToInt32(tinyXmlReader.content);
					break;
				case "RewardValue":
					rewardValue = Convert.ToInt64(tinyXmlReader.content);
					break;
				}
			}
			// Written with the indexer, so a later row with the same tier replaces an earlier one.
			// A row without a Tier tag lands under key 0.
			m_dictRankingTierInfo[tier] = new RankingTierInfo(tier, name, conditionValueMin, conditionValueMax, rewardType, rewardKey, rewardValue, conditionType);
		}
	}

	public RankingTierInfo GetRankingTierInfo(int tier)
	{
		RankingTierInfo info;
		m_dictRankingTierInfo.TryGetValue(tier, out info);
		return info;
	}

	public RankingTierInfo MyCurrentTierInfo(RankingType type)
	{
		CRankingInfo info = MyInfo(type);
		// For Single this reads the default score type 2.
		return info == null ? null : GetRankingTierInfo(info.Tier);
	}

	/// <summary>
	/// Tiers count down toward the top, so the next tier is one less; unranked goes to the lowest tier.
	/// </summary>
	public RankingTierInfo MyNextTierInfo(RankingType type)
	{
		CRankingInfo info = MyInfo(type);
		if (info == null || info.Tier == UnrankedTier)
		{
			return GetRankingTierInfo(AmateurMinTier);
		}
		// For tier 1 this looks up tier 0, which gives null unless the table holds such a row.
		return GetRankingTierInfo(info.Tier - 1);
	}

	/// <summary>
	/// Place on the whole ladder, 0 at the bottom of tier 20 and 1 at the top of tier 1: each tier
	/// takes an equal share, filled by the score's place in the tier's range.
	/// </summary>
	public float CalcTotalRankProgress(RankingTierInfo tierInfo, long score)
	{
		float inTier = 1f;
		if (tierInfo.conditionValueMax > tierInfo.conditionValueMin)
		{
			// The score's share of the tier's range, clamped to 0..1. A tier whose max is not
			// above its min counts as full.
			inTier = UnityEngine.Mathf.Clamp01((float)(score - tierInfo.conditionValueMin) / (tierInfo.conditionValueMax - tierInfo.conditionValueMin));
		}
		// Tier 20 at half its range gives (20 - 20 + 0.5) / 20 = 0.025. Tier 1 at its max gives
		// (19 + 1) / 20 = 1.
		return (AmateurMinTier - tierInfo.tier + inTier) / AmateurMinTier;
	}

	/// <summary>
	/// The rank reward rows of a type, best rank first; the play reward row (minimum 0) is left out.
	/// </summary>
	public RankingRewardInfo[] TopRewardInfos(RankingType type)
	{
		List<RankingRewardInfo> infos = new List<RankingRewardInfo>();
		List<RankingRewardInfo> rankReward = GetRankReward(type);
		if (rankReward != null)
		{
			infos.AddRange(rankReward.FindAll(info => info.conditionValueMin > 0));
		}
		infos.Sort(CompareSingleRewardCondition);
		return infos.ToArray();
	}

	private void InitDict()
	{
		// Walks enum values 0 to 6 as the seven ranking types. Single gets one key per score type,
		// 1 and 2, and every other type uses its enum value as the key.
		for (int i = 0; i < 7; i++)
		{
			RankingType rankingType = (RankingType)i;
			m_dictCurrentSeasonInfo.Add(rankingType, null);
			// A placeholder until SetSeasonInfo stores the real end time.
			m_dictCurrentSeasonEndTime.Add(rankingType, DateTime.Now);
			m_dictMyHistoryInfo.Add(rankingType, null);
			m_dictLastRankingRequestTime.Add(rankingType, -1f);
			m_dictLastRankingList.Add(rankingType, new List<CRankingUserHistory>());
			if (rankingType == RankingType.Single)
			{
				for (byte b = 1; b < 3; b++)
				{
					int singleRankType = GetSingleRankType(b);
					m_dictMyInfo.Add(singleRankType, null);
					m_dictMyPrevInfo.Add(singleRankType, null);
					m_dictRankingList.Add(singleRankType, new RankingListInfo(false, new List<CRankingUserData>()));
				}
			}
			else
			{
				m_dictMyInfo.Add((int)rankingType, null);
				m_dictMyPrevInfo.Add((int)rankingType, null);
				m_dictRankingList.Add((int)rankingType, new RankingListInfo(false, new List<CRankingUserData>()));
			}
		}
	}

	private void LoadRankingConfig()
	{
		m_dictRankingConfig.Clear();
		byte[] cacheData = ResourceManager.Instance.GetCacheData("New_RefRankingConfig.xts");
		byte[] bytes = BraveRix.Galnevex_Xts.Decrypt(cacheData);
		TinyXmlReader tinyXmlReader = new TinyXmlReader(Utility.ToString(bytes));
		RankingType[] configTypes = new RankingType[7]
		{
			RankingType.Single,
			RankingType.Friend,
			RankingType.Global,
			RankingType.Country,
			RankingType.League,
			RankingType.Tournament,
			RankingType.BowlingRush
		};
		while (tinyXmlReader.Read())
		{
			if (!(tinyXmlReader.tagName == "Node") || !tinyXmlReader.isOpeningTag)
			{
				continue;
			}
			RankingType rankingType = RankingType.None;
			int rewardFreeSet = 0;
			bool hasType = false;
			while (tinyXmlReader.Read("Node"))
			{
				// A config row counts only if its name contains "SeasonRwdFreeSet" plus a type
				// name. Matching is by substring, and the first type in configTypes order wins.
				if (tinyXmlReader.tagName.Contains("ConfigName") && tinyXmlReader.isOpeningTag)
				{
					string configName = Convert.ToString(tinyXmlReader.content);
					if (configName.Contains("SeasonRwdFreeSet"))
					{
						foreach (RankingType configType in configTypes)
						{
							if (configName.Contains(configType.ToString()))
							{
								rankingType = configType;
								hasType = true;
								break;
							}
						}
					}
				}
				// The value is taken only after the type is recognised, so a Value tag that comes
				// before ConfigName in the same node is ignored.
				if (hasType && tinyXmlReader.tagName.Contains("Value") && tinyXmlReader.isOpeningTag)
				{
					rewardFreeSet = Convert.ToInt32(Convert.ToString(tinyXmlReader.content));
				}
			}
			if (hasType)
			{
				// Add throws if two config rows name the same type.
				m_dictRankingConfig.Add(rankingType, rewardFreeSet);
			}
		}
	}

	private void LoadRankingReward()
	{
		m_DicRankingRewardInfo.Clear();
		byte[] cacheData = ResourceManager.Instance.GetCacheData("New_RefRankingReward.xts");
		byte[] bytes = BraveRix.Galnevex_Xts.Decrypt(cacheData);
		TinyXmlReader tinyXmlReader = new TinyXmlReader(Utility.ToString(bytes));
		while (tinyXmlReader.Read())
		{
			if (!(tinyXmlReader.tagName == "Node") || !tinyXmlReader.isOpeningTag)
			{
				continue;
			}
			int freeSet = 0;
			int leagueID = 0;
			RankingRewardInfo rewardInfo = new RankingRewardInfo();
			while (tinyXmlReader.Read("Node"))
			{
				if (!tinyXmlReader.isOpeningTag)
				{
					continue;
				}
				switch (tinyXmlReader.tagName)
				{
				case "FreeSet":
					// The free set is stored on the row and also used as the outer grouping key.
					freeSet = rewardInfo.freeset = Convert.ToInt16(tinyXmlReader.content);
					break;
				case "ConditionValueByMin":
					rewardInfo.conditionValueMin = Convert.ToInt64(tinyXmlReader.content);
					break;
				case "ConditionValueByMax":
					rewardInfo.conditionValueMax = Convert.ToInt64(tinyXmlReader.content);
					break;
				case "RewardType":
					// Reward type names outside these five leave the row's reward type unchanged.
					switch (Convert.ToString(tinyXmlReader.content))
					{
					case "Chip":
						rewardInfo.rewardType = RewardType.Chip;
						break;
					case "Ticket":
						rewardInfo.rewardType = RewardType.Ticket;
						break;
					case "Cash":
						rewardInfo.rewardType = RewardType.Cash;
						break;
					case "Ball":
						rewardInfo.rewardType = RewardType.Ball;
						break;
					case "Item":
						rewardInfo.rewardType = RewardType.Item;
						break;
					}
					break;
				case "RewardKey":
					rewardInfo.rewardKey = Convert.ToInt32(tinyXmlReader.content);
					break;
				case "RewardValue":
					rewardInfo.rewardValue = Convert.ToInt64(tinyXmlReader.content);
					break;
				case "FreeParam1":
					// The league id picks the inner group; rows without this tag fall under league
					// 0.
					leagueID = Convert.ToInt32(tinyXmlReader.content);
					break;
				}
			}
			if (!m_DicRankingRewardInfo.ContainsKey(freeSet))
			{
				m_DicRankingRewardInfo.Add(freeSet, new Dictionary<int, List<RankingRewardInfo>>());
			}
			if (!m_DicRankingRewardInfo[freeSet].ContainsKey(leagueID))
			{
				m_DicRankingRewardInfo[freeSet].Add(leagueID, new List<RankingRewardInfo>());
			}
			// Rows keep their file order within each group.
			m_DicRankingRewardInfo[freeSet][leagueID].Add(rewardInfo);
		}
	}

	private void LoadMyLeague()
	{
		m_DicMyLeagueInfo.Clear();
		byte[] cacheData = ResourceManager.Instance.GetCacheData("New_RefMyLeague.xts");
		byte[] bytes = BraveRix.Galnevex_Xts.Decrypt(cacheData);
		TinyXmlReader tinyXmlReader = new TinyXmlReader(Utility.ToString(bytes));
		while (tinyXmlReader.Read())
		{
			if (!(tinyXmlReader.tagName == "Node") || !tinyXmlReader.isOpeningTag)
			{
				continue;
			}
			int id = 0;
			string name = string.Empty;
			int lvMin = 0;
			int lvMax = 0;
			while (tinyXmlReader.Read("Node"))
			{
				if (!tinyXmlReader.isOpeningTag)
				{
					continue;
				}
				switch (tinyXmlReader.tagName)
				{
				case "ID":
					id = Convert.ToInt32(tinyXmlReader.content);
					break;
				case "Name":
					name = Convert.ToString(tinyXmlReader.content);
					break;
				case "LvMin":
					lvMin = Convert.ToInt32(tinyXmlReader.content);
					break;
				case "LvMax":
					lvMax = Convert.ToInt32(tinyXmlReader.content);
					break;
				}
			}
			// Add throws on a duplicate ID. A row without an ID tag goes under 0.
			m_DicMyLeagueInfo.Add(id, new MyLeagueInfo(id, name, lvMin, lvMax));
		}
	}

	public MyLeagueInfo GetMyLeagueInfo(int nID)
	{
		if (m_DicMyLeagueInfo.ContainsKey(nID))
		{
			return m_DicMyLeagueInfo[nID];
		}
		return null;
	}

	public Dictionary<int, MyLeagueInfo> GetMyLeagueInfoz()
	{
		// Returns the live dictionary, so callers can change the loaded league table.
		return m_DicMyLeagueInfo;
	}

	public List<RankingRewardInfo> GetRankReward(RankingType eType, int nLeagueID = 0)
	{
		// If the type has no config entry, the lookup uses -1, which matches only if a reward row
		// actually has free set -1. Otherwise the method returns null.
		int rewardFreeSet = GetRewardFreeSet(eType);
		if (m_DicRankingRewardInfo.ContainsKey(rewardFreeSet) && m_DicRankingRewardInfo[rewardFreeSet].ContainsKey(nLeagueID))
		{
			return m_DicRankingRewardInfo[rewardFreeSet][nLeagueID];
		}
		return null;
	}

	private int GetRewardFreeSet(RankingType eType)
	{
		if (m_dictRankingConfig.ContainsKey(eType))
		{
			return m_dictRankingConfig[eType];
		}
		return -1;
	}

	private void ResetRankingList(RankingType type, byte btScoreType = 2)
	{
		// Passing an empty list with result None marks the list complete and resets the request
		// time to -1, so the next first-page request for the type is not throttled.
		SetRankingList(RankingListResultType.None, type, new List<CRankingUserData>(), btScoreType);
	}

	public void RequestRankingList(RankingType type, int startIndex, int endIndex)
	{
		bool flag = false;
		// A first-page request refreshes the cached list at most once per 60 seconds, clearing it
		// before the request goes out. A later page is requested only when the cache has fewer
		// entries than startIndex. For example, 20 cached entries with startIndex 21 sends a
		// request, while startIndex 11 does not.
		if (startIndex == 1)
		{
			float time = TimeHelper.realtimeSinceStartup;
			if (m_dictLastRankingRequestTime[type] < 0f || time - m_dictLastRankingRequestTime[type] >= 60f)
			{
				flag = true;
				m_dictLastRankingRequestTime[type] = time;
				// Single clears both score-type lists, because one request serves both.
				if (type == RankingType.Single)
				{
					for (byte b = 1; b < 3; b++)
					{
						int singleRankType = GetSingleRankType(b);
						m_dictRankingList[singleRankType].list.Clear();
					}
				}
				else
				{
					m_dictRankingList[(int)type].list.Clear();
				}
			}
		}
		else if (type == RankingType.Single)
		{
			for (byte b2 = 1; b2 < 3; b2++)
			{
				int singleRankType2 = GetSingleRankType(b2);
				// For Single, one short score-type list is enough to trigger the request.
				if (m_dictRankingList[singleRankType2].list.Count < startIndex)
				{
					flag = true;
					break;
				}
			}
		}
		else if (m_dictRankingList[(int)type].list.Count < startIndex)
		{
			flag = true;
		}
		if (flag)
		{
			if (type == RankingType.Single)
			{
				for (byte b3 = 1; b3 < 3; b3++)
				{
					int singleRankType3 = GetSingleRankType(b3);
					// Marking the list incomplete makes GetRankingList return null until
					// SetRankingList delivers the reply.
					m_dictRankingList[singleRankType3].isUpdateComplete = false;
				}
			}
			else
			{
				m_dictRankingList[(int)type].isUpdateComplete = false;
			}
			BKNetwork.Instance.RequestRankingList(type, startIndex, endIndex);
		}
	}

	public void SetSeasonInfo(RankingSeasonInfo info)
	{
		// The end time is computed from the local clock plus the remaining span the server sent.
		m_dictCurrentSeasonEndTime[info.Type] = DateTime.Now + info.timeSpan;
		// A season change is detected only against a season already stored. The first call for a
		// type just records the info.
		if (m_dictCurrentSeasonInfo[info.Type] != null && m_dictCurrentSeasonInfo[info.Type].SeasonNumber != info.SeasonNumber)
		{
			if (info.Type == RankingType.Single)
			{
				StageManager.Instance.ClearSingleStagePlayCnt();
			}
			// On a season change, the player's info is replaced with an unregistered entry. For
			// Single, the same object is stored under both score types.
			CRankingInfo cRankingInfo = new CRankingInfo();
			cRankingInfo.State = RankingState.Unregistered;
			cRankingInfo.Type = info.Type;
			if (info.Type == RankingType.Single)
			{
				for (byte b = 1; b < 3; b++)
				{
					ResetRankingList(info.Type, b);
					int singleRankType = GetSingleRankType(b);
					SetMyInfo(cRankingInfo, b);
					// SetMyInfo has just moved the old current info into the previous slot; this
					// line clears it so the new season starts with no previous info.
					m_dictMyPrevInfo[singleRankType] = null;
				}
			}
			else
			{
				ResetRankingList(info.Type);
				SetMyInfo(cRankingInfo);
				m_dictMyPrevInfo[(int)info.Type] = null;
			}
			// Season rewards are requested only when a season change is detected.
			BKNetwork.Instance.RequestRankingReward();
		}
		m_dictCurrentSeasonInfo[info.Type] = info;
	}

	public void SetMyInfo(CRankingInfo info, byte btScoreType = 2)
	{
		// Info with type None is ignored. Otherwise the current info shifts into the previous slot
		// before it is replaced.
		if (info.Type != RankingType.None)
		{
			if (info.Type == RankingType.Single)
			{
				int singleRankType = GetSingleRankType(btScoreType);
				m_dictMyPrevInfo[singleRankType] = m_dictMyInfo[singleRankType];
				m_dictMyInfo[singleRankType] = info;
			}
			else
			{
				m_dictMyPrevInfo[(int)info.Type] = m_dictMyInfo[(int)info.Type];
				m_dictMyInfo[(int)info.Type] = info;
			}
		}
	}

	public void SetMyHistoryInfo(CRankingUserHistory info)
	{
		m_dictMyHistoryInfo[info.Type] = info;
	}

	public void ClearMyHistoryInfo()
	{
		for (int i = 0; i < 7; i++)
		{
			m_dictMyHistoryInfo[(RankingType)i] = null;
		}
	}

	public void SetLastRankingList(RankingType type, List<CRankingUserHistory> rankingList)
	{
		if (m_dictLastRankingList[type].Count > 0)
		{
			m_dictLastRankingList[type].Clear();
		}
		// The incoming entries are copied into the existing list, so the caller's list is not
		// kept.
		m_dictLastRankingList[type].AddRange(rankingList);
	}

	public List<CRankingUserHistory> GetLastRankingList(RankingType type)
	{
		// An empty list is reported as null, not as an empty list.
		if (m_dictLastRankingList[type].Count <= 0)
		{
			return null;
		}
		return m_dictLastRankingList[type];
	}

	public void SetRankingList(RankingListResultType resultType, RankingType type, List<CRankingUserData> rankingList, byte btScoreType = 2)
	{
		int num = (int)type;
		if (type == RankingType.Single)
		{
			num = GetSingleRankType(btScoreType);
		}
		// An empty cache takes the passed list object itself, so later pages are appended into the
		// caller's list. A non-empty cache gets the new entries appended.
		if (m_dictRankingList[num].list.Count == 0)
		{
			m_dictRankingList[num].list = rankingList;
		}
		else
		{
			m_dictRankingList[num].list.AddRange(rankingList);
		}
		// The list is marked complete even on failure. A non-success result resets the request
		// time so the next first-page request goes out at once.
		m_dictRankingList[num].isUpdateComplete = true;
		if (resultType != RankingListResultType.Successed)
		{
			m_dictLastRankingRequestTime[type] = -1f;
		}
	}

	public bool IsRankingListUpdateComplete(RankingType type, byte btScoreType = 2)
	{
		int num = (int)type;
		if (type == RankingType.Single)
		{
			num = GetSingleRankType(btScoreType);
		}
		return m_dictRankingList[num].isUpdateComplete;
	}

	public List<CRankingUserData> GetRankingList(RankingType type, byte btScoreType = 2)
	{
		int num = (int)type;
		if (type == RankingType.Single)
		{
			num = GetSingleRankType(btScoreType);
		}
		// Returns null while a request is pending, so callers must poll
		// IsRankingListUpdateComplete or retry.
		if (!m_dictRankingList[num].isUpdateComplete)
		{
			return null;
		}
		return m_dictRankingList[num].list;
	}

	public string GetTierSpriteName(int tier)
	{
		if (tier == 0)
		{
			return string.Empty;
		}
		// Tier 0 gives an empty name. Tiers outside 1 to 20 throw IndexOutOfRangeException.
		return tiericon_sprites[tier - 1];
	}

	public string GetTierPrimeSpriteName(int tier)
	{
		return tierprimeicon_sprites[(int)(GetTierSection(tier) - 1)];
	}

	/// <summary>
	/// Buckets tiers by range: 1–5 Master, 6–10 Pro, 11–15 SemiPro, and anything above 15 Amateur.
	/// For example, tier 7 returns Pro.
	/// </summary>
	public RankingTierSection GetTierSection(int tier)
	{
		if (tier == 0)
		{
			return RankingTierSection.Unranked;
		}
		if (tier <= 5)
		{
			return RankingTierSection.Master;
		}
		if (tier <= 10)
		{
			return RankingTierSection.Pro;
		}
		if (tier <= 15)
		{
			return RankingTierSection.SemiPro;
		}
		return RankingTierSection.Amateur;
	}

	public RankingSeasonInfo CurrentSeasonInfo(RankingType type)
	{
		return m_dictCurrentSeasonInfo[type];
	}

	public DateTime CurrentSeasonEndTime(RankingType type)
	{
		return m_dictCurrentSeasonEndTime[type];
	}

	/// <summary>
	/// Needs a stored Single season. Returns the row with minimum 0 whose free set equals the
	/// season's RewardFreeSet, searched inside the free set the config assigns to Single. Both free
	/// sets must match for a row to be found.
	/// </summary>
	public RankingRewardInfo SingleRankPlayRewardInfo()
	{
		if (CurrentSeasonInfo(RankingType.Single) == null)
		{
			return null;
		}
		int currentSingleRankRewardFreeSet = CurrentSingleRankRewardFreeSet();
		List<RankingRewardInfo> rankReward = Instance.GetRankReward(RankingType.Single);
		if (rankReward == null)
		{
			return null;
		}
		for (int i = 0; i < rankReward.Count; i++)
		{
			RankingRewardInfo rankingRewardInfo = rankReward[i];
			if (rankingRewardInfo.freeset == currentSingleRankRewardFreeSet && rankingRewardInfo.conditionValueMin == 0)
			{
				return rankingRewardInfo;
			}
		}
		return null;
	}

	public int CurrentSingleRankRewardFreeSet()
	{
		RankingSeasonInfo rankingSeasonInfo = CurrentSeasonInfo(RankingType.Single);
		if (rankingSeasonInfo == null)
		{
			return -1;
		}
		return rankingSeasonInfo.RewardFreeSet;
	}

	public long GetSingleStageScore(CRankingInfo info, RankingStageType type)
	{
		long num = 0L;
		if (info == null)
		{
			return 0L;
		}
		return num;
	}

	public bool Unranked(RankingType type, byte btScoreType = 2)
	{
		int num = (int)type;
		if (type == RankingType.Single)
		{
			num = GetSingleRankType(btScoreType);
		}
		// Counts as unranked both when no info is stored and when the state is anything other than
		// Started.
		return m_dictMyInfo[num] == null || m_dictMyInfo[num].State != RankingState.Started;
	}

	public bool IsTopTier(RankingType type, byte btScoreType = 2)
	{
		int num = (int)type;
		if (type == RankingType.Single)
		{
			num = GetSingleRankType(btScoreType);
		}
		if (m_dictMyInfo[num] != null)
		{
			// Tier 1 is the top tier; with no stored info this returns false.
			return m_dictMyInfo[num].Tier == 1;
		}
		return false;
	}

	public CRankingInfo MyInfo(RankingType type, byte btScoreType = 2)
	{
		int num = (int)type;
		if (type == RankingType.Single)
		{
			num = GetSingleRankType(btScoreType);
		}
		return m_dictMyInfo[num];
	}

	public CRankingInfo MyPrevInfo(RankingType type, byte btScoreType = 2)
	{
		int num = (int)type;
		if (type == RankingType.Single)
		{
			num = GetSingleRankType(btScoreType);
		}
		return m_dictMyPrevInfo[num];
	}

	public CRankingUserHistory MyHistoryInfo(RankingType type)
	{
		return m_dictMyHistoryInfo[type];
	}

	/// <summary>
	/// Sorts ascending by minimum condition, so smaller minimum values come first.
	/// </summary>
	private int CompareSingleRewardCondition(RankingRewardInfo a, RankingRewardInfo b)
	{
		return a.conditionValueMin.CompareTo(b.conditionValueMin);
	}

	/// <summary>
	/// Orders rows by free set first, then by minimum condition within the same free set.
	/// </summary>
	private int CompareSingleRewardFreesetNCondition(RankingRewardInfo a, RankingRewardInfo b)
	{
		int num = a.freeset.CompareTo(b.freeset);
		if (num == 0)
		{
			return a.conditionValueMin.CompareTo(b.conditionValueMin);
		}
		return num;
	}
}
