/*
 * Loads the stage table and the single-stage entry fee table and answers stage lookups. Load reads
 * both tables from the resource cache through the same decrypt-and-parse path. LoadOffLine instead
 * puts one built-in stage in the list and leaves the fee table as it is. Stage lookups walk the
 * list in table order, while entry fees are keyed by stage ID and then by play count. A stage with
 * no fee rows falls back to its entryChip.
 */
using UnityEngine;
using System.Collections.Generic;
using System.IO;
using BraveRix;

public class StageInfoManager
{
	const string stageinfo_filename = "New_RefStage.xts";
	const string singlestageentryfeeinfo_filename = "New_RefSingleStageEntryFee.xts";

	/// <summary>
	/// Kept in table order; lookups return the first stage with a matching ID.
	/// </summary>
	List<StageInfo> m_listStageInfos = new List<StageInfo>();
	Dictionary<int, SingleStageEntryFeeInfo> m_dictSingleStageEntryFeeInfos = new Dictionary<int, SingleStageEntryFeeInfo>();

	static StageInfoManager s_instance = null;
	public StageInfoManager()
	{
	}

	public static StageInfoManager Instance
	{
		get
		{
			if(s_instance == null)
			{
				s_instance = new StageInfoManager();
			}
			return s_instance;
		}
	}

    public void Load()
    {
        LoadStageInfo();
        LoadSingleStageEntryFeeInfo();
    }

    /// <summary>
    /// Replaces the list with a single WeeklyChallenge stage of 5 frames with no entry chip or
    /// level requirement; its fee falls back to 0 chips unless fee rows for ID 18 were loaded
    /// earlier.
    /// </summary>
    public void LoadOffLine()
    {
        m_listStageInfos.Clear();
        m_listStageInfos.Add(new StageInfo(18, "LosAngeles", CommonDefine.StageType.WeeklyChallenge, BKNetworkFrameworkCS.RankingStageType.Cnt, "Stage_LosAngeles", "Stage_LosAngeles", 0, 0, 0.0f, 5, CommonDefine.UserGrade.Bronze, CommonDefine.UserGrade.Bronze, 0, false, false, false, 0, true, 0));
    }

	void LoadStageInfo()
	{
		m_listStageInfos.Clear();

		byte[] byteData = ResourceManager.Instance.GetCacheData(stageinfo_filename);
		byte[] decryptData = Galnevex_Xts.Decrypt(byteData);
		string dataString = Utility.ToString(decryptData);

		TinyXmlReader xml = new TinyXmlReader(dataString);

		while(xml.Read())
		{
			// Each opening Node tag is one stage; fields the row lacks keep the defaults below,
			// such as Invalid type and grades and friend battles allowed.
			if(xml.tagName == "Node" && xml.isOpeningTag)
			{
				int id = 0;
				string name = string.Empty;
				CommonDefine.StageType type = CommonDefine.StageType.Invalid;
                BKNetworkFrameworkCS.RankingStageType rankingType = BKNetworkFrameworkCS.RankingStageType.Normal;
				int frameCnt = 0;
				int prize = 0;
				int entryFee = 0;
				float rentalRate = 1.0f;
				CommonDefine.UserGrade minGrade = CommonDefine.UserGrade.Invalid;
				CommonDefine.UserGrade maxGrade = CommonDefine.UserGrade.Invalid;
				int viewOrder = 0;
				string assetID = string.Empty;
				string stageAssetID = string.Empty;
				bool isTrickShot = false;
				bool isQuestionBox = false;
				bool canPlayViaVideo = false;
				int reqLevel = 0;
				bool isAllowFriendBattle = true;
				int timeLimit = 0;

				while(xml.Read("Node"))
				{
					if(xml.tagName == "ID" && xml.isOpeningTag)
					{
						id = System.Convert.ToInt32(xml.content);
					}
					if(xml.tagName == "Name" && xml.isOpeningTag)
					{
						name = System.Convert.ToString(xml.content);
					}
					if(xml.tagName == "Type" && xml.isOpeningTag)
					{
						type = (CommonDefine.StageType)System.Convert.ToInt32(xml.content);
					}
                    if (xml.tagName == "RankingStageType" && xml.isOpeningTag)
                    {
                        rankingType = (BKNetworkFrameworkCS.RankingStageType)System.Convert.ToInt32(xml.content);
                    }
					if(xml.tagName == "FrameCnt" && xml.isOpeningTag)
					{
						frameCnt = System.Convert.ToInt32(xml.content);
					}
					if(xml.tagName == "Prize" && xml.isOpeningTag)
					{
						prize = System.Convert.ToInt32(xml.content);
					}
					if(xml.tagName == "EntryFee" && xml.isOpeningTag)
					{
						// Prize and EntryFee are read as int and widened to long in StageInfo.
						entryFee = System.Convert.ToInt32(xml.content);
					}
					if(xml.tagName == "RentalFee" && xml.isOpeningTag)
					{
						// RentalFee is a percent taken off and is stored as the share kept: 10
						// becomes 0.9 and 0 becomes 1.0.
						rentalRate = (100 - System.Convert.ToInt32(xml.content)) / 100.0f;
					}
					if(xml.tagName == "MinGrade" && xml.isOpeningTag)
					{
						minGrade = (CommonDefine.UserGrade)System.Convert.ToInt32(xml.content);
					}
					if(xml.tagName == "MaxGrade" && xml.isOpeningTag)
					{
						maxGrade = (CommonDefine.UserGrade)System.Convert.ToInt32(xml.content);
					}
					if(xml.tagName == "ViewOrder" && xml.isOpeningTag)
					{
						viewOrder = System.Convert.ToInt32(xml.content);
					}
					if(xml.tagName == "AssetID" && xml.isOpeningTag)
					{
						assetID = System.Convert.ToString(xml.content);
					}
					if(xml.tagName == "StageAssetID" && xml.isOpeningTag)
					{
						stageAssetID = System.Convert.ToString(xml.content);
					}
					if(xml.tagName == "TrickshotID" && xml.isOpeningTag)
					{
						// This flag and the ones below are set by any nonzero value.
						isTrickShot = System.Convert.ToInt32(xml.content) != 0;
					}
					if(xml.tagName == "ISQuestionBox" && xml.isOpeningTag)
					{
						isQuestionBox = System.Convert.ToInt32(xml.content) != 0;
					}
					if(xml.tagName == "CanPrePay" && xml.isOpeningTag)
					{
						canPlayViaVideo = System.Convert.ToInt32(xml.content) != 0;
					}
					if(xml.tagName == "ReqLevel" && xml.isOpeningTag)
					{
						reqLevel = System.Convert.ToInt32(xml.content);
					}
					if(xml.tagName == "IsAllowFriendBattle" && xml.isOpeningTag)
					{
						isAllowFriendBattle = System.Convert.ToInt32(xml.content) != 0;
					}
					if(xml.tagName == "PlayLimitPeriod")
					{
						timeLimit = System.Convert.ToInt32(xml.content);
					}
				}

                // Arguments follow the constructor's order, so EntryFee becomes entryChip, Prize
                // becomes winChip and the kept share becomes winChipPercent.
                StageInfo info = new StageInfo(id, name, type, rankingType, assetID, stageAssetID, entryFee, prize, rentalRate, frameCnt, minGrade, maxGrade, viewOrder, isTrickShot, isQuestionBox, canPlayViaVideo, reqLevel, isAllowFriendBattle, timeLimit);

				m_listStageInfos.Add(info);
			}
		}
	}

	/// <summary>
	/// The single stages' entry fees by play count, one row a stage and play count.
	/// </summary>
	void LoadSingleStageEntryFeeInfo()
	{
		m_dictSingleStageEntryFeeInfos.Clear();

		byte[] byteData = ResourceManager.Instance.GetCacheData(singlestageentryfeeinfo_filename);
		byte[] decryptData = Galnevex_Xts.Decrypt(byteData);
		string dataString = Utility.ToString(decryptData);

		TinyXmlReader xml = new TinyXmlReader(dataString);

		while(xml.Read())
		{
			if(xml.tagName == "Node" && xml.isOpeningTag)
			{
				// A row without StageID or PlayCount is filed under 0, and CostType defaults to
				// Chip.
				int stageID = 0;
				int playCount = 0;
				CommonDefine.CostType costType = CommonDefine.CostType.Chip;
				long cost = 0;

				while(xml.Read("Node"))
				{
					if(xml.tagName == "StageID" && xml.isOpeningTag)
					{
						stageID = System.Convert.ToInt32(xml.content);
					}
					if(xml.tagName == "PlayCount" && xml.isOpeningTag)
					{
						playCount = System.Convert.ToInt32(xml.content);
					}
					if(xml.tagName == "CostType" && xml.isOpeningTag)
					{
						costType = (CommonDefine.CostType)System.Convert.ToInt32(xml.content);
					}
					if(xml.tagName == "Cost" && xml.isOpeningTag)
					{
						cost = System.Convert.ToInt64(xml.content);
					}
				}

				// Creates the stage's entry on its first row; later rows for that stage add or
				// replace fees by play count.
				if(m_dictSingleStageEntryFeeInfos.ContainsKey(stageID) == false)
				{
					m_dictSingleStageEntryFeeInfos.Add(stageID, new SingleStageEntryFeeInfo(stageID));
				}
				m_dictSingleStageEntryFeeInfos[stageID].AddEntryFee(playCount, costType, cost);
			}
		}
	}

	public StageInfo GetStageInfo(int id)
	{
		// Null entries are skipped, and the result is null when no stage has the ID.
		for(int i=0; i<m_listStageInfos.Count; i++)
		{
			if(m_listStageInfos[i] == null)
			{
				continue;
			}

			if(m_listStageInfos[i].id == id)
			{
				return m_listStageInfos[i];
			}
		}

		return null;
	}

	public StageInfo[] GetStageInfos()
	{
		// A new array, so changing it leaves the list alone, though the StageInfo objects are
		// shared.
		return m_listStageInfos.ToArray();
	}

	public List<StageInfo> GetStageInfos(CommonDefine.StageType type)
	{
		List<StageInfo> infos = new List<StageInfo>();
		for(int i=0; i<m_listStageInfos.Count; i++)
		{
			if(m_listStageInfos[i] == null)
			{
				continue;
			}

			if(m_listStageInfos[i].stageType == type)
			{
				infos.Add(m_listStageInfos[i]);
			}
		}
		return infos;
	}

	public List<StageInfo> GetStageInfos(List<CommonDefine.StageType> listType, bool isBeginnerExclude = true)
	{
		List<StageInfo> infos = new List<StageInfo>();
		for(int i=0; i<m_listStageInfos.Count; i++)
		{
			if(m_listStageInfos[i] == null)
			{
				continue;
			}

			// The beginner stage is dropped only when isBeginnerExclude is set and the stage is of
			// Normal type.
			if(isBeginnerExclude && m_listStageInfos[i].id == ShardConfigInfo.Instance.BeginnerStageID && m_listStageInfos[i].stageType == CommonDefine.StageType.Normal)
			{
				continue;
			}

			for(int j=0; j<listType.Count; j++)
			{
				if(m_listStageInfos[i].stageType == listType[j])
				{
					infos.Add(m_listStageInfos[i]);
					// The break keeps a stage from being added twice when listType repeats a type.
					break;
				}
			}
		}
		return infos;
	}

	public void SetUserCount(int id, int count)
	{
		// Unknown IDs are ignored.
		StageInfo info = GetStageInfo(id);
		if(info == null)
		{
			return;
		}
		info.SetUserCount(count);
	}

	/// <summary>
	/// Smallest entryChip among Normal stages, or long.MaxValue when there are none.
	/// </summary>
	public long GetMultiMinEntryFee()
	{
		long minEntryFee = long.MaxValue;
		foreach(StageInfo info in m_listStageInfos)
		{
			if(info.stageType != CommonDefine.StageType.Normal)
			{
				continue;
			}
			if(minEntryFee > info.entryChip)
			{
				minEntryFee = info.entryChip;
			}
		}
		return minEntryFee;
	}

	/// <summary>
	/// The fee of the stage's play of this count: the row of the nearest count at or below it, so a
	/// row holds until the next one and the last row for every later play. A stage with no rows
	/// costs its EntryFee in chips.
	/// </summary>
	public EntryFeeInfo GetSingleStageEntryFee(int stageId, int playCount)
	{
		SingleStageEntryFeeInfo info;
		if(m_dictSingleStageEntryFeeInfos.TryGetValue(stageId, out info) == false)
		{
			// An unknown stage ID costs 0 chips.
			StageInfo stageInfo = GetStageInfo(stageId);
			return new EntryFeeInfo(CommonDefine.CostType.Chip, stageInfo == null ? 0 : stageInfo.entryChip);
		}

		// After clamping, playCount is at least minPlayCount, which is a key, so the step-down
		// loop always stops. With rows at 1, 3 and 5, count 4 gives row 3, count 9 clamps to 5 and
		// count 0 clamps to 1.
		playCount = Mathf.Clamp(playCount, info.minPlayCount, info.maxPlayCount);
		while(info.dictEntryFeeInfo.ContainsKey(playCount) == false)
		{
			playCount--;
		}
		return info.dictEntryFeeInfo[playCount];
	}

	/// <summary>
	/// Sums the maximum score of every WeeklyChallenge stage, so stages of 5 and 10 frames give 150
	/// + 300 = 450.
	/// </summary>
	public long GetSingleStageMaxTotalScore()
	{
		StageInfo[] infos = GetStageInfos();
		long maxScore = 0;
		foreach(StageInfo info in infos)
		{
			if(info.stageType != CommonDefine.StageType.WeeklyChallenge)
			{
				continue;
			}
			maxScore += info.GetMaxScore();
		}
		return maxScore;
	}

	string StageInfoFilePath
	{
		get { return Path.Combine(Application.temporaryCachePath, stageinfo_filename); }
	}
}
