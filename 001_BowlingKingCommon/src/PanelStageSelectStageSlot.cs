/*
 * Drives one stage card in the stage select list. OnPlay, called through the base Play once the
 * stage info and selection callback are stored, fills the labels, textures, icons, friend strip
 * and lock, and wires all three buttons to OnClickFunction. Update then polls every frame for
 * changes to the online count and to the friend notify time, and hides the info or no-info object
 * once the info animation stops. A click first passes the lock and animation guards, then either
 * toggles info mode or runs the tutorial and chip checks before handing a StageInfo to the
 * callback.
 */
using System;
using UnityEngine;

public class PanelStageSelectStageSlot : PanelStageSelectStageSlotBase
{
	public GameObject ObjTutorialArrow;
	public UITexture texEmblem;
	public UITexture texTitle;
	public Shader defaultShader;
	public Shader disableShader;
	public UILabel labelStageName;
	public UILabel labelPrize;
	public UILabel labelEnterChip;
	public UILabel labelOnlinePlayer;
	public UILabel labelRules;
	public Animation rulesAnimation;
	public string frame5rulesAnimationName;
	public string frame7rulesAnimationName;
	public string frame10rulesAnimationName;
	public GameObject btnSelectStage;
	public GameObject btnInfoMore;
	public GameObject btnBackInfo;
	public PanelStageSelectStageSlotInfo panelStageSelectStageSlotInfo;
	public PanelStageSelectStageSlotFriend panelStageSelectStageSlotFriend;
	public Animation infoAnimation;
	public string infoAnimationIn;
	public string infoAnimationOut;
	public GameObject defaultObject;
	public GameObject disableObject;
	public UILabel labelDisable;
	public GameObject infoObject;
	public GameObject noInfoObject;

	public GameObject trickShotObject;

	public GameObject questionBoxObject;

	public GameObject Matching100Object;

	public GameObject QuickFireObject;

	public GameObject m_LockObject;
	public UILabel m_ReqLevelLabel;
	
	/// <summary>
	/// Last userCount written to the label; the -1 start makes the first Update with stage info
	/// write it, unless userCount is itself -1.
	/// </summary>
	private int m_userCount = -1;
	/// <summary>
	/// Bounds for the random count shown when the reported count is below maxUserCount;
	/// Random.Range with ints excludes the upper bound, so the shown value is 50 to 99.
	/// </summary>
	private const int minUserCount = 50;
	private const int maxUserCount = 100;

	public AudioClip cannotJoinAudioClip;
	/// <summary>
	/// Set once the emblem and bar textures were found downloaded, so OnEnable stops retrying the
	/// texture load.
	/// </summary>
	private bool m_bIsUpdateDownload;

	/// <summary>
	/// True between PlayInfo and BackInfo; select clicks are ignored while it is set.
	/// </summary>
	private bool m_isInfoMode;
	private bool m_isGradeTooLow;
	private long m_lastUserChip;

	/// <summary>
	/// Notify time last handled, compared as an int with BKNetwork's value so the friend strip is
	/// rebuilt only when that value changes.
	/// </summary>
	private int m_lastNotifyOnlineFriendsTime;

	public void SetTutorialArrow(bool visible)
	{
		if (ObjTutorialArrow != null)
		{
			ObjTutorialArrow.SetActive(visible);
		}
	}

	private void Update()
	{
		// The label is rewritten only when userCount changes, so a random value stays put between
		// changes; e.g. userCount 30 shows some value from 50 to 99, while 120 shows 120.
		if (m_stageInfo != null && m_stageInfo.userCount != m_userCount)
		{
			m_userCount = m_stageInfo.userCount;
			int value = m_userCount;
			if (m_userCount < maxUserCount)
			{
				value = UnityEngine.Random.Range(minUserCount, maxUserCount);
			}
			labelOnlinePlayer.text = Localization.Get("StageSelect_PlayerOnline", value);
		}
		// PlayInfo and BackInfo turn both objects on for the transition; once the animation has
		// finished, the one that does not match m_isInfoMode is hidden.
		if (!infoAnimation.isPlaying)
		{
			if (m_isInfoMode && noInfoObject.activeSelf)
			{
				noInfoObject.SetActive(false);
			}
			if (!m_isInfoMode && infoObject.activeSelf)
			{
				infoObject.SetActive(false);
			}
		}
		UpdateUserChip();
		UpdateFriendSlot();
	}

	private void UpdateUserChip()
	{
		if (m_stageInfo == null)
		{
			return;
		}
		if (AccountManager.Instance.Chip != m_lastUserChip)
		{
			m_lastUserChip = AccountManager.Instance.Chip;
		}
	}

	private void UpdateFriendSlot()
	{
		if (m_stageInfo != null && m_lastNotifyOnlineFriendsTime != (int)BKNetwork.Instance.LastNotifyOnlineFriendsTime)
		{
			// The friend strip shows only in Default and TrickShot modes and only for stages that
			// allow friend battles; every other case hides it. OnPlay applies the same rule
			// directly.
			if (GameManager.Instance.CurrentGameMode == CommonDefine.GameMode.Default || GameManager.Instance.CurrentGameMode == CommonDefine.GameMode.TrickShot)
			{
				if (m_stageInfo.isAllowFriendBattle)
				{
					panelStageSelectStageSlotFriend.Play(m_stageInfo.id);
				}
				else
				{
					panelStageSelectStageSlotFriend.Stop();
				}
			}
			else
			{
				panelStageSelectStageSlotFriend.Stop();
			}
			m_lastNotifyOnlineFriendsTime = (int)BKNetwork.Instance.LastNotifyOnlineFriendsTime;
		}
	}

	/// <summary>
	/// Restores the playable look, then records the chip total so UpdateUserChip compares against
	/// it.
	/// </summary>
	private void UpdatePlayPossible()
	{
		if (m_stageInfo == null)
		{
			return;
		}
		SetPlayPossible();
		m_lastUserChip = AccountManager.Instance.Chip;
	}

	private void OnEnable()
	{
		if (m_stageInfo != null)
		{
			// Textures missing at OnPlay are retried each time the card is enabled, and the stage
			// name label is shown once they are found.
			if (!m_bIsUpdateDownload)
			{
				if (DownloadAssetManager.Instance.IsAsset(m_stageInfo.assetID))
				{
					Texture asset = DownloadAssetManager.Instance.GetAsset<Texture>(m_stageInfo.assetID, "emblem");
					texEmblem.mainTexture = asset;
					Texture asset2 = DownloadAssetManager.Instance.GetAsset<Texture>(m_stageInfo.assetID, "bar");
					texTitle.mainTexture = asset2;
					m_bIsUpdateDownload = true;
					labelStageName.gameObject.SetActive(m_bIsUpdateDownload);
				}
			}

			// Re-plays the rules animation on enable: maxFrame 5, 7 or 10 picks the clip, and any
			// other value plays none. OnPlay uses the same mapping.
			if (rulesAnimation != null)
			{
				var animation_name = string.Empty;
				switch (m_stageInfo.maxFrame)
				{
					case 5:
						animation_name = frame5rulesAnimationName;
						break;
					case 7:
						animation_name = frame7rulesAnimationName;
						break;
					case 10:
						animation_name = frame10rulesAnimationName;
						break;
				}

				if (!string.IsNullOrEmpty(animation_name))
				{
					rulesAnimation.Play(animation_name);
				}
			}

			SetLockObject();
		}
	}

	protected override void OnPlay()
	{
		ObjTutorialArrow.SetActive(false);
		if (m_stageInfo.stageType == CommonDefine.StageType.Matching100)
		{
			labelStageName.text = Localization.Get("1-on-1_StageSelect_100Pin_Stage_Title", m_stageInfo.name);
		}
		else
		{
			labelStageName.text = m_stageInfo.name;
		}
		var asset = DownloadAssetManager.Instance.GetAsset<Texture>(m_stageInfo.assetID, "emblem");
		texEmblem.mainTexture = asset;
		var asset2 = DownloadAssetManager.Instance.GetAsset<Texture>(m_stageInfo.assetID, "bar");
		texTitle.mainTexture = asset2;

		// The stage name label is shown only when the stage asset is already downloaded; otherwise
		// OnEnable retries later.
		m_bIsUpdateDownload = DownloadAssetManager.Instance.IsAsset(m_stageInfo.assetID);
		labelStageName.gameObject.SetActive(m_bIsUpdateDownload);

		labelPrize.text = Localization.Get("Number", m_stageInfo.winChip);
		labelEnterChip.text = Localization.Get("StageSelect_EnterChip", m_stageInfo.entryChip);

		if (m_stageInfo.stageType == CommonDefine.StageType.Quickfire)
		{
			// timeLimit is divided by 1000 for display, e.g. 60000 gives 60.
			labelRules.text = Localization.Get("Quick Fire_SelectStage_StageRule", m_stageInfo.timeLimit / 1000);
		}
		else
		{
			labelRules.text = Localization.Get("StageSelect_Rules", m_stageInfo.maxFrame);
		}

		if (rulesAnimation != null)
		{
			var animation_name = string.Empty;
			switch (m_stageInfo.maxFrame)
			{
				case 5:
					animation_name = frame5rulesAnimationName;
					break;
				case 7:
					animation_name = frame7rulesAnimationName;
					break;
				case 10:
					animation_name = frame10rulesAnimationName;
					break;
			}

			if (!string.IsNullOrEmpty(animation_name))
			{
				rulesAnimation.Play(animation_name);
			}
		}
		
		UIEventListener.Get(btnSelectStage).onClick = OnClickFunction;
		UIEventListener.Get(btnInfoMore).onClick = OnClickFunction;
		UIEventListener.Get(btnBackInfo).onClick = OnClickFunction;
		panelStageSelectStageSlotInfo.Play(m_stageInfo);
		// Both objects start active; the next Update with no info animation playing hides
		// whichever one does not match m_isInfoMode.
		infoObject.SetActive(true);
		noInfoObject.SetActive(true);
		UpdatePlayPossible();
		if (GameManager.Instance.CurrentGameMode == CommonDefine.GameMode.Default || GameManager.Instance.CurrentGameMode == CommonDefine.GameMode.TrickShot)
		{
			if (m_stageInfo.isAllowFriendBattle)
			{
				panelStageSelectStageSlotFriend.Play(m_stageInfo.id);
			}
			else
			{
				panelStageSelectStageSlotFriend.Stop();
			}
		}
		else
		{
			panelStageSelectStageSlotFriend.Stop();
		}

		// Matching100 shows only its own icon; otherwise trick shot wins over question box, so a
		// stage flagged for both shows only the trick shot icon.
		if (m_stageInfo.stageType == CommonDefine.StageType.Matching100)
		{
			trickShotObject.SetActive(false);
			questionBoxObject.SetActive(false);
			if (null != Matching100Object)
			{
				Matching100Object.SetActive(true);
			}
		}
		else
		{
			if (null != Matching100Object)
			{
				Matching100Object.SetActive(false);
			}
			trickShotObject.SetActive(m_stageInfo.isTrickShot);
			if (m_stageInfo.isTrickShot)
			{
				questionBoxObject.SetActive(false);
			}
			else
			{
				questionBoxObject.SetActive(m_stageInfo.isQuestionBox);
			}
		}

        // Quickfire is checked after the other icons and hides all of them, so its icon shows
        // alone.
        if (m_stageInfo.stageType == CommonDefine.StageType.Quickfire)
		{
			trickShotObject.SetActive(false);
			questionBoxObject.SetActive(false);
			if (null != Matching100Object)
			{
				Matching100Object.SetActive(false);
			}
			if (null != QuickFireObject)
			{
				QuickFireObject.SetActive(true);
			}
		}
        else if (null != QuickFireObject)
        {
            QuickFireObject.SetActive(false);
        }

        SetLockObject();
	}

	protected override void OnChangeMode()
	{
		UpdatePlayPossible();
	}

	/// <summary>
	/// Locks the card when the account level is below reqLevel, e.g. level 4 with reqLevel 5 shows
	/// the lock and its level label. An active lock makes OnClickFunction drop every button click.
	/// </summary>
	private void SetLockObject()
	{
        if (m_LockObject != null)
        {
            if (AccountManager.Instance.Level >= m_stageInfo.reqLevel)
            {
                m_LockObject.SetActive(false);
            }
            else
            {
                m_LockObject.SetActive(true);
                if (m_ReqLevelLabel != null)
                {
                    m_ReqLevelLabel.text = Localization.Get("PanelTournamentStageSelectSlot_LockLevel", m_stageInfo.reqLevel);
                }
            }
        }
	}

	/// <summary>
	/// Both objects are turned on for the transition; Update hides noInfoObject after the in
	/// animation ends.
	/// </summary>
	private void PlayInfo()
	{
		infoAnimation.Play(infoAnimationIn);
		noInfoObject.SetActive(true);
		infoObject.SetActive(true);
		m_isInfoMode = true;
	}

	private void BackInfo()
	{
		infoAnimation.Play(infoAnimationOut);
		noInfoObject.SetActive(true);
		infoObject.SetActive(true);
		m_isInfoMode = false;
	}

	private void SetPlayPossible()
	{
		defaultObject.SetActive(true);
		disableObject.SetActive(false);
		texEmblem.shader = defaultShader;
		texTitle.shader = defaultShader;
		m_isGradeTooLow = false;
	}

	/// <summary>
	/// Greyed look: the disabled object is shown and both textures are drawn with disableShader.
	/// </summary>
	private void SetUserGradeTooHigh()
	{
		defaultObject.SetActive(false);
		disableObject.SetActive(true);
		texEmblem.shader = disableShader;
		texTitle.shader = disableShader;
		m_isGradeTooLow = false;
	}

	/// <summary>
	/// Selection path used when the tutorial A/B flag is off. A new installer who has not cleared
	/// the beginner tutorial is sent to the beginner stage; one who has cleared it gets the chip
	/// check whatever the game count. Too few chips opens the chip shop and plays the refusal sound
	/// instead of calling the callback.
	/// </summary>
	private void ClickSelectStage()
	{
		if (m_isInfoMode)
		{
			return;
		}
		if (AccountManager.Instance.IsNewInstaller)
		{
			if (AccountManager.Instance.AllGamePlayCount >= 3 && AccountManager.Instance.ClearBeginnerTutorial)
			{
				if (!m_stageInfo.IsPlayPossibleChip(AccountManager.Instance.Chip))
				{
					ShopUI.Instance.OpenChipShop();
					AudioManager.Instance.PlayAudioClip(cannotJoinAudioClip, AudioType.Effect);
				}
				else if (m_onSelectStage != null)
				{
					m_onSelectStage(m_stageInfo);
				}
			}
			else if (!AccountManager.Instance.ClearBeginnerTutorial)
			{
				if (m_onSelectStage != null)
				{
					// The beginner stage id is set on a new StageInfo built from this slot's info,
					// not on m_stageInfo itself.
					StageInfo stageInfo = new StageInfo(m_stageInfo);
					stageInfo.id = ShardConfigInfo.Instance.BeginnerStageID;
					m_onSelectStage(stageInfo);
				}
			}
			else
			{
				if (!m_stageInfo.IsPlayPossibleChip(AccountManager.Instance.Chip))
				{
					ShopUI.Instance.OpenChipShop();
					AudioManager.Instance.PlayAudioClip(cannotJoinAudioClip, AudioType.Effect);
				}
				else if (m_onSelectStage != null)
				{
					m_onSelectStage(m_stageInfo);
				}
			}
		}
		else if (!m_stageInfo.IsPlayPossibleChip(AccountManager.Instance.Chip))
		{
			ShopUI.Instance.OpenChipShop();
			AudioManager.Instance.PlayAudioClip(cannotJoinAudioClip, AudioType.Effect);
		}
		else if (m_onSelectStage != null)
		{
			m_onSelectStage(m_stageInfo);
		}
	}

	/// <summary>
	/// Same as ClickSelectStage without the game count test: for a new installer only the tutorial
	/// flag decides between the beginner stage and the chip check.
	/// </summary>
	private void ClickSelectStageB()
	{
		if (m_isInfoMode)
		{
			return;
		}
		if (AccountManager.Instance.IsNewInstaller)
		{
			if (!AccountManager.Instance.ClearBeginnerTutorial)
			{
				if (m_onSelectStage != null)
				{
					StageInfo stageInfo = new StageInfo(m_stageInfo);
					stageInfo.id = ShardConfigInfo.Instance.BeginnerStageID;
					m_onSelectStage(stageInfo);
				}
			}
			else
			{
				if (!m_stageInfo.IsPlayPossibleChip(AccountManager.Instance.Chip))
				{
					ShopUI.Instance.OpenChipShop();
					AudioManager.Instance.PlayAudioClip(cannotJoinAudioClip, AudioType.Effect);
				}
				else if (m_onSelectStage != null)
				{
					m_onSelectStage(m_stageInfo);
				}
			}
		}
		else if (!m_stageInfo.IsPlayPossibleChip(AccountManager.Instance.Chip))
		{
			ShopUI.Instance.OpenChipShop();
			AudioManager.Instance.PlayAudioClip(cannotJoinAudioClip, AudioType.Effect);
		}
		else if (m_onSelectStage != null)
		{
			m_onSelectStage(m_stageInfo);
		}
	}

	private void OnClickFunction(GameObject go)
	{
		// Clicks during the info transition or on a locked card are dropped.
		if (infoAnimation.isPlaying)
		{
			return;
		}
		if (null != m_LockObject)
		{
			if (m_LockObject.activeSelf)
			{
				return;
			}
		}
		if (btnSelectStage == go)
		{
			// The A/B test flag picks which selection path runs.
			if (ABTestManager.Instance.GetTutorialNewVersion)
			{
				ClickSelectStageB();
			}
			else
			{
				ClickSelectStage();
			}
		}
		if (btnInfoMore == go)
		{
			PlayInfo();
		}
		else if (btnBackInfo == go)
		{
			BackInfo();
		}
	}

	/// <summary>
	/// Enables input only on the current slot: colliders on all three buttons, plus the
	/// UIImageButton state on the two info buttons.
	/// </summary>
	protected override void SetCurrentStageSlot(bool curr_stage)
	{
		BoxCollider _collider = null;
		UIImageButton Button = null;
		if (btnSelectStage)
		{
			_collider = btnSelectStage.GetComponent<BoxCollider>();
			if (_collider != null)
			{
				_collider.enabled = curr_stage;
			}
		}
		if (btnInfoMore)
		{
			Button = btnInfoMore.GetComponent<UIImageButton>();
			if (Button != null)
			{
				Button.isEnabled = curr_stage;
			}
			_collider = btnInfoMore.GetComponent<BoxCollider>();
			if (_collider != null)
			{
				_collider.enabled = curr_stage;
			}
		}
		if (btnBackInfo)
		{
			Button = btnBackInfo.GetComponent<UIImageButton>();
			if (Button != null)
			{
				Button.isEnabled = curr_stage;
			}
			_collider = btnBackInfo.GetComponent<BoxCollider>();
			if (_collider != null)
			{
				_collider.enabled = curr_stage;
			}
		}
	}
}
