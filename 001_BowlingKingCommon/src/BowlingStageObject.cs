using UnityEngine;

/// <summary>
/// 볼링장 스테이지 (the stage asset's root): the lane surface of the player whose lane is shown,
/// the crowd's turn animation and the end-of-game fireworks.
/// </summary>
public class BowlingStageObject : MonoBehaviourObject
{
    /// <summary>
    /// 레인 바닥: its texture is the lane's.
    /// </summary>
    public Renderer laneRenderer;
    public GameObject fireworkObject;
    public string myTurnAnimationName = "MyTurn";
    public string rivalTurnAnimationName = "RivalTurn";

    public void OnLoadComplete()
    {
        if (null != fireworkObject)
        {
            fireworkObject.SetActive(false);
        }
    }

    public void SetLaneId(int laneId)
    {
        CollectEquipmentInfo laneInfo = EquipmentInfoManager.Instance.GetCollectEquipmentInfo(laneId);
        if (null == laneRenderer || null == laneInfo)
        {
            return;
        }

        Texture laneTexture = DownloadAssetManager.Instance.GetAsset<Texture>(AssetBundleDefine.lane_assetid, AssetBundleDefine.LaneAssetBundleName(laneInfo.assetId));
        if (null != laneTexture)
        {
            laneRenderer.material.mainTexture = laneTexture;
        }
    }

    public void OnPhaseChange(CommonDefine.Phase phase)
    {
        OnLoadComplete();
    }

    public void OnPlayerTurn(bool isMine)
    {
        if (null != _animation)
        {
            _animation.Play(isMine ? myTurnAnimationName : rivalTurnAnimationName);
        }
    }

    public void OnEndGame(bool bFireMode)
    {
        if (null != fireworkObject)
        {
            fireworkObject.SetActive(bFireMode);
        }
    }
}
