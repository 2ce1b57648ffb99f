/// <summary>
/// Ranking popup tab to open; the values match PanelPopupLeagueRankTotalWinning.TapType.
/// </summary>
public enum MenuDailypopup
{
	Rank = 1,			// TapType.League
	Tournament = 5,		// TapType.Tournament
}
