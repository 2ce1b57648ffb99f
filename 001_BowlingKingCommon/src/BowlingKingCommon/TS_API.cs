namespace BowlingKingCommon
{
	public static class TS_API
	{
		/// <summary>
		/// Push (GCM) server registration: the game's code and key there. None is set here.
		/// </summary>
		public static string strGoogleGameCode = string.Empty;
		public static string strGoogleSecreatKey = string.Empty;

		/// <summary>
		/// The item ids of the currencies in a gift (CGiftBoxInfo.i32ItemID), as eUserGiveItemType.
		/// </summary>
		public static class CurrencyItemID
		{
			public const int Gold = (int)eUserGiveItemType.eUserGiveItemType_Gold;
			public const int Chip = (int)eUserGiveItemType.eUserGiveItemType_Chip;
			public const int Ticket = (int)eUserGiveItemType.eUserGiveItemType_Ticket;
			public const int Diamond = (int)eUserGiveItemType.eUserGiveItemType_Diamond;
			public const int Stamina = (int)eUserGiveItemType.eUserGiveItemType_Stamina;
		}
	}
}
