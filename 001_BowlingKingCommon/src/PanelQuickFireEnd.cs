/*
 * Plays its opening sound as an effect and closes itself in the same call.
 */
using UnityEngine;

public class PanelQuickFireEnd : UIPopupPanel {

	public AudioClip openAudioClip;

	protected override void OnIn( bool isFirstCall ) {
		AudioManager.Instance.PlayAudioClip(openAudioClip, AudioType.Effect);

		Out();
	}

	protected override void OnOut() {

	}
}
