/*
 * Trigger volume that starts camera follow when an object tagged "ball" enters and ends it with
 * the follow-end clip when it leaves.
 */
using UnityEngine;

public class BowlingCameraController : MonoBehaviour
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
            bowlingCamera.StopFollowBall();
        }
    }
}
