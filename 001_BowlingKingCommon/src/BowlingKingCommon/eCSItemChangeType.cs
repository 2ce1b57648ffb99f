/*
 * Two CS item change kinds pinned at 0 and 1, with -1 for invalid.
 */
namespace BowlingKingCommon
{
	public enum eCSItemChangeType : int
	{
		eCSItemChangeType_Invalid = -1,
		eCSItemChangeType_BuyNUseInGameItem = 0,
		eCSItemChangeType_UseImGameItem = 1,
	}
}
