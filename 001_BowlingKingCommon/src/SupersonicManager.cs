using UnityEngine;
using System.Collections.Generic;

public class SupersonicManager : MonoBehaviour
{
	private static SupersonicManager m_instance;

	private string m_supersonicAppKey;
	private string m_supersonicAccessKey;
	private string m_supersonicSecretKey;
	
	public static SupersonicManager Instance
	{
		get
		{
			if (null == m_instance)
			{
				m_instance = FindObjectOfType(typeof(SupersonicManager)) as SupersonicManager;
				// With none in the scene, one is created on a bare GameObject. Awake runs during
				// AddComponent, so the keys are set before it is returned.
				if (null == m_instance)
				{
					GameObject obj = new GameObject();
					m_instance = obj.AddComponent<SupersonicManager>();
				}
			}
			return m_instance;
		}
	}

	public string supersonicAppKey
	{
		get { return m_supersonicAppKey; }
	}
	public string supersonicAccessKey
	{
		get { return m_supersonicAccessKey; }
	}
	public string supersonicSecretKey
	{
		get { return m_supersonicSecretKey; }
	}

	// Use this for initialization
	void Awake () {
		m_supersonicAppKey = "YOUR_APP_KEY";
		m_supersonicAccessKey = "YOUR_ACCESS_KEY";
		m_supersonicSecretKey = "YOUR_SECRET_KEY";
		// The component and its event subscriptions survive scene loads.
		DontDestroyOnLoad(this);
	}

	void Start ()
	{
		// In order to comply with policy (Step 2/Policy 5): Report Rewarded Ad "Accepted Event" notification
		SupersonicConfig.Instance.setClientSideCallbacks(true);

		// Initializing AdUnits of your choice including ServerSideCallbacks or ClientSideCallbacks of your choice
		Supersonic.Agent.start();

		// Invoke finds the method by name as a string, so renaming BeginOfferwall silently stops
		// this call. It runs two seconds after the agent is started.
		Invoke("BeginOfferwall", 2.0f);
	}

	void OnEnable()
	{
		// Adding SDK Event Listeners
		
		// Offerwall Listeners
		SupersonicEvents.onOfferwallInitSuccessEvent += SonicOfferwallInitSuccessEvent;
		SupersonicEvents.onOfferwallInitFailEvent += SonicOfferwallInitFailEvent;
		SupersonicEvents.onOfferwallOpenedEvent += SonicOfferwallOpenedEvent;
		SupersonicEvents.onOfferwallAdCreditedEvent += SonicOfferwallAdCreditedEvent;
		SupersonicEvents.onOfferwallClosedEvent += SonicOfferwallClosedEvent;
		SupersonicEvents.onOfferwallShowFailEvent += SonicOfferwallShowFailEvent;
		SupersonicEvents.onGetOfferwallCreditsFailEvent += GetSonicOfferwallCreditsFailEvent;
	}

	/// <summary>
	/// Each handler added in OnEnable must be removed here, or the static SDK events keep calling a
	/// disabled or destroyed component.
	/// </summary>
	void OnDisable()
	{
		// Removing SDK Event Listeners
		
		// Offerwall Listeners
		SupersonicEvents.onOfferwallInitSuccessEvent -= SonicOfferwallInitSuccessEvent;
		SupersonicEvents.onOfferwallInitFailEvent -= SonicOfferwallInitFailEvent;
		SupersonicEvents.onOfferwallOpenedEvent -= SonicOfferwallOpenedEvent;
		SupersonicEvents.onOfferwallAdCreditedEvent -= SonicOfferwallAdCreditedEvent;
		SupersonicEvents.onOfferwallClosedEvent -= SonicOfferwallClosedEvent;
		SupersonicEvents.onOfferwallShowFailEvent -= SonicOfferwallShowFailEvent;
		SupersonicEvents.onGetOfferwallCreditsFailEvent -= GetSonicOfferwallCreditsFailEvent;
	}

	private void BeginOfferwall()
	{
	}

	#region Sonic Offerwall Callback
	/// <summary>
	/// Invoked when the initialization process has succeeded.
	/// </summary>
	void SonicOfferwallInitSuccessEvent()
	{
	}

	/// <summary>
	/// Invoked when the initialization process has failed.
	/// </summary>
	void SonicOfferwallInitFailEvent(SupersonicError error)
	{
	}
	
	/// <summary>
	/// Invoked when the Offerwall successfully loads for the user, after calling the 'showOfferwall' method
	/// </summary>
	void SonicOfferwallOpenedEvent()
	{
	}
	
	/// <summary>
	/// Invoked when the user is about to return to the application after a successful completion of an offer. 
	/// </summary>
	/// <param name='dict'>
	/// 서버로부터 Supersonic.Agent.getOfferwallCredits();가 오면 그 때 동작
	/// "credits" 항목: 적립된 토큰 갯수
	/// </param>
	void SonicOfferwallAdCreditedEvent(Dictionary<string, object> dict)
	{
		// The SDK value is converted through ToString, so any boxed numeric type parses. A missing
		// "credits" key or a non-integer value throws here instead of being skipped.
		int credits = int.Parse(dict["credits"].ToString());
		// Zero or negative credit counts are ignored.
		if (0 < credits)
		{
		}
	}
	
	/// <summary>
	/// Invoked when the Offerwall successfully closes, after calling the 'showOfferwall' method
	/// </summary>
	void SonicOfferwallClosedEvent()
	{
		// close window에 getOfferwallCredits를 콜하라 함.
		Supersonic.Agent.getOfferwallCredits ();
	}
	
	/// <summary>
	/// Invoked when the Offerwall failed to show, after calling the 'showOfferwall' method
	/// </summary>	
	void SonicOfferwallShowFailEvent(SupersonicError error)
	{
	}

	/// <summary>
	/// getOfferwallCredits를 실패
	/// </summary>
	/// <param name="error">Error.</param>
	void GetSonicOfferwallCreditsFailEvent(SupersonicError error)
	{
	}
	#endregion
}
