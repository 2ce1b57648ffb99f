/*
 * Each frame compares the cached pin count with the lane controller's. Only on a change does it
 * rewrite the label with thousands separators (12345 becomes "12,345") and restart the chip
 * animation.
 */
using UnityEngine;

public class PanelGameTopBowlingRushChip : MonoBehaviour
{
    public UILabel labelChip;
    public Animation aniPlay;

    private int pinsCount;

    public MinigameRolltheBallLaneController Controller
    {
        get
        {
            return PrefabManager.Instance.minigameRolltheBallLaneController;
        }
    }

    void Update()
    {
        if (pinsCount != Controller.GetPins)
        {
            pinsCount = Controller.GetPins;
            labelChip.text = pinsCount.ToString("###,##0");
            aniPlay.PlayQueued("IngameChip", QueueMode.PlayNow);
        }
    }
}
