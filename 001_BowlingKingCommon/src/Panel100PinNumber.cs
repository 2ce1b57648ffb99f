/*
 * Shows a pin-fall count as one or two digit sprites, then opens the popup; counts above 99 show
 * nothing and leave the popup closed.
 */
using UnityEngine;

public class Panel100PinNumber : UIPopupPanel {
	public UISprite pinNumber0 = null;
	public UISprite pinNumber1 = null;
	public GameObject goNumber1 = null;
	
	public void Play (int pinFallCount)
	{
		if (pinFallCount <= 99) {
			if (pinFallCount > 9) {
				goNumber1.SetActive(true);
				// For 47, the tens digit 4 becomes sprite "x4" on pinNumber0 and the units digit 7
				// becomes "x7" on pinNumber1.
				int pinNumber0Count = (int)(pinFallCount / 10);
				int pinNumber1Count = (int)(pinFallCount % 10);
				pinNumber0.spriteName = "x" + pinNumber0Count;
				pinNumber1.spriteName = "x" + pinNumber1Count;
				
				pinNumber0.MakePixelPerfect();
				pinNumber1.MakePixelPerfect();
			} else {
				goNumber1.SetActive(false);
				pinNumber0.spriteName = "x" + pinFallCount;
				pinNumber0.MakePixelPerfect();
			}
			
			In();
		}
	}
}
