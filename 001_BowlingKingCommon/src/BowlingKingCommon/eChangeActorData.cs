/*
 * Kinds of actor data that change, numbered from actor at 0 through interior at 5.
 */
namespace BowlingKingCommon
{
	public enum eChangeActorData : int
	{
		eChangeActorData_Invalid = -1,
		eChangeActorData_Actor,
	    eChangeActorData_Ball,
        eChangeActorData_ConsumeItem,
        eChangeActorData_Pin,
        eChangeActorData_Lane,
        eChangeActorData_Interior,
    }
}
