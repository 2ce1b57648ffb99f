/*
 * Reward kinds run from Rate at 0 through FirstPurchase_3 at 21, so eRewardType_Cnt is 22.
 */
namespace BowlingKingCommon
{
    public enum eRewardType : int
    {
        eRewardType_Invalid = -1,
        eRewardType_Rate = 0,
        eRewardType_FacebookLogin = 1,
        eRewardType_FacebookLikeIt,
        eRewardType_FacebookFeedMsg,
        /// <summary>
        /// The number in each InviteFriends name is not its value. InviteFriends_3 is 4, and
        /// InviteFriends_40 is 9.
        /// </summary>
        eRewardType_InviteFriends_3,
        eRewardType_InviteFriends_5,
        eRewardType_InviteFriends_10,
        eRewardType_InviteFriends_20,
        eRewardType_InviteFriends_30,
        eRewardType_InviteFriends_40,
        eRewardType_TwitterLogin,
        eRewardType_Advertisement,
        eRewardType_Advertisement_CSItem,
        eRewardType_InviteQuiescenceFriends,
        eRewardType_Advertisement_Diamond,
        /// <summary>
        /// The three cross-promotion entries sit at 15 to 17. New kinds added just before
        /// eRewardType_Cnt keep every earlier value fixed.
        /// </summary>
        eRewardType_CrossPromotion_1,
        eRewardType_CrossPromotion_2,
        eRewardType_CrossPromotion_3,
        eRewardType_TwitterFeed,
        eRewardType_FirstPurchase_1,
        eRewardType_FirstPurchase_2,
        eRewardType_FirstPurchase_3,
        /// <summary>
        /// reward type count
        /// </summary>
        eRewardType_Cnt,
    }
}
