/// <summary>
/// Single-player score panel: Init binds the one player panel to the first entry in AllPlayers,
/// OnIn plays it up to the current player's frame, and Stop(true) closes it.
/// </summary>
public class PanelSingleScore : PanelScore3LineBase
{
	public PanelScore3LinePlayer panelScorePlayerMy;

	protected override void OnIn(bool isFirstCall)
	{
		int current = BowlingPlayerManager.Instance.CurrentPlayer.CurrentFrame;
		panelScorePlayerMy.Play (current);
	}

	public override void Init()
	{
		BowlingPlayer[] players = BowlingPlayerManager.Instance.AllPlayers;

		foreach(BowlingPlayer player in players)
		{
			panelScorePlayerMy.Init(player);
			break;
		}
	}

	public override void Stop( bool isNow )
	{
		if( isNow )
			Out();
	}
}
