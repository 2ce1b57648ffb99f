/*
 * Same trigger as BowlingCameraController, but leaving calls StopFollowEndBall, which halts the
 * camera animation and follow without playing the follow-end clip.
 */
using UnityEngine;


public class BowlingCameraController100 : MonoBehaviour
{
    public BowlingCamera bowlingCamera
    {
        get { return PrefabManager.Instance.bowlingCamera; }
    }

    void OnTriggerEnter(Collider other)
    {
        if (other.CompareTag("ball"))
        {
            bowlingCamera.StartFollowBall();
        }
    }

    void OnTriggerExit(Collider other)
    {
        if (other.CompareTag("ball"))
        {
            bowlingCamera.StopFollowEndBall();
        }
    }
}
