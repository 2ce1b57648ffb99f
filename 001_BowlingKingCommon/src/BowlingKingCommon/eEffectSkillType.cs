/*
 * Skill effects pinned to values 0 to 9; MaxCount, left unpinned, follows as 10.
 */
namespace BowlingKingCommon
{
	public enum eEffectSkillType : int
	{
		Invalid = -1,

		NoneSkill = 0,
		IncreaseBallSize = 1,
		NoGutter = 2,
		PlayRewind = 3,
		IncreaseChip = 4,
		DecreaseChip = 5,
		IncreaseExp = 6, 
		IgnoreObstacle = 7, 
		IncreaseTurnLimitTime = 8, 
		SplitBall = 9,

        MaxCount
    }
}
