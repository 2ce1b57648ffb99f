/*
 * Top bar for single and challenge play, driven by PanelGameTopBase hooks. OnPlayGame binds the
 * local player's panel, picks the clear score, decides which item slots may be used and hides item
 * buttons. In the new tutorial variant it also gates these by the account's game count.
 * OnPlayRound refreshes the score, plays the per-frame animation and shows tutorial hints. Update
 * keeps the score label and slider in step with the current player's total. Tutorial click
 * handlers are attached to the ball-change and item buttons only in the second-game tutorial, and
 * are removed on disable.
 */
using UnityEngine;

public class PanelGameTopSingle : PanelGameTopBase
{
    public UISprite[] ImageSkillIcon = new UISprite[2];
    public GameObject[] m_ObjSkillPos = new GameObject[2];
    public GameObject btnRankPopup = null;
    public PanelGameTopTutorial panelGameTopTutorial;
    public GameObject m_ObjClearRing;
    public GameObject m_ObjLastClearRing;
    public GameObject m_ObjTutorialHand;
    public GameObject m_ObjTutorialJumpMsg;
    public Animation m_AniThumb;
    public Transform m_tfThumb;
    public UISlider m_ScoreSlider;
    public Animation m_Animation;
    public PanelGameTopSinglePlayer panelGameTopSinglePlayer;


    public UILabel m_LBCurScore;
    public UILabel m_LBClearScore;

    public UILabel m_LabelSkillInfo;
    public GameObject m_ObjSkillInfo;
    private string[] m_strSkillDesc = new string[2];

    /// <summary>
    /// Target score shown beside the current one; the slider shows current divided by this value.
    /// </summary>
    private float m_fClearScore;
    /// <summary>
    /// Last total written by SetScore; Update compares against it so the label is rewritten only on
    /// change.
    /// </summary>
    private float m_fCurTotalScore;

    /// <summary>
    /// Set from outside; OnPlayRoundTutorial reads it to decide whether to show the jump-hurdle
    /// hint.
    /// </summary>
    public bool bIsJumpHurdle
    {
        set { m_bIsJumpHurdle = value; }
        get { return m_bIsJumpHurdle; }
    }

    private bool m_bIsJumpHurdle = false;
    /// <summary>
    /// True only during the second-game tutorial. SetTutorialBtn checks it so handlers are added
    /// and removed as a pair.
    /// </summary>
    private bool m_bIsTutorial = false;

    /// <summary>
    /// Thumb animation clip names used by EndTurnTweenPosition: the normal one, and a separate one
    /// for the last frame.
    /// </summary>
    private const string strTurnSingleTop = "TurnSingleTop";
    private const string strTurnSingleTopLastTurn = "TurnSingleTopLastTurn";

    protected override void OnAwake()
    {
        UIEventListener.Get(btnRankPopup).onClick = OnClickFunction;
    }

    private void Start()
    {
        if (panelGameTopTutorial != null)
        {
            panelGameTopTutorial.Stop();
        }
    }

    private void OnDisable()
    {
        // Detaches tutorial click handlers; this does nothing unless the tutorial was started.
        SetTutorialBtn(false);
    }

    protected override void OnPlayGame()
    {
        foreach (BowlingPlayer player in BowlingPlayerManager.Instance.AllPlayers)
        {
            if (player.IsMine == true)
            {
                panelGameTopSinglePlayer.Play(player);
            }
        }

        // The tutorial clear score is used only in the new tutorial variant, for a new install's
        // first Single-mode challenge. Every other case uses the weekly challenge score for the
        // current challenge ID.
        if (ABTestManager.Instance.GetTutorialNewVersion)
        {
            if (AccountManager.Instance.IsNewInstaller == true && AccountManager.Instance.ChallengeTutorialCount == 0 && GameManager.Instance.CurrentGameMode == CommonDefine.GameMode.Single)
            {
                m_fClearScore = ShardConfigInfo.Instance.TutorialChallengeClearScore;
            }
            else
            {
                m_fClearScore = WeeklyChallengeScore.Instance.GetWeeklyChallengeScore(GameManager.Instance.CurChallengeID);
            }
        }
        else
        {
            m_fClearScore = WeeklyChallengeScore.Instance.GetWeeklyChallengeScore(GameManager.Instance.CurChallengeID);
        }

        m_LBClearScore.text = m_fClearScore.ToString();
        m_LBCurScore.text = "0";

        // Items 0 and 1 are allowed except in offline games; 2 and 3 are always off here.
        // InitutorialChallenge may override these values below.
        bool bEnable = GameManager.Instance.CurrentGameMode != CommonDefine.GameMode.OffLineGame;
        m_canUseItem[0] = bEnable;
        m_canUseItem[1] = bEnable;
        m_canUseItem[2] = false;
        m_canUseItem[3] = false;

        if (BowlingPlayerManager.Instance.CurrentPlayer.IsMine == true)
        {
            // On the local player's turn, up to the first four item buttons are hidden.
            for (int i = 0; i < panelGameTopItemBtn.Length && i < 4; ++i)
                panelGameTopItemBtn[i].SetActive(false);
        }

        m_ObjTutorialHand.SetActive(false);
        m_ObjTutorialJumpMsg.SetActive(false);
        m_bIsJumpHurdle = false;

        m_ObjClearRing.SetActive(true);
        m_ObjLastClearRing.SetActive(false);

        m_bIsTutorial = false;

        if (ABTestManager.Instance.GetTutorialNewVersion)
        {
            InitutorialChallenge();
        }
    }

    protected override void OnStopGame()
    {
        panelGameTopSinglePlayer.Stop();
    }

    protected override void OnPlayRound()
    {
        SetScore(BowlingPlayerManager.Instance.CurrentPlayer.ScoreBoard.TotalScore);
        if (null != m_Animation)
        {
            // The clip is chosen by frame, for example frame 3 plays "SingleTopFrame3". Stop comes
            // first so the clip restarts.
            string strName = "SingleTopFrame" + BowlingPlayerManager.Instance.CurrentPlayer.CurrentFrame;
            m_Animation.Stop();
            m_Animation.Play(strName);
        }

        OnPlayRoundTutorial();

        if (ABTestManager.Instance.GetTutorialNewVersion)
        {
            OnPlayRoundTutorialChallenge(BowlingPlayerManager.Instance.CurrentPlayer.CurrentFrame);
        }
    }

    private void OnPlayRoundTutorial()
    {
        if (GameManager.Instance.CurrentGameMode == CommonDefine.GameMode.OffLineGame)
        {
            // Offline games show the hand hint only on frame 1.
            m_ObjTutorialHand.SetActive(BowlingPlayerManager.Instance.CurrentPlayer.CurrentFrame == 1 ? true : false);
        }
        else if (m_bIsJumpHurdle == true &&
                 AccountManager.Instance.IsNewInstaller == true &&
                 AccountManager.Instance.SingleJumpHurdleCount <= 0)
        {
            // The jump-hurdle hint is shown to new installs while SingleJumpHurdleCount is 0 or
            // less, and OnSingleJumpHurdleCount is called at the same moment.
            AccountManager.Instance.OnSingleJumpHurdleCount();
            m_ObjTutorialJumpMsg.SetActive(true);
            m_ObjTutorialHand.SetActive(true);
        }
    }

    protected override void OnRollBall()
    {
        // Rolling the ball clears every tutorial hint on this bar.
        m_ObjTutorialHand.SetActive(false);
        m_ObjTutorialJumpMsg.SetActive(false);

        if (panelGameTopTutorial != null)
        {
            panelGameTopTutorial.Stop();
        }
    }

    private void Update()
    {
        // Polls every frame, so scores changed outside OnPlayRound still reach the label and
        // slider.
        if (m_fCurTotalScore != BowlingPlayerManager.Instance.CurrentPlayer.ScoreBoard.TotalScore)
        {
            SetScore(BowlingPlayerManager.Instance.CurrentPlayer.ScoreBoard.TotalScore);
        }
    }

    private void SetScore(float nScore)
    {
        m_LBCurScore.text = nScore.ToString();
        if (null != m_ScoreSlider)
        {
            // For example, a clear score of 150 and a total of 75 give 0.5. A clear score of 0 or
            // less sets 0 instead of dividing by it.
            if (m_fClearScore > 0)
            {
                m_ScoreSlider.sliderValue = nScore / m_fClearScore;
            }
            else
            {
                m_ScoreSlider.sliderValue = 0;
            }
        }
        m_fCurTotalScore = nScore;
    }

    void OnClickFunction(GameObject go)
    {
        if (go == btnRankPopup)
        {
            PopupUI.Instance.OpenLeagueRank(PanelPopupLeagueRank.TapType.Single);
        }
    }

    /// <summary>
    /// Moves the shared skill tooltip to the given position while pressed, and hides it on release.
    /// </summary>
    void SetSkillInfo(bool isPressed, string strSkillDesc, Vector3 vtPos)
    {
        if (isPressed)
        {
            m_ObjSkillInfo.SetActive(true);
            m_ObjSkillInfo.transform.position = vtPos;
            m_LabelSkillInfo.text = strSkillDesc;
        }
        else
            m_ObjSkillInfo.SetActive(false);
    }

    public void OnShowSkillInfo1(bool isPressed)
    {
        SetSkillInfo(isPressed, m_strSkillDesc[0], m_ObjSkillPos[0].transform.position);
    }

    public void OnShowSkillInfo2(bool isPressed)
    {
        SetSkillInfo(isPressed, m_strSkillDesc[1], m_ObjSkillPos[1].transform.position);
    }

    public void EndTurnTweenPosition()
    {
        m_AniThumb.Stop();

        string strName = strTurnSingleTop;
        // On the last frame, the clear ring swaps for its last-frame version and the last-turn
        // clip plays.
        if (BowlingPlayerManager.Instance.CurrentPlayer.IsMaxFrame)
        {
            strName = strTurnSingleTopLastTurn;

            m_ObjClearRing.SetActive(false);
            m_ObjLastClearRing.SetActive(true);
        }

        m_AniThumb.Play(strName);
    }

    public Transform GetTransformThumb()
    {
        return m_tfThumb;
    }

    /// <summary>
    /// Gates buttons for new installs by game count. Before the beginner tutorial is cleared, or in
    /// game 1, the ball change button and items 0-2 are off. Game 2 starts the tutorial at
    /// MyProfile, attaches click handlers and reports to AdJustManager. Game 3 onward, like non-new
    /// installs, allows item 0 and allows item 1 per CanUseNogutterInMulti. A count of 0 after
    /// clearing matches no branch, so the values from OnPlayGame stay.
    /// </summary>
    private void InitutorialChallenge()
    {
        btnChangeBall.SetActive(false);
        m_ObjTutorialHand.SetActive(false);
        m_bIsTutorial = false;

        if (AccountManager.Instance.IsNewInstaller)
        {
            if (AccountManager.Instance.ClearBeginnerTutorial == false)
            {
                btnChangeBall.SetActive(false);
                m_canUseItem[0] = false;
                m_canUseItem[1] = false;
                m_canUseItem[2] = false;
            }
            else
            {
                int AllGamePlayCount = AccountManager.Instance.AllGamePlayCount;
                if (AllGamePlayCount == 1)
                {
                    btnChangeBall.SetActive(false);
                    m_canUseItem[0] = false;
                    m_canUseItem[1] = false;
                    m_canUseItem[2] = false;
                }
                else if (AllGamePlayCount == 2)
                {
                    m_bIsTutorial = true;
                    panelGameTopTutorial.Init();
                    SetTutorialBtn(true);
                    btnChangeBall.SetActive(false);
                    m_canUseItem[0] = false;
                    m_canUseItem[1] = false;
                    m_canUseItem[2] = false;
                    panelGameTopTutorial.SetTutorial(PanelGameTopTutorial.Type.MyProfile, 0);

                    AdJustManager.Instance.OmTutorial(AccountManager.Instance.AllGamePlayCount);
                }
                else if (AllGamePlayCount > 2)
                {
                    btnChangeBall.SetActive(true);
                    m_canUseItem[0] = true;
                    m_canUseItem[1] = ShardConfigInfo.Instance.CanUseNogutterInMulti;
                    m_canUseItem[2] = false;
                }
            }
        }
        else
        {
            m_canUseItem[0] = true;
            m_canUseItem[1] = ShardConfigInfo.Instance.CanUseNogutterInMulti;
            m_canUseItem[2] = false;
        }
    }

    private void SetTutorialBtn(bool bAdd)
    {
        if (m_bIsTutorial)
        {
            if (bAdd)
            {
                // Uses += so tutorial handlers run alongside the buttons' existing click handlers
                // instead of replacing them.
                UIEventListener.Get(btnChangeBall).onClick += OnClickTutorial;
                for (int i = 0; i < panelGameTopItemBtn.Length; ++i)
                {
                    UIEventListener.Get(panelGameTopItemBtn[i].btnUse).onClick += OnClickTutorial;
                }
            }
            else
            {
                UIEventListener.Get(btnChangeBall).onClick -= OnClickTutorial;
                for (int i = 0; i < panelGameTopItemBtn.Length; ++i)
                {
                    UIEventListener.Get(panelGameTopItemBtn[i].btnUse).onClick -= OnClickTutorial;
                }
            }
        }
    }

    private void OnClickTutorial(GameObject go)
    {
        // Maps the clicked button to the tutorial step it completes; the loop stops at the first
        // matching item button.
        if (btnChangeBall == go)
        {
            panelGameTopTutorial.OffTutorial(PanelGameTopTutorial.Type.Equipment);
        }
        else
        {
            for (int i = 0; i < panelGameTopItemBtn.Length; ++i)
            {
                if (go == panelGameTopItemBtn[i].btnUse)
                {
                    if (panelGameTopItemBtn[i].itemType == CommonDefine.InGameItem.SizeUp)
                    {
                        panelGameTopTutorial.OffTutorial(PanelGameTopTutorial.Type.SizeUp);
                    }
                    else if (panelGameTopItemBtn[i].itemType == CommonDefine.InGameItem.NoGutter)
                    {
                        panelGameTopTutorial.OffTutorial(PanelGameTopTutorial.Type.NoGutter);
                    }
                    break;
                }
            }
        }
    }

    private void PlayTutorialEffect(GameObject pObj, PanelGameTopTutorial.Type eType, string strAniName)
    {
        float fTime = 0.0f;

        // Only in round 0 does the button's animation play; its clip length then delays the
        // tutorial prompt. Later rounds prompt with no delay.
        if (BowlingPlayerManager.Instance.CurrentPlayer.ScoreBoard.CurrentRound == 0)
        {
            Animation ani = pObj.GetComponent<Animation>();
            ani.Play();
            fTime = ani.GetClip(strAniName).length;
        }

        panelGameTopTutorial.SetTutorial(eType, fTime);
    }

    private void OnPlayRoundTutorialChallenge(int nCurrentFrame)
    {
        // Each round first resets the tutorial state: the hand is hidden, the tutorial is stopped
        // and the ball change button is shown. The hiding rules below then apply per game count.
        m_ObjTutorialHand.SetActive(false);

        panelGameTopTutorial.Stop();
        btnChangeBall.SetActive(true);

        int AllGamePlayCount = AccountManager.Instance.AllGamePlayCount;

        if (BowlingPlayerManager.Instance.CurrentPlayer.IsMine)
        {
            if (AllGamePlayCount <= 5)
            {
                // During the first five games, the hand shows on frames 1-3 of the local player's
                // turns.
                m_ObjTutorialHand.SetActive((nCurrentFrame <= 3 ? true : false));
            }

            if (AllGamePlayCount == 1)
            {
                btnChangeBall.SetActive(false);
            }
            else if (AllGamePlayCount == 2)
            {
                //3프레임
                if (nCurrentFrame < 3)
                {
                    btnChangeBall.SetActive(false);
                }
                else if (nCurrentFrame == 3)
                {
                    // Game 2, frame 3: the ball change button returns and is highlighted with the
                    // Equipment step.
                    btnChangeBall.SetActive(true);
                    PlayTutorialEffect(btnChangeBall, PanelGameTopTutorial.Type.Equipment, "ItemTutorial");
                }
                //4프레임
                else if (nCurrentFrame == 4)
                {
                    // Game 2, frame 4: item slot 0 is shown and highlighted as the SizeUp step.
                    btnChangeBall.SetActive(true);
                    panelGameTopItemBtn[0].SetActive(true);
                    panelGameTopItemBtn[0].Play();
                    PlayTutorialEffect(panelGameTopItemBtn[0].gameObject, PanelGameTopTutorial.Type.SizeUp, "ItemTutorial01");
                }
                //5프레임
                else if (nCurrentFrame == 5)
                {
                    btnChangeBall.SetActive(true);
                    panelGameTopTutorial.SetTutorial(PanelGameTopTutorial.Type.NoGutter, 0);
                    panelGameTopItemBtn[0].SetActive(true);
                    panelGameTopItemBtn[0].Play();
                    // Game 2, frame 5: items 0 and 1 become usable, and item 1 is highlighted as
                    // the NoGutter step.
                    m_canUseItem[0] = true;
                    m_canUseItem[1] = true;
                    panelGameTopItemBtn[1].SetActive(true);
                    panelGameTopItemBtn[1].Play();

                    PlayTutorialEffect(panelGameTopItemBtn[1].gameObject, PanelGameTopTutorial.Type.NoGutter, "ItemTutorial01");
                }
            }
        }

        else
        {
            // On opponent turns the ball change button stays hidden in game 1, and in game 2
            // before frame 3.
            if (AllGamePlayCount == 1)
            {
                btnChangeBall.SetActive(false);
            }
            else if (AllGamePlayCount == 2)
            {
                if (nCurrentFrame < 3)
                {
                    btnChangeBall.SetActive(false);
                }
            }
        }
    }
}
