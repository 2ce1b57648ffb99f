/*
 * Test screen for ad and push setup that routes four buttons through one click handler and keeps
 * each button's label in step with a flag. Awake registers the handlers. Start then marks
 * AdManager as activated, sets the starting label texts and schedules CallDelayedLogin, which
 * passes login_id and a push registration URL to GCMManager.Setup.
 */
using UnityEngine;

public class testAd : MonoBehaviour
{
	[SerializeField]
	private GameObject btnFyberVideo;

	[SerializeField]
	private GameObject btnMobPubInterstitial;

	[SerializeField]
	private GameObject btnFyberOfferWall;

	[SerializeField]
	private GameObject btnSuperSonicOfferWall;


	[SerializeField]
	private UILabel m_strMoPub;

	[SerializeField]
	private UILabel m_strFyberWall;

	[SerializeField]
	private UILabel m_strSupersonicWall;

	private bool m_isMoPubCreate;
	private bool m_isAdmobCreate;
	private bool m_isSonicCreate;

	[SerializeField]
	private string login_id = string.Empty;

	void Awake()
	{
		// All four buttons share OnClickFunction, which tells them apart by comparing the clicked
		// GameObject with each field.
		UIEventListener.Get(btnFyberVideo).onClick += OnClickFunction;
		UIEventListener.Get(btnMobPubInterstitial).onClick += OnClickFunction;
		UIEventListener.Get(btnFyberOfferWall).onClick += OnClickFunction;
		UIEventListener.Get(btnSuperSonicOfferWall).onClick += OnClickFunction;
	}
		
	public void Start()
	{
		FacebookInitComplete();

		// Invoke finds the method by this name string, so it must match if CallDelayedLogin is
		// renamed. It fires once, 30 seconds after Start.
		Invoke("CallDelayedLogin", 30f);

		m_strMoPub.text = "Init MoPub";
		m_strFyberWall.text = "Show Fyber Offerwall";
		m_strSupersonicWall.text = "Init Sonic Offerwall";
	}

	void OnEnable()
	{
	}

	void OnDisable()
	{
	}

	private	void CallDelayedLogin()
	{
		string loginUrlPath = "https://pushapi.example:20009/pushReg.aspx";
		GCMManager.Setup(login_id, loginUrlPath);
	}
		
	public void FacebookInitComplete()
	{
		AdManager.IsActivated = true;
	}
		
	public void OnFyberWallResultReceived(string message)
	{
	}
		
	public void OnFyberNativeExceptionReceivedFromSDK(string message)
	{
	}

	void OnClickFunction(GameObject go)
	{
		if (go == btnFyberVideo)
			AdManager.Instance.Fyber.RequestRewardVideo(string.Empty, 0, string.Empty, string.Empty, null);
		else if (go == btnMobPubInterstitial)
		{
			// Each click flips the state. The first click sets the flag and shows "Show MoPub",
			// and the next click clears it and shows "Init MoPub" again.
			if (m_isMoPubCreate == false)
			{
				m_isMoPubCreate = true;
				m_strMoPub.text = "Show MoPub";
			}
			else
			{
				m_strMoPub.text = "Init MoPub";
				m_isMoPubCreate = false;
			}
		}
		else if (go == btnFyberOfferWall)
		{
		}
		else if (go == btnSuperSonicOfferWall)
		{
			// Unlike the MoPub button this switches only once. Later clicks find the flag already
			// true and leave the label alone.
			if (m_isSonicCreate == false)
			{
				m_strSupersonicWall.text = "Show Sonic Offerwall";
				m_isSonicCreate = true;
			}
		}
	}
}
