namespace BowlingKingCommon
{
	/// <summary>
	/// The btScoreType of a single (challenge) ranking.
	/// </summary>
	public enum ESCORE_TYPE : byte
	{
		BestScore = 1,
	}
}
