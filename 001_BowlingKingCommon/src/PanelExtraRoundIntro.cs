/*
 * Activates the panel, shows the extra round number, and then starts the out transition right
 * away.
 */
using UnityEngine;

public class PanelExtraRoundIntro : UIPopupPanel
{
	public UILabel labelRoundText;
	
	public void Play(int nRound)
	{
		gameObject.SetActive(true);
		
		labelRoundText.text = Localization.Get("PanelExtraRoundIntro_Round", nRound);
		
		Out();
	}

}
