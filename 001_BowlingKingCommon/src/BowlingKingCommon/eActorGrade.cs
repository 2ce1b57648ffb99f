/*
 * Orders actor grades upward from Bronze at zero, with -1 as invalid and a trailing count member
 * equal to seven.
 */
namespace BowlingKingCommon
{
    public enum eActorGrade
    {
        eActorGrade_Invalid = -1,

        eActorGrade_Bronze = 0,
        eActorGrade_Silver,
        eActorGrade_Gold,
        eActorGrade_Platinum,
        eActorGrade_GrandPlatinum,
        eActorGrade_Diamond,
        eActorGrade_RoyalDiamond,

        eActorGradeCnt
    }
}
