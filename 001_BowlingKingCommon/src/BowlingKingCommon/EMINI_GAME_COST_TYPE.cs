namespace BowlingKingCommon
{
	/// <summary>
	/// How a mini game (Jackpot King, Bowling Rush) is paid for: by watching an ad, chips or cash.
	/// </summary>
	public enum EMINI_GAME_COST_TYPE : int
	{
		ViewAD = 0,
		Chip,
		Cash,
	}
}
