/*
 * Ticket tiers are pinned 0 to 3, so eTicketType_8Tickets is 3, not 8.
 */
namespace BowlingKingCommon
{
	public enum eTicketType : int
	{
		eTicketType_Invalid = -1,
		eTicketType_Free = 0,
		eTicketType_2Tickets = 1,
		eTicketType_4Tickets = 2,
		eTicketType_8Tickets = 3,
		eTicketType_Cnt = 4,
	}
}
