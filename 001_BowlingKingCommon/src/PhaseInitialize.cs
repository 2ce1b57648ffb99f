/*
 * Sets app-wide runtime options (background running, a 50 fps target, no screen sleep),
 * initializes the option and friend-play managers, then starts a coroutine that moves to the Title
 * phase.
 */
using UnityEngine;
using System.Collections;

public class PhaseInitialize : PhaseBase
{
	public PhaseInitialize()
	{

	}

	protected override void OnInit()
	{
		Application.runInBackground = true; // 건드리지 않는 것이 좋음
	}

	protected override void OnEnter()
	{
		InitPhase ();
	}


	protected override void OnLeave(CommonDefine.Phase phase)
	{

	}

	void InitPhase()
	{
		Prime31.TwitterAndroid.init("YOUR_TWITTER_CONSUMER_KEY", "YOUR_TWITTER_CONSUMER_SECRET", "twitterplugin");

		AchievementUI.Instance.CanShowBanner(false);
		AchievementUI.Instance.CanShowPopup(false);
		
		Application.targetFrameRate = 50;
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
		
		OptionManager.Instance.Init();
		PlayWithFriendManager.Instance.Init(); 
		
		StartCoroutine(StartTitle());
		
	}

	IEnumerator StartTitle()
	{
		// Waiting one frame means the Title phase change happens after this OnEnter has returned,
		// not while it is still running.
		yield return null; 
		
		PhaseManager.Instance.ChangePhase(CommonDefine.Phase.Title);
	}

	void FacebookInitComplete()
	{
		PhaseManager.Instance.ChangePhase(CommonDefine.Phase.Title);
	}
}
