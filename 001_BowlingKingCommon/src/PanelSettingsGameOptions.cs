/*
 * Game option checkboxes kept in step with OptionManager. Awake registers one handler per toggle.
 * OnEnable copies the current settings into the toggles. Each handler reads UIToggle.current and
 * writes the new value back. Turning targeted ads off after the first change shows a confirmation
 * panel instead of saving directly, and that panel's result is written back into the toggle
 * through OnCancelFunction.
 */
using UnityEngine;
using mCommonDefine = CommonDefine;

public class PanelSettingsGameOptions : MonoBehaviour
{
	public UIToggle	checkboxIngameBGM;
	public UIToggle	checkboxOutgameBGM;
	public UIToggle	checkboxVoice;
	public UIToggle	checkboxSound;
	public UIToggle	checkboxPush;
	public UIToggle checkboxFriendPush;
	public UIToggle checkboxMyonlinePush;
	public UIToggle	checkboxGameMatch;
	public UIToggle checkboxTargetedAds;
	public GameObject btnLanguageChange;

	private void Awake()
	{
		UIEventListener.Get(btnLanguageChange).onClick		= OnClickFunction;

		EventDelegate.Add(checkboxIngameBGM.onChange, OnIngameBGMStateChange);
		EventDelegate.Add(checkboxOutgameBGM.onChange, OnOutgameBGMStateChange);
		EventDelegate.Add(checkboxVoice.onChange, OnVoiceStateChange);
		EventDelegate.Add(checkboxSound.onChange, OnSoundStateChange);
		EventDelegate.Add(checkboxPush.onChange, OnPushStateChange);
		EventDelegate.Add(checkboxGameMatch.onChange, OnGameMatchStateChange);

		// The friend, online and targeted-ads toggles may be unassigned, so their handlers are
		// added only when the toggles exist.
		if (null != checkboxFriendPush)
		{
			EventDelegate.Add(checkboxFriendPush.onChange, OnFriendPushStateChange);
		}
		if (null != checkboxMyonlinePush)
		{
			EventDelegate.Add(checkboxMyonlinePush.onChange, OnMyOnlinePushStateChange);
		}
		if (null != checkboxTargetedAds)
		{
			EventDelegate.Add(checkboxTargetedAds.onChange, OnTargetedAdsStateChange);
		}
	}

	private void OnEnable()
	{	
		if (null != checkboxIngameBGM)
		{
			checkboxIngameBGM.value		= OptionManager.Instance.IsIngameBGMOn;
		}
		if (null != checkboxOutgameBGM)
		{
			checkboxOutgameBGM.value	= OptionManager.Instance.IsOutgameBGMOn;
		}
		if (null != checkboxVoice)
		{
			checkboxVoice.value			= OptionManager.Instance.IsVoiceOn;
		}
		if (null != checkboxSound)
		{
			checkboxSound.value			= OptionManager.Instance.IsSoundOn;
		}
		if (null != checkboxPush)
		{
			checkboxPush.value			= OptionManager.Instance.IsPushOn;
		}
		if (null != checkboxFriendPush)
		{
			checkboxFriendPush.value	= OptionManager.Instance.IsFriendPush;
		}
		if (null != checkboxMyonlinePush)
		{
			checkboxMyonlinePush.value	= OptionManager.Instance.IsMyOnlinePush;
		}
		if (null != checkboxGameMatch)
		{
			// This toggle shows IsBlockChallenge and its handler calls SetBlockChallenge, so a
			// ticked box means challenges are blocked.
			checkboxGameMatch.value		= OptionManager.Instance.IsBlockChallenge;
		}
		if (null != checkboxTargetedAds)
		{
			checkboxTargetedAds.value = OptionManager.Instance.IsTargetedAD;
		}
	}

	private void OnIngameBGMStateChange()
	{
		bool val = UIToggle.current.value;
		OptionManager.Instance.SetIngameBGM( val );
	}

	public void OnOutgameBGMStateChange()
	{
		bool val = UIToggle.current.value;
		OptionManager.Instance.SetOutgameBGM( val );
	}

	private void OnSoundStateChange()
	{
		bool val = UIToggle.current.value;
		OptionManager.Instance.SetSound( val );
	}

	private void OnVoiceStateChange()
	{
		bool val = UIToggle.current.value;
		OptionManager.Instance.SetVoice( val );
	}

	private void OnPushStateChange()
	{
		bool val = UIToggle.current.value;
		OptionManager.Instance.SetPush( val );
	}

	private void OnFriendPushStateChange()
	{
		bool val = UIToggle.current.value;
		// Friend push, online push and challenge blocking pass true as a second argument; the
		// sound and BGM setters take only the value.
		OptionManager.Instance.SetFriendPush(val, true);
	}

	private void OnMyOnlinePushStateChange()
	{
		bool val = UIToggle.current.value;
		OptionManager.Instance.SetMyOnlinePush(val, true);
	}

	/// <summary>
	/// Per-instance flag, cleared after the first change of the targeted-ads toggle whatever its
	/// value.
	/// </summary>
	bool bTargetedAdFirstCall = true;
	private void OnTargetedAdsStateChange()
	{
		bool val = UIToggle.current.value;
		if (false == val)
		{
			// On the first change an off value is saved with false as the second argument and no
			// panel is shown.
			if (bTargetedAdFirstCall)
				OptionManager.Instance.SetTargetedAds(val, false);
			else
			{
				GDPRManager.Instance.SendGolaith("settings_popup");
				GDPRManager.Instance.ShowPanelTargetedAd(2, OnCancelFunction);
			}
		}
		else
		{
			// Turning the option on saves it at once and sends the "settings" tag; a later off
			// sends "settings_popup" before the panel opens.
			OptionManager.Instance.SetTargetedAds(val, true);
			GDPRManager.Instance.SendGolaith("settings");
		}

		bTargetedAdFirstCall = false;
	}

	void OnCancelFunction(bool isVal)
	{
		// The bool from the targeted-ad panel becomes the toggle's new state.
		if (null != checkboxTargetedAds)
			checkboxTargetedAds.value = isVal;
	}

	private void OnGameMatchStateChange()
	{
		bool val = UIToggle.current.value;
		OptionManager.Instance.SetBlockChallenge(val, true);
	}

	private void OnClickFunction(GameObject go)
	{
		if (go == btnLanguageChange) {
			/* 팝업 형식의 다국어 처리 */
			PopupUI.Instance.OpenLanguageChange();
		}
	}

	private void OnApplicationPause(bool isPause)
	{
	}
}
