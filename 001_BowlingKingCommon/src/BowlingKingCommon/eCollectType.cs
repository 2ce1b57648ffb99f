/*
 * Whether a collect happens after cool time (0) or before it (1).
 */
namespace BowlingKingCommon
{
	public enum eCollectType : int
	{
		eCollectType_INvalid = -1,
		eCollectType_After_CoolTime,
		eCollectType_Befor_CoolTime,
	}
}
