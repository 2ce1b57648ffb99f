/*
 * Each time the popup opens, shows both players' score panels, sending the IsMine player to
 * panelScorePlayerMy and every other player to the rival panel, and can label an extra round.
 */
using Prime31;
using UnityEngine;

public class PanelTournamentScore : UIPopupPanel
{
	public PanelScorePlayer panelScorePlayerMy;

	public PanelScorePlayer panelScorePlayerRival;

	public UILabel labelRound;

	private void OnDisable()
	{
	}

	/// <summary>
	/// Does nothing when labelRound is not assigned; otherwise shows nRound through the
	/// PanelExtraRoundIntro_Round text.
	/// </summary>
	public void SetExtraRound(int nRound)
	{
		if (null != this.labelRound)
		{
			this.labelRound.text = Localization.Get("PanelExtraRoundIntro_Round", new object[]
			{
				nRound
			});
		}
	}

	protected override void OnIn(bool isFirstCall)
	{
		this.UpdatePlayerInfo();
	}

	private void UpdatePlayerInfo()
	{
		BowlingPlayer[] allPlayers = BowlingPlayerManager.Instance.AllPlayers;
		BowlingPlayer[] array = allPlayers;
		for (int i = 0; i < array.Length; i++)
		{
			BowlingPlayer bowlingPlayer = array[i];
			if (bowlingPlayer.IsMine)
			{
				this.panelScorePlayerMy.Play(bowlingPlayer);
			}
			else
			{
				this.panelScorePlayerRival.Play(bowlingPlayer);
			}
		}
	}
}
