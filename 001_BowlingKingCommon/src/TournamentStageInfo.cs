/// <summary>
/// Definition of a tournament stage, the tournament sibling of StageInfo: frames, rounds, the
/// entry fee and prize of each round, the level it needs and the players on it now.
/// </summary>
public class TournamentStageInfo
{
	public int nID;
	public string strCodeName = string.Empty;
	public string strAssetID = string.Empty;
	public int nFrameCnt;
	public int nRoundCnt;
	public int nRound1_EntryFee;
	public int nRound1_Prize;
	public int nRound2_EntryFee;
	public int nRound2_ChampionPrize;
	public int nRound2_RunnerupPrize;
	public int nReqLevel;
	public int nViewOrder;
	public int nUserCount;

	/// <summary>
	/// Round 1 is paid in chips and round 2 (the skip) in cash; have is what the player holds.
	/// </summary>
	public bool IsPlayPossible(int nRound, long have)
	{
		return (nRound == 1 ? nRound1_EntryFee : nRound2_EntryFee) <= have;
	}
}
