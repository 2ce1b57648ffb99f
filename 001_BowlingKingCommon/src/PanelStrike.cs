/*
 * Shows the strike text for a combo count, plays its matching strike and bravo clips, and opens
 * the popup.
 */
using UnityEngine;

public class PanelStrike : UIPopupPanel
{
	public GameObject[] strikeTexts;
	public AudioClip[] strikeAudioClips;
    public AudioClip[] bravoAudioClips;

	public void Play(int strikeComboCount)
	{
		// Combo count maps to index count minus 1, capped at the last text: with 4 texts, combo 1
		// gives 0 and combo 6 gives 3, while combo 0 or less hides every text and plays no sound.
		int num = Mathf.Min(strikeTexts.Length - 1, strikeComboCount - 1);
		int num2 = 0;
		int num3 = strikeTexts.Length;
		while (num2 < num3)
		{
			bool active = num2 == num;
			strikeTexts[num2].SetActive(active);
			num2++;
		}
		if (num >= 0)
		{
			if (strikeAudioClips != null && num < strikeAudioClips.Length)
			{
				AudioManager.Instance.PlayAudioClip(strikeAudioClips[num], AudioType.Effect);
			}
            if (bravoAudioClips != null && num < bravoAudioClips.Length)
            {
                AudioManager.Instance.PlayAudioClip(bravoAudioClips[num], AudioType.Effect);
            }
		}
		In();
	}
}
