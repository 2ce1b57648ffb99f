/*
 * Invalid is 0 here; LogIn is 1 and LogOut 2.
 */
namespace BowlingKingCommon
{
	public enum eLogInOutType : int
	{
		eLogInOutType_Invalid = 0,
		eLogInOutType_LogIn = 1,
		eLogInOutType_LogOut = 2,
	}
}
