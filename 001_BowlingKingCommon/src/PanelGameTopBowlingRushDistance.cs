/*
 * Each frame sums the controller's base and increased distance. Only when the total is a positive
 * multiple of 500 does it update the label and replay the animation, so 1500 shows "1,500m" while
 * 1499 leaves the previous text.
 */
using UnityEngine;

public class PanelGameTopBowlingRushDistance : MonoBehaviour
{
    public UILabel labelDistance;
    public Animation aniDistance;

    public MinigameRolltheBallLaneController Controller
    {
        get
        {
            return PrefabManager.Instance.minigameRolltheBallLaneController;
        }
    }

    void Update()
    {
        int distance = Controller.GetIncreaseDistance + Controller.GetDistance;

        int diff = distance % 500;
        if (diff == 0 && distance > 0)
        {
            labelDistance.text = distance.ToString("###,##0") + "m";
            aniDistance.PlayQueued("IngameDistance", QueueMode.PlayNow);
        }
    }
}
