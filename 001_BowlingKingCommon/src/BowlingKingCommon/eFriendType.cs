/*
 * Friend source: in-game friend 0, Facebook friend 1, invalid -1.
 */
namespace BowlingKingCommon
{
	public enum eFriendType : int
	{
		eFriendType_Invalid = -1,
		eFriendType_InGameFriend = 0,
		eFriendType_FacebookFriend,
	}
}
