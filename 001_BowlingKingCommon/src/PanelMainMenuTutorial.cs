/*
 * Shows the tutorial panel only for a new install that has not yet cleared the beginner tutorial;
 * otherwise it hides it.
 */
using UnityEngine;

public class PanelMainMenuTutorial : MonoBehaviourObject 
{
	public void Play()
	{
		if(AccountManager.Instance.IsNewInstaller 
			&& AccountManager.Instance.ClearBeginnerTutorial == false)
		{
			SetActive(true);
		}
		else
		{
			Stop();
			return;
		}
	}
	
	public void Stop()
	{
		SetActive(false);
	}

}
