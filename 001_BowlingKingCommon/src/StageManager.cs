/*
 * Holds the current single-mode stage and per-stage play counts. SetStageIndex resolves a stage ID
 * to its StageInfo, falling back to the beginner stage, and passes the asset to StageLoader, which
 * also reads CurrentStageInfo back when loading a rival. Play counts live in a static dictionary,
 * so every instance shares them.
 */
using UnityEngine;
using System.Collections.Generic;
using BKNetworkFrameworkCS;

public class StageManager 
{
	private static StageManager s_instance = null;
	// ---------------------------------------------------------------------
	private int							m_currentStageId	= 0;
	private	StageInfo					m_currentStageInfo	= null;

    /// <summary>
    /// Missing IDs count as zero; entries are only added by SetStagePlayCnt and PlayGame.
    /// </summary>
    static Dictionary<int, int> m_dictStagePlayCnt = new Dictionary<int, int>();

	public static StageManager Instance
	{
		get 
		{
			if(s_instance == null)
				s_instance = new StageManager();
			
			return s_instance;
		}
	}

    MinigameRolltheBallLaneController StageRolltherBall
	{
		get { return PrefabManager.Instance.minigameRolltheBallLaneController; }
		set { PrefabManager.Instance.minigameRolltheBallLaneController = value; }
	}

	public void SetStageIndex(int id, CommonDefine.StageObjectKeys key_type, int laneID)
	{
		m_currentStageId = id;
		// m_currentStageId keeps the requested ID even when the beginner stage is used instead, so
		// PlayGame counts plays under the requested ID.
		m_currentStageInfo = StageInfoManager.Instance.GetStageInfo(id);
		
		if (m_currentStageInfo == null)
		{
			m_currentStageInfo = StageInfoManager.Instance.GetStageInfo(ShardConfigInfo.Instance.BeginnerStageID);
		}
		
		// PIN-100 스테이지 체크
		bool bIsPin100 = false;
		// Matching100 stages are loaded with the 100-pin scaling flag.
		if (m_currentStageInfo.stageType == CommonDefine.StageType.Matching100)
		{
			bIsPin100 = true;
		}
		
		StageLoader.Instance.SetStageAssetID(m_currentStageInfo.assetID, bIsPin100);
        
        // A leftover roll-the-ball lane controller is destroyed and its PrefabManager reference
        // cleared whenever a stage is set.
        if (StageRolltherBall != null)
        {
			GameObject.Destroy(StageRolltherBall.gameObject);
            StageRolltherBall = null;
        }

	}

	public void SetStagePlayCnt(int id, int cnt)
	{
		if (m_dictStagePlayCnt.ContainsKey(id))
			m_dictStagePlayCnt[id] = cnt;
		else
			m_dictStagePlayCnt.Add(id, cnt);
	}

	public void ClearSingleStagePlayCnt()
	{
		StageInfo[] infoList = StageInfoManager.Instance.GetStageInfos();

		foreach(var stageInfo in infoList)
			SetStagePlayCnt(stageInfo.id, 0);
	}

	public void PlayGame()
	{
		if (m_dictStagePlayCnt.ContainsKey(m_currentStageId))
			m_dictStagePlayCnt[m_currentStageId]++;
		else
			m_dictStagePlayCnt.Add(m_currentStageId, 1);
	}

	public int GetStagePlayCnt(int id)
	{
		int rev = 0;
        m_dictStagePlayCnt.TryGetValue(id, out rev);
		return rev;
	}

	public bool EqualStageType(CommonDefine.StageType _StageType)
	{
		if(this.CurrentStageInfo != null)
		{
			return (this.CurrentStageInfo.stageType == _StageType);
		}
		return false;
	}

	public int CurrentStageMaxFrame
	{
		get
		{ 
			// Needs SetStageIndex to have run first; with no stage info this throws a
			// NullReferenceException.
			return m_currentStageInfo.maxFrame;
		}
	}

	public int CurrentStageId
	{
		get
		{ 
			return m_currentStageId;
		}
	}
	
	public StageInfo CurrentStageInfo
	{
		get
		{ 
			return m_currentStageInfo;
		}
	}
}
