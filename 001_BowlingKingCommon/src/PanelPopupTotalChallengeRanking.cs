/*
 * Shows a ranking popup with two tabs, order and score, each driven by its own
 * PanelPopupChallengeRanking, plus a season countdown label. OnIn resets the tab, draws the
 * countdown and picks the layout from an A/B flag. SelectTap then sets the checkboxes and views
 * and starts the chosen child. OnUpdate redraws the countdown only when a shown unit changes,
 * using m_lastSeasonEndRemainTime as the last drawn value.
 */
using UnityEngine;
using System;
using BKNetworkFrameworkCS;

public class PanelPopupTotalChallengeRanking : UIPopupPanel {
    public GameObject goOldRankingTap;
    public GameObject goNewRankingTap;

    public GameObject goRanking;
    public UILabel labelSeasonEndRemainTime;
    public GameObject goOrderRank;
    public GameObject goScoreRank;

    public GameObject btnTapOrder;
    public GameObject btnTapScore;
    public UIToggle checkboxOrder;
    public UIToggle checkboxScore;
    public PanelPopupChallengeRanking ChallengeOrderRanking;
    public PanelPopupChallengeRanking ChallengeScoreRanking;

    /// <summary>
    /// Last remaining time drawn to the label. It starts at zero, so OnUpdate can't redraw anything
    /// until OnIn has set it.
    /// </summary>
    private TimeSpan m_lastSeasonEndRemainTime;
    
    public enum TapType {
        None,
        Order,
        Score,
    }
    private TapType             m_tap;
    private bool                m_isUnranked;

    private void Awake() {
        UIEventListener.Get(btnTapOrder).onClick = OnClickFunction;
        UIEventListener.Get(btnTapScore).onClick = OnClickFunction;
    }

    protected override void OnUpdate() {
        TimeSpan seasonEndTime = RankManager.Instance.CurrentSeasonEndTime(RankingType.Single) - DateTime.Now;
        // Redraws only while time remains and it has dropped below the last drawn value. Example:
        // going from 1d 3h 5m to 1d 3h 4m keeps the label, since only minutes changed and a day or
        // more is left. Going from 0d 5h 10m to 0d 5h 9m redraws, because under a day the label
        // shows minutes.
        if(0 <= seasonEndTime.TotalMilliseconds && seasonEndTime < m_lastSeasonEndRemainTime) {
            if (seasonEndTime.Days != m_lastSeasonEndRemainTime.Days || seasonEndTime.Hours != m_lastSeasonEndRemainTime.Hours
                || (seasonEndTime.TotalDays < 1 && seasonEndTime.Minutes != m_lastSeasonEndRemainTime.Minutes)) {
                UpdateSeasonEndRemainTime(seasonEndTime);
            }
        }
    }

    private void UpdateSeasonEndRemainTime(TimeSpan remainTime) {
        m_lastSeasonEndRemainTime = remainTime;
        // Under a day the label shows hours and minutes, otherwise days and hours. The Time2 and
        // Time1 keys take those two numbers as format arguments.
        if (remainTime.TotalDays < 1) {
            labelSeasonEndRemainTime.text = Localization.Get("PanelPopupChallengeRanking_Time2", remainTime.Hours, remainTime.Minutes);
        } else {
            labelSeasonEndRemainTime.text = Localization.Get("PanelPopupChallengeRanking_Time1", remainTime.Days, remainTime.Hours);
        }
    }

    private void OnClickFunction(GameObject go) {
        if(go == btnTapOrder) {
            SelectTap(TapType.Order);
        } else if(go == btnTapScore) {
            SelectTap(TapType.Score);
        }
    }

    public void Play() { }

    protected override void OnIn(bool isFirstCall) {
        // Reset to None so the SelectTap calls below never hit the same-tab early return on
        // reopen, and the child ranking always restarts.
        m_tap = TapType.None;
        UpdateSeasonEndRemainTime(RankManager.Instance.CurrentSeasonEndTime(RankingType.Single) - DateTime.Now);

        if (ABTestManager.Instance.GetChallengeNewRewardEnable)
        {
            if (null != goOldRankingTap)
            {
                goOldRankingTap.SetActive(false);
            }
            if (null != goNewRankingTap)
            {
                goNewRankingTap.SetActive(true);
            }
            SelectTap(TapType.Score);

            // The ranking view is shown only when this badge count is non-zero.
            int _bestScoreBadge = MainMenuBadgeManager.Instance.Get(BowlingKingWebCommon.EMAIN_MENU_ID.WeeklyChallengeBestScore);
            if (null != goRanking)
            {
                goRanking.SetActive(_bestScoreBadge == 0 ? false : true);
            }
        }
        else
        {
            if (null != goOldRankingTap)
            {
                goOldRankingTap.SetActive(true);
            }
            if (null != goNewRankingTap)
            {
                goNewRankingTap.SetActive(false);
            }

            // Without the A/B flag only the order tab is usable: the score view and its tab button
            // are hidden.
            if (null != goRanking)
            {
                goRanking.SetActive(false);
            }
            if (null != goScoreRank)
            {
                goScoreRank.SetActive(false);
            }
            if (null != btnTapScore)
            {
                btnTapScore.SetActive(false);
            }

            SelectTap(TapType.Order);
        }
    }

    private void SelectTap(TapType tap) {
        // Selecting the current tab again does nothing, so clicking the open tab doesn't replay
        // the child.
        if (m_tap == tap) return;
        m_tap = tap;

        checkboxOrder.value = m_tap == TapType.Order;
        checkboxScore.value = m_tap == TapType.Score;

        goOrderRank.SetActive(m_tap == TapType.Order);
        goScoreRank.SetActive(m_tap == TapType.Score);

        switch (m_tap) {
        case TapType.Order:
            ChallengeOrderRanking.Play(2);
            break;
        case TapType.Score:
            ChallengeScoreRanking.Play(1);
            break;
        }
    }
}
