namespace BowlingKingCommon
{
	/// <summary>
	/// Always is 0, Schedule is 1 and Period is 2. No count member follows Period.
	/// </summary>
	public enum eCS_SalesPolicy : int
	{
		eCS_SalesPolicy_Invalid = -1,
		/// <summary>
		/// 항상판매 한다.
		/// </summary>
		eCS_SalesPolicy_Always,
		/// <summary>
		/// 스케줄에 의해 판매 한다.
		/// </summary>
		eCS_SalesPolicy_Schedule,
		/// <summary>
		/// 판매 기간에 의해 판매 한다.
		/// </summary>
		eCS_SalesPolicy_Period,
	}
}
