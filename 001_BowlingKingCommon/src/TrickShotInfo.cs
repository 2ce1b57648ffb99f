/// <summary>
/// Layout of one trick shot: the same layout a challenge saga lane holds (pin positions, obstacles
/// and their rail positions), so it is one.
/// </summary>
public class TrickShotInfo : SagaLainInfo
{
    public TrickShotInfo(int lane_id, int[] pin_pos, int[] obstacle, int[] obstacle_pos)
        : base(lane_id, pin_pos, obstacle, obstacle_pos)
    {
    }
}
