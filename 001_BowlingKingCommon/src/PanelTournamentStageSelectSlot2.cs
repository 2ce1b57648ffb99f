/*
 * Drives a multi-round stage slot that holds two sub-slots, index 0 for round 1 and index 1 for
 * round 2, which also gets a skip handler. It fills in the emblem, title and a prize made of the
 * round 1 entry fee plus the round 2 champion prize, shows a lock when the account level is below
 * the stage's requirement, and turns the sub-slot buttons off while locked. Sub-slot clicks come
 * back to ClickPlay or ClickSkipRound, which check chips or cash before passing the round to the
 * stage-select panel. Info view toggling and the online player label work as in the single-round
 * slot.
 */
using UnityEngine;

public class PanelTournamentStageSelectSlot2 : PanelTournamentStageSelectStageSlotBase
{
	/// <summary>
	/// Indexes 0 and 1 are used directly in UpdatePlayPossible and OnPlay, so the array needs at
	/// least two entries.
	/// </summary>
	public PanelTournamentStageSelectSlot2Sub[] m_pPanelTournamentStageSelectSlot2Sub = null;

	public UITexture texEmblem;
	public UITexture texTitle;

	public UILabel labelStageName;

	public UILabel labelLockPrize;
	public UILabel labelPrize;

	public UILabel labelOnlinePlayer;

	public Animation rulesAnimation;
	public string frame5rulesAnimationName;
	public string frame7rulesAnimationName;
	public string frame10rulesAnimationName;

	public GameObject btnInfoMore;
	public GameObject btnBackInfo;

	public Animation infoAnimation;
	public string infoAnimationIn;
	public string infoAnimationOut;

	public UILabel labelLockLevel;

	public GameObject defaultObject;
	public GameObject LockObject;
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
    /// The sub-slot buttons read LockObject, so SetPlayPossible must run first; they are clickable
    /// only when the lock is hidden.
    /// </summary>
    void UpdatePlayPossible()
    {
        if (m_stageInfo == null)
            return;

        SetPlayPossible(AccountManager.Instance.Level >= m_stageInfo.nReqLevel);

		m_pPanelTournamentStageSelectSlot2Sub[0].OnOffBtnClick(LockObject.activeSelf == false);
		m_pPanelTournamentStageSelectSlot2Sub[1].OnOffBtnClick(LockObject.activeSelf == false);
        m_lastUserChip = AccountManager.Instance.Chip;
    }

    void OnEnable()
    {
        // Stage art may finish downloading after OnPlay; each enable retries once until the asset
        // is present, then shows the stage name and stops retrying.
        if (m_bIsUpdateDownload == false && m_stageInfo != null && DownloadAssetManager.Instance.IsAsset(m_stageInfo.strAssetID))
        {
            Texture tEmblem = DownloadAssetManager.Instance.GetAsset<Texture>(m_stageInfo.strAssetID, "emblem");
            if (null != texEmblem) {
                texEmblem.mainTexture = tEmblem;
            }
            
            Texture tbar = DownloadAssetManager.Instance.GetAsset<Texture>(m_stageInfo.strAssetID, "bar");
            texTitle.mainTexture = tbar;

            m_bIsUpdateDownload = true;
            labelStageName.gameObject.SetActive(m_bIsUpdateDownload);
        }

        UpdatePlayPossible();
    }

	protected override void OnPlay()
	{
		Texture tEmblem = DownloadAssetManager.Instance.GetAsset<Texture>(m_stageInfo.strAssetID, "emblem");
        if (null != texEmblem) {
            texEmblem.mainTexture = tEmblem;
	    }

		Texture tbar = DownloadAssetManager.Instance.GetAsset<Texture>(m_stageInfo.strAssetID, "bar");
		texTitle.mainTexture = tbar;

		m_bIsUpdateDownload = DownloadAssetManager.Instance.IsAsset(m_stageInfo.strAssetID);
		labelStageName.gameObject.SetActive(m_bIsUpdateDownload);

		labelStageName.text = m_stageInfo.strCodeName;
		// The headline prize is the round 1 entry fee plus the round 2 champion prize; e.g. 1000
		// and 9000 show 10000.
		labelPrize.text = Localization.Get("Number", m_stageInfo.nRound1_EntryFee + m_stageInfo.nRound2_ChampionPrize);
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

		UIEventListener.Get(btnInfoMore).onClick += OnClickFunction;
		UIEventListener.Get(btnBackInfo).onClick += OnClickFunction;

		// Round 1 gets only a play handler; round 2 also gets ClickSkipRound.
		m_pPanelTournamentStageSelectSlot2Sub[0].SetClickDelegate(ClickPlay, null);
		m_pPanelTournamentStageSelectSlot2Sub[0].Play(m_stageInfo);

		m_pPanelTournamentStageSelectSlot2Sub[1].SetClickDelegate(ClickPlay, ClickSkipRound);
		m_pPanelTournamentStageSelectSlot2Sub[1].Play(m_stageInfo);

		infoObject.SetActive(true);
		noInfoObject.SetActive(true);

		// Sub-slots are filled before this call so their buttons end in the right state for the
		// lock.
		UpdatePlayPossible();
	}

	/// <summary>
	/// Nothing happens on a mode change here; the lock is refreshed by OnPlay and OnEnable instead.
	/// </summary>
	protected override void OnChangeMode()
	{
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

	void SetPlayPossible(bool bPossible)
	{
		if (bPossible)
		{
			defaultObject.SetActive(true);
			LockObject.SetActive(false);
		}
		else
		{
			LockObject.SetActive(true);
			defaultObject.SetActive(true);

			if(m_stageInfo != null)
			{
				labelLockPrize.text = Localization.Get("Number", m_stageInfo.nRound1_EntryFee + m_stageInfo.nRound2_ChampionPrize);
			}
			labelLockLevel.text = Localization.Get("PanelTournamentStageSelectSlot_LockLevel", m_stageInfo.nReqLevel);
		}
	}

	void OnClickFunction(GameObject go)
	{
		// Info buttons respond only while the lock view is hidden.
		if (LockObject.activeSelf == false)
		{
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
	/// Only the current slot gets a working info button, and each sub-slot receives the same flag;
	/// null entries are skipped.
	/// </summary>
	protected override void SetCurrentStageSlot(bool curr_stage)
	{
		if (btnInfoMore != null)
		{
			UIImageButton uiButton = btnInfoMore.GetComponent<UIImageButton>();
			if (uiButton != null)
			{
				uiButton.isEnabled = curr_stage;
			}

			BoxCollider boxCollider = btnInfoMore.GetComponent<BoxCollider>();
			if (boxCollider != null)
			{
				boxCollider.enabled = curr_stage;
			}
		}

		for (int i = 0; i < m_pPanelTournamentStageSelectSlot2Sub.Length; ++i)
		{
			if (m_pPanelTournamentStageSelectSlot2Sub[i] != null)
			{
				m_pPanelTournamentStageSelectSlot2Sub[i].SetCurrentStageSubSlot(curr_stage);
			}	
		}
	}

	public delegate void OnClick(int nRound);
	/// <summary>
	/// Only round 1 is checked against the chip balance here, opening the chip shop with the
	/// refusal sound when it cannot be entered; other rounds are passed to the panel as they are.
	/// </summary>
	void ClickPlay (int nRound)
	{
		if (m_onSelectStage != null)
		{
			if (nRound == 1)
			{
				if (m_stageInfo.IsPlayPossible(1, AccountManager.Instance.Chip) == false)
				{
					ShopUI.Instance.OpenChipShop();
					AudioManager.Instance.PlayAudioClip(cannotJoinAudioClip, AudioType.Effect);
				}
				else
				{
					m_onSelectStage(nRound, m_stageInfo);
				}
			}
			else
			{
				m_onSelectStage(nRound, m_stageInfo);
			}
		}
	}

	/// <summary>
	/// Skipping to a round is checked against cash through IsPlayPossible with round 2, and the
	/// cash shop opens with the refusal sound if it fails.
	/// </summary>
	void ClickSkipRound (int nRound)
	{
		if (m_stageInfo.IsPlayPossible(2, AccountManager.Instance.Cash) == false)
		{
			ShopUI.Instance.OpenCashShop();
			AudioManager.Instance.PlayAudioClip(cannotJoinAudioClip, AudioType.Effect);
		}
		else if (m_onSelectStage != null)
		{
			m_onSelectStage(nRound, m_stageInfo);
		}
	}
}
