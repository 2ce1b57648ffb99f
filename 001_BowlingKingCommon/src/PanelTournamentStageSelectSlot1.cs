/*
 * Drives a single-round stage slot: fills in its emblem, title, prize, entry fee and rules from
 * the stage data, shows a lock with the required level when the account level is too low, and
 * hands a round 1 selection back to the stage-select panel. The info buttons toggle between
 * default and info views with an animation; both views stay active while it plays, and Update
 * hides the unused one once it stops. Update also refreshes the online player label whenever the
 * stage's user count changes. SetCurrentStageSlot enables the buttons only on the slot the panel
 * marks current.
 */
using UnityEngine;

public class PanelTournamentStageSelectSlot1 : PanelTournamentStageSelectStageSlotBase
{
	public UITexture texEmblem;
	public UITexture texTitle;

	public UILabel labelStageName;

	public UILabel labelPrize;
	public UILabel labelLockPrize;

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

	public Animation infoAnimation;
	public string infoAnimationIn;
	public string infoAnimationOut;

	public UILabel labelLockLevel;
	public GameObject LockObject;

	public GameObject defaultObject;
	public GameObject infoObject;
	public GameObject noInfoObject;

	public AudioClip cannotJoinAudioClip;

	bool m_bIsUpdateDownload = false;
	bool m_isInfoMode = false;

	long m_lastUserChip = 0;
	int m_lastNotifyOnlineFriendsTime = 0;
	/// <summary>
	/// -1 forces the first Update to write the label once stage data exists.
	/// </summary>
	int m_userCount = -1;
	void Update()
	{
		if (m_stageInfo != null && m_stageInfo.nUserCount != m_userCount)
		{
			m_userCount = m_stageInfo.nUserCount;
            int nTempUserCount = m_userCount;
            // Counts below 100 are shown as a random value from 50 to 99, since the integer
            // Random.Range excludes its upper bound; a new value is drawn only when the real count
            // changes.
            if (m_userCount < 100)
            {
                nTempUserCount = Random.Range(50, 100);
            }
			labelOnlinePlayer.text = Localization.Get("StageSelect_PlayerOnline", nTempUserCount);
		}

		// PlayInfo and BackInfo leave both views active for the animation; once it stops, the view
		// not matching m_isInfoMode is hidden.
		if (infoAnimation.isPlaying == false)
		{
			if (m_isInfoMode == true && noInfoObject.activeSelf == true)
			{
				noInfoObject.SetActive (false);
			}

			if (m_isInfoMode == false && infoObject.activeSelf == true)
			{
				infoObject.SetActive (false);
			}
		}

		UpdateUserChip();
	}

	void UpdateUserChip()
	{
		if (m_stageInfo == null) return;

		if (AccountManager.Instance.Chip != m_lastUserChip)
		{
			m_lastUserChip = AccountManager.Instance.Chip;
		}
	}

    /// <summary>
    /// Unlocks the slot only when the account level reaches the stage's required level, and caches
    /// the current chip count.
    /// </summary>
    void UpdatePlayPossible()
    {
        if (m_stageInfo == null)
            return;

        SetPlayPossible(AccountManager.Instance.Level >= m_stageInfo.nReqLevel);

        m_lastUserChip = AccountManager.Instance.Chip;
    }

    void OnEnable()
    {
        // Stage art may finish downloading after OnPlay; each enable retries once until the asset
        // is present, then shows the stage name and stops retrying.
        if (m_bIsUpdateDownload == false && m_stageInfo != null && DownloadAssetManager.Instance.IsAsset(m_stageInfo.strAssetID))
        {
            Texture tEmblem = DownloadAssetManager.Instance.GetAsset<Texture>(m_stageInfo.strAssetID, "emblem");
            texEmblem.mainTexture = tEmblem;

            Texture tbar = DownloadAssetManager.Instance.GetAsset<Texture>(m_stageInfo.strAssetID, "bar");
            texTitle.mainTexture = tbar;

            m_bIsUpdateDownload = true;
            labelStageName.gameObject.SetActive(m_bIsUpdateDownload);
        }

        // Runs on every enable so the lock reflects level changes made while the slot was hidden.
        UpdatePlayPossible();
    }

	protected override void OnPlay()
	{
		// The stage name label is shown only when the stage's asset is already downloaded;
		// otherwise OnEnable shows it later.
		labelStageName.text = m_stageInfo.strCodeName;

		Texture tEmblem = DownloadAssetManager.Instance.GetAsset<Texture>(m_stageInfo.strAssetID, "emblem");
		texEmblem.mainTexture = tEmblem;

		Texture tbar = DownloadAssetManager.Instance.GetAsset<Texture>(m_stageInfo.strAssetID, "bar");
		texTitle.mainTexture = tbar;

		m_bIsUpdateDownload = DownloadAssetManager.Instance.IsAsset(m_stageInfo.strAssetID);
		labelStageName.gameObject.SetActive(m_bIsUpdateDownload);

		labelPrize.text = Localization.Get("Number", m_stageInfo.nRound1_Prize);
		labelEnterChip.text = Localization.Get("StageSelect_EnterChip", m_stageInfo.nRound1_EntryFee);
		labelRules.text = Localization.Get("StageSelect_Rules", m_stageInfo.nFrameCnt);

		if (rulesAnimation != null)
		{
			string animationName = string.Empty;
			// Only frame counts 5, 7 and 10 have a rules animation; other counts leave the name
			// empty and nothing plays.
			switch(m_stageInfo.nFrameCnt)
			{
			case 5 : animationName = frame5rulesAnimationName; break;
			case 7 : animationName = frame7rulesAnimationName; break;
			case 10 : animationName = frame10rulesAnimationName; break;
			}

			if (string.IsNullOrEmpty(animationName) == false)
			{
				rulesAnimation.Play(animationName);
			}
		}

		UIEventListener.Get(btnSelectStage).onClick += OnClickFunction;
		UIEventListener.Get(btnInfoMore).onClick += OnClickFunction;
		UIEventListener.Get(btnBackInfo).onClick += OnClickFunction;

		// Both views start active; Update hides the info view on the first frame with no info
		// animation, as m_isInfoMode is false.
		infoObject.SetActive(true);
		noInfoObject.SetActive(true);


		UpdatePlayPossible();
	}

	protected override void OnChangeMode()
	{
		UpdatePlayPossible();
	}

	void PlayInfo ()
	{
		infoAnimation.Play(infoAnimationIn);

		noInfoObject.SetActive(true);
		infoObject.SetActive(true);

		m_isInfoMode = true;
	}

	void BackInfo ()
	{
		infoAnimation.Play(infoAnimationOut);

		noInfoObject.SetActive(true);
		infoObject.SetActive(true);

		m_isInfoMode = false;
	}

	/// <summary>
	/// A locked slot shows the lock view with the round 1 prize and the level needed, and hides the
	/// default view, which also hides the buttons' click path in OnClickFunction.
	/// </summary>
	void SetPlayPossible(bool bPossible)
	{
		if(bPossible)
		{
			defaultObject.SetActive(true);
			LockObject.SetActive(false);
		}
		else
		{
			LockObject.SetActive(true);
			defaultObject.SetActive(false);

			if (m_stageInfo!= null)
			{
				labelLockPrize.text = Localization.Get("Number", m_stageInfo.nRound1_Prize);
			}
			labelLockLevel.text = Localization.Get("PanelTournamentStageSelectSlot_LockLevel", m_stageInfo.nReqLevel);
		}
	}

	void ClickSelectStage ()
	{
		// Selection is ignored while the info view is open.
		if (m_isInfoMode == true) return;

		// If round 1 cannot be entered with the current chips, the chip shop opens with the
		// refusal sound instead of joining.
		if (m_stageInfo.IsPlayPossible(1, AccountManager.Instance.Chip) == false)
		{
			ShopUI.Instance.OpenChipShop();
			AudioManager.Instance.PlayAudioClip(cannotJoinAudioClip, AudioType.Effect);
		}
		else if (m_onSelectStage != null)
		{
			m_onSelectStage(1, m_stageInfo);
		}
	}

	void OnClickFunction(GameObject go)
	{
        // Clicks are ignored while the info animation plays, and all buttons are ignored while the
        // slot is locked.
        if (infoAnimation.isPlaying == true)
            return;

		if (defaultObject.activeSelf)
		{
			if (go == btnSelectStage)
			{
				ClickSelectStage();
			}

			if (go == btnInfoMore)
			{
				PlayInfo();
			}
			else if (go == btnBackInfo)
			{
				BackInfo ();
			}
		}
	}

	/// <summary>
	/// Called by the panel by name; only the current slot gets working buttons. The select button
	/// loses only its collider, the info buttons also their enabled look.
	/// </summary>
	protected override void SetCurrentStageSlot (bool curr_stage)
	{
		BoxCollider boxCollider = null;
		UIImageButton uiButton = null;

		if (btnSelectStage != null)
		{
			boxCollider = btnSelectStage.GetComponent<BoxCollider>();
			if (boxCollider != null)
			{
				boxCollider.enabled = curr_stage;
			}
		}

		if (btnInfoMore != null)
		{
			uiButton = btnInfoMore.GetComponent<UIImageButton>();
			if (uiButton != null)
			{
				uiButton.isEnabled = curr_stage;
			}

			boxCollider = btnInfoMore.GetComponent<BoxCollider>();
			if (boxCollider != null)
			{
				boxCollider.enabled = curr_stage;
			}
		}

		if (btnBackInfo != null)
		{
			uiButton = btnBackInfo.GetComponent<UIImageButton>();
			if (uiButton != null)
			{
				uiButton.isEnabled = curr_stage;
			}

			boxCollider = btnBackInfo.GetComponent<BoxCollider>();
			if (boxCollider != null)
			{
				boxCollider.enabled = curr_stage;
			}
		}
	}
}
