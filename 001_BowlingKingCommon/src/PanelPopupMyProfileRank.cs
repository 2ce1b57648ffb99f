/*
 * Moves the player's marker horizontally along a track by their total progress in the multi
 * ranking, as RankManager computes it.
 */
using UnityEngine;
using BKNetworkFrameworkCS;

public class PanelPopupMyProfileRank : MonoBehaviour
{
    public Transform meSpotObject;
    public Transform startPosition;
    public Transform endPosition;

    public void Play()
    {
        CRankingInfo info = RankManager.Instance.MyInfo(BKNetworkFrameworkCS.RankingType.Multi);
        RankingTierInfo tier = RankManager.Instance.MyCurrentTierInfo(BKNetworkFrameworkCS.RankingType.Multi);

        // Stays 0 when the player is unranked or has no tier info, which leaves the marker at the
        // start position.
        float rate = 0;
        if (!RankManager.Instance.Unranked(BKNetworkFrameworkCS.RankingType.Multi) && tier != null)
        {
            rate = RankManager.Instance.CalcTotalRankProgress(tier, info.Score);
        }

        float posX = (endPosition.position.x - startPosition.position.x) * rate + startPosition.position.x;

        // Only x changes; y and z keep the marker's current world position.
        meSpotObject.position = new Vector3(posX, meSpotObject.position.y, meSpotObject.position.z);
        
    }
}
