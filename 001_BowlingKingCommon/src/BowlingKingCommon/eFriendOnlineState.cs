/*
 * Friend presence: Offline 0 and Online 1, with -1 for invalid.
 */
namespace BowlingKingCommon
{
	public enum eFriendOnlineState : int
	{
		eFriendOnlineState_Invalid = -1,
		eFriendOnlineState_Offline = 0,
		eFriendOnlineState_Online,
	}
}
