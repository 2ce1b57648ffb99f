/*
 * Whether a user has made a first purchase yet: before or after.
 */
namespace BowlingKingCommon
{
	public enum FIRST_PURCHASE_STATE : int
	{
		BeforeFirstPurchase = 0,
		AfterFirstPurchase,
	}
}
