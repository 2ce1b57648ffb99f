/*
 * Entry fee data for single stages: EntryFeeInfo is one cost type and amount, and
 * SingleStageEntryFeeInfo gathers them by play count for one stage, tracking the lowest and
 * highest count added.
 */
using UnityEngine;
using System.Collections.Generic;

// 입장료 정보
public class EntryFeeInfo
{
	public CommonDefine.CostType costType;	// 타입
	public long costValue;					// 입장료
	public EntryFeeInfo(CommonDefine.CostType _costType, long _costValue)
	{
		costType = _costType;
		costValue = _costValue;
	}
}

// 스테이지별 입장료 정보
public class SingleStageEntryFeeInfo
{
	public int stageID;																// 스테이지 ID
	public Dictionary<int/*회별*/, EntryFeeInfo> dictEntryFeeInfo;	// 입장료 정보
	public int minPlayCount;	// 최소 회차
	public int maxPlayCount;	// 최대 회차
	public SingleStageEntryFeeInfo(int _stageID)
	{
		stageID = _stageID;
		dictEntryFeeInfo = new Dictionary<int, EntryFeeInfo>();
		// These start values let the first AddEntryFee set both bounds to its count.
		minPlayCount = int.MaxValue;
		maxPlayCount = 0;
	}
	// 입장료 정보 추가
	public void AddEntryFee(int playCount, CommonDefine.CostType costType, long costValue)
	{
		// A repeated play count replaces the earlier fee, so the last row wins.
		if(dictEntryFeeInfo.ContainsKey(playCount))
		{
			dictEntryFeeInfo[playCount] = new EntryFeeInfo(costType, costValue);
		}
		else
		{
			dictEntryFeeInfo.Add(playCount, new EntryFeeInfo(costType, costValue));
		}
		minPlayCount = Mathf.Min(playCount, minPlayCount);
		maxPlayCount = Mathf.Max(playCount, maxPlayCount);
	}
}
