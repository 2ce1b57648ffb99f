/*
 * Pause popup that freezes a rolling ball and its hurdles when it opens in offline, single or
 * jackpot minigame modes, and resumes them when it closes. It picks an offline or online layout
 * and, online, a title, message and button text by game mode. All three buttons go to one click
 * handler: leave runs a caller-set delegate and sets a static flag that isLeaveGame reads once,
 * restart goes to the title phase, and keep runs the keep delegate only in RolltheBall mode. In
 * RolltheBall mode, OnOut also runs the keep delegate if neither flag was set, so closing the
 * popup any other way still takes that path.
 */
using UnityEngine;

public class PanelPopupPauseWarning : UIPopupPanel
{
	public delegate void LeaveGameDelegate();
	public delegate void KeepGameDelegate();

	// "_" 이니셜로 시작하는 Static Field 는 _isLeaveGame 변수를 위한 예외처리입니다. 수정하지 마세요!
	private static bool _isLeaveGame = false;
	/// <summary>
	/// Set when the keep delegate has run during this showing, either from the keep button or from
	/// OnOut. Both handlers check it, so the delegate runs at most once per showing. OnEnable
	/// clears it.
	/// </summary>
	private static bool _isKeepGame = false;
	/// <summary>
	/// A read that also clears: it returns the current value and resets the flag, so a second read
	/// right after a leave click returns false.
	/// </summary>
	public static bool isLeaveGame { get { bool temp = _isLeaveGame; _isLeaveGame = false; return temp; } }
	public GameObject objOffLine = null;
	public GameObject objOnLine = null;

	public GameObject btnRestartGame = null;
	public GameObject btnLeaveGame = null;
	public GameObject btnKeepGame = null; //경기 계속하기

	public UILabel labelMsg = null;
	public UILabel labelBtnMsg = null; //"계속하기"

	public UILabel labelTitle = null;

	/// <summary>
	/// Fetched from PrefabManager on every access rather than cached.
	/// </summary>
	public BowlingBall bowlingBall
	{
		get { return PrefabManager.Instance.bowlingBall; }
	}

	/// <summary>
	/// True only when OnOffPause really stopped a rolling ball, so a resume happens only after a
	/// real pause. OnIn resets it, because resuming does not clear it.
	/// </summary>
	bool m_bPause = false;

	/// <summary>
	/// All three buttons share OnClickFunction, which tells them apart by comparing the sender with
	/// each field.
	/// </summary>
	void Awake()
	{
		UIEventListener.Get(btnLeaveGame).onClick = OnClickFunction;
		UIEventListener.Get(btnRestartGame).onClick = OnClickFunction;
		UIEventListener.Get(btnKeepGame).onClick = OnClickFunction;
	}

	private LeaveGameDelegate m_leaveGameDelegate = null;
	private KeepGameDelegate m_keepGameDelegate = null;

	/// <summary>
	/// Clears both static flags so that a choice made in an earlier showing cannot block or change
	/// the OnOut path of this one.
	/// </summary>
	void OnEnable()
	{
		_isLeaveGame = false;
		_isKeepGame = false;
	}

	public void SetLeaveGameDelegate(LeaveGameDelegate leaveGameDelegate)
	{
		m_leaveGameDelegate = leaveGameDelegate;
	}
	/// <summary>
	/// Stores the delegate used by the keep button and by OnOut. The restart button does not use
	/// it.
	/// </summary>
	public void SetRestartGameDelegate(KeepGameDelegate keepGameDelegate)
	{
		m_keepGameDelegate = keepGameDelegate;
	}


	/// <summary>
	/// Does anything only in OffLineGame, Single and MinigameJackpotKing modes; in other modes
	/// nothing is paused. Pausing stops the ball and hurdles only if the ball is rolling. Resuming
	/// happens only if m_bPause shows an earlier pause.
	/// </summary>
	void OnOffPause(bool bPause)
	{
		if (GameManager.Instance.CurrentGameMode == CommonDefine.GameMode.OffLineGame || GameManager.Instance.CurrentGameMode == CommonDefine.GameMode.Single 
			|| GameManager.Instance.CurrentGameMode == CommonDefine.GameMode.MinigameJackpotKing )
		{
			if (bPause)
			{
				// A ball that is not rolling leaves m_bPause false, so the matching resume on
				// close is skipped.
				if (bowlingBall.IsRoll)
				{
					m_bPause = true;
					bowlingBall.PauseStop();
					HurdleSetManager.Instance.PauseHurdle();
				}
			}
			else
			{
				if (m_bPause)
				{
					bowlingBall.PauseStart();
					HurdleSetManager.Instance.ResumeHurdle();
				}
			}
		}
	}

	protected override void OnIn(bool isFirstCall)
	{
		// Reset before pausing, so that a true value left from an earlier showing cannot cause a
		// resume when nothing was paused this time.
		m_bPause = false;

		OnOffPause(true);

		if (GameManager.Instance.CurrentGameMode == CommonDefine.GameMode.OffLineGame)
		{
			objOffLine.SetActive(true);
			objOnLine.SetActive(false);
		}
		else
		{
			objOffLine.SetActive(false);
			objOnLine.SetActive(true);

			//OnlinePvP
			if (GameManager.Instance.IsSingleMode())
			{
				labelTitle.text = Localization.Get("PopupPause_LabelPause");
				labelMsg.text = Localization.Get("PanelPopupPauseWarning_Single");
				labelBtnMsg.text = Localization.Get("PopupPauseWarning_LabelKeepPlaying");
			}
			else if (GameManager.Instance.CurrentGameMode == CommonDefine.GameMode.Tournament)
			{
				labelTitle.text = Localization.Get("PopupPause_LabelWarning");
				labelMsg.text = Localization.Get("PanelPopupPauseWarning_Tournament");
				labelBtnMsg.text = Localization.Get("PopupPauseWarning_LabelKeepPlaying");
			}
			else if (GameManager.Instance.CurrentGameMode == CommonDefine.GameMode.MinigameJackpotKing)
			{
				labelTitle.text = Localization.Get("PopupPause_LabelPause");
				labelMsg.text = Localization.Get("PanelPopupPauseWarning_JackpotKing");
				labelBtnMsg.text = Localization.Get("PopupPauseWarning_LabelKeepPlaying");
			}
			else if (GameManager.Instance.CurrentGameMode == CommonDefine.GameMode.MinigameRolltheBall)
			{
				// RolltheBall reuses the jackpot message key; only the mode check differs.
				labelTitle.text = Localization.Get("PopupPause_LabelPause");
				labelMsg.text = Localization.Get("PanelPopupPauseWarning_JackpotKing");
				labelBtnMsg.text = Localization.Get("PopupPauseWarning_LabelKeepPlaying");
			}
			else
			{
				labelTitle.text = Localization.Get("PopupPause_LabelPause");
				labelMsg.text = Localization.Get("PopupPauseWarning_LabelScript");
				labelBtnMsg.text = Localization.Get("PopupPauseWarning_LabelKeepPlaying");
			}
		}
	}

	/// <summary>
	/// Resumes the ball before the base close logic runs. The flags are read directly rather than
	/// through isLeaveGame, so a pending leave flag is not cleared here. _isKeepGame is set before
	/// the call so that later paths see the delegate as already run.
	/// </summary>
	protected override void OnOut()
	{
		OnOffPause(false);
		base.OnOut();

		if (GameManager.Instance.CurrentGameMode == CommonDefine.GameMode.MinigameRolltheBall
			&& !_isLeaveGame && !_isKeepGame)
		{
			_isKeepGame = true;
			m_keepGameDelegate();
		}
	}

	void OnClickFunction(GameObject go)
	{
		if (btnLeaveGame == go)
		{
			// With no leave delegate set, a leave click does nothing, and the leave flag stays
			// false.
			if (m_leaveGameDelegate != null)
			{
				_isLeaveGame = true;
				m_leaveGameDelegate();
			}
		}
		else if (btnRestartGame == go)
		{
			RetryNetwork();
		}
		else if (go == btnKeepGame)
		{
			//잭팟왕전 ui상으로는 계속진행이지만
			//로직상 게임 포기처리 - 실행

			//롤더볼에서도 잭팟왕전처림 게임 포기하며 퇴장함

			if (GameManager.Instance.CurrentGameMode == CommonDefine.GameMode.MinigameRolltheBall)
			{
				// In every mode other than RolltheBall the keep button does nothing in this
				// handler. Setting the flag first stops OnOut from running the delegate a second
				// time when the popup closes.
				if (m_keepGameDelegate != null)
				{
					_isKeepGame = true;
					m_keepGameDelegate();
				}
			}
		}
	}
	/// <summary>
	/// Only switches to the Title phase; this popup does nothing else here.
	/// </summary>
	void RetryNetwork()
	{
		PhaseManager.Instance.ChangePhase(CommonDefine.Phase.Title);
	}

	/// <summary>
	/// Switches to offline mode and loads the offline account before setting the challenge ID to 1
	/// and the stage index to 18 for the current lane. It then enters the offline ready phase.
	/// </summary>
	void OnPlayOffLineGame()
	{
		GameManager.Instance.ChangeGameMode(CommonDefine.GameMode.OffLineGame);
		AccountManager.Instance.LoadOffline();
		GameManager.Instance.CurChallengeID = 1;
		StageManager.Instance.SetStageIndex(18, CommonDefine.StageObjectKeys.My, EquipmentManager.Instance.CurrentLaneId);
		PhaseManager.Instance.ChangePhase(CommonDefine.Phase.OfflineGameReady);
	}
}
