/*
 * Three actor kinds valued 0 to 2: NonPU, PU and DurationNonPU.
 */
namespace BowlingKingCommon
{
	public enum eActorPUType : int
	{
		NonPU,
		PU,
        DurationNonPU,
	}
}
