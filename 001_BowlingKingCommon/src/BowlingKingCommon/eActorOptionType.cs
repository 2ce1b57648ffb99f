/*
 * Numbers the actor option switches from 0; MaxCount is 6, their count.
 */
namespace BowlingKingCommon
{
	public enum eActorOptionType : int
	{
		INVALID = -1,
		BLOCK_USER_MATCHING_ONLY_FRIEND,
		VIEW_INTERSTITIAL_AD,
		VIEW_VIDEO_AD,
		LOGIN_PUSH_RECV,
		SHOW_ONLINE_STATUS,
		VIEW_TARGETED_ADS,

		MaxCount 
	}
}
