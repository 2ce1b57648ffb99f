/*
 * Stage kinds run from Matching at 0 to QuickFire at 6, and eStageType_Cnt is 7. These values
 * differ from eGameMode's, where QuickFire is 11.
 */
namespace BowlingKingCommon
{
	public enum eStageType : int
	{
		eStageType_Invalid = -1,
		eStageType_Matching = 0,
		eStageType_Single,
		eStageType_JackpotKing,
		eStageType_TrickShot,
		eStageType_SingleTutorial,
        eStageType_PinExpansion,
        eStageType_QuickFire,
        /// <summary>
        /// count
        /// </summary>
        eStageType_Cnt
	}
}
