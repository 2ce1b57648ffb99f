/*
 * Package item kinds, numbered from gold at 0 to stamina at 7.
 */
namespace BowlingKingCommon
{
	public enum ePackageItemType
	{
		ePackageItemType_Invalid = -1,
		ePackageItemType_Gold,
		ePackageItemType_Chip,
		ePackageItemType_Ticket,
		ePackageItemType_CS_SizeUp,
		ePackageItemType_Equip_Ball,
		ePackageItemType_RefillChip,
        ePackageItemType_Diamond,
        ePackageItemType_Stamina,
        /// <summary>
        /// Pinned at 10, which leaves 8 and 9 unassigned; lane and interior follow as 11 and 12.
        /// </summary>
        ePackageItemType_Equip_Pin = 10,
        ePackageItemType_Equip_Lane,
        ePackageItemType_Equip_Interior,
    }
}
