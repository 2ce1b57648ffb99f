using UnityEngine;

/// <summary>
/// Shows the pins knocked down by one ball, 0 to 10, as one sprite ("x0" to "x10").
/// </summary>
public class PanelHitPinNumber : UIPopupPanel {
	public UISprite pinNumber = null;

	public void Play (int pinFallCount)
	{
		// Counts above 10 are ignored and the popup does not open.
		if (pinFallCount <= 10) {
			pinNumber.spriteName = "x" + pinFallCount;
			pinNumber.MakePixelPerfect();

			In();
		}
	}
}
