/*
 * Opens the in-play tutorial popup in its mobile form. It uses the roll-the-ball animation in that
 * minigame mode and the standard animation otherwise, then calls In.
 */
using UnityEngine;

public class PanelPlayingTutorial : UIPopupPanel
{
	public string mobileInAnimation;
	public string webInAnimation;
	
	public string mobileInBowlingRushAnimation;
	public string webInBowlingRushAnimation;
	
	public GameObject mobileObject;
	public GameObject webObject;
	
	public void Play()
	{
		if(GameManager.Instance.CurrentGameMode == CommonDefine.GameMode.MinigameRolltheBall)
		{
			inAnimationName = mobileInBowlingRushAnimation;
		}
		else
		{
			inAnimationName = mobileInAnimation;
		}
		
		mobileObject.SetActive(true);
		webObject.SetActive(false);
		
		In ();
	}
}
