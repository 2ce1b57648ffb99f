/*
 * Drives the top bar of the in-game HUD: both player panels, the item buttons, the chip or
 * tournament round labels, the pin info and the guided tutorial for a new player's first games.
 * The base class calls OnPlayGame when a game starts and OnPlayRound at each round. OnPlayGame
 * hides the item buttons and clears the tutorial flag, then, unless the game is quickfire, picks
 * one of two tutorial setups by an A/B test flag. Each setup fills m_canUseItem and either enters
 * a guided branch or falls back to SetTopUI. OnPlayRound then runs the per-frame tutorial step
 * that matches the same flag, keyed on AllGamePlayCount and the current frame. Tutorial click
 * handlers are attached only while m_bIsTutorial is set and are detached in OnDisable.
 */
using System;
using UnityEngine;

public class PanelGameTop : PanelGameTopBase
{
    public GameObject m_ObjTutorialHand;

    public PanelGameTopPlayer panelGameTopPlayerMy;
    public PanelGameTopPlayer panelGameTopPlayerRival;
    public PanelGameTopTutorial panelGameTopTutorial;
    public PanelGameTopMission panelGameTopMission;

    public GameObject m_ObjExtraRound;
    public GameObject m_ObjRound;				// 토너먼트 라운드 표시

    public GameObject m_ObjChip;				// 칩
    public GameObject m_ObjPinInfo;			// 핀 정보
    public GameObject m_ObjTrickShotPinInfo;
    public GameObject m_ObjPinInfo100;			// 100핀 표시
    public UILabel labelChip;
    public UILabel labelRound;					// 토너먼트 라운드
    public UILabel labelExtraRound;			// 추가 라운드
    public GameObject bonusChipEffectObject;

    /// <summary>
    /// Set only inside the guided branches of the two tutorial setups and cleared at each
    /// OnPlayGame; SetTutorialBtn does nothing while it is false, so handlers are added and removed
    /// only in the tutorial state.
    /// </summary>
    private bool m_bIsTutorial = false;

    private string[] m_strSkillDesc = new string[2];

	/// <summary>
	/// Stops the tutorial panel once at start-up, if one is assigned.
	/// </summary>
	private void Start()
	{
		if(panelGameTopTutorial != null)
		{
			panelGameTopTutorial.Stop();
		}
	}

    /// <summary>
    /// Runs the normal round setup first, so the item buttons and turn state are refreshed, then
    /// hides the chip and tournament round markers and shows the extra-round counter instead.
    /// </summary>
    public override void OnPlayExtraRound()
    {
        this.PlayRound();

        m_ObjChip.SetActive(false);
        if (null != m_ObjRound)
        {
            this.m_ObjRound.SetActive(false);
        }
        if (null != m_ObjExtraRound)
        {
            this.m_ObjExtraRound.SetActive(true);
        }

        // ExtraRoundCount is cast to int before formatting; for example, 1 of a maximum of 3 shows
        // "1/3".
        this.labelExtraRound.text = string.Format("{0}/{1}", (int)BowlingGameSystem.Instance.ExtraRoundCount, BowlingGameSystem.Instance.MaxExtraRoundCount);
    }
    
    public override void StopPlayer()
    {
        panelGameTopPlayerMy.StopPlayer();
        panelGameTopPlayerRival.StopPlayer();
    }

    /// <summary>
    /// Both panels are told about the turn change, so each one can update its own highlight from
    /// the shared player state.
    /// </summary>
    void UpdatePlayer()
    {
        panelGameTopPlayerMy.ChangeTurn();
        panelGameTopPlayerRival.ChangeTurn();
    }

    /// <summary>
    /// Formats CurrentGameWinChip with NumberToString and, if the text has a decimal point, keeps
    /// the first digit after the point and the final character, dropping any digits in between.
    /// </summary>
    string GetChipText()
    {
        long balancedValue = BowlingGameSystem.Instance.CurrentGameWinChip;
        string nBalance = CommonDefine.NumberToString(balancedValue);

        int index = nBalance.IndexOf('.');
        if (index != -1)
        {
            // length counts the characters after the first decimal digit; for "1.234K", index 1
            // gives length 6-1-2=3, so Remove(3, 2) leaves "1.2K". With only one character after
            // that digit, as in "1.2K", nothing is removed.
            int length = nBalance.Length - index - 2;
            if (length > 1)
            {
                nBalance = nBalance.Remove(index + 2, length - 1);
            }
        }
        return nBalance;
    }

    /// <summary>
    /// Quarter and SemiFinal have their own labels; every other round type, including any
    /// unexpected value, shows the Final label.
    /// </summary>
    void SetRoundText()
    {
        switch (TournamentManager.Instance.CurRoundType)
        {
            case BKNetworkFrameworkCS.ETOURNAMENT_MATCH_TYPE.Quarter:
                this.labelRound.text = Localization.Get("PanelGameTop_Quarter");
                break;
            case BKNetworkFrameworkCS.ETOURNAMENT_MATCH_TYPE.SemiFinal:
                this.labelRound.text = Localization.Get("PanelGameTop_Semi");
                break;
            default:
                this.labelRound.text = Localization.Get("PanelGameTop_Final");
                break;
        }
    }

    #region PanelGameTopBase

    protected override void OnPlayGame()
    {
        {
            // Each player goes to the "my" panel if IsMine and to the rival panel otherwise; if
            // several players are not the local one, the last of them ends up in the rival panel.
            BowlingPlayer[] players = BowlingPlayerManager.Instance.AllPlayers;
            foreach (BowlingPlayer pl in players)
            {
                if (pl.IsMine)
                {
                    panelGameTopPlayerMy.Play(pl);
                }
                else
                {
                    panelGameTopPlayerRival.Play(pl);
                }
            }
        }

        bonusChipEffectObject.SetActive(BowlingGameSystem.Instance.HasCurrentGameBonus);

        // Hides at most the first four item buttons, matching the four slots of m_canUseItem;
        // PlayRound later shows again only the slots marked usable.
        for (int i = 0; i < this.panelGameTopItemBtn.Length && i < 4; ++i)
        {
            this.panelGameTopItemBtn[i].SetActive(false);
        }
        // Reset before the tutorial setup, which sets it again only in its guided branch.
        m_bIsTutorial = false;
        // Quickfire games skip both tutorial setups, so this method leaves m_canUseItem and the
        // chip and round labels as they were.
        if (GameManager.Instance.IsQuickfire() == false)
        {
            if (ABTestManager.Instance.GetTutorialNewVersion)
            {
                InitutorialChallenge();
            }
            else
            {
                InitTutorialOneOnOne();
            }
        }


        // Trick-shot games show only the trick-shot pin info; other games show either the normal
        // or the 100-pin info, never both.
        if (GameManager.Instance.IsTrickShot())
        {
            if (m_ObjPinInfo != null)
                m_ObjPinInfo.SetActive(false);

            if (m_ObjPinInfo100 != null)
                m_ObjPinInfo100.SetActive(false);

            if (m_ObjTrickShotPinInfo != null)
                m_ObjTrickShotPinInfo.SetActive(true);
        }
        else
        {
            if (m_ObjTrickShotPinInfo != null)
                m_ObjTrickShotPinInfo.SetActive(false);

            bool is100Pin = GameManager.Instance.IsMatchingPin100();

            if (m_ObjPinInfo != null)
                m_ObjPinInfo.SetActive(!is100Pin);

            if (m_ObjPinInfo100 != null)
                m_ObjPinInfo100.SetActive(is100Pin);
        }

    }

    protected override void OnStopGame()
    {
        panelGameTopPlayerMy.Stop();
        panelGameTopPlayerRival.Stop();
    }

    /// <summary>
    /// Called from PlayRound after the item buttons are set from m_canUseItem, so the tutorial step
    /// can override those choices for the current round.
    /// </summary>
    protected override void OnPlayRound()
    {
        UpdatePlayer();

        if (GameManager.Instance.IsQuickfire() == false)
        {
            if (ABTestManager.Instance.GetTutorialNewVersion)
            {
                // The step is chosen by the same A/B flag used in OnPlayGame, keeping each round's
                // step consistent with the setup made at game start.
                OnPlayRoundTutorialChallenge(BowlingPlayerManager.Instance.CurrentPlayer.CurrentFrame);
            }
            else
            {
                OnPlayRoundTutorialOneOnOne(BowlingPlayerManager.Instance.CurrentPlayer.CurrentFrame);
            }
        }

        // Mission progress is reported every round except in tournaments, where SetTopUI hides the
        // mission panel.
        if (GameManager.Instance.CurrentGameMode != CommonDefine.GameMode.Tournament)
        {
            if (null != panelGameTopMission)
            {
                panelGameTopMission.NotifyMissionProgress();
            }
        }
    }

    /// <summary>
    /// Ignored outside the local player's turn; otherwise it closes the tutorial hint that matches
    /// the clicked button: either profile, the ball-change button, or the SizeUp or NoGutter item.
    /// Other item types close nothing.
    /// </summary>
    void OnClickTutorial(GameObject go)
    {
        if (BowlingPlayerManager.Instance.CurrentPlayer.IsMine == false)
        {
            return;
        }

        if (go == this.panelGameTopPlayerMy.btnProfile)
        {
            panelGameTopTutorial.OffTutorial(PanelGameTopTutorial.Type.MyProfile);
        }
        else if (go == this.panelGameTopPlayerRival.btnProfile)
        {
            panelGameTopTutorial.OffTutorial(PanelGameTopTutorial.Type.RivalProfile);
        }
        else if (go == this.btnChangeBall)
        {
            panelGameTopTutorial.OffTutorial(PanelGameTopTutorial.Type.Equipment);
        }
        else
        {
            // Stops at the first item button whose use button was clicked.
            for (int i = 0; i < this.panelGameTopItemBtn.Length; ++i)
            {
                if (go == this.panelGameTopItemBtn[i].btnUse)
                {
                    if (this.panelGameTopItemBtn[i].itemType == CommonDefine.InGameItem.SizeUp)
                    {
                        panelGameTopTutorial.OffTutorial(PanelGameTopTutorial.Type.SizeUp);
                    }
                    else if (this.panelGameTopItemBtn[i].itemType == CommonDefine.InGameItem.NoGutter)
                    {
                        panelGameTopTutorial.OffTutorial(PanelGameTopTutorial.Type.NoGutter);
                    }

                    break;
                }
            }
        }
    }

    /// <summary>
    /// Once the ball is rolled, the tutorial hand and any open hint are hidden for the rest of the
    /// roll.
    /// </summary>
    protected override void OnRollBall()
    {
        if (null != m_ObjTutorialHand)
        {
            m_ObjTutorialHand.SetActive(false);
        }

        if (null != panelGameTopTutorial)
        {
            panelGameTopTutorial.Stop();
        }

    }

    void OnDisable()
    {
        // Removes the tutorial handlers only if m_bIsTutorial is still set; the flag itself is not
        // reset here.
        SetTutorialBtn(false);

        m_ObjChip.SetActive(false);
        if (null != m_ObjRound)
        {
            this.m_ObjRound.SetActive(false);
        }
        if (null != m_ObjExtraRound)
        {
            this.m_ObjExtraRound.SetActive(false);
        }
    }

    /// <summary>
    /// Sets up the top bar for a normal game. Tournaments show the round label and hide the chip
    /// and mission. Other modes show the chip total, and start the mission panel unless the game
    /// uses 100 pins, in which case it is hidden.
    /// </summary>
    void SetTopUI()
    {
        if (GameManager.Instance.CurrentGameMode == CommonDefine.GameMode.Tournament)
        {
            btnChangeBall.SetActive(true);
            if (null != panelGameTopMission)
            {
                panelGameTopMission.gameObject.SetActive(false);
            }
            m_ObjChip.SetActive(false);
            if (null != m_ObjRound)
            {
                this.m_ObjRound.SetActive(true);
            }
            if (null != m_ObjExtraRound)
            {
                this.m_ObjExtraRound.SetActive(false);
            }

            SetRoundText();
        }
        else
        {
            btnChangeBall.SetActive(true);

            if (GameManager.Instance.IsMatchingPin100())
            {
                if(null != panelGameTopMission)
                {
                    panelGameTopMission.gameObject.SetActive(false);
                }
            }
            else
            {
                if (null != panelGameTopMission)
                {
                    panelGameTopMission.Play();
                }
            }

            m_ObjChip.SetActive(true);
            if (null != m_ObjExtraRound)
            {
                this.m_ObjExtraRound.SetActive(false);
            }
            if (null != m_ObjRound)
            {
                this.m_ObjRound.SetActive(false);
            }

            labelChip.text = GetChipText();
        }
    }

    /// <summary>
    /// Adds or removes OnClickTutorial on the ball-change button, both profile buttons and every
    /// item button's use button. Calls must be paired, because adding twice registers the handler
    /// twice.
    /// </summary>
    void SetTutorialBtn(bool bAdd)
    {
        if (m_bIsTutorial == false)
        {
            return;
        }

        if (bAdd)
        {
            UIEventListener.Get(this.btnChangeBall).onClick += OnClickTutorial;
            UIEventListener.Get(this.panelGameTopPlayerRival.btnProfile).onClick += OnClickTutorial;
            UIEventListener.Get(this.panelGameTopPlayerMy.btnProfile).onClick += OnClickTutorial;
            for (int i = 0; i < this.panelGameTopItemBtn.Length; ++i)
            {
                UIEventListener.Get(this.panelGameTopItemBtn[i].btnUse).onClick += OnClickTutorial;
            }
        }
        else
        {
            UIEventListener.Get(this.btnChangeBall).onClick -= OnClickTutorial;
            UIEventListener.Get(this.panelGameTopPlayerRival.btnProfile).onClick -= OnClickTutorial;
            UIEventListener.Get(this.panelGameTopPlayerMy.btnProfile).onClick -= OnClickTutorial;
            for (int i = 0; i < this.panelGameTopItemBtn.Length; ++i)
            {
                UIEventListener.Get(this.panelGameTopItemBtn[i].btnUse).onClick -= OnClickTutorial;
            }
        }
    }

    /// <summary>
    /// Guided tutorial for one-on-one games. It applies only to new installers in OneOnOne mode,
    /// and each of the first games unlocks more; everyone else gets the normal item set and
    /// SetTopUI.
    /// </summary>
    void InitTutorialOneOnOne()
    {
        if (null != m_ObjRound)
        {
            this.m_ObjRound.SetActive(false);
        }

        // Hidden first; each branch below decides whether the ball-change button comes back.
        btnChangeBall.SetActive(false);
        m_ObjTutorialHand.SetActive(false);
        if (null != panelGameTopMission)
        {
            panelGameTopMission.gameObject.SetActive(false);
        }

        if (AccountManager.Instance.IsNewInstaller && GameManager.Instance.CurrentGameMode == CommonDefine.GameMode.OneOnOne)
        {
            m_bIsTutorial = true;
            panelGameTopTutorial.Init();
            SetTutorialBtn(true);

            // First game: no ball change and all three item slots locked; only the tutorial
            // counter is reported.
            if (AccountManager.Instance.AllGamePlayCount == 1)
            {
                btnChangeBall.SetActive(false);

                m_canUseItem[0] = false;
                m_canUseItem[1] = false;
                m_canUseItem[2] = false;

                AdJustManager.Instance.OmTutorial(AccountManager.Instance.AllGamePlayCount);
            }
            else if (AccountManager.Instance.AllGamePlayCount == 2)
            {
                btnChangeBall.SetActive(false);

                m_canUseItem[0] = false;
                m_canUseItem[1] = false;
                m_canUseItem[2] = false;

                // Second game: still locked, and the first hint points at the player's own
                // profile. OnPlayRoundTutorialOneOnOne then walks through the other buttons frame
                // by frame.
                panelGameTopTutorial.SetTutorial(PanelGameTopTutorial.Type.MyProfile);

                AdJustManager.Instance.OmTutorial(AccountManager.Instance.AllGamePlayCount);
            }
            else if (AccountManager.Instance.AllGamePlayCount == 3)
            {
                btnChangeBall.SetActive(true);

                // Third game: ball change and slot 0 open, slot 1 follows CanUseNogutterInMulti,
                // and slot 2 stays locked.
                m_canUseItem[0] = true;
                m_canUseItem[1] = ShardConfigInfo.Instance.CanUseNogutterInMulti;
                m_canUseItem[2] = false;

                AdJustManager.Instance.OmTutorial(AccountManager.Instance.AllGamePlayCount);
            }
            else if (AccountManager.Instance.AllGamePlayCount >= 4)
            {
                // The counter is reported once more at exactly the fourth game, not after it.
                if (AccountManager.Instance.AllGamePlayCount == 4)
                {
                    AdJustManager.Instance.OmTutorial(AccountManager.Instance.AllGamePlayCount);
                }

                // Games outside challenge mode are counted; for example, 6 games of which 3 were
                // challenges gives 3, so the mission panel stays hidden as set above.
                if ((AccountManager.Instance.AllGamePlayCount - AccountManager.Instance.AllChallengePlayCount) >= 4)
                {
                    if (null != panelGameTopMission)
                    {
                        panelGameTopMission.Play();
                    }
                }

                btnChangeBall.SetActive(true);

                m_canUseItem[0] = true;
                m_canUseItem[1] = ShardConfigInfo.Instance.CanUseNogutterInMulti;
                m_canUseItem[2] = false;
            }

            // In the guided branch the bar always shows the chip total, never the round markers,
            // whatever the game count.
            if (null != m_ObjRound)
            {
                this.m_ObjRound.SetActive(false);
            }

            if (null != m_ObjExtraRound)
            {
                this.m_ObjExtraRound.SetActive(false);
            }
            m_ObjChip.SetActive(true);
            labelChip.text = GetChipText();

        }
        else
        {
            // Covers players who are not new installers and new installers in any mode other than
            // OneOnOne.
            m_canUseItem[0] = true;
            m_canUseItem[1] = ShardConfigInfo.Instance.CanUseNogutterInMulti;
            m_canUseItem[2] = false;


            SetTopUI();
        }

    }

    /// <summary>
    /// Tutorial setup used when the A/B flag selects the newer version. Only new installers who
    /// have cleared the beginner tutorial and are in their second game get guided hints and the
    /// click handlers. Other new installers get locked or normal items by game count; everyone else
    /// gets the normal set and SetTopUI.
    /// </summary>
    void InitutorialChallenge()
    {
        if (null != m_ObjRound)
        {
            this.m_ObjRound.SetActive(false);
        }

        btnChangeBall.SetActive(false);
        m_ObjTutorialHand.SetActive(false);
        if (null != panelGameTopMission)
        {
            panelGameTopMission.gameObject.SetActive(false);
        }

        m_bIsTutorial = false;

        if ((AccountManager.Instance.IsNewInstaller == true))
        {
            // Until the beginner tutorial is cleared, every item slot stays locked and ball change
            // is hidden, whatever the game count.
            if (AccountManager.Instance.ClearBeginnerTutorial == false)
            {
                btnChangeBall.SetActive(false);

                m_canUseItem[0] = false;
                m_canUseItem[1] = false;
                m_canUseItem[2] = false;
            }
            else
            {
                int nCount = AccountManager.Instance.AllGamePlayCount;

                // A count of zero or less matches no branch here, so m_canUseItem keeps its
                // earlier values.
                if (nCount == 1)
                {
                    btnChangeBall.SetActive(false);

                    m_canUseItem[0] = false;
                    m_canUseItem[1] = false;
                    m_canUseItem[2] = false;
                }
                else if (nCount == 2)
                {
                    // The only place in this setup that enters the tutorial state, so
                    // OnClickTutorial is wired only for the second game.
                    m_bIsTutorial = true;
                    panelGameTopTutorial.Init();
                    SetTutorialBtn(true);
                    btnChangeBall.SetActive(false);

                    m_canUseItem[0] = false;
                    m_canUseItem[1] = false;
                    m_canUseItem[2] = false;

                    panelGameTopTutorial.SetTutorial(PanelGameTopTutorial.Type.MyProfile);

                    AdJustManager.Instance.OmTutorial(AccountManager.Instance.AllGamePlayCount);
                }
                else if (nCount > 2)
                {
                    btnChangeBall.SetActive(true);

                    m_canUseItem[0] = true;
                    m_canUseItem[1] = ShardConfigInfo.Instance.CanUseNogutterInMulti;
                    m_canUseItem[2] = false;
                }
            }

            if (null != m_ObjRound)
            {
                this.m_ObjRound.SetActive(false);
            }

            if (null != m_ObjExtraRound)
            {
                this.m_ObjExtraRound.SetActive(false);
            }
            m_ObjChip.SetActive(true);
            labelChip.text = GetChipText();

        }
        else
        {
            m_canUseItem[0] = true;
            m_canUseItem[1] = ShardConfigInfo.Instance.CanUseNogutterInMulti;
            m_canUseItem[2] = false;


            SetTopUI();
        }
    }

    /// <summary>
    /// On the first round, where CurrentRound is 0, it plays the object's Animation and passes the
    /// named clip's length to SetTutorial; on later rounds it passes 0 and plays nothing. The
    /// object must have an Animation component and that clip whenever the first branch runs.
    /// </summary>
    void PlayTutorialEffect(GameObject pObj,
                            PanelGameTopTutorial.Type eType,
                            string strAniName)
    {
        float fAniLength = 0.0f;

        if (BowlingPlayerManager.Instance.CurrentPlayer.ScoreBoard.CurrentRound == 0)
        {
            Animation anim = pObj.GetComponent<Animation>();
            anim.Play();
            fAniLength = anim.GetClip(strAniName).length;
        }

        panelGameTopTutorial.SetTutorial(eType, fAniLength);
    }

    /// <summary>
    /// Each round it first hides the hand and any hint. Then, only in the tutorial state, it shows
    /// the step for this game and frame.
    /// </summary>
    void OnPlayRoundTutorialOneOnOne(int nCurrentFrame)
    {
        m_ObjTutorialHand.SetActive(false);
        panelGameTopTutorial.Stop();

        if (m_bIsTutorial)
        {
            // Turned on by default, then turned off again for the first game and the first frame
            // of the second game.
            btnChangeBall.SetActive(true);

            if (BowlingPlayerManager.Instance.CurrentPlayer.IsMine)
            {
                if (AccountManager.Instance.AllGamePlayCount <= 5)
                {
                    // The hand shows on frames up to 3, and only during the player's first five
                    // games.
                    m_ObjTutorialHand.SetActive(nCurrentFrame <= 3);
                }

                if (AccountManager.Instance.AllGamePlayCount == 1)
                {
                    btnChangeBall.SetActive(false);
                }
                else if (AccountManager.Instance.AllGamePlayCount == 2)
                {
                    if (nCurrentFrame == 1)
                    {
                        btnChangeBall.SetActive(false);
                        // Second-game script: frame 1 points at the player's profile, 2 at ball
                        // change, 3 at the SizeUp item, 4 at NoGutter and 5 at the rival's
                        // profile.
                        panelGameTopTutorial.SetTutorial(PanelGameTopTutorial.Type.MyProfile);
                    }
                    else if (nCurrentFrame == 2)
                    {
                        btnChangeBall.SetActive(true);
                        PlayTutorialEffect(btnChangeBall, PanelGameTopTutorial.Type.Equipment, "ItemTutorial");
                    }
                    else if (nCurrentFrame == 3)
                    {
                        btnChangeBall.SetActive(true);

                        // Item 0 is shown directly for this round, although its slot is still
                        // locked, so the next PlayRound hides it again unless frame 4 unlocks it.
                        this.panelGameTopItemBtn[0].SetActive(true);
                        this.panelGameTopItemBtn[0].Play();
                        PlayTutorialEffect(panelGameTopItemBtn[0].gameObject, PanelGameTopTutorial.Type.SizeUp, "ItemTutorial01");
                    }
                    else if (nCurrentFrame == 4)
                    {
                        btnChangeBall.SetActive(true);

                        panelGameTopTutorial.SetTutorial(PanelGameTopTutorial.Type.NoGutter);

                        this.panelGameTopItemBtn[0].SetActive(true);
                        this.panelGameTopItemBtn[0].Play();

                        // Unlocking both slots here makes every later PlayRound in this game keep
                        // items 0 and 1 visible.
                        m_canUseItem[0] = true;
                        m_canUseItem[1] = true;
                        this.panelGameTopItemBtn[1].SetActive(true);
                        this.panelGameTopItemBtn[1].Play();
                        PlayTutorialEffect(panelGameTopItemBtn[1].gameObject, PanelGameTopTutorial.Type.NoGutter, "ItemTutorial01");
                    }
                    else if (nCurrentFrame == 5)
                    {
                        btnChangeBall.SetActive(true);

                        panelGameTopTutorial.SetTutorial(PanelGameTopTutorial.Type.RivalProfile);
                    }
                }
            }
            else
            {
                // On the rival's turn no hints run, but ball change stays hidden in the same cases
                // as on the local turn.
                if (AccountManager.Instance.AllGamePlayCount == 1)
                {
                    btnChangeBall.SetActive(false);
                }
                else if (AccountManager.Instance.AllGamePlayCount == 2)
                {
                    if (nCurrentFrame == 1)
                    {
                        btnChangeBall.SetActive(false);
                    }
                }
            }

        }
    }

    /// <summary>
    /// Unlike the one-on-one version, this step runs every round whether or not the tutorial state
    /// is set. It uses the total game count, so the hand and the hidden ball-change button also
    /// affect players outside the guided branch.
    /// </summary>
    void OnPlayRoundTutorialChallenge(int nCurrentFrame)
    {
        m_ObjTutorialHand.SetActive(false);
        panelGameTopTutorial.Stop();

        {
            // This runs after PlayRound, so it replaces the mode-based visibility of the
            // ball-change button set there.
            btnChangeBall.SetActive(true);

            int nClearCount = AccountManager.Instance.AllGamePlayCount;

            if (BowlingPlayerManager.Instance.CurrentPlayer.IsMine)
            {
                if (nClearCount <= 5)
                {
                    m_ObjTutorialHand.SetActive(nCurrentFrame <= 3);
                }

                if (nClearCount == 1)
                {
                    btnChangeBall.SetActive(false);
                }
                else if (nClearCount == 2)
                {
                    // The second-game script runs one frame later than in the one-on-one version:
                    // ball change is hidden on frames before 3, then frame 3 points at equipment,
                    // 4 at SizeUp and 5 at NoGutter, with no rival-profile step.
                    if (nCurrentFrame < 3)
                    {
                        btnChangeBall.SetActive(false);
                    }
                    else if (nCurrentFrame == 3)
                    {
                        btnChangeBall.SetActive(true);
                        PlayTutorialEffect(btnChangeBall, PanelGameTopTutorial.Type.Equipment, "ItemTutorial");
                    }
                    else if (nCurrentFrame == 4)
                    {
                        btnChangeBall.SetActive(true);

                        this.panelGameTopItemBtn[0].SetActive(true);
                        this.panelGameTopItemBtn[0].Play();
                        PlayTutorialEffect(panelGameTopItemBtn[0].gameObject, PanelGameTopTutorial.Type.SizeUp, "ItemTutorial01");
                    }
                    else if (nCurrentFrame == 5)
                    {
                        btnChangeBall.SetActive(true);

                        panelGameTopTutorial.SetTutorial(PanelGameTopTutorial.Type.NoGutter);

                        this.panelGameTopItemBtn[0].SetActive(true);
                        this.panelGameTopItemBtn[0].Play();

                        // As in the one-on-one script, unlocking both slots keeps items 0 and 1
                        // shown by PlayRound for the rest of the game.
                        m_canUseItem[0] = true;
                        m_canUseItem[1] = true;
                        this.panelGameTopItemBtn[1].SetActive(true);
                        this.panelGameTopItemBtn[1].Play();

                        PlayTutorialEffect(panelGameTopItemBtn[1].gameObject, PanelGameTopTutorial.Type.NoGutter, "ItemTutorial01");
                    }
                }
            }
            else
            {
                if (nClearCount == 1)
                {
                    btnChangeBall.SetActive(false);
                }
                else if (nClearCount == 2)
                {
                    if (nCurrentFrame < 3)
                    {
                        btnChangeBall.SetActive(false);
                    }
                }
            }
        }
    }
    #endregion
}
