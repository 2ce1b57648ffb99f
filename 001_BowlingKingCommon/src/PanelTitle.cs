/*
 * Title screen popup: opening it starts the loop animation, writes the version label and may turn
 * on snow. PlayState then switches between the loading and connecting indicators as the title
 * phase advances.
 */
using System;
using System.Collections;
using UnityEngine;

public class PanelTitle : UIPopupPanel
{
	public UILabel LabelTest;
	public GameObject loadingObject;
	public GameObject ConnectingObject;
	public UILabel LabelConnecting;
	public GameObject goSnowParticle;
	public UILabel labelVersion;
	public Animation inloopAnimationObject;
	public string loopAnimation;
	private const string strConnecting = "...";
	private PhaseTitle.State m_state = PhaseTitle.State.None;
	protected override void OnIn(bool isFirstCall)
	{
        int month = System.DateTime.Now.Month;
        // Snow shows when DateTime.Now.Month is 1, 2 or 12.
        if (month < 3 || month > 11)
        {
            if (goSnowParticle != null)
            {
                goSnowParticle.SetActive(true);
            }
        }
				
		if (null != LabelTest)
			LabelTest.gameObject.SetActive (false);
		PlayVersionText();
		PlayLoop();
	}

	protected override void OnOut()
	{
		inloopAnimationObject.Stop();
	}

	public void PlayState(PhaseTitle.State state)
	{
		m_state = state;
		switch (state)
		{
		case PhaseTitle.State.None:
		case PhaseTitle.State.TitleIntro:
		case PhaseTitle.State.Connected:
			loadingObject.SetActive(false);
			ConnectingObject.SetActive(false);
			break;
		// Login shows the connecting object and animates its dots until a later PlayState call
		// sets Connected.
		case PhaseTitle.State.Login:
			ConnectingObject.SetActive(true);
			StartCoroutine(StartConnecting());
			break;
		// Any other state shows the loading object.
		default:
			loadingObject.SetActive(true);
			break;
		}
	}

	private IEnumerator StartConnecting()
	{
		int num = 1;
		while (m_state != PhaseTitle.State.Connected)
		{
			// Dot count cycles 1, 2, 3, 1 every half second, and the loop ends once m_state is
			// Connected.
			LabelConnecting.text = strConnecting.Substring(0, num);
			yield return new WaitForSeconds(0.5f);
			num++;
			if (num > 3)
			{
				num = 1;
			}
		}
	}

	public void PlayLoop()
	{
		inloopAnimationObject.Play(loopAnimation);
	}

	private void PlayVersionText()
	{
        // Client version text and a fixed version string are passed as the two arguments of the
        // localized format.
        string str = Localization.Get("Title_Version", ClientVersion.ClientVersionText, "v1.50.8");
        labelVersion.text = str;
	}
}
