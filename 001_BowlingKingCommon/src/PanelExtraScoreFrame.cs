/*
 * Shows one player's extra-round result, either as a strike mark or as a pin count; a null board
 * hides both.
 */
using UnityEngine;

public class PanelExtraScoreFrame : MonoBehaviour
{
	public	GameObject 	goStrikes;
	public UILabel		labelPinFallCounts;
	
	public void Play(BowlingScoreBoard ScoreBoard )
	{
 		gameObject.SetActive(true);
		
		if (ScoreBoard == null)
		{
			goStrikes.SetActive(false);
			labelPinFallCounts.gameObject.SetActive(false);
			return;
		}
		
		// A strike needs a positive score that reaches the max pin count. With 10 pins, a score of
		// 10 shows the strike, 7 shows "7", and 0 shows "0".
		if (ScoreBoard.ExtraScore > 0 && ScoreBoard.MaxPinCount <= ScoreBoard.ExtraScore)
        {
            goStrikes.SetActive(true);
            labelPinFallCounts.gameObject.SetActive(false);
        }
        else
        {
            goStrikes.SetActive(false);
            labelPinFallCounts.gameObject.SetActive(true);
            labelPinFallCounts.text = ScoreBoard.ExtraScore.ToString();
        }
	}
}
