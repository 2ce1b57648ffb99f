/*
 * Result codes for web requests, each pinned explicitly, with Invalid at 0, success at 1 and
 * failures from 2. A default-initialized code is therefore Invalid rather than success, and a
 * success check must compare against 1.
 */
namespace BowlingKingWebCommon
{
	public enum eWebErrorCode : int
	{
		#region ErrorCode.
		eWebErrorCode_Invalid = 0,
		eWebErrorCode_Common_Successed = 1,
		eWebErrorCode_Failed_Unknown = 2,
		eWebErrorCode_Failed_HavePenalty = 3,
		eWebErrorCode_Failed_NotExistsUser = 4,
		eWebErrorCode_Failed_NotExistsTargetUser = 5,
		eWebErrorCode_Failed_LowClientVersion = 6,
		eWebErrorCode_Failed_LowResourceVersion = 7,
		eWebErrorCode_Failed_HighResourceVersion = 8,
		eWebErrorCode_Failed_CreateGuestID = 9,
		eWebErrorCode_Failed_AlreayExistsUser = 10,
		eWebErrorCode_Failed_NotExistActorPCData = 11,
		eWebErrorCode_Failed_CannotCreateActorPC = 12,
		eWebErrorCode_Failed_NotExistActorRecordData = 13,
		eWebErrorCode_Failed_NotExistActorBallInvData = 14,
		eWebErrorCode_Failed_NotExistActorCSItemInvData = 15,
		eWebErrorCode_Failed_RegisterLoginToken = 16,
		eWebErrorCode_Falied_EmptyServerState = 17,
		eWebErrorCode_Falied_EmptyEnableGameServer = 18,
		eWebErrorCode_Failed_NotExistsPurchaseToken = 19,
		eWebErrorCode_Failed_AlreayPaidPurchaseToken = 20,
		eWebErrorCode_Failed_InvalidCashProductType = 21,
		eWebErrorCode_Failed_InvalidProductBuyType = 22,
		eWebErrorCode_Failed_Shop_LackofCost = 23,
		eWebErrorCode_Failed_Shop_DuplicatePurchase = 24,
		eWebErrorCode_Failed_InvalidBallCostType = 25,
		eWebErrorCode_Failed_NotExistBallInMyInven = 26,
		eWebErrorCode_Failed_InvalidBallProperty = 27,
		eWebErrorCode_Failed_NotSwitchedUser = 28,
		eWebErrorCode_Failed_DuplicateFrameRecord = 29,
		eWebErrorCode_Failed_InvalidServiceCountry = 30,
		eWebErrorCode_Failed_InvalidPeriodRewardTime = 31,
		eWebErrorCode_Failed_AlreadyBuyProduct = 32,
        /// <summary>
        /// Codes from 33 onward cover pin, lane, general inventory, stamina and event failures.
        /// Because every value is explicit, removing a member leaves a gap instead of renumbering
        /// the rest.
        /// </summary>
        eWebErrorCode_Failed_NotPurchasePeriod = 33,
        eWebErrorCode_Failed_NotExistActorPinInvData = 34,
        eWebErrorCode_Failed_InvalidPinCostType = 35,
        eWebErrorCode_Failed_NotExistPinInMyInven = 36,
        eWebErrorCode_Failed_NotExistActorLaneInvData = 37,
        eWebErrorCode_Failed_NotExistLaneInMyInven = 38,
        eWebErrorCode_Failed_InvalidLaneCostType = 39, //레인(라인)으로 바뀜
        eWebErrorCode_Failed_NotExistActorInvenData = 40,
        eWebErrorCode_Failed_CannotCreateItem = 41,
        eWebErrorCode_Failed_NotExistItemInMyInven = 42,
        eWebErrorCode_Failed_DoNotHaveApplyStamina = 43,
        eWebErrorCode_Failed_TheEventIsOver = 44, //이벤트가 종료 되었습니다.
        /// <summary>
        /// The count is unpinned and follows the last code as 45, so it moves up whenever a higher
        /// code is appended.
        /// </summary>
        eWebErrorCode_Count
		#endregion ErrorCode.
    }
}//! BowlingKingWebCommon
