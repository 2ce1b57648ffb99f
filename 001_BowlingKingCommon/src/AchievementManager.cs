/*
 * Keeps the signed-in player's achievement state as a lazily created singleton: a list of cleared
 * achievement ids and a dictionary of still-pending AchievementInfo entries keyed by id string.
 * The two Load methods fill these from server id arrays, and IsLogin becomes true only after both
 * have succeeded. Game events such as Strike, EndGame or Gutter route to
 * UpdateAchievementProgress, which sets an absolute count, or to IncreaseAchievementProgress,
 * which adds to it, and both cap at targetCount. ClearAchievement moves an entry from the
 * dictionary to the front of the cleared list and grants its reward, while separate fields hold an
 * opponent's clear count and recent ids.
 */
using UnityEngine;
using System.Collections.Generic;
using BKNetworkFrameworkCS;

public class AchievementManager
{
	private static AchievementManager s_instance = null;

	/// <summary>
	/// Set by LoadCompleteAchievementList and, with the next flag, required by IsLogin.
	/// </summary>
	private bool m_isLoadCompleteAchievementList = false;
	private bool m_isLoadProgressAchievementList = false;
	/// <summary>
	/// Cleared ids as strings. ClearAchievement inserts at index 0, so ids cleared in this session
	/// come before the loaded ones.
	/// </summary>
	private List<string> m_listClearInfo = new List<string>();
	/// <summary>
	/// Achievements not yet cleared, keyed by id string. Only entries listed here can gain progress
	/// or be cleared.
	/// </summary>
	private Dictionary<string, AchievementInfo> m_dictCheckInfo = new Dictionary<string, AchievementInfo>();

	/// <summary>
	/// Opponent data is kept apart from the player's own and is not reset by Logout.
	/// </summary>
	private int m_opponentClearCount = 0;
	private List<string> m_listOpponentClearInfo = new List<string>();

	private AchievementManager()
	{
	}

	public static AchievementManager Instance
	{
		get
		{
			if(s_instance == null)
			{
				s_instance = new AchievementManager();
			}
			return s_instance;
		}
	}

	private void IncreaseAchievementProgress(CommonDefine.AchievementType type)
	{
		IncreaseAchievementProgress(type, 1);
	}

	/// <summary>
	/// Adds count to every pending entry of this type and caps at targetCount: count 8 plus 3 with
	/// target 10 stores 10. Cleared achievements have left the dictionary, so they are untouched.
	/// </summary>
	private void IncreaseAchievementProgress(CommonDefine.AchievementType type, int count)
	{
		foreach(KeyValuePair<string, AchievementInfo> pair in m_dictCheckInfo)
		{
			AchievementInfo info = pair.Value;
			if(info.achievementType != type)
			{
				continue;
			}
			info.count += count;
			if(info.count > info.targetCount)
			{
				info.count = info.targetCount;
			}
		}
	}

	/// <summary>
	/// Sets rather than adds, so callers pass running totals. The value can go down as well as up
	/// and is capped: 12 with target 10 stores 10.
	/// </summary>
	private void UpdateAchievementProgress(CommonDefine.AchievementType type, int count)
	{
		foreach(KeyValuePair<string, AchievementInfo> pair in m_dictCheckInfo)
		{
			AchievementInfo info = pair.Value;
			if(info.achievementType != type)
			{
				continue;
			}
			if(count != info.count)
			{
				info.count = count;
				if(info.count > info.targetCount)
				{
					info.count = info.targetCount;
				}
			}
		}
	}

	/// <summary>
	/// True when no pending entry of this type is left, including when the dictionary is empty. The
	/// first match returns false.
	/// </summary>
	private bool IsAllClear(CommonDefine.AchievementType type)
	{
		foreach(KeyValuePair<string, AchievementInfo> pair in m_dictCheckInfo)
		{
			AchievementInfo info = pair.Value;
			if(info.achievementType != type)
			{
				continue;
			}
			return false;
		}
		return true;
	}

	/// <summary>
	/// Clears both flags, so IsLogin stays false until both lists are loaded again.
	/// </summary>
	public void Logout()
	{
		m_isLoadCompleteAchievementList = false;
		m_isLoadProgressAchievementList = false;

		m_listClearInfo.Clear();
		m_dictCheckInfo.Clear();
	}

	public void LoadCompleteAchievementList(int[] listId)
	{
		// Cleared before the null check, so null input leaves the list empty and the load flag
		// unchanged.
		m_listClearInfo.Clear();
		if(listId == null)
		{
			return;
		}
		for(int i=0; i<listId.Length; ++i)
		{
			m_listClearInfo.Add(System.Convert.ToString(listId[i]));
		}
		m_isLoadCompleteAchievementList = true;
	}

	public void LoadProgressAchievementList(int[] listId, int[] listProgress)
	{
		// Null or mismatched-length arrays likewise leave the dictionary empty without setting the
		// load flag.
		m_dictCheckInfo.Clear();
		if(listId == null || listProgress == null)
		{
			return;
		}
		if(listId.Length != listProgress.Length)
		{
			return;
		}
		for(int i=0; i<listId.Length; ++i)
		{
			string id = System.Convert.ToString(listId[i]);
			AchievementInfo info = AchievementInfoManager.Instance.GetAchievement(id);
			// Ids that AchievementInfoManager does not know are skipped, so they never gain
			// progress.
			if(info == null)
			{
				continue;
			}
			info.count = listProgress[i];
			m_dictCheckInfo.Add(id, info);
		}
		m_isLoadProgressAchievementList = true;
	}

	public void RefreshProgressAchievementList()
	{
		if(m_dictCheckInfo == null)
		{
			return;
		}
		foreach(KeyValuePair<string, AchievementInfo> pair in m_dictCheckInfo)
		{
			// Copies only title and description and keeps the stored count.
			AchievementInfo newInfo = AchievementInfoManager.Instance.GetAchievement(pair.Key);
			if(newInfo != null)
			{
				// Only fields of the stored objects change, not the dictionary itself, so this is
				// allowed during enumeration.
				m_dictCheckInfo[pair.Key].title = newInfo.title;
				m_dictCheckInfo[pair.Key].description = newInfo.description;
			}
		}
	}

	/// <summary>
	/// Does nothing when the id is already cleared, when not logged in, or when the id is not
	/// pending. Otherwise it plays the UI, fills the count, moves the id to the front of the
	/// cleared list, reports to analytics and grants the item when the reward is a ball.
	/// </summary>
	public void ClearAchievement(int id)
	{
		string strId = System.Convert.ToString(id);
		if(m_listClearInfo.Contains(strId))
		{
			return;
		}
		if(this.IsLogin)
		{
			AchievementInfo info = null;
			if(m_dictCheckInfo.TryGetValue(strId, out info))
			{
				AchievementUI.Instance.Play(info);
				info.count = info.targetCount;
				m_listClearInfo.Insert(0, strId);
				m_dictCheckInfo.Remove(strId);

				AnalyticsManager.Instance.ClearAchievement(strId);
				
				if(info.rewardType == CommonDefine.RewardCostType.Ball)
				{
					EquipmentManager.Instance.AddEquipment(info.rewardItemId);
				}
			}
		}
	}

	/// <summary>
	/// strikeCount is a running total and goes both to local progress and to GameCenterManager.
	/// </summary>
	public void Strike(int strikeCount)
	{
		this.UpdateAchievementProgress(CommonDefine.AchievementType.Strike, strikeCount);
		GameCenterManager.Instance.ReportAchievement_Strike(strikeCount);
	}

	public void Spare(int spareCount)
	{
		this.UpdateAchievementProgress(CommonDefine.AchievementType.Spare, spareCount);
		GameCenterManager.Instance.ReportAchievement_Spare(spareCount);
	}

	public void StrikeCombo(int combo)
	{
		this.UpdateAchievementProgress(CommonDefine.AchievementType.StrikeStreak, combo);
		GameCenterManager.Instance.ReportAchievement_StrikeCombo(combo);
	}

	public void Score(int score)
	{
		this.UpdateAchievementProgress(CommonDefine.AchievementType.Score, score);
	}

	/// <summary>
	/// A win sets the Win and WinStreak totals, and a loss adds one to Defeat.
	/// </summary>
	public void EndGame(bool isWin, int winCount, int winStreak)
	{
		if(isWin)
		{
			this.UpdateAchievementProgress(CommonDefine.AchievementType.Win, winCount);
			this.UpdateAchievementProgress(CommonDefine.AchievementType.WinStreak, winStreak);
		}
		else
		{
			this.IncreaseAchievementProgress(CommonDefine.AchievementType.Defeat);
		}
	}

	public void Gutter()
	{
		this.IncreaseAchievementProgress(CommonDefine.AchievementType.Gutter);
	}

	public void TotalWinning(int chip)
	{
		this.UpdateAchievementProgress(CommonDefine.AchievementType.TotalWinning, chip);
	}

	public void FalledPin(int count)
	{
		this.IncreaseAchievementProgress(CommonDefine.AchievementType.FallenPin, count);
	}

	public void PurchaseBall(int count)
	{
		this.IncreaseAchievementProgress(CommonDefine.AchievementType.OwnedBall, count);
	}

	public void UseCSItem()
	{
		this.IncreaseAchievementProgress(CommonDefine.AchievementType.UseCSItem);
	}

	/// <summary>
	/// Stage ids 1 to 10 map to PlayAtStage_1 to PlayAtStage_10. Any other id, 0 included, counts
	/// as PlayAtStage_1, so the initial Win value is always replaced.
	/// </summary>
	public void PlayAtStage(int stageId)
	{
		CommonDefine.AchievementType type = CommonDefine.AchievementType.Win;
		switch(stageId)
		{
		case 1:
			type = CommonDefine.AchievementType.PlayAtStage_1;
			break;
		case 2:
			type = CommonDefine.AchievementType.PlayAtStage_2;
			break;
		case 3:
			type = CommonDefine.AchievementType.PlayAtStage_3;
			break;
		case 4:
			type = CommonDefine.AchievementType.PlayAtStage_4;
			break;
		case 5:
			type = CommonDefine.AchievementType.PlayAtStage_5;
			break;
		case 6:
			type = CommonDefine.AchievementType.PlayAtStage_6;
			break;
		case 7:
			type = CommonDefine.AchievementType.PlayAtStage_7;
			break;
		case 8:
			type = CommonDefine.AchievementType.PlayAtStage_8;
			break;
		case 9:
			type = CommonDefine.AchievementType.PlayAtStage_9;
			break;
		case 10:
			type = CommonDefine.AchievementType.PlayAtStage_10;
			break;
		default:
			type = CommonDefine.AchievementType.PlayAtStage_1;
			break;
		}
		this.IncreaseAchievementProgress(type);
	}

	public void LevelUp(int level)
	{
		this.UpdateAchievementProgress(CommonDefine.AchievementType.LevelUp, level);
	}

	public void SetPlayTime(int time_hour)
	{
		this.UpdateAchievementProgress(CommonDefine.AchievementType.PlayTime, time_hour);
	}

	public void SM_BigWin()
	{
		this.IncreaseAchievementProgress(CommonDefine.AchievementType.SM_BigWin);
	}

	public void SM_MegaWin()
	{
		this.IncreaseAchievementProgress(CommonDefine.AchievementType.SM_MegaWin);
	}

	public void Rematch()
	{
		this.IncreaseAchievementProgress(CommonDefine.AchievementType.Rematch);
	}

	public void PlayWithFriend()
	{
		this.IncreaseAchievementProgress(CommonDefine.AchievementType.PlayWithFriend);
	}

	public void PlayWithFriend_Win()
	{
		this.IncreaseAchievementProgress(CommonDefine.AchievementType.PlayWithFriend_Win);
	}

	/// <summary>
	/// Sends the server notice and adds one only while a pending entry of this type exists, so
	/// finished types send nothing.
	/// </summary>
	public void NotifyAchievement(CommonDefine.AchievementType type)
	{
		if(this.IsAllClear(type))
		{
			return;
		}
		BKNetwork.Instance.NotifyAchievement(type);
		this.IncreaseAchievementProgress(type);
	}

	/// <summary>
	/// A cleared id reports the full targetCount from AchievementInfoManager, a pending id its
	/// stored count, and any other id 0.
	/// </summary>
	public int GetCurrentProgress(string id)
	{
		if(this.IsClear(id))
		{
			return AchievementInfoManager.Instance.GetAchievement(id).targetCount;
		}
		AchievementInfo info = null;
		if(m_dictCheckInfo.TryGetValue(id, out info))
		{
			return info.count;
		}
		return 0;
	}

	public bool IsClear(string id)
	{
		return m_listClearInfo.Contains(id);
	}

	/// <summary>
	/// count is stored as given and can exceed the list. Only the first five ids of the list are
	/// kept.
	/// </summary>
	public void SetOpponentClearInfo(int count, List<int> list)
	{
		m_opponentClearCount = count;
		m_listOpponentClearInfo.Clear();
		for(int i=0; i<list.Count && i<5; ++i)
		{
			m_listOpponentClearInfo.Add(System.Convert.ToString(list[i]));
		}
	}

	/// <summary>
	/// Up to five entries from the front of the cleared list, each looked up in
	/// AchievementInfoManager.
	/// </summary>
	public AchievementInfo[] GetLatestCompleteInfo()
	{
		List<AchievementInfo> listResult = new List<AchievementInfo>();
		for(int i=0; i<5 && i<m_listClearInfo.Count; ++i)
		{
			listResult.Add(AchievementInfoManager.Instance.GetAchievement(m_listClearInfo[i]));
		}
		return listResult.ToArray();
	}

	public AchievementInfo[] GetOpponentLatestCompleteInfo()
	{
		List<AchievementInfo> listResult = new List<AchievementInfo>();
		for(int i=0; i<5 && i<m_listOpponentClearInfo.Count; ++i)
		{
			listResult.Add(AchievementInfoManager.Instance.GetAchievement(m_listOpponentClearInfo[i]));
		}
		return listResult.ToArray();
	}

	public bool IsLogin
	{
		get
		{
			return m_isLoadCompleteAchievementList && m_isLoadProgressAchievementList;
		}
	}

	public int ClearCount
	{
		get
		{
			return m_listClearInfo.Count;
		}
	}

	public int OpponentClearCount
	{
		get
		{
			return m_opponentClearCount;
		}
	}
}
