namespace BowlingKingCommon
{
	/// <summary>
	/// CActorInfo_Opponent.m_btActorType: 0 is a player, AI a computer opponent.
	/// </summary>
	public enum ActorType : byte
	{
		AI = 1,
	}
}
