/*
 * Gold 0, chip 1 and diamond 6 share their values with ePackageItemType; 2 to 5 are unused here.
 */
namespace BowlingKingCommon
{
	public enum eRepurchaseBonusType : int
	{
		eRepurchaseBonusType_Invalid = -1,
        eRepurchaseBonusType_Gold = 0,
        eRepurchaseBonusType_Chip = 1,
        eRepurchaseBonusType_Diamond = 6,

    }
}
