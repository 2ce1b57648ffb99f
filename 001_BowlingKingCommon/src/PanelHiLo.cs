using UnityEngine;
using BowlingKingCommon;

/// <summary>
/// The high-low card game. The player pays one of three entry fees, the server deals the dealer's
/// card, and the player calls whether the next card is higher or lower. Each right call moves one
/// step up the reward table; the player may collect after any win, a wrong call loses the entry,
/// and the last step collects by itself. The server decides every card and reward.
/// </summary>
public class PanelHiLo : UIPopupPanel
{
	public GameObject			btnClose;
	public GameObject			btnInfo;
	public PanelPopupHiLoInfo	panelPopupHiLoInfo;

	// Entry fees Chips1, Chips2, Chips3
	public GameObject	btnEntry1;
	public GameObject	btnEntry2;
	public GameObject	btnEntry3;
	public UILabel		labelEntryFee1;
	public UILabel		labelEntryFee2;
	public UILabel		labelEntryFee3;

	public GameObject	btnHi;
	public GameObject	btnLo;
	public GameObject	btnCollect;

	public UILabel		labelDealerCard;
	public UILabel		labelGamblerCard;
	public UILabel		labelStep;
	public UILabel		labelReward;

	public AudioClip	winAudioClip;
	public AudioClip	loseAudioClip;
	public AudioClip	rewardAudioClip;

	private const float	nextReadyTime = 2f;
	private const float	requestDefenceTime = 10f;

	private GameObject[]				btnEntry;
	private UILabel[]					labelEntryFee;
	private PhaseMinigameHighLow.State	m_state = PhaseMinigameHighLow.State.None;
	private int							m_sectionID;
	private int							m_playStep;

	private void Awake()
	{
		// Index i is entry type Chips(i + 1).
		btnEntry = new GameObject[] { btnEntry1, btnEntry2, btnEntry3 };
		labelEntryFee = new UILabel[] { labelEntryFee1, labelEntryFee2, labelEntryFee3 };

		UIEventListener.Get(btnHi).onClick = OnClickFunction;
		UIEventListener.Get(btnLo).onClick = OnClickFunction;
		UIEventListener.Get(btnCollect).onClick = OnClickFunction;
		if (btnInfo != null)
			UIEventListener.Get(btnInfo).onClick = OnClickFunction;
		for (int i = 0; i < btnEntry.Length; i++)
		{
			UIEventListener.Get(btnEntry[i]).onClick = OnClickFunction;
		}
	}

	protected override void OnOut()
	{
		CancelInvoke("PlayReady");
		UIPopupPanelManager.Instance.CloseTouchDefence();
	}

	/// <summary>
	/// Back to the entry choice: the fees are shown and the cards cleared.
	/// </summary>
	public void PlayReady()
	{
		m_state = PhaseMinigameHighLow.State.Ready;
		m_playStep = 0;

		for (int i = 0; i < btnEntry.Length; i++)
		{
			btnEntry[i].SetActive(true);
			labelEntryFee[i].text = Localization.Get("Number", HighLowManager.Instance.GetentryFee((CommonDefine.HiLoChipsType)(i + 1)));
		}

		SetPlayButton(false, false);
		labelDealerCard.text = string.Empty;
		labelGamblerCard.text = string.Empty;
		labelStep.text = "0";
		labelReward.text = "0";
	}

	public void StartAck(int currentSectionID, int currentPlayStep, int dealerCard)
	{
		UIPopupPanelManager.Instance.CloseTouchDefence();

		m_state = PhaseMinigameHighLow.State.Press;
		m_sectionID = currentSectionID;
		m_playStep = currentPlayStep;

		for (int i = 0; i < btnEntry.Length; i++)
		{
			btnEntry[i].SetActive(false);
		}

		labelDealerCard.text = dealerCard.ToString();
		labelGamblerCard.text = string.Empty;
		UpdateStep();
		// Nothing is won before the first right call, so there is nothing to collect yet.
		SetPlayButton(true, false);
	}

	public void PalyAck(int currentSectionID, int currentPlayStep, int gamblerCard, bool bGamblerWin)
	{
		UIPopupPanelManager.Instance.CloseTouchDefence();

		labelGamblerCard.text = gamblerCard.ToString();

		if (bGamblerWin == false)
		{
			m_state = PhaseMinigameHighLow.State.Lose;
			SetPlayButton(false, false);
			AudioManager.Instance.PlayAudioClip(loseAudioClip, AudioType.Effect);
			Invoke("PlayReady", nextReadyTime);
			return;
		}

		m_sectionID = currentSectionID;
		m_playStep = currentPlayStep;
		UpdateStep();
		AudioManager.Instance.PlayAudioClip(winAudioClip, AudioType.Effect);

		// With no reward for the next step it is the jackpot: the reward is collected at once.
		if (HighLowManager.Instance.GetrewardChip(m_sectionID, m_playStep + 1) < 0)
		{
			m_state = PhaseMinigameHighLow.State.Jackpot;
			Collect();
		}
		else
		{
			// The card just drawn is the one the next call is made against.
			m_state = PhaseMinigameHighLow.State.Corrent;
			labelDealerCard.text = gamblerCard.ToString();
			SetPlayButton(true, true);
		}
	}

	public void RewardAck(int rewardChips)
	{
		UIPopupPanelManager.Instance.CloseTouchDefence();

		m_state = PhaseMinigameHighLow.State.Result;
		SetPlayButton(false, false);
		labelReward.text = Localization.Get("Number", rewardChips);
		AudioManager.Instance.PlayAudioClip(rewardAudioClip, AudioType.Effect);

		Invoke("PlayReady", nextReadyTime);
	}

	private void UpdateStep()
	{
		int reward = HighLowManager.Instance.GetrewardChip(m_sectionID, m_playStep);
		labelStep.text = m_playStep.ToString();
		labelReward.text = Localization.Get("Number", reward < 0 ? 0 : reward);
	}

	private void SetPlayButton(bool isCall, bool isCollect)
	{
		btnHi.SetActive(isCall);
		btnLo.SetActive(isCall);
		btnCollect.SetActive(isCollect);
	}

	private void Entry(CommonDefine.HiLoChipsType type)
	{
		if (AccountManager.Instance.Chip < HighLowManager.Instance.GetentryFee(type))
		{
			ShopUI.Instance.OpenChipShop();
			return;
		}

		UIPopupPanelManager.Instance.OpenTouchDefence(requestDefenceTime);
		BKNetwork.Instance.MiniGameHiLowStartReq((byte)type);
	}

	private void Call(eHiLowRule rule)
	{
		m_state = PhaseMinigameHighLow.State.Rotate;
		SetPlayButton(false, false);

		UIPopupPanelManager.Instance.OpenTouchDefence(requestDefenceTime);
		BKNetwork.Instance.MiniGameHiLowPlayReq((byte)rule);
	}

	private void Collect()
	{
		SetPlayButton(false, false);

		UIPopupPanelManager.Instance.OpenTouchDefence(requestDefenceTime);
		BKNetwork.Instance.MiniGameHiLowEndReq();
	}

	private void OnClickFunction(GameObject go)
	{
		if (go == btnHi)
		{
			Call(eHiLowRule.Hi);
		}
		else if (go == btnLo)
		{
			Call(eHiLowRule.Low);
		}
		else if (go == btnCollect)
		{
			Collect();
		}
		else if (go == btnInfo)
		{
			panelPopupHiLoInfo.SetActive(true);
		}
		else
		{
			for (int i = 0; i < btnEntry.Length; i++)
			{
				if (go == btnEntry[i])
				{
					Entry((CommonDefine.HiLoChipsType)(i + 1));
					break;
				}
			}
		}
	}
}
