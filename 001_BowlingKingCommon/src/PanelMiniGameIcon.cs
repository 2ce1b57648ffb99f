/*
 * Provides the minigame entry button. It picks one of two icon variants from an A/B test flag,
 * hides the button during games with friends, and goes to the minigame state once the adult age
 * check allows it.
 */
using UnityEngine;

public class PanelMiniGameIcon : UIPopupPanel 
{
	public GameObject btnMinigame;
	public GameObject m_MiniGameIcon01;
	public GameObject m_MiniGameIcon02;

	void Awake()
	{
		// The icon variant is chosen only once, in Awake. Exactly one of the two icons is active.
		UIEventListener.Get(btnMinigame).onClick = OnClickFunction;

		m_MiniGameIcon01.SetActive( ABTestManager.Instance.GetSlotToSpin == false );
		m_MiniGameIcon02.SetActive( ABTestManager.Instance.GetSlotToSpin );
	}
	
	void OnEnable() 
	{
		btnMinigame.SetActive(!GameManager.Instance.IsWithFriendGame());
	}

	private void OkCheckAge()
	{
		GameManager.Instance.ChangeGameMode(CommonDefine.GameMode.MiniGame);
		PhaseMainmenu.SetState(PhaseMainmenu.State.Minigame);
	}

	private void OnClickFunction( GameObject go )
	{
		if (btnMinigame == go)
		{
			// If CheckAdultUser returns true, the switch happens here. Otherwise OkCheckAge,
			// passed in as the callback, performs the same mode and state change.
			if(PhaseManager.Instance._CheckAge.CheckAdultUser(OkCheckAge))
			{
				GameManager.Instance.ChangeGameMode(CommonDefine.GameMode.MiniGame);
				PhaseMainmenu.SetState(PhaseMainmenu.State.Minigame);
			}
		}
	}
}
