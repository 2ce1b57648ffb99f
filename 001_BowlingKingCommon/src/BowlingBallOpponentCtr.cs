/*
 * Forwards asset creation and stopping to its BowlingBallOpponent, returning null or doing nothing
 * when none is assigned; Stop performs a full Reset of the ball.
 */
using UnityEngine;


public class BowlingBallOpponentCtr : MonoBehaviourObject
{
    public BowlingBallOpponent bowlingBallOpponent;
    public BowlingNetworkObjectOpponent ballNetworkObjectOpponent;

    public GameObject AddBallAsset(string assetBundleId)
    {
        if (null != bowlingBallOpponent)
        {
            return bowlingBallOpponent.AddBallAsset(assetBundleId);
        }
        return null;
    }
    
    public void Stop()
    {
        if (bowlingBallOpponent != null)
        {
            bowlingBallOpponent.Reset();
        }
    }
}
