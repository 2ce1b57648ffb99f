/*
 * Logout kinds are pinned 1 to 3, with None at 0 and Num at 4.
 */
namespace BowlingKingCommon
{
	public enum eLogOutType : int
	{
		None = 0,
		AbNormal = 1,
		Normal = 2,
		Duplicate = 3,
		Num = 4,
    }
}
