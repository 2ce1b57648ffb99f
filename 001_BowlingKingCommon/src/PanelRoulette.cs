/*
 * Runs a ten-slice prize wheel through ready, spin and result states, building the slices from the
 * roulette reward table and showing up to four featured ball rewards. The caller gives PlayReady a
 * callback that the spin and auto-spin buttons invoke with a spin count, then calls PlaySpin,
 * which starts the wheel and sends the start request; the reply arrives through RouletteAck.
 * PlayLoop spins until two seconds have passed and the reply is in, eases the wheel to angle zero,
 * where slice 0 holds the server's reward, and fires the result callback. PlayResult then shows
 * that reward and fires the end callback two seconds later.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 돌림판 UI
/// </summary>
public class PanelRoulette : UIPopupPanel
{
	private enum RewardClip
	{
		Chip,
		Ticket,
		Item
	}
	
	[Serializable]
	public class EffectObject
	{
		public GameObject gameObject;
		public Animation animationObject;
		public string[] stateAnimations;
		public bool[] stateActive;
	}

	/// <summary>
	/// Each slot pairs an icon with the root under which UpdateBallReward parents that ball's
	/// effect.
	/// </summary>
	[Serializable]
	public class RewardBallObject
	{
		public UITexture texBall;
		public GameObject particleRoot;
	}

	/// <summary>
	/// Each effect's stateActive and stateAnimations arrays are indexed by the integer value of
	/// PhaseMinigameRullet.State, so each needs an entry for every state Play is called with.
	/// </summary>
	public EffectObject[] effectObjects;
	/// <summary>
	/// UpdateBallReward fills up to the first four slots, so this needs at least as many entries as
	/// the smaller of four and the number of ball rewards.
	/// </summary>
	public RewardBallObject[] rewardBall;
	/// <summary>
	/// The PieceParent created in OnIn is attached under this object, and the slices hang off
	/// PieceParent, so rotating PieceParent spins the whole wheel.
	/// </summary>
	public GameObject goPanelPiece;
	/// <summary>
	/// Template cloned for every slice; it is hidden on the first OnIn, so MakePiece has to
	/// activate each clone.
	/// </summary>
	public GameObject originalPiece;
	public GameObject btnClose;
	public GameObject btnSpin;
	public GameObject goBtnGloss;
    public GameObject goBtnSpinNormalBack;
    public GameObject goBtnSpinResultBack;
    public UILabel labelSpinCost;
    public GameObject btnAutoSpin;
    public UILabel labelAutoSpinCost;
    public UILabel labelAutoSpinBalloon;

    public PanelRouletteResultReward panelResultReward;
    public GameObject goResultReward;

	[Header("Sound")]
	public AudioClip				spinAudioClip;
	public AudioClip				loopAudioClip;
	public AudioClip				stopAudioClip;

	/// <summary>
	/// Degrees per second the wheel turns in PlayLoop; at 60 frames per second that is about 11.7
	/// degrees a frame.
	/// </summary>
	private const int FastSpinSpeed = 700;
    private const int MaxAutoSpinCount = 10;

    public delegate void VoidDelegate();
    public delegate void VoidDelegateInt(int int_arg );


    private PhaseMinigameRullet.State m_state = PhaseMinigameRullet.State.Ready;
	private List<GameObject> m_listPiece = new List<GameObject>();
	private List<GameObject> m_listRewardBallEffect = new List<GameObject>();
	private Transform m_pieceParent = null;
	/// <summary>
	/// Cleared by PlaySpin and set by RouletteAck; PlayLoop does not start slowing down until it is
	/// true.
	/// </summary>
	private bool m_isRecvAck = false;
	private float m_loopStartTime_sec;
	private int m_spinSpeed;
	private float m_prevAngle_sin;
	private BKNetworkFrameworkCS.CReward m_reward = null;
	private GameObject m_winPiece = null;
	/// <summary>
	/// Starts at -1 so the first OnUpdate refreshes the cost labels; InitSpinInfoData resets it to
	/// force another refresh.
	/// </summary>
	private long m_lastCash = -1;
	public Color colorGet = new Color(150 / 255.0f, 130 / 255.0f, 130 / 255.0f);

    /// <summary>
    /// Spins left in an auto run: set by the auto-spin button, lowered by one on each
    /// UpdateSpinInfo call while positive, and -1 before any auto run. While it is positive,
    /// OnUpdate stops refreshing on cash changes so the countdown stays on the labels.
    /// </summary>
    int currentPlayCount = -1;

	/// <summary>
	/// Set by the caller: the spin callback gets the spin count from the buttons, the result
	/// callback fires when the wheel stops, and the end callback fires two seconds into the result
	/// display.
	/// </summary>
	private VoidDelegateInt m_playSpinDelegate = null;
    private VoidDelegate m_resultDelegate = null;
    private VoidDelegate m_resultEndDelegate = null;

    
    private void Awake()
    {
        // Both buttons share one handler, which tells them apart by the clicked object.
        UIEventListener.Get(btnSpin).onClick = OnClickFunction;
        UIEventListener.Get(btnAutoSpin).onClick = OnClickFunction;
    }

    /// <summary>
    /// The template is hidden and PieceParent is created only on the first call; every call then
    /// rebuilds the featured balls and the slices, with OnOut and ClearPiece removing the previous
    /// set.
    /// </summary>
    protected override void OnIn(bool isFirstCall)
    {
        if (isFirstCall == true)
        {
            // 조각 오리지널 숨김
            if (originalPiece != null)
            {
                originalPiece.SetActive(false);
            }

            m_pieceParent = new GameObject("PieceParent").transform;
            Utility.SetParentSaveChildLocalTranform(goPanelPiece.transform, m_pieceParent);
        }

		UpdateBallReward();
        UpdateBallRoulettePiece();
    }

    /// <summary>
    /// Destroys the ball effects UpdateBallReward instantiated, so the next OnIn does not stack a
    /// second set under the particle roots.
    /// </summary>
    protected override void OnOut()
    {
		foreach (var obj in m_listRewardBallEffect)
		{
			GameObject.DestroyImmediate(obj);
		}
		m_listRewardBallEffect.Clear();
    }

    protected override void OnUpdate()
    {
		// 플레이 전이면
		if (currentPlayCount <= 0 && m_lastCash != AccountManager.Instance.Cash)
		{
			m_lastCash = AccountManager.Instance.Cash;
			UpdateSpinInfo();
		}
    }

	public void InitSpinInfoData()
	{
		currentPlayCount = -1;
		m_lastCash = -1;
	}

    /// <summary>
    /// Each call refreshes the labels, which also counts an auto run down by one, and puts the
    /// buttons back in their ready look; the Ready state also closes the touch block PlaySpin
    /// opened.
    /// </summary>
    public void PlayReady(VoidDelegateInt playSpinDelegate)
    {
        m_playSpinDelegate = playSpinDelegate;
        UpdateSpinInfo();
        Play(PhaseMinigameRullet.State.Ready);
    }

    /// <summary>
    /// Blocks touches for the whole spin and clears the reply flag before the loop starts, so
    /// PlayLoop waits for this request's reply and not the previous one's. The loop sound plays
    /// until PlayLoop stops it.
    /// </summary>
    public void PlaySpin(VoidDelegate resultDelegate, int nAutoCount)
    {
        m_resultDelegate = resultDelegate;

		AudioManager.Instance.PlayAudioClip(spinAudioClip, AudioType.Effect);
		AudioManager.Instance.PlayAudioClip(loopAudioClip, true , AudioType.Effect);
        PopupUI.Instance.OpenTouchDefence(0);
        m_isRecvAck = false;
        Play(PhaseMinigameRullet.State.Spin);

		int type = 1;
        BKNetwork.Instance.ReqeuestRouletteStart(type ,nAutoCount);
    }

    /// <summary>
    /// Shows m_reward, so RouletteAck must already have run; WaitResult fires the end callback two
    /// seconds later.
    /// </summary>
    public void PlayResult(VoidDelegate resultEndDelegate)
    {
        m_resultEndDelegate = resultEndDelegate;
        Play(PhaseMinigameRullet.State.Result);

        StartCoroutine(WaitResult());
    }

    /// <summary>
    /// Slices 1 to 9 get fresh random rewards from the table, replacing what
    /// UpdateBallRoulettePiece set. Slice 0 gets the server's reward because the wheel always comes
    /// to rest at angle zero, where slice 0 sits unrotated.
    /// </summary>
    public void RouletteAck(BKNetworkFrameworkCS.RouletteResultType resultType, BKNetworkFrameworkCS.CReward rewardInfo)
    {
        eRouletteType eRouletteType = eRouletteType.Ball;

        m_isRecvAck = true;
        m_reward = rewardInfo;

        for (int i = 1; i < m_listPiece.Count; ++i)
        {
            if (m_listPiece[i] != null)
            {
                var panel = m_listPiece[i].GetComponent<PanelRoulettePiece>();
                panel.SetReward(RouletteInfoManager.Instance.GetRandomRewardInfo(eRouletteType));
            }
        }

        // 당첨 조각은(워너비 아님)
        if (m_winPiece != null)
        {
            var panel = m_winPiece.GetComponent<PanelRoulettePiece>();
            panel.SetReward(m_reward);
        }
    }

	/// <summary>
	/// Fills featured slots 0 to 3, in shuffled order, with a ball icon and its effect. A null
	/// reward or an unknown ball still uses up its slot index and leaves that slot as it was.
	/// Example: with six ball rewards, four random ones are shown.
	/// </summary>
	private void UpdateBallReward()
	{
		// A new list is passed because ShuffleList empties the list it is given.
		List<BKNetworkFrameworkCS.CReward> rewardList = new List<BKNetworkFrameworkCS.CReward>(
				RouletteInfoManager.Instance.GetRewardInfos(eRouletteType.Ball, BKNetworkFrameworkCS.RewardType.Ball)
			);

		var list = ShuffleList(rewardList);
		for (int i = 0; i < list.Count && i < 4; ++i)
		{
			if (list[i] == null)
			{
				continue;
			}

			BallInfo ballInfo = EquipmentInfoManager.Instance.GetBallInfo(list[i].Key);
			if (ballInfo != null && rewardBall[i] != null)
			{
				if (rewardBall[i].texBall != null)
				{
					rewardBall[i].texBall.mainTexture = DownloadAssetManager.Instance.GetAsset<Texture>(
						"Ball",
						AssetBundleDefine.BallIconAssetBundleName(ballInfo.assetId)
					);
				}
			}

			if (ballInfo == null)
			{
				continue;
			}

			GameObject BallEffectTemplate = DownloadAssetManager.Instance.GetAsset<GameObject>(
				"Ball",
				AssetBundleDefine.BallIconEffectAssetBundleName(ballInfo.assetId)
			);
			if (BallEffectTemplate != null)
			{
				var eff = GameObject.Instantiate(BallEffectTemplate);
				// Every effect is tracked in m_listRewardBallEffect so OnOut can destroy it.
				Utility.SetParentSaveChildLocalTranform(rewardBall[i].particleRoot.transform, eff.transform);

				if (eff != null)
				{
					eff.SetActive(true);
				}
				if (m_listRewardBallEffect != null)
				{
					m_listRewardBallEffect.Add(eff);
				}
			}
		}
	}

	/// <summary>
	/// Builds a random order by moving a random element of pList into the result again and again,
	/// which leaves pList empty; null gives an empty list. Example: [A,B,C] with draws 1, 1, 0
	/// gives [B,C,A].
	/// </summary>
	private List<BKNetworkFrameworkCS.CReward> ShuffleList(List<BKNetworkFrameworkCS.CReward> pList)
	{
		List<BKNetworkFrameworkCS.CReward> ReturnList = new List<BKNetworkFrameworkCS.CReward>();
		System.Random Rand = new System.Random();
		int nCount = 0;

		if (pList != null)
		{
			while (pList.Count > 0)
			{
				nCount = Rand.Next(0, pList.Count);
				ReturnList.Add(pList[nCount]);
				pList.RemoveAt(nCount);
			}
		}
		return ReturnList;
	}

    /// <summary>
    /// Rebuilds all ten slices. The wheel is first set back to zero so each new slice's turn is
    /// measured from the rest position.
    /// </summary>
    private void UpdateBallRoulettePiece()
    {
        if (m_pieceParent == null)
        {
            return;
        }

        m_pieceParent.eulerAngles = Vector3.zero;

        ClearPiece();
        
        // True only when every non-null ball reward is already owned; the loop stops at the first
        // ball that is not owned.
        bool bAllGet = true;
		List<BKNetworkFrameworkCS.CReward> gottenListReward = new List<BKNetworkFrameworkCS.CReward>(
			RouletteInfoManager.Instance.GetRewardInfos(eRouletteType.Ball, BKNetworkFrameworkCS.RewardType.Ball)
		);

		foreach (var reward in gottenListReward)
		{
			if (reward == null)
			{
				continue;
			}

			if (EquipmentManager.Instance.IsMyBall(reward.Key) == false)
			{
				bAllGet = false;
				break;
			}
		}

        BKNetworkFrameworkCS.CReward[] allRewardInfos = RouletteInfoManager.Instance.GetRewardInfos(eRouletteType.Ball);
        List<BKNetworkFrameworkCS.CReward> listReward = new List<BKNetworkFrameworkCS.CReward>(allRewardInfos);

        for (int i = 0; i < 10; ++i)
        {
            BKNetworkFrameworkCS.CReward reward = null;
            int nCount = 0;
			if (gottenListReward == null)
			{
				continue;
			}

			// If any ball is not owned, slice 4 is drawn from the ball rewards. Every other slice,
			// and slice 4 when all balls are owned, is drawn without replacement from the full
			// table, so that table needs at least ten entries, or nine when slice 4 comes from the
			// balls.
			if (i == 4 && bAllGet == false)
            {
                nCount = UnityEngine.Random.Range(0, gottenListReward.Count);
                reward = gottenListReward[nCount];
				gottenListReward.RemoveAt(nCount);
            }
            else
            {
                nCount = UnityEngine.Random.Range(0, listReward.Count);
                reward = listReward[nCount];
                listReward.RemoveAt(nCount);
            }
            MakePiece(reward, i);
        }
    }

    private void UpdateBallRewardState()
    {
        BKNetworkFrameworkCS.CReward[] rewardInfos = RouletteInfoManager.Instance.GetRewardInfos(eRouletteType.Ball, BKNetworkFrameworkCS.RewardType.Ball);
        if (rewardInfos != null)
        {
            for (int i = 0; i < rewardInfos.Length && i < 4; ++i)
            {
                BallInfo ballInfo = EquipmentInfoManager.Instance.GetBallInfo(rewardInfos[i].Key);
                if (ballInfo != null)
                {
                    if (EquipmentManager.Instance.IsMyBall(ballInfo.id) == true)
                    {
						rewardBall[i].texBall.color = Color.white;
                    }
                    else
                    {
						rewardBall[i].texBall.color = colorGet;
                    }
                }
            }
        }
    }

    private void UpdateSpinInfo()
    {
        int cost = ShardConfigInfo.Instance.RouletteCost;

		// 단차 비용
		// 비용 표시는 10 단위로 자르지 않고 원짜리 부터 표시하도록 변경
		labelSpinCost.text = string.Format("{0}", cost);

		// 자동 차기
		int autoFactor = (int)(AccountManager.Instance.Cash / RouletteInfoManager.Instance.NeedCash);
		autoFactor = Mathf.Min(autoFactor, MaxAutoSpinCount);
		if(autoFactor == 0)
		{
			autoFactor = MaxAutoSpinCount;
		}
		if (labelAutoSpinCost != null)
		{
            labelAutoSpinCost.text = string.Format("{0}", autoFactor * cost);
		}
		// During an auto run each call lowers the remaining count and shows its cost instead; for
		// example, 3 remaining becomes 2 and, at cost 300, a label of 600.
		if (currentPlayCount > 0)
		{
			--currentPlayCount;
			if (labelAutoSpinCost != null)
			{
				labelAutoSpinCost.text = string.Format("{0}", currentPlayCount * cost);
			}
            if (labelAutoSpinBalloon != null)
            {
                labelAutoSpinBalloon.text = Localization.Get("PanelRoulette_LabelAutoSpin", currentPlayCount);
            }
        }
        else
        {
            if (labelAutoSpinBalloon != null)
            {
                labelAutoSpinBalloon.text = Localization.Get("PanelRoulette_LabelAutoSpin", autoFactor);
            }
        }
    }

    /// <summary>
    /// Sets the button and result visuals for the state, then applies each effect's setting for
    /// that state. Spin starts PlayLoop only on an active object, because Unity cannot start a
    /// coroutine on an inactive one; in that case the wheel stays still and the result callback
    /// never fires.
    /// </summary>
    private void Play(PhaseMinigameRullet.State state)
    {
        m_state = state;
        switch (m_state)
        {
            case PhaseMinigameRullet.State.Ready:
                PopupUI.Instance.CloseTouchDefence();

                if (goBtnGloss != null)
                {
                    goBtnGloss.SetActive(true);
                }

                if (goBtnSpinNormalBack != null)
                {
                    goBtnSpinNormalBack.SetActive(true);
                }

                if (goBtnSpinResultBack != null)
                {
                    goBtnSpinResultBack.SetActive(false);
                }

                if (goResultReward != null)
                {
                    goResultReward.SetActive(false);
                }

                break;

            case PhaseMinigameRullet.State.Spin:
                if (gameObject.activeSelf == true)
                {
                    StartCoroutine(PlayLoop());
                }
                break;

            case PhaseMinigameRullet.State.Result:
                if (panelResultReward != null)
                {
                    panelResultReward.Play(m_reward);
                }

                if (goBtnGloss != null)
                {
                    goBtnGloss.SetActive(false);
                }

                if (goBtnSpinNormalBack != null)
                {
                    goBtnSpinNormalBack.SetActive(false);
                }

                if (goBtnSpinResultBack != null)
                {
                    goBtnSpinResultBack.SetActive(true);
                }

                if (goResultReward != null)
                {
                    goResultReward.SetActive(true);
                }
                break;
        }

        foreach (EffectObject effectObject in effectObjects)
        {
            PlayEffect(state, effectObject);
        }
    }

    private IEnumerator PlayLoop()
    {
        m_loopStartTime_sec = TimeHelper.time;
        m_spinSpeed = FastSpinSpeed;
        if (m_pieceParent != null)
        {
            // First phase: full speed for at least two seconds and until RouletteAck sets the
            // flag. z falls each frame, and Unity reports it between 0 and 360.
            while (TimeHelper.time - m_loopStartTime_sec < 2.0f || m_isRecvAck == false)
            {
                m_pieceParent.eulerAngles = new Vector3(0, 0, m_pieceParent.eulerAngles.z - TimeHelper.updateDeltaTime * m_spinSpeed);
                yield return null;
            }

            // Second phase: keep spinning until the sine goes from negative to positive. With z
            // falling this happens as the angle drops past 180, e.g. 185 to 173; passing 0 goes
            // from 10 to 358, positive to negative, and does not stop the wheel.
            m_prevAngle_sin = Mathf.Sin(m_pieceParent.eulerAngles.z * Mathf.Deg2Rad);
            while (true)
            {
                m_pieceParent.eulerAngles = new Vector3(0, 0, m_pieceParent.eulerAngles.z - TimeHelper.updateDeltaTime * m_spinSpeed);
                float curAngle_sin = Mathf.Sin(m_pieceParent.eulerAngles.z * Mathf.Deg2Rad);
                if (m_prevAngle_sin < 0 && curAngle_sin > 0)
                    break;

                m_prevAngle_sin = curAngle_sin;
                yield return null;
            }

			AudioManager.Instance.StopAudioClip(loopAudioClip);
			AudioManager.Instance.PlayAudioClip(stopAudioClip, AudioType.Effect);

            // Third phase: ease from the stopping angle, just under 180, down to 0. lerpT grows by
            // the frame time each frame, so this takes about one second.
            float curAngle_deg = m_pieceParent.eulerAngles.z;
            float lerpT = TimeHelper.updateDeltaTime;
            while (lerpT < 1.0f)
            {
                m_pieceParent.eulerAngles = new Vector3(0, 0, easeOutBack(curAngle_deg, 0.0f, lerpT));
                lerpT += TimeHelper.updateDeltaTime;
                yield return null;
            }

            // Setting exactly 0 removes any overshoot and leftover from the last eased step, which
            // puts slice 0 at rest.
            m_pieceParent.eulerAngles = new Vector3(0, 0, 0);
        }

        // Also reached at once when there is no PieceParent, so the result callback still fires.
        if (m_resultDelegate!= null)
        {
            m_resultDelegate();
        }
    }

    /// <summary>
    /// Eases from start to end as value goes from 0 to 1, overshooting end slightly before it
    /// settles; s sets the overshoot. Example with start 175 and end 0: value 0 gives 175, 0.9
    /// gives about -0.61, and 1 gives 0.
    /// </summary>
    private float easeOutBack(float start, float end, float value)
    {
        float s = 0.5f;
        end -= start;
        value = value / 1f - 1;
        return end * (value * value * ((s + 1) * value + s) + 1) + start;
    }

    /// <summary>
    /// Two one-second waits on scaled time, so the end callback fires two seconds after PlayResult.
    /// </summary>
    IEnumerator WaitResult()
    {
        yield return new WaitForSeconds(1.0f);

        yield return new WaitForSeconds(1.0f);

        if (m_resultEndDelegate != null)
        {
            m_resultEndDelegate();
        }
    }

    /// <summary>
    /// The state's integer value indexes both arrays. For an active state the object is shown and,
    /// if a name is set, that animation is stopped and played again from the start; for an inactive
    /// state the object is hidden.
    /// </summary>
    private void PlayEffect(PhaseMinigameRullet.State state, EffectObject effectObject)
    {
        int nState = (int)state;
        if (effectObject != null)
        {
            if (effectObject.stateActive[nState])
            {
                effectObject.gameObject.SetActive(true);

                if (effectObject.animationObject != null)
                {
                    string nameAnimation = string.Empty;
                    if (string.IsNullOrEmpty(effectObject.stateAnimations[nState]) == false)
                    {
                        nameAnimation = effectObject.stateAnimations[nState];
                    }

                    if (string.IsNullOrEmpty(nameAnimation) == false)
                    {
                        effectObject.animationObject.Stop();
                        effectObject.animationObject.Play(nameAnimation);
                    }
                }
            }
            else
            {
                effectObject.gameObject.SetActive(false);
            }
        }
    }

    /// <summary>
    /// DestroyImmediate removes the old slices within this call, before the new ones are made; the
    /// winner reference goes with them.
    /// </summary>
    private void ClearPiece()
    {
        foreach (var obj in m_listPiece)
        {
            GameObject.DestroyImmediate(obj);
        }
		if (m_listPiece != null)
		{
			m_listPiece.Clear();
		}
        m_winPiece = null;
    }

    /// <summary>
    /// Clones the hidden template under PieceParent. The slice's Play sets its background and turns
    /// it 36 degrees per number, so slices 0 to 9 fill the circle. The clone is activated because
    /// the template is inactive, and slice 0 is kept as the winner that RouletteAck fills.
    /// </summary>
    private void MakePiece(BKNetworkFrameworkCS.CReward reward, int number)
    {
		GameObject goPiece = Instantiate(originalPiece);

        PanelRoulettePiece panelPiece = goPiece.GetComponent<PanelRoulettePiece>();

		Utility.SetParentSaveChildLocalTranform(m_pieceParent.transform, goPiece.transform);

        if (panelPiece != null)
        {
            panelPiece.Play(reward, number);
        }

        if (goPiece != null)
        {
            goPiece.SetActive(true);
        }

        if (m_listPiece != null)
        {
            m_listPiece.Add(goPiece);
        }

        if (number == 0)
        {
            m_winPiece = goPiece;
        }
    }


    private void OnClickFunction(GameObject go)
    {
        // A single spin passes 1 and leaves the auto count unchanged.
        if (go == btnSpin)
        {
            if (m_playSpinDelegate != null)
            {
                m_playSpinDelegate(1);
            }
        }
        else if (go == btnAutoSpin && m_playSpinDelegate != null)
        {
            // The auto count is what the cash buys, capped at ten, and the countdown starts from
            // it; unlike the label in UpdateSpinInfo, zero stays zero here.
            int autoFactor = (int)(AccountManager.Instance.Cash / RouletteInfoManager.Instance.NeedCash);
            autoFactor = Mathf.Min(autoFactor, MaxAutoSpinCount);
            currentPlayCount = autoFactor;
            m_playSpinDelegate(autoFactor);
        }
    }
}
