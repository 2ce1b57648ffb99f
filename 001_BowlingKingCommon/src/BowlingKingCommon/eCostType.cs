/*
 * What a cost is paid in, valued 0 to 7; eCostTypeCnt is 8.
 */
namespace BowlingKingCommon
{
	public enum eCostType : int
	{
		eCostType_Invalid = -1,
		eCostType_Gold,
		eCostType_Chip,
		eCostType_Ticket,
		eCostType_ConsumeItem,
        eCostType_Ball,
        eCostType_Diamond,
        eCostType_Stamina,
        eCostType_Cash,
        eCostTypeCnt,
	}
}
