/*
 * Numbers the achievement kinds from eAchievementdef_Strike at 0, one value per line, with
 * eAchievementdef_Invalid at -1 for no kind. The closing count member equals the number of real
 * kinds, 51, so it can size per-achievement arrays or bound loops over them.
 */
namespace BowlingKingCommon
{
	public enum eAchievementdef : int
	{
		eAchievementdef_Invalid = -1,
		eAchievementdef_Strike,
		eAchievementdef_Spare,
		eAchievementdef_StrikeStreak,
		eAchievementdef_Score,
		eAchievementdef_Win,
		eAchievementdef_WinStreak,
		eAchievementdef_Gutter,
		eAchievementdef_RemainGold,
		eAchievementdef_RemainChip,
		eAchievementdef_RemainTicket,
		eAchievementdef_TotalWinning,
		eAchievementdef_FallenPin,
		eAchievementdef_OwnedBall,
		eAchievementdef_UseCSItem,
		/// <summary>
		/// Stage entries are not contiguous by stage number. Stages 1 to 7 take values 14 to 20,
		/// while stage 8 is 38 and stages 9, 10, 22 and 51 to 53 come later. A stage's value
		/// therefore can't be computed as an offset from PlayAtStage1.
		/// </summary>
		eAchievementdef_PlayAtStage1,
		eAchievementdef_PlayAtStage2,
		eAchievementdef_PlayAtStage3,
		eAchievementdef_PlayAtStage4,
		eAchievementdef_PlayAtStage5,
		eAchievementdef_PlayAtStage6,
		eAchievementdef_PlayAtStage7,
		eAchievementdef_LevelUp,
		eAchievementdef_ContinuousAttendance,
		eAchievementdef_PlayTime,
		eAchievementdef_SM_BigWin,
		eAchievementdef_SM_MegaWin,
		eAchievementdef_SwitchAccount,
		eAchievementdef_TouchPrifile,
		eAchievementdef_TouchOpponentProfile,
		eAchievementdef_EnterShop,
		eAchievementdef_TouchAchievement,
		eAchievementdef_CollectChip,
		eAchievementdef_CollectChipBeforeCoolTime,
		eAchievementdef_TouchCredits,
		eAchievementdef_Defeat,
		eAchievementdef_Rematch,
		eAchievementdef_PlayWithFriend,
		eAchievementdef_PlayWithFriend_Win,
		eAchievementdef_PlayAtStage8,
		eAchievementdef_RemainChip_LessThen,
		eAchievementdef_PlayAtStage9,
		eAchievementdef_PlayAtStage10,
		eAchievementdef_RemainDiamond,
		eAchievementdef_PlayAtStage22,
		eAchievementdef_PlayAtStage51,
		eAchievementdef_PlayAtStage52,
		eAchievementdef_PlayAtStage53,
		eAchievementdef_BowlingRushScore,
		eAchievementdef_BowlingRushDistance,
		eAchievementdef_PlayTournamentMatch,
		eAchievementdef_WinTournamentMatch,
		/// <summary>
		/// 끝
		/// </summary>
		eAchievementdef_Cnt
	}

}
