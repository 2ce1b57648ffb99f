/// <summary>
/// One obstacle set of a challenge frame: which preset, at which rail position.
/// </summary>
public class WeeklyChallengePosInfo
{
	public int nPosIndex;
	public int nObstaclePresetID;
}
