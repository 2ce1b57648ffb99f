/*
 * Cash product categories run from gold at 0 to NonPU at 13, with -1 for invalid.
 */
namespace BowlingKingCommon
{
	public enum eCS_ProductType : int
	{
		eCashProductType_Invalid = -1,
		eCashProductType_Gold,
		eCashProductType_Chip,
		eCashProductType_Ticket,
		eCashProductType_ConsumeItem,
		eCashProductType_SpecialShop,
        eCashProductType_Refill,
        eCashProductType_Diamond,
        eCashProductType_Stamina,
        eCashProductType_CashPayments,
        eCashProductType_BallShop,
        eCashProductType_PinShop,
        eCashProductType_LaneShop,
        eCashProductType_GroupShop,
        eCashProductType_NonPU,

        /// <summary>
        /// ETC is pinned at 99, so members added before it take the next sequential values while
        /// ETC keeps 99.
        /// </summary>
        eCashProductType_ETC = 99
    }
}
