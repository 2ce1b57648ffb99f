/*
 * Pairs a stage object key with its BowlingStageObject and asset ID.
 */
using UnityEngine;

public class StageObjectInfo
{
	public CommonDefine.StageObjectKeys StageObjectKey;

	public BowlingStageObject StageObject;

	public string AssetID = string.Empty;

}
