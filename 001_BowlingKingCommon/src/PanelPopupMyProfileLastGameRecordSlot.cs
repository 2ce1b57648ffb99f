/*
 * Turns one recent game into two player views. An isWin above 0 marks a win for the player, below
 * 0 a win for the rival, and 0 a draw for both; e.g. 1 shows the player winning and the rival
 * losing.
 */
using UnityEngine;

public class PanelPopupMyProfileLastGameRecordSlot : MonoBehaviour
{
	public PanelPopupMyProfileLastGameRecordSlotPlayer myPlayer;
	public PanelPopupMyProfileLastGameRecordSlotPlayer rivalPlayer;

	public void Play(AccountStatisticsManager.LatestGameInfo info)
	{
		myPlayer.Play(true, info.isWin > 0, info.isWin == 0,
						AccountManager.Instance.IsFacebookLogin, AccountManager.Instance.FacebookID, AccountManager.Instance.Name);
		rivalPlayer.Play(false, info.isWin < 0, info.isWin == 0,
							info.isFacebookLogin, info.facebookId, info.name);
	}
}
