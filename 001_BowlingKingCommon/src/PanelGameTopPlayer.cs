/*
 * Drives one player's slot in the in-game top bar. Play binds a BowlingPlayer, fills the name,
 * level, experience, flag, win-streak and chip widgets, and chooses quickfire or normal turn
 * timing. Update then polls that player every frame: it refreshes the turn gauge and chips only
 * while m_isPlay is set, and the profile texture and ping colour whenever a player is bound.
 * ChangeTurn starts or stops the gauge depending on whether the bound player is the current one,
 * and may schedule a hurry-up chat line. Chat arrives through a network delegate registered in
 * OnEnable and removed in OnDisable, and is shown only when the sender's PID matches the bound
 * player.
 */
using UnityEngine;
using System.Collections;

public class PanelGameTopPlayer : MonoBehaviour {

	public GameObject goBadMyWifi = null;

	public Animation ScoreAnimation = null;
	public UILabel labelScore = null;
	public UITexture texProfile = null;
	public UILabel labelName = null;
	public UILabel labelLevel = null;
	public UISprite spriteExp = null;
	public UITexture texFlag = null;
	public UILabel labelChip = null;
	public UISprite spriteTurnGauge = null;
	public GameObject btnChat = null;
	public PanelChatSelect panelChatSelect = null;
	public PanelChat panelChat = null;
	public GameObject winStreak = null;
	public UILabel labelWinStreak = null;
	public GameObject turnObject = null;
	public Animation turnAnimation = null;
	public string defaultTurnAnimation = null;
	public string noTimeTurnAnimation = null;
	public Color turnGaugeDefaultColor = Color.white;
	public Color turnGaugeNoTimeColor  = Color.white;
	public GameObject btnProfile = null;
	public UISprite spritePing = null;
	public Color pingGoodColor = Color.green;
	public Color pingBadColor = Color.red;
	public GameObject nationalPlayer = null;
	public GameObject goWinLight = null;

	/// <summary>
	/// Fill level below which the gauge switches to the low-time colour and animation. Play resets
	/// it to 0.25 for normal games, and SetQuickfireTime replaces it with a value derived from the
	/// stage time limit.
	/// </summary>
	private float turnGaugeNoTime = 0.25f;
	/// <summary>
	/// Extra limit time passed into BowlingGameSystem's remaining-time queries. In normal games it
	/// is the IncreaseTurnLimitTime skill value (0 without the skill); in quickfire it is the stage
	/// limit in seconds.
	/// </summary>
	private float m_fAddLimitTime = 0f;
	/// <summary>
	/// Multiplier passed to RemainRoundTime01. It is the tutorial bonus rate only for the local
	/// player on a new install who has not cleared the beginner tutorial, otherwise 1.
	/// </summary>
	private float m_fMultiplyTime = 1f;
	private bool m_bIsTournament = false;
	private bool m_isPlay = false;
	private bool m_isPlayTurnGauge = false;
	/// <summary>
	/// Gauge value from the previous frame, so colour and animation change only on the frame the
	/// threshold is crossed, not on every frame below it.
	/// </summary>
	private float m_lastTurnGauge = 0;
	private BowlingPlayer m_bowlingPlayer = null;
	private Collider m_btnChatCollider = null;
	private bool m_isLoadProfile = false;
	/// <summary>
	/// Last chip count written to the label. Play sets it to -1 so the next UpdateChip always
	/// rewrites the label for the new player.
	/// </summary>
	private long m_lastChip = 0;
	/// <summary>
	/// Starts at -1 so that the first non-negative ping read differs from it and is applied.
	/// </summary>
	private int m_lastPing = -1;

	/// <summary>
	/// 시작
	/// </summary>
	private void Awake()
	{
		if(btnChat != null)
		{
			UIEventListener.Get(btnChat).onClick = OnClickFunction;
			m_btnChatCollider = btnChat.GetComponent<Collider>();
		}

		UIEventListener.Get(btnProfile).onClick = OnClickFunction;

		// 채팅 선택창 작동 정지
		if(panelChatSelect != null)
		{
			// The chat select window starts stopped and opens only from the chat button.
			panelChatSelect.Stop();
		}
	}

	/// <summary>
	/// 프레임
	/// </summary>
	private void Update()
	{
		// Turn gauge and chips run only between Play (or StartQuickfireTime) and Stop, while
		// profile and ping keep refreshing for any bound player.
		if(m_isPlay)
		{
			UpdateTurnGauge();
			UpdateChip();
		}

		UpdateProfile();
		UpdatePing();
	}

	/// <summary>
	/// 활성화
	/// </summary>
	private void OnEnable()
	{
		if(BKNetwork.Instance != null)
		{
			// 채팅 전송 메시지 수신 등록
			BKNetwork.Instance.AddNotifySendChatDelegate(NotifySendChat);
		}
	}

	/// <summary>
	/// 비활성화
	/// </summary>
	private void OnDisable()
	{
		// 채팅 전송 메시지 수신 등록 해제
		if(BKNetwork.Instance != null)
		{
			BKNetwork.Instance.DeleteNotifySendChatDelegate(NotifySendChat);
		}

		// This also cancels a pending WaitAndHurryUp coroutine, so a disabled slot never shows the
		// hurry-up line later.
		StopAllCoroutines();
	}

	//---------------------------------------------------------------------------
	// 턴 게이지
	//---------------------------------------------------------------------------
	private void UpdateTurnGauge()
	{
		// When this slot's gauge is stopped the value stays 0, so the bar shows empty for players
		// who are not taking their turn.
		float turnGauge = 0f;
		if(m_isPlayTurnGauge)
		{
			if(GameManager.Instance.IsQuickfire())
			{
				turnGauge = BowlingGameSystem.Instance.RemainQuickFireRoundTime(m_fAddLimitTime);
			}
			else
			{
				// Normal mode takes 0.1 off the queried value, for example 0.5 becomes 0.4, so the
				// bar reaches empty before the query does.
				turnGauge = BowlingGameSystem.Instance.RemainRoundTime01(m_fAddLimitTime, m_fMultiplyTime)-0.1f;	
			}
		}

		spriteTurnGauge.fillAmount = turnGauge;

		// With threshold 0.25, a previous value of 0.26 and a current value of 0.24 switch to the
		// low-time look once. A later 0.20 hits neither branch. A rise back to 0.25 or above
		// restores the default look.
		if(m_lastTurnGauge >= turnGaugeNoTime && turnGauge < turnGaugeNoTime)
		{
			spriteTurnGauge.color = turnGaugeNoTimeColor;
			if(null != turnAnimation)
			{
				turnAnimation.Play(noTimeTurnAnimation);
			}
		}
		else if(m_lastTurnGauge < turnGaugeNoTime && turnGauge >= turnGaugeNoTime)
		{
			if(null != turnAnimation)
			{
				turnAnimation.Play(defaultTurnAnimation);
			}
			spriteTurnGauge.color = turnGaugeDefaultColor;
		}

		m_lastTurnGauge = turnGauge;
	}

	//---------------------------------------------------------------------------
	// 칩 갱신
	//---------------------------------------------------------------------------
	private void UpdateChip()
	{
		if(null != labelChip && !m_bIsTournament)
		{
			// The label is rewritten only when the chip count changed since the last write, and it
			// is formatted through the localized "Number" entry.
			if(m_lastChip != m_bowlingPlayer.Chip)
			{
				labelChip.text = Localization.Get("Number", m_bowlingPlayer.Chip);
				m_lastChip = m_bowlingPlayer.Chip;
			}
		}
	}

	//---------------------------------------------------------------------------
	// 프로필 갱신
	// 설명 : 프로필 이미지를 읽어 와서 반영한다.
	//---------------------------------------------------------------------------
	private void UpdateProfile()
	{
		if(m_bowlingPlayer == null)
		{
			return;
		}

		// The player's texture is copied once per Play. Until ProfileTexture becomes non-null, the
		// default texture set in Play stays visible.
		if(!m_isLoadProfile && m_bowlingPlayer.ProfileTexture != null)
		{
			texProfile.mainTexture = m_bowlingPlayer.ProfileTexture;
			m_isLoadProfile = true;
		}
	}

	//---------------------------------------------------------------------------
	// 핑 갱신
	//---------------------------------------------------------------------------
	private void UpdatePing()
	{
		if(spritePing == null || m_bowlingPlayer == null)
		{
			return;
		}

		// Colour and Wi-Fi icon are recomputed only when the ping value changes.
		if(m_lastPing != m_bowlingPlayer.Ping)
		{
			spritePing.color = PingToColor(m_bowlingPlayer.Ping);
			UpdateBadMyWifi();

			m_lastPing = m_bowlingPlayer.Ping;
		}
	}

	//---------------------------------------------------------------------------
	// 턴 게이지 재생
	//---------------------------------------------------------------------------
	private void PlayTurnGauge()
	{
		m_isPlayTurnGauge = true;
		if(null != turnAnimation)
		{
			turnAnimation.Play(defaultTurnAnimation);
		}
		spriteTurnGauge.color = turnGaugeDefaultColor;
	}

	//---------------------------------------------------------------------------
	// 턴 게이지 중지
	//---------------------------------------------------------------------------
	private void StopTurnGauge()
	{
		m_isPlayTurnGauge = false;
	}

	//---------------------------------------------------------------------------
	// 핑 값에 대한 색상 리턴
	//---------------------------------------------------------------------------
	private Color PingToColor(int ping)
	{
		// Pings of 100 or less map to 0 (good colour). A ping of 400 gives 300/600 = 0.5, halfway
		// between the colours. A ping of 700 or more clamps to 1 (bad colour).
		float value = Mathf.Clamp01(Mathf.Max(0, ping - 100) / 600.0f);
		return Color.Lerp(pingGoodColor, pingBadColor, value);
	}

	//---------------------------------------------------------------------------
	// 배드 와이파이 아이콘 갱신
	//---------------------------------------------------------------------------
	private void UpdateBadMyWifi()
	{
		if(null != goBadMyWifi && m_bowlingPlayer != null)
		{
			// The bad Wi-Fi icon is shown for pings of 500 and above.
			goBadMyWifi.SetActive(m_bowlingPlayer.Ping >= 500);
		}
	}

	//---------------------------------------------------------------------------
	// 재생
	//---------------------------------------------------------------------------
	public void Play(BowlingPlayer bowlingPlayer)
	{
		// 칩
		m_lastChip = -1;

		// 프로필
		m_isLoadProfile = false;

		// The chip cache and profile flag were reset just above, so chip and profile redraw for
		// this player even if the same object was used before.
		m_bowlingPlayer = bowlingPlayer;

		UpdateBadMyWifi();

		// Quickfire zeroes the score and shows a full gauge. m_isPlay stays false, so Update does
		// not drain the gauge until StartQuickfireTime is called.
		if(GameManager.Instance.IsQuickfire())
		{
			UpdateScore(0);

			SetQuickfireTime();
			PlayTurnGauge();

			spriteTurnGauge.fillAmount = 1.0f;

			m_isPlay = false;
		}
		else
		{
			turnGaugeNoTime = 0.25f;
			// Normal mode restores the 0.25 threshold and takes extra turn time from the player's
			// in-game skill effect, if the player has one.
			EffectInfo effectInfo = EffectManager.Instance.GetInGameSkill(m_bowlingPlayer.PID, BowlingKingCommon.eEffectSkillType.IncreaseTurnLimitTime);
			if(effectInfo != null)
			{
				m_fAddLimitTime = effectInfo.nNumValue;
			}
			else
			{
				m_fAddLimitTime = 0f;
			}

			if(m_bowlingPlayer.IsMine && AccountManager.Instance.IsNewInstaller && !AccountManager.Instance.ClearBeginnerTutorial)
			{
				m_fMultiplyTime = ShardConfigInfo.Instance.TutorialTurnTimeBonusRate;
			}
			else
			{
				m_fMultiplyTime = 1f;
			}

			m_isPlay = true;
		}

		// Shows the default texture until UpdateProfile finds the player's own texture.
		texProfile.mainTexture = AccountInfoManager.Instance.DefaultProfileTexture;
		labelName.text = UIUtility.SetLabelTextPossible(labelName, bowlingPlayer.Name, bowlingPlayer.UID);

		if(null != labelLevel)
		{
			labelLevel.text = bowlingPlayer.Level.ToString();
		}

		if(null != spriteExp)
		{
			// The experience bar is Exp over MaxExp clamped to 0..1; for example, 30/120 gives
			// 0.25.
			spriteExp.fillAmount = Mathf.Clamp01((float)bowlingPlayer.Exp / (float)bowlingPlayer.MaxExp);
		}

		if(null != texFlag)
		{
			texFlag.mainTexture = AccountInfoManager.LoadFlagTexture(bowlingPlayer.CountryCode);
		}

		// The badge appears only for streaks of 2 or more, but the label text is always set.
		winStreak.SetActive(bowlingPlayer.CurrentWinStreak > 1);
		labelWinStreak.text = bowlingPlayer.CurrentWinStreak.ToString();

		panelChat.Stop();

		if(nationalPlayer != null)
		{
			nationalPlayer.SetActive(false);
		}

		UpdateChip();
	}

	//---------------------------------------------------------------------------
	// 정지
	//---------------------------------------------------------------------------
	public void Stop()
	{
		// Halts the per-frame gauge and chip updates, hides chat selection, re-enables the chat
		// button and cancels the hurry-up coroutine.
		m_isPlay = false;

		if(panelChatSelect != null)
		{
			panelChatSelect.Stop();
		}	

		CloseChatSelect();

		StopAllCoroutines();
	}

	/// <summary>
	/// 턴 교체
	/// </summary>
	public void ChangeTurn()
	{
		// Reference comparison: only the slot bound to the current player runs its gauge and shows
		// the turn marker, and every other slot is stopped.
		if(BowlingPlayerManager.Instance.CurrentPlayer == m_bowlingPlayer)
		{
			PlayTurnGauge();
			
			if(null != turnObject)
			{
				turnObject.SetActive(true);
			}
		}
		else
		{
			StopPlayer();
		}
		
		// Runs on every turn change; it first cancels any earlier hurry-up coroutine, then may
		// start a new one.
		PlayHurryUpTutorial();
	}

	/// <summary>
	/// 플레이어 정지
	/// </summary>
	public void StopPlayer()
	{
		StopTurnGauge();

		if(null != turnObject)
		{
			turnObject.SetActive(false);
		}
	}

	/// <summary>
	/// 퀵파이어 시간 시작
	/// </summary>
	public void StartQuickfireTime()
	{
		m_isPlay = true;
	}

	/// <summary>
	/// 퀵파이어 시간 설정
	/// </summary>
	private void SetQuickfireTime()
	{
		// The stage time limit is in milliseconds and is converted to seconds. The threshold is 10
		// divided by that, so 60000 ms gives 60 s and a threshold of about 0.167. A limit of 0
		// leaves the threshold at 0.
		m_fAddLimitTime = StageManager.Instance.CurrentStageInfo.timeLimit * 0.001f;
		
		turnGaugeNoTime = 0f;
		if(m_fAddLimitTime > 0f)
		{
			turnGaugeNoTime = 10f / m_fAddLimitTime;
		}
	}

	/// <summary>
	/// 채팅 선택창 열기
	/// </summary>
	private void OpenChatSelect()
	{
		if(panelChatSelect != null)
		{
			// CloseChatSelect is handed over as the close callback, so the chat button collider is
			// re-enabled when the window closes. Disabling it here stops the window being reopened
			// while it is open.
			panelChatSelect.Play(CloseChatSelect);
		}

		if(m_btnChatCollider != null)
		{
			m_btnChatCollider.enabled = false;
		}
	}

	/// <summary>
	/// 튜토리얼 메지시
	/// </summary>
	private void PlayHurryUpTutorial()
	{
		if(GameManager.Instance.CurrentGameMode != CommonDefine.GameMode.Tournament)
		{
			StopAllCoroutines();

			// Fires only in an opponent's slot, during the local player's turn, on the player's
			// very first game, on the beginner stage.
			if(BowlingPlayerManager.Instance.CurrentPlayer.IsMine == true &&
				m_bowlingPlayer.IsMine == false && 
				AccountStatisticsManager.Instance.TotalPlayCount == 0 &&
				StageManager.Instance.CurrentStageId == ShardConfigInfo.Instance.BeginnerStageID)
			{
				StartCoroutine(WaitAndHurryUp());
			}
		}
	}

	/// <summary>
	/// 채팅 선택창 닫기
	/// </summary>
	private void CloseChatSelect()
	{
		if(m_btnChatCollider != null)
		{
			m_btnChatCollider.enabled = true;
		}
	}

	/// <summary>
	/// 클릭 함수
	/// </summary>
	/// <param name="go">Go.</param>
	private void OnClickFunction(GameObject go)
	{
		if(btnChat == go)
		{
			OpenChatSelect();
		}
		else if(btnProfile == go)
		{
			if(m_bowlingPlayer.IsMine == true)
			{
				PopupUI.Instance.OpenMyProfilePopup();
			}
			else
			{
				PopupUI.Instance.OpenProfilePopup(m_bowlingPlayer);
			}
		}
	}

	/// <summary>
	/// 채팅 전송 메시지 수신
	/// </summary>
	private void NotifySendChat(int nUserPID, string strMessage)
	{
		if(m_bowlingPlayer.PID == nUserPID)
		{
			// Chat bubbles stay for 4 seconds.
			panelChat.Play(strMessage, 4f);
		}
	}

	/// <summary>
	/// 튜토리얼 메지시
	/// </summary>
	private IEnumerator WaitAndHurryUp()
	{
		// Normal mode waits until 2 s before the round limit; for example, a 30 s limit waits 28
		// s. Quickfire waits until 10 s before the stage limit.
		float waitTime = ShardConfigInfo.Instance.RoundLimitPeriod - 2f;
		if(GameManager.Instance.IsQuickfire())
		{
			waitTime = (StageManager.Instance.CurrentStageInfo.timeLimit * 0.001f) - 10f;
		}

		// When the computed wait is zero or negative, nothing is shown.
		if(waitTime > 0f)
		{
			yield return new WaitForSeconds(waitTime);
		
			panelChat.Play("Game_Chat_29", 4f);
		}
	}

	/// <summary>
	/// 점수 갱신
	/// </summary>
	public void UpdateScore(int nScore)
	{
		labelScore.text = nScore.ToString();

		if(null != ScoreAnimation)
		{
			// The score animation replays on every call, including the zero reset at the start of
			// quickfire.
			ScoreAnimation.Play();
		}
	}

	/// <summary>
	/// 승자 이펙트
	/// </summary>
	public void SetWinLight(bool bSW)
	{
		if(null != goWinLight)
		{
			goWinLight.SetActive(bSW);
		}
	}
}
