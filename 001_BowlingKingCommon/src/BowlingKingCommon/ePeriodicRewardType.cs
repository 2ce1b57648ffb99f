/*
 * Periodic reward sources run from TwitterFeed at 0 to Progressive at 4; ePeriodicRewardType_Cnt
 * is 5.
 */
namespace BowlingKingCommon
{
	public enum ePeriodicRewardType : int
	{
		ePeriodicRewardType_Invalid = -1,
		ePeriodicRewardType_TwitterFeed,
		ePeriodicRewardType_FacebookFeed,
		ePeriodicRewardType_VideoAD_Offer1,
		ePeriodicRewardType_VideoAD_Offer2,
		ePeriodicRewardType_Progressive,
		ePeriodicRewardType_Cnt
	}
}
