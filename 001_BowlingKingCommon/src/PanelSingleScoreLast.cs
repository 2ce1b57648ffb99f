/*
 * On each opening, plays the final score panel for the local player, found as the player marked
 * IsMine among all bowling players.
 */
using UnityEngine;

public class PanelSingleScoreLast : UIPopupPanel
{
	public PanelScorePlayer panelScorePlayerMy;

	void OnDisable()
	{
	}

	protected override void OnIn(bool isFirstCall)
	{
		UpdatePlayerInfo();
	}

	// 플레이어 정보를 갱신한다.
	void UpdatePlayerInfo()
	{
		BowlingPlayer[] players = BowlingPlayerManager.Instance.AllPlayers;

		foreach(BowlingPlayer player in players)
		{
			if( player.IsMine )
			{
				panelScorePlayerMy.Play(player);
			}
		}
	}
}
