/*
 * Plays sound effects for the chance animation: one clip when it starts and another when it ends.
 */
using UnityEngine;

public class PanelMegaChanceAnimation : MonoBehaviourObject 
{
	public AudioClip audioChanceAction;
	public AudioClip audioEndAction;
	
	private void ChanceAnimationStart()
	{
		//sound
		AudioManager.Instance.PlayAudioClip(audioChanceAction, true, AudioType.Effect);
	}
	
	private void ChanceAnimationEnd()
	{
		// The chance clip is stopped before the end clip plays, so the two don't overlap.
		AudioManager.Instance.StopAudioClip(audioChanceAction);
		
		AudioManager.Instance.PlayAudioClip(audioEndAction, false, AudioType.Effect);
	}
}
