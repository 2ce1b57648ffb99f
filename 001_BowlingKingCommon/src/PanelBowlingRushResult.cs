/*
 * Runs the Bowling Rush result popup. On entry it hides the OK button and best markers, shows
 * locally computed distance and pin values, computes the total score, flags a new best against the
 * stored ranking score, and sends the end-game request. The server's reply sets the final totals
 * and starts count-up animations. When the distance animation finishes, OnOkBtn shows either the
 * OK button (with best markers) or, for ERROR_BOWLING_RUSH_ABUSING_PLAYER, a notice. Both paths
 * end in OkClick, which returns to the main menu in mini-game mode.
 */
using UnityEngine;
using BowlingKingCommon;
using BKNetworkFrameworkCS;

public class PanelBowlingRushResult : UIPopupPanel
{
	public static int _EntryType = 0;
	public static int _EntryNum = 0;
	public static int _isComplete = 0;
	public static int _ContinueCash = 0;

	public GameObject BtnOK;

	public UnityEngine.GameObject[] ObjBest;

	public UILabel labelDistanceScore;
	public UILabel labelPinScore;

	public ParticleSystem parChips;
	public Animation AniScore;
	public AudioClip m_AppearSound;
	public AudioClip m_ScoreRaiseSound;
	public AudioClip m_RewardSound;

	/// <summary>
	/// Looked up from PrefabManager on every access, not cached.
	/// </summary>
	public MinigameRolltheBallLaneController ballLane
    {
        get
        {
            return PrefabManager.Instance.minigameRolltheBallLaneController;
        }
    }

	/// <summary>
	/// Both count-up animations use these times, and PlayChipEffect is invoked at the start time,
	/// so the chip effect begins with the count-up.
	/// </summary>
	const float pinAnimStartTime = 1.2f;
	const float pinAnimEndTime = 2.42f;
	
	private bool m_isBest = false;
	private bool m_isHack = false;		// (7898) 핵의심 유저의 경우 결과창 출력 후 확인창 나오도록

	protected override void OnIn(bool isFirstCall)
	{
		//게임결과 보여야함
		UIEventListener.Get(BtnOK).onClick = OnClickFunction;

		parChips.gameObject.SetActive(false);

		BtnOK.SetActive(false);
		for (int o0 = ObjBest.Length, o1 = 0; o1 < o0; o1++)
		{
			ObjBest[o1].SetActive(false);
		}

		SetScore();

		//기록을 측정 한다.
		//거리 + 핀
		int increaseDistance = ballLane.GetIncreaseDistance + ballLane.GetDistance;
		// The distance score is increaseDistance times score_1 raised to score_2, rounded.
		// Example: 100 * 2^1.5 ≈ 282.84 rounds to 283; with 250 pins the total is 533.
		int Distance = Mathf.RoundToInt(increaseDistance * Mathf.Pow((float)ShardConfigInfo.Instance.BowlingRush_distance_scrore_1, ShardConfigInfo.Instance.BowlingRush_distance_scrore_2));
		int totalDistance = ballLane.GetPins +Distance;
		// Integer division: 250 pins with an object score of 10 gives 25.
		int pinCount = ballLane.GetPins / ShardConfigInfo.Instance.BowlingRush_object_score;

		CRankingInfo rankInfo = RankManager.Instance.MyInfo(RankingType.BowlingRush, 2);
		
		if(totalDistance > rankInfo.Score)
		{
			m_isBest = true;
		}
		else
		{
			m_isBest = false;
		}
				
		//게임참여 보내고
		BKNetwork.Instance.EndBowlingRushGameReq(totalDistance ,ballLane.GetChips, increaseDistance, pinCount, 0);
		BKNetwork.Instance.EndBowlingRushAck = EndBowlingRushGameAck;

		AudioManager.Instance.PlayAudioClip(m_AppearSound, AudioType.Effect);
	}

	void EndBowlingRushGameAck(int i32ErrorCode, int i32TotalScore, int i32TotalChip) {
		BowlingKingCommon.COMMON_ERROR_CODE resultCode = (BowlingKingCommon.COMMON_ERROR_CODE)i32ErrorCode;

		// ERROR_BOWLING_RUSH_ABUSING_PLAYER still shows the results; the notice comes afterwards,
		// from OnOkBtn.
		if (resultCode == BowlingKingCommon.COMMON_ERROR_CODE.ERROR_SUCCESS || resultCode == BowlingKingCommon.COMMON_ERROR_CODE.ERROR_BOWLING_RUSH_ABUSING_PLAYER) {
			labelDistanceScore.text = i32TotalScore.ToString("###,##0");
			labelPinScore.text = ballLane.GetPins.ToString("###,##0");

			// Passes the server total to the lobby's cached high score.
			PanelBowlingRush.ObtainRushGameScore = i32TotalScore;

			int increaseDistance = ballLane.GetIncreaseDistance + ballLane.GetDistance;
			int Distance = Mathf.RoundToInt(increaseDistance * Mathf.Pow((float)ShardConfigInfo.Instance.BowlingRush_distance_scrore_1, ShardConfigInfo.Instance.BowlingRush_distance_scrore_2));

			if (resultCode == BowlingKingCommon.COMMON_ERROR_CODE.ERROR_BOWLING_RUSH_ABUSING_PLAYER) m_isHack = true; else m_isHack = false; 		// (7898) 핵의심 유저의 경우 결과창 출력 후 확인창 나오도록

			//pin Now last pinAnimStartTime
			StartCoroutine(UIUtility.ChipLabelAnim(labelPinScore, pinAnimStartTime, pinAnimEndTime, ballLane.GetPins, 0, true, null));

			//distance Now last pinAnimStartTime
			StartCoroutine(UIUtility.ChipLabelAnim(labelDistanceScore, pinAnimStartTime, pinAnimEndTime, Distance, i32TotalScore, true, OnOkBtn));

			Invoke("PlayChipEffect", pinAnimStartTime);

		} else {
			// For any other error the raw numeric code is shown, and OK returns to the menu.
			PopupUI.Instance.OpenNotice(Localization.Get("PanelPopupFail_Notice"), i32ErrorCode.ToString(), OkClick);
		}
	}

	private void OnOkBtn(){
		// (7898) 핵의심 유저의 경우 결과창 출력 후 확인창 나오도록
		if (m_isHack == true) {
			PopupUI.Instance.OpenNotice(Localization.Get("PanelPopupFail_Notice"), Localization.Get("BowlingRush_Hacking_Popup"), OkClick);
		} else {
			if(m_isBest){
				for (int o0 = ObjBest.Length, o1 = 0; o1 < o0; o1++)
				{
					ObjBest[o1].SetActive(true);
				}
			}
			BtnOK.SetActive(true);
		}
	}

	/// <summary>
	/// Fills the labels from local lane data before the server replies; the reply later overwrites
	/// the distance label with the server total.
	/// </summary>
	private void SetScore()
	{
		int increaseDistance = ballLane.GetIncreaseDistance + ballLane.GetDistance;
		int Distance = Mathf.RoundToInt(increaseDistance * Mathf.Pow((float)ShardConfigInfo.Instance.BowlingRush_distance_scrore_1, ShardConfigInfo.Instance.BowlingRush_distance_scrore_2));
		int pinCount = ballLane.GetPins;

		labelDistanceScore.text = Distance.ToString("###,##0");
		labelPinScore.text = pinCount.ToString("###,##0");
	}


	private void PlayChipEffect(){

		AudioManager.Instance.PlayAudioClip(m_ScoreRaiseSound, AudioType.Effect);
		AudioManager.Instance.PlayAudioClip(m_RewardSound, AudioType.Effect);

		// PlayNow starts the score animation right away instead of waiting behind one already
		// playing.
		AniScore.PlayQueued("IngameScore", QueueMode.PlayNow);

		parChips.gameObject.SetActive(true);
		parChips.Clear();
		parChips.Play();
	}

	void OnClickFunction(GameObject go){

		if (go == BtnOK) {
			OkClick();
		}
	}
	
	//결과창 확인
	void OkClick(){
		PanelMiniGamesMenu._eMiniGameMode = CommonDefine.MiniGameMode.MinigameRolltheBall;
		GameManager.Instance.ChangeGameMode(CommonDefine.GameMode.MiniGame);
		PhaseManager.Instance.ChangePhase(CommonDefine.Phase.Mainmenu);
	}

}
