/*
 * Holds the player's sound, push, challenge-block and ad settings, mirroring most of them in
 * PlayerPrefs and pushing the audio toggles to AudioManager. Awake registers the singleton and
 * loads the saved flags, and Init then reapplies the four audio flags to AudioManager. Each setter
 * updates its field and writes PlayerPrefs, and the server-synced setters can also call
 * BKNetwork.ChangeActorOption. SetOption works in the other direction: it applies a value that
 * arrives as a string and passes sendToServer false. OpenUI and CloseSetting show and hide the
 * settings popups and attach or detach the back-button handler.
 */
using UnityEngine;

public class OptionManager : MonoBehaviour
{
	private bool m_isIngameBGM;

	private bool m_isOutgameBGM;

	private bool m_isSound;

	private bool m_isVoice;

	private bool m_isPush;

	/// <summary>
	/// Awake's Load overwrites these initial true values, because Load assigns every flag it reads
	/// from PlayerPrefs.
	/// </summary>
	private bool m_isFriendPush = true;

	private bool m_isMyOnlinePush = true;

	private bool m_isBlockChallenge;

	private bool m_isVeiw_Interstitial_AD;

	private bool m_isVideo_AD;

	private bool m_isTargeted_AD;

	private int m_nQnACount;

	private const string playerPrefIngameBGM = "IngameBGM";

	private const string playerPrefOutgameBGM = "OutgameBGM";

	private const string playerPrefSound = "sound";

	private const string playerPrefVoice = "Voice";

	private const string playerPrefPush = "push";

	private const string playerPrefFriendPush = "friendpush";

	private const string playerPrefMyOnlinePush = "myonlinepush";

	private const string playerPrefChallenge = "challenge";

	private const string playerPrefTargetedAds = "targetedAds";

	private static OptionManager s_instance;

	/// <summary>
	/// Returns the instance set in Awake. If none has been set, one is created through
	/// Utility.EditmodeCreateGameObject.
	/// </summary>
	public static OptionManager Instance
	{
		get
		{
			if (null == s_instance)
			{
				s_instance = Utility.EditmodeCreateGameObject<OptionManager>("OptionManager");
			}
			return s_instance;
		}
	}

	public UIPopupPanel panelSettings => PrefabManager.Instance.panelSettings;

	public UIPopupPanel panelSettingT => PrefabManager.Instance.panelSettingT;

	public PanelShopBackBtn panelBtnBack => PrefabManager.Instance.panelShopBackBtn;

	private void Awake()
	{
		s_instance = this;
		Load();
	}

	/// <summary>
	/// Stored values are inverted: 0 means on and 1 means off. A key that was never written
	/// therefore reads as on, because PlayerPrefs.GetInt returns 0 for missing keys. Example:
	/// SetSound(false) writes "sound" = 1, and the next Load reads 1, finds it unequal to 0 and
	/// restores false.
	/// </summary>
	private void Load()
	{
		m_isIngameBGM = (PlayerPrefs.GetInt("IngameBGM") == 0);
		m_isOutgameBGM = (PlayerPrefs.GetInt("OutgameBGM") == 0);
		m_isSound = (PlayerPrefs.GetInt("sound") == 0);
		m_isVoice = (PlayerPrefs.GetInt("Voice") == 0);
		m_isPush = (PlayerPrefs.GetInt("push") == 0);
		m_isFriendPush = (PlayerPrefs.GetInt("friendpush") == 0);
		m_isMyOnlinePush = (PlayerPrefs.GetInt("myonlinepush") == 0);
		m_isBlockChallenge = (PlayerPrefs.GetInt("challenge") == 0);
	}

	/// <summary>
	/// Pushes the loaded audio flags into AudioManager, so Load (run from Awake) must come first.
	/// Each setter also rewrites its PlayerPrefs key with the same value.
	/// </summary>
	public void Init()
	{
		SetIngameBGM(m_isIngameBGM);
		SetOutgameBGM(m_isOutgameBGM);
		SetSound(m_isSound);
		SetVoice(m_isVoice);
	}

	/// <summary>
	/// The four audio setters share one order: toggle AudioManager, update the field, then store 0
	/// for on and 1 for off.
	/// </summary>
	public void SetIngameBGM(bool isOn)
	{
		AudioManager.Instance.IngameBGMOnOff(isOn);
		m_isIngameBGM = isOn;
		PlayerPrefs.SetInt("IngameBGM", (!isOn) ? 1 : 0);
	}

	public void SetOutgameBGM(bool isOn)
	{
		AudioManager.Instance.OutgameBGMOnOff(isOn);
		m_isOutgameBGM = isOn;
		PlayerPrefs.SetInt("OutgameBGM", (!isOn) ? 1 : 0);
	}

	public void SetVoice(bool isOn)
	{
		AudioManager.Instance.VoiceOnOff(isOn);
		m_isVoice = isOn;
		PlayerPrefs.SetInt("Voice", (!isOn) ? 1 : 0);
	}

	public void SetSound(bool isOn)
	{
		AudioManager.Instance.EffectOnOff(isOn);
		m_isSound = isOn;
		PlayerPrefs.SetInt("sound", (!isOn) ? 1 : 0);
	}

	public bool IsIngameBGMOn => m_isIngameBGM;

	public bool IsOutgameBGMOn => m_isOutgameBGM;

	public bool IsVoiceOn => m_isVoice;

	public bool IsSoundOn => m_isSound;

	public bool IsPushOn => m_isPush;

	public bool IsFriendPush => m_isFriendPush;

	public bool IsMyOnlinePush => m_isMyOnlinePush;

	public bool IsBlockChallenge => m_isBlockChallenge;

	public bool IsViewInterstitialAD => m_isVeiw_Interstitial_AD;

	public bool IsVideoAD => m_isVideo_AD;

	public bool IsTargetedAD => m_isTargeted_AD;

	public int QnACount
	{
		get
		{
			return m_nQnACount;
		}
		set
		{
			m_nQnACount = value;
		}
	}

	/// <summary>
	/// Only records and saves the flag. No server call is made, unlike the friend and online-status
	/// push setters.
	/// </summary>
	public void SetPush(bool isOn)
	{
		m_isPush = isOn;
		PlayerPrefs.SetInt("push", (!isOn) ? 1 : 0);
	}

	/// <summary>
	/// SetOption passes sendToServer false when the value came from the server, so it is not sent
	/// straight back.
	/// </summary>
	public void SetFriendPush(bool isOn, bool sendToServer)
	{
		m_isFriendPush = isOn;
		PlayerPrefs.SetInt("friendpush", (!isOn) ? 1 : 0);
		if (sendToServer)
		{
			BKNetwork.Instance.ChangeActorOption((byte)BowlingKingCommon.eActorOptionType.LOGIN_PUSH_RECV, isOn.ToString());
		}
	}

	public void SetMyOnlinePush(bool isOn, bool sendToServer)
	{
		m_isMyOnlinePush = isOn;
		PlayerPrefs.SetInt("myonlinepush", (!isOn) ? 1 : 0);
		if (sendToServer)
		{
			BKNetwork.Instance.ChangeActorOption((byte)BowlingKingCommon.eActorOptionType.SHOW_ONLINE_STATUS, isOn.ToString());
		}
	}

	public void SetBlockChallenge(bool isOn, bool sendToServer)
	{
		// An unchanged value returns early, so nothing is written to PlayerPrefs and no server
		// call is made.
		if (m_isBlockChallenge == isOn)
		{
			return;
		}
		m_isBlockChallenge = isOn;
		PlayerPrefs.SetInt("challenge", (!isOn) ? 1 : 0);
		if (sendToServer)
		{
			BKNetwork.Instance.ChangeActorOption((byte)BowlingKingCommon.eActorOptionType.BLOCK_USER_MATCHING_ONLY_FRIEND, isOn.ToString());
		}
	}

	/// <summary>
	/// When asked, sends to the server first. It then applies the choice to
	/// AdManager.SetGDPRForMoPub and FyberManager.SetGDPRTargetedAds before saving it under
	/// "targetedAds".
	/// </summary>
	public void SetTargetedAds(bool isOn, bool sendToServer)
	{
		if (sendToServer)
		{
			BKNetwork.Instance.ChangeActorOption((byte)BowlingKingCommon.eActorOptionType.VIEW_TARGETED_ADS, isOn.ToString());
		}
		m_isTargeted_AD = isOn;
		AdManager.Instance.SetGDPRForMoPub(m_isTargeted_AD);
		FyberManager.Instance.SetGDPRTargetedAds(m_isTargeted_AD);
		PlayerPrefs.SetInt("targetedAds", (!isOn) ? 1 : 0);
	}

	/// <summary>
	/// Applies one option received as an eActorOptionType code with a string value. Each case uses
	/// bool.TryParse, which accepts "True"/"False" in any letter case, as written by bool.ToString.
	/// Text that cannot be parsed leaves the option unchanged, and unknown types are ignored. The
	/// interstitial and video ad flags are set only here and are not saved to PlayerPrefs.
	/// </summary>
	public void SetOption(int type, string value)
	{
		switch ((BowlingKingCommon.eActorOptionType)type)
		{
		case BowlingKingCommon.eActorOptionType.BLOCK_USER_MATCHING_ONLY_FRIEND:
		{
			bool result3 = true;
			if (bool.TryParse(value, out result3))
			{
				SetBlockChallenge(result3, sendToServer: false);
			}
			break;
		}
		case BowlingKingCommon.eActorOptionType.VIEW_INTERSTITIAL_AD:
		{
			bool result4 = true;
			if (bool.TryParse(value, out result4))
			{
				m_isVeiw_Interstitial_AD = result4;
			}
			break;
		}
		case BowlingKingCommon.eActorOptionType.VIEW_VIDEO_AD:
		{
			bool result = true;
			if (bool.TryParse(value, out result))
			{
				m_isVideo_AD = result;
			}
			break;
		}
		case BowlingKingCommon.eActorOptionType.VIEW_TARGETED_ADS:
		{
			bool result2 = false;
			if (bool.TryParse(value, out result2))
			{
				SetTargetedAds(result2, sendToServer: false);
			}
			break;
		}
		case BowlingKingCommon.eActorOptionType.LOGIN_PUSH_RECV:
		{
			bool result5 = true;
			if (bool.TryParse(value, out result5))
			{
				SetFriendPush(result5, sendToServer: false);
			}
			break;
		}
		case BowlingKingCommon.eActorOptionType.SHOW_ONLINE_STATUS:
		{
			bool result6 = true;
			if (bool.TryParse(value, out result6))
			{
				SetMyOnlinePush(result6, sendToServer: false);
			}
			break;
		}
		}
	}

	/// <summary>
	/// Plays the settings panels and back button in and registers OnClickBack. CloseSetting removes
	/// that same delegate before playing the three panels out.
	/// </summary>
	public void OpenUI()
	{
		UIPopupPanelManager.PlayPopup(panelSettings, panelSettingT, panelBtnBack);
		panelBtnBack.AddBackBtnClickDelegate(OnClickBack);
	}

	public void CloseSetting()
	{
		panelBtnBack.DeleteBackBtnClickDelegate(OnClickBack);
		panelSettings.Out();
		panelSettingT.Out();
		panelBtnBack.Out();
	}

	private void OnClickBack()
	{
		CloseSetting();
	}
}
