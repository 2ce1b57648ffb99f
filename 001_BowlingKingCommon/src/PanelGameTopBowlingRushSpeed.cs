/*
 * Plays the speed animation on demand, restarting it at once if it is already playing.
 */
using UnityEngine;

public class PanelGameTopBowlingRushSpeed : MonoBehaviour
{
    public Animation aniSpeed;

    public void Play()
    {
        aniSpeed.PlayQueued("IngameSpeed", QueueMode.PlayNow);

    }
}
