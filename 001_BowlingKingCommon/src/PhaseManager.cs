/*
 * Drives the game's phase state machine. It gathers the scene's PhaseBase components into a map
 * keyed by CommonDefine.Phase, initializes them and starts at Initialize. ChangePhase leaves and
 * deactivates the current phase, closes shared UI, and activates and enters the next phase. It
 * then switches the stage or the MinigameRolltheBall lane and the camera, and applies that phase's
 * inspector-configured BGM and back panel through PlayPhaseInfo. m_lastBGMClip and
 * m_lastPanelBackPanel remember what was last applied, so an unchanged clip or panel is left
 * alone. Startup runs once, either from Instance when it creates the object or from Start, and
 * m_isStart guards it.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class PhaseManager : MonoBehaviour
{
	/// <summary>
	/// Inspector row that pairs a phase with the BGM clip and back panel PlayPhaseInfo applies when
	/// entering it. Only the first row for a given phase is used.
	/// </summary>
	[Serializable]
	public class PhaseInfo
	{
		public CommonDefine.Phase phase;

		public AudioClip bgmAudioClip;

		public UIPopupPanel backPanel;
	}

	public PhaseInfo[] phaseInfo;

	private Dictionary<CommonDefine.Phase, PhaseBase> m_dictPhase = new Dictionary<CommonDefine.Phase, PhaseBase>();

	/// <summary>
	/// Stays None until StartGame enters Initialize, so the first ChangePhase finds no phase to
	/// leave.
	/// </summary>
	private CommonDefine.Phase m_lastPhase = CommonDefine.Phase.None;

	private CommonDefine.Phase m_currentPhase = CommonDefine.Phase.None;

	private UIPopupPanel m_lastPanelBackPanel;

	private AudioClip m_lastBGMClip;

	/// <summary>
	/// Volume saved by BGMMute(true) and restored by BGMMute(false).
	/// </summary>
	private float m_lastMuteVolume;

	private bool m_isStart;

	private static PhaseManager s_instance;

	/// <summary>
	/// Creating the object here sets m_isStart before running InitPhase and StartGame, so Start on
	/// that object skips them.
	/// </summary>
	public static PhaseManager Instance
	{
		get
		{
			if (s_instance == null)
			{
				s_instance = Utility.EditmodeCreateGameObject<PhaseManager>("PhaseManager");
				s_instance.m_isStart = true;
				s_instance.InitPhase();
				s_instance.StartGame();
			}
			return s_instance;
		}
	}

	public BowlingCamera bowlingCamera => PrefabManager.Instance.bowlingCamera;

	/// <summary>
	/// Returns the CheckAge component on this object, adding one on first access.
	/// </summary>
	public CheckAge _CheckAge
	{
		get
		{
			CheckAge checkAge = GetComponent<CheckAge>();
			if (null == checkAge)
			{
				return base.gameObject.AddComponent<CheckAge>();
			}
			return checkAge;
		}
	}

	private void Awake()
	{
		s_instance = this;
	}

	private void Start()
	{
		if (!m_isStart)
		{
			m_isStart = true;
			InitPhase();
			StartGame();
		}
	}

	/// <summary>
	/// Each phase is looked up with FindObjectOfType, which returns null when no active instance
	/// exists. RegisterPhase then skips that phase.
	/// </summary>
	private void InitPhase()
	{
		RegisterPhase(CommonDefine.Phase.Initialize, (PhaseInitialize)UnityEngine.Object.FindObjectOfType(typeof(PhaseInitialize)));
		RegisterPhase(CommonDefine.Phase.Title, (PhaseTitle)UnityEngine.Object.FindObjectOfType(typeof(PhaseTitle)));
		RegisterPhase(CommonDefine.Phase.Mainmenu, (PhaseMainmenu)UnityEngine.Object.FindObjectOfType(typeof(PhaseMainmenu)));
		RegisterPhase(CommonDefine.Phase.GameReady, (PhaseGameReady)UnityEngine.Object.FindObjectOfType(typeof(PhaseGameReady)));
		RegisterPhase(CommonDefine.Phase.Game, (PhaseGame)UnityEngine.Object.FindObjectOfType(typeof(PhaseGame)));
		RegisterPhase(CommonDefine.Phase.GameResult, (PhaseGameResult)UnityEngine.Object.FindObjectOfType(typeof(PhaseGameResult)));
		RegisterPhase(CommonDefine.Phase.SingleGameReady, (PhaseSingleGameReady)UnityEngine.Object.FindObjectOfType(typeof(PhaseSingleGameReady)));
		RegisterPhase(CommonDefine.Phase.SingleGame, (PhaseSingleGame)UnityEngine.Object.FindObjectOfType(typeof(PhaseSingleGame)));
		RegisterPhase(CommonDefine.Phase.SingleGameResult, (PhaseSingleGameResult)UnityEngine.Object.FindObjectOfType(typeof(PhaseSingleGameResult)));
		RegisterPhase(CommonDefine.Phase.Minigame, (PhaseMinigame)UnityEngine.Object.FindObjectOfType(typeof(PhaseMinigame)));
		RegisterPhase(CommonDefine.Phase.MinigameRullet, (PhaseMinigameRullet)UnityEngine.Object.FindObjectOfType(typeof(PhaseMinigameRullet)));
		RegisterPhase(CommonDefine.Phase.MinigameHighLow, (PhaseMinigameHighLow)UnityEngine.Object.FindObjectOfType(typeof(PhaseMinigameHighLow)));
		RegisterPhase(CommonDefine.Phase.OfflineGame, (PhaseOfflineGame)UnityEngine.Object.FindObjectOfType(typeof(PhaseOfflineGame)));
		RegisterPhase(CommonDefine.Phase.OfflineGameReady, (PhaseOfflineGameReady)UnityEngine.Object.FindObjectOfType(typeof(PhaseOfflineGameReady)));
		RegisterPhase(CommonDefine.Phase.OfflineGameResult, (PhaseOfflineGameResult)UnityEngine.Object.FindObjectOfType(typeof(PhaseOfflineGameResult)));
		RegisterPhase(CommonDefine.Phase.MinigameJackpotKing, (PhaseMinigameJackpotKing)UnityEngine.Object.FindObjectOfType(typeof(PhaseMinigameJackpotKing)));
		RegisterPhase(CommonDefine.Phase.MinigameJackpotKingReady, (PhaseMinigameJackpotKingReady)UnityEngine.Object.FindObjectOfType(typeof(PhaseMinigameJackpotKingReady)));
		RegisterPhase(CommonDefine.Phase.MinigameJackpotKingResult, (PhaseMinigameJackpotKingResult)UnityEngine.Object.FindObjectOfType(typeof(PhaseMinigameJackpotKingResult)));
		RegisterPhase(CommonDefine.Phase.Tournament, (PhaseTournament)UnityEngine.Object.FindObjectOfType(typeof(PhaseTournament)));
		RegisterPhase(CommonDefine.Phase.TournamentReady, (PhaseTournamentReady)UnityEngine.Object.FindObjectOfType(typeof(PhaseTournamentReady)));
		RegisterPhase(CommonDefine.Phase.TournamentResult, (PhaseTournamentResult)UnityEngine.Object.FindObjectOfType(typeof(PhaseTournamentResult)));
		RegisterPhase(CommonDefine.Phase.MinigameRolltheBall, (PhaseMinigameRolltheBall)UnityEngine.Object.FindObjectOfType(typeof(PhaseMinigameRolltheBall)));
		RegisterPhase(CommonDefine.Phase.Quickfire, (PhaseQuickfire)UnityEngine.Object.FindObjectOfType(typeof(PhaseQuickfire)));
		RegisterPhase(CommonDefine.Phase.QuickfireReady, (PhaseQuickfireReady)UnityEngine.Object.FindObjectOfType(typeof(PhaseQuickfireReady)));
		RegisterPhase(CommonDefine.Phase.PrivacyPolicy, (PhasePrivacyPolicy)UnityEngine.Object.FindObjectOfType(typeof(PhasePrivacyPolicy)));
	}

	/// <summary>
	/// The first registration for a phase wins, and later ones and null components are ignored.
	/// Registered phases start inactive.
	/// </summary>
	private void RegisterPhase(CommonDefine.Phase phase, PhaseBase phaseBase)
	{
		if (!(phaseBase == null) && !m_dictPhase.ContainsKey(phase))
		{
			m_dictPhase.Add(phase, phaseBase);
			phaseBase.SetActive(active: false);
		}
	}

	/// <summary>
	/// Runs Init on each registered phase and leaves each inactive, then enters Initialize through
	/// ChangePhase.
	/// </summary>
	private void StartGame()
	{
		foreach (PhaseBase value in m_dictPhase.Values)
		{
			value.Init();
			value.SetActive(active: false);
		}
		ChangePhase(CommonDefine.Phase.Initialize);
	}

	private PhaseBase GetPhaseBase(CommonDefine.Phase phase)
	{
		if (!m_dictPhase.ContainsKey(phase))
		{
			return null;
		}
		return m_dictPhase[phase];
	}

	/// <summary>
	/// With no matching row, both the clip and the panel stay null, so the previous BGM is stopped
	/// and the previous back panel is hidden. An unchanged clip is restarted only if it has stopped
	/// playing.
	/// </summary>
	private void PlayPhaseInfo(CommonDefine.Phase phase)
	{
		AudioClip audioClip = null;
		UIPopupPanel uIPopupPanel = null;
		PhaseInfo[] array = phaseInfo;
		foreach (PhaseInfo phaseInfo in array)
		{
			if (phaseInfo.phase == phase)
			{
				audioClip = phaseInfo.bgmAudioClip;
				uIPopupPanel = phaseInfo.backPanel;
				break;
			}
		}
		if (m_lastBGMClip != audioClip)
		{
			if (m_lastBGMClip != null && AudioManager.Instance.IsPlaying(m_lastBGMClip))
			{
				AudioManager.Instance.StopOutgameBGM();
			}
			if (audioClip != null)
			{
				AudioManager.Instance.PlayOutgameBGMClip(audioClip, immediate: true);
			}
			m_lastBGMClip = audioClip;
		}
		else if (m_lastBGMClip != null && !AudioManager.Instance.IsPlaying(m_lastBGMClip))
		{
			AudioManager.Instance.PlayOutgameBGMClip(m_lastBGMClip, immediate: true);
		}
		// Hiding the old back panel makes the stage visible again, except in MinigameRolltheBall
		// game mode. Showing a new panel hides the stages, except on GameResult and
		// TournamentResult.
		if (m_lastPanelBackPanel != uIPopupPanel)
		{
			if (m_lastPanelBackPanel != null)
			{
				m_lastPanelBackPanel.OutNow();
				if (GameManager.Instance.CurrentGameMode != CommonDefine.GameMode.MinigameRolltheBall)
				{
					StageLoader.Instance.SetVisible(true);
				}
			}
			if (uIPopupPanel != null)
			{
				uIPopupPanel.In();
				if (phase != CommonDefine.Phase.GameResult && phase != CommonDefine.Phase.TournamentResult)
				{
					StageLoader.Instance.HideStages();
				}
			}
			m_lastPanelBackPanel = uIPopupPanel;
		}
	}

	public bool IsInGamePhase(bool exclude_result = false, bool exclude_ready = false, bool exclude_game = false)
	{
		return IsInGamePhase(CurrentPhase, exclude_result, exclude_ready, exclude_game);
	}

	/// <summary>
	/// Sorts phases into ready, game and result groups, and each exclude flag makes its group
	/// answer false. Example: TournamentReady with exclude_ready true gives false, SagaGame with
	/// the defaults gives true, and Mainmenu gives false for any flags.
	/// </summary>
	public bool IsInGamePhase(CommonDefine.Phase phase_type, bool exclude_result = false, bool exclude_ready = false, bool exclude_game = false)
	{
		switch (phase_type)
		{
		case CommonDefine.Phase.GameReady:
		case CommonDefine.Phase.SingleGameReady:
		case CommonDefine.Phase.OfflineGameReady:
		case CommonDefine.Phase.MinigameJackpotKingReady:
		case CommonDefine.Phase.TournamentReady:
		case CommonDefine.Phase.SagaReady:
		case CommonDefine.Phase.QuickfireReady:
			return !exclude_ready;
		case CommonDefine.Phase.Game:
		case CommonDefine.Phase.SingleGame:
		case CommonDefine.Phase.MinigameRolltheBall:
		case CommonDefine.Phase.OfflineGame:
		case CommonDefine.Phase.MinigameJackpotKing:
		case CommonDefine.Phase.Tournament:
		case CommonDefine.Phase.SagaGame:
		case CommonDefine.Phase.Quickfire:
			return !exclude_game;
		case CommonDefine.Phase.GameResult:
		case CommonDefine.Phase.SingleGameResult:
		case CommonDefine.Phase.OfflineGameResult:
		case CommonDefine.Phase.MinigameJackpotKingResult:
		case CommonDefine.Phase.TournamentResult:
		case CommonDefine.Phase.SagaResult:
			return !exclude_result;
		default:
			return false;
		}
	}

	/// <summary>
	/// Offline menu and offline game phases always count. Saga phases count only while the game
	/// mode is OfflineSaga.
	/// </summary>
	public bool isOfflineGamePhase()
	{
		switch (CurrentPhase)
		{
		case CommonDefine.Phase.OfflineGameMenu:
		case CommonDefine.Phase.OfflineSagaMap:
		case CommonDefine.Phase.OfflineGame:
		case CommonDefine.Phase.OfflineGameReady:
		case CommonDefine.Phase.OfflineGameResult:
			return true;
		case CommonDefine.Phase.SagaReady:
		case CommonDefine.Phase.SagaGame:
		case CommonDefine.Phase.SagaResult:
			if (GameManager.Instance.CurrentGameMode == CommonDefine.GameMode.OfflineSaga)
			{
				return true;
			}
			return false;
		default:
			return false;
		}
	}

	/// <summary>
	/// These two methods touch playback only. m_lastBGMClip is kept, so the next PlayPhaseInfo
	/// still compares against it.
	/// </summary>
	public void StopOutGameLastBGM()
	{
		if (m_lastBGMClip != null && AudioManager.Instance.IsPlaying(m_lastBGMClip))
		{
			AudioManager.Instance.StopOutgameBGM();
		}
	}

	public void PlayOutGameLastBGM()
	{
		if (m_lastBGMClip != null)
		{
			AudioManager.Instance.PlayOutgameBGMClip(m_lastBGMClip, immediate: true);
		}
	}

	public void ChangePhase(CommonDefine.Phase phase)
	{
		// While AccountManager reports IsDeliberate, changes to Minigame or MinigameRullet are
		// dropped and nothing else happens.
		if (AccountManager.Instance.IsDeliberate && (phase == CommonDefine.Phase.Minigame || phase == CommonDefine.Phase.MinigameRullet))
		{
			return;
		}
		PhaseBase phaseBase = GetPhaseBase(m_currentPhase);
		if (phaseBase != null)
		{
			// The old phase receives the target phase in Leave before it is deactivated.
			phaseBase.Leave(phase);
			phaseBase.SetActive(active: false);
		}
		// The open shop, the profile popup, the friends UI and all popup panels are closed before
		// the new phase enters.
		if (ShopUI.Instance.IsOpenShop)
		{
			ShopUI.Instance.CloseAll();
		}
		PopupUI.Instance.CloseProfilePopup();
		if (PlayWithFriendsUI.Instance.IsOpen)
		{
			PlayWithFriendsUI.Instance.Close();
		}
		UIPopupPanelManager.CloseAll();
		// The current phase advances even if the target has no registered PhaseBase. In that case
		// nothing is entered and PlayPhaseInfo is skipped, which leaves the BGM and back panel as
		// they were.
		m_lastPhase = m_currentPhase;
		m_currentPhase = phase;
		PhaseBase phaseBase2 = GetPhaseBase(phase);
		if (null != phaseBase2)
		{
			phaseBase2.SetActive(active: true);
			phaseBase2.Enter();
		}
		// Any phase other than MinigameRolltheBall notifies the loaded stage object and enables
		// the bowling camera. MinigameRolltheBall instead sends OnPhaseChange to the lane
		// controller by SendMessage, which raises no error if there is no handler. It also
		// destroys the current stage asset and disables the camera.
		if (m_currentPhase != CommonDefine.Phase.MinigameRolltheBall)
		{
			BowlingStageObject stageObject = StageLoader.Instance.GetStageObject();
			if (stageObject != null)
			{
				stageObject.OnPhaseChange(phase);
			}
			bowlingCamera.SetActive(active: true);
		}
		else
		{
			if (PrefabManager.Instance.minigameRolltheBallLaneController != null)
			{
				PrefabManager.Instance.minigameRolltheBallLaneController.gameObject.SendMessage("OnPhaseChange", phase, SendMessageOptions.DontRequireReceiver);
			}
			StageLoader.Instance.DestroyCurrentAsset();
			bowlingCamera.SetActive(active: false);
		}
		if (null != phaseBase2)
		{
			PlayPhaseInfo(phase);
		}
		// Forces a full garbage collection on every phase change.
		GC.Collect();
	}

	/// <summary>
	/// Does nothing unless the last BGM clip is playing. Muting saves the clip's volume before
	/// setting it to 0, and unmuting restores the saved volume.
	/// </summary>
	public void BGMMute(bool isMute)
	{
		if (!AudioManager.Instance.IsPlaying(m_lastBGMClip))
		{
			return;
		}
		if (isMute)
		{
			m_lastMuteVolume = AudioManager.Instance.GetVolume(m_lastBGMClip);
			AudioManager.Instance.SetVolume(m_lastBGMClip, 0f);
		}
		else
		{
			AudioManager.Instance.SetVolume(m_lastBGMClip, m_lastMuteVolume);
		}
	}

	public CommonDefine.Phase CurrentPhase => m_currentPhase;

	public CommonDefine.Phase LastPhase => m_lastPhase;

	/// <summary>
	/// Returns 0 when the current phase is None or unregistered, and otherwise the number of times
	/// that phase has been entered.
	/// </summary>
	public int CurrentPhaseCount
	{
		get
		{
			PhaseBase phaseBase = GetPhaseBase(m_currentPhase);
			if (phaseBase == null)
			{
				return 0;
			}
			return phaseBase.PhaseCount;
		}
	}
}
