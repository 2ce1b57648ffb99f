/*
 * Values 0 to 12 match ePackageItemType member for member, including the jump from Stamina at 7 to
 * Equip_Pin at 10.
 */
namespace BowlingKingCommon
{
	public enum eUserGiveItemType : int
	{
		eUserGiveItemType_Invalid = -1,
		eUserGiveItemType_Gold = 0,
		eUserGiveItemType_Chip = 1,
		eUserGiveItemType_Ticket = 2,
		eUserGiveItemType_CS_SizeUp = 3,
		eUserGiveItemType_Equip_Ball = 4,
        eUserGiveItemType_RefillChip,
        eUserGiveItemType_Diamond,
        eUserGiveItemType_Stamina,
        eUserGiveItemType_Equip_Pin = 10,
        eUserGiveItemType_Equip_Lane,
        eUserGiveItemType_Equip_Interior,

        /// <summary>
        /// The repurchase bonus kinds continue from Equip_Interior at 12 as 13, 14 and 15.
        /// </summary>
        eUserGiveItemType_RepurchaseBonusGold,
        eUserGiveItemType_RepurchaseBonusChip,
        eUserGiveItemType_RepurchaseBonusDiamond,
    }
}
