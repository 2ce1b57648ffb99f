/*
 * Plain data holders for saga content: lane layouts with pin and obstacle arrays, stage settings
 * with per-round lanes, clear counts and a three-star reward, and maps that cover a range of stage
 * IDs with a lowest client version. ChallengeSagaManager itself is an empty MonoBehaviour.
 */
using UnityEngine;
using BKNetworkFrameworkCS;

#region SagaClearInfo

public class SagaLainInfo
{
    public int LaneID; //  지역화 텍스트 레인 데이터 Key Id(0~21)
    public int[] PinPos;
    public int[] Obstacle;
    public int[] ObstaclePos;

    /// <summary>
    /// Stores the array references as passed, so later changes to the caller's arrays also show
    /// here.
    /// </summary>
    public SagaLainInfo(int lane_id, int[] pin_pos, int[] obstacle, int[] obstacle_pos)
    {
        LaneID = lane_id;
        PinPos = pin_pos;
        Obstacle = obstacle;
        ObstaclePos = obstacle_pos;
    }

}

public class SagaStageInfo
{
    public int StageID;
    /// <summary>
    /// The initial values of RoundCnt, RoundClear2StarCnt, PayHeart and StageAssetID are always
    /// overwritten, because the only constructor assigns every field.
    /// </summary>
    public byte RoundCnt = 1;
    public int[] RoundLaneID;
    public byte[] RoundClearCnt;
    public byte RoundClear2StarCnt = 8;
    public byte PayHeart = 1;
    public RewardType Star3RewardType;
    public int Star3RewardID;
    public int Star3RewardCnt;
    public string StageAssetID = string.Empty;

    public SagaStageInfo(int _stageID, byte _roundCnt, int[] _roundLaneID, byte[] _roundClearCnt, byte _roundClear2StarCnt,
                         byte _payHeart, RewardType _star3RewardType, int _star3RewardID, int _star3RewardCnt, string _stageAssetID)
    {
        this.StageID = _stageID;
        this.RoundCnt = _roundCnt;
        this.RoundLaneID = _roundLaneID;
        this.RoundClearCnt = _roundClearCnt;
        this.RoundClear2StarCnt = _roundClear2StarCnt;
        this.PayHeart = _payHeart;
        this.Star3RewardType = _star3RewardType;
        this.Star3RewardID = _star3RewardID;
        this.Star3RewardCnt = _star3RewardCnt;
        this.StageAssetID = _stageAssetID;
    }
}

public class SagaMapInfo
{
    public int MapID;
    public int StartStageID;
    public int EndStageID;
    public int LowestClientVersion;
    
    public SagaMapInfo(int _mapID, int _startstageID, int _endstageID, int _lowestClientversion)
    {
        this.MapID = _mapID;
        this.StartStageID = _startstageID;
        this.EndStageID = _endstageID;        
        this.LowestClientVersion = _lowestClientversion;
    }
}
#endregion

/// <summary>
/// Has no members; it only exists as a component type.
/// </summary>
public class ChallengeSagaManager : MonoBehaviour
{    
}
