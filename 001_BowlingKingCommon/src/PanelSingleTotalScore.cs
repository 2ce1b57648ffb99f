/*
 * Shows the player's last game score in the label each time the panel opens.
 */
using BKNetworkFrameworkCS;
using UnityEngine;


public class PanelSingleTotalScore : UIPopupPanel
{
	public UILabel labelScore;
	
	protected override void OnIn(bool isFirstCall)
	{
		labelScore.text = BowlingGameSystem.Instance.LastMyScore.ToString();
	}
}
