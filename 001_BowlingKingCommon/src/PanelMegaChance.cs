/*
 * Shows a popup with the current game's bonus rate and plays the MegaChanceChip animation. When
 * the animation finishes, it reports completion to the network layer and closes.
 */
using UnityEngine;

public class PanelMegaChance : UIPopupPanel 
{
	public Animation animMegaChance;
	public UILabel labelBonusRate;
	
	private bool m_isPlaying;
	
	protected override void OnIn(bool isFirstCall)
	{
		m_isPlaying = false;
		
		// A bonus rate of 3 shows as "3x".
		labelBonusRate.text = string.Format("{0}x", BowlingGameSystem.Instance.CurrentGameBonusRate);
		
		animMegaChance.Play("MegaChanceChip");
		m_isPlaying = true;
	}
	
	protected override void OnUpdate()
	{
		// The flag makes sure completion is reported and Out called only once for each time the
		// popup is shown.
		if(m_isPlaying == false)
			return;
			
		if(animMegaChance.isPlaying == false)
		{
			m_isPlaying = false;
			
			BKNetwork.Instance.GameReadyActionComplete();
			
			Out();
		}
	}
}
