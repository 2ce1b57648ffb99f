/*
 * Shows the player's league tier, rank label and season-end time. Play draws them once, but when
 * league info is not yet available it shows the no-rank state and sets m_bIsUpdate. Update then
 * polls every frame until the info appears, draws the rank and clears the flag. Update also
 * redraws the countdown whenever the minute changes.
 */
using System;
using UnityEngine;
using static CommonDefine;
using BKNetworkFrameworkCS;


public class PanelRankInfo : MonoBehaviourObject
{
    public UISprite spriteTier;

    public GameObject goNoRank;
    public UILabel labelRankNumber;

    public UILabel labelSeasonEndRemainTime;

    public GameObject btnMore;

    public GameObject goPopupAlert;

    /// <summary>
    /// True while Play found no league info; Update keeps retrying until it does.
    /// </summary>
    bool m_bIsUpdate;
    /// <summary>
    /// Last time shown on the label. It starts at zero, so Update's countdown branch does nothing
    /// until UpdateSeasonEndRemainTime has stored a positive value.
    /// </summary>
    TimeSpan m_lastRemainTime;

    void Awake()
    {
        UIEventListener.Get(btnMore).onClick = OnClickFunction;
    }

    public void Play()
    {
        m_bIsUpdate = false;
        CRankingInfo LeagueMyInfo = RankManager.Instance.MyInfo(RankingType.League, 2);
        if (LeagueMyInfo == null)
        {
            m_bIsUpdate         = true;
            spriteTier.gameObject.SetActive(false);
            labelRankNumber.gameObject.SetActive(true);
            goNoRank.SetActive(true);
            labelRankNumber.text = Localization.Get("RankT_NoRank");
        }
        else
        {
            UpdateSeasonEndRemainTime(RankManager.Instance.CurrentSeasonEndTime(RankingType.League) - DateTime.Now);
            UpdateRank(AccountManager.Instance.Chip);
            // The alert shows while season popups are pending; clicking More hides it.
            goPopupAlert.SetActive(PopupUI.Instance.SeasonPopupCount != 0);
        }
    }

    private void SetMark(int nID)
    {
        MyLeagueInfo LeagueInfo = RankManager.Instance.GetMyLeagueInfo(nID);
        if(null != LeagueInfo)
        {
            // The rank text and the tier sprite are both keyed by the league name.
            labelRankNumber.text = Localization.Get("PanelPopupLeagueRank_Label" + LeagueInfo.strName);
            spriteTier.spriteName = "A_LeagueIcon" + LeagueInfo.strName;
        }
    }

    void Update()
    {
        // Only a non-negative time that is lower than the last one shown, with a changed day, hour
        // or minute, redraws the label. So it changes about once a minute and stops at season end.
        TimeSpan remainTime = RankManager.Instance.CurrentSeasonEndTime(RankingType.League) - DateTime.Now;
         // 시간이 유효한지 체크, 시간 줄어들 때만 변경 사항 반영
        if(0 <= remainTime.TotalMilliseconds && remainTime < m_lastRemainTime)
        {
            // 시간이 변경되었을 때만 바꿔줌, 분 단위로 바뀌기 때문에 분이 바뀔 때만 텍스트를 갱신
            if(remainTime.Days != m_lastRemainTime.Days || remainTime.Hours != m_lastRemainTime.Hours || remainTime.Minutes != m_lastRemainTime.Minutes)
            {
                UpdateSeasonEndRemainTime(remainTime);
            }
        }
        // 업데이트가 필요하면
        if(m_bIsUpdate)
        {
            CRankingInfo LeagueMyInfo = RankManager.Instance.MyInfo(RankingType.League, 2);
            if(LeagueMyInfo != null)
            {
                UpdateSeasonEndRemainTime(RankManager.Instance.CurrentSeasonEndTime(RankingType.League) - DateTime.Now);
                UpdateRank(AccountManager.Instance.Chip);
                goPopupAlert.SetActive(PopupUI.Instance.SeasonPopupCount != 0);
                m_bIsUpdate = false;
            }
        }
    }

    void OnClickFunction(GameObject go)
    {
        if (go == btnMore)
        {
            // 랭킹 창 열기
            PopupUI.Instance.OpenTotalRanking((int)MenuDailypopup.Rank);
            goPopupAlert.SetActive(false);
        }
    }

    /// <summary>
    /// Expects MyInfo to be non-null, and both callers check that first; a league ID of 0 means no
    /// rank.
    /// </summary>
    void UpdateRank(long chip)
    {
        CRankingInfo myInfo = RankManager.Instance.MyInfo(RankingType.League, 2);
        if (myInfo.i32MainLeagueID == 0)
        {
            spriteTier.gameObject.SetActive(false);
            goNoRank.SetActive(true);
            labelRankNumber.text = Localization.Get("RankT_NoRank");
        }
        else
        {
            goNoRank.SetActive(false);
            spriteTier.gameObject.SetActive(true);
            SetMark(myInfo.i32MainLeagueID);
        }
    }

    void UpdateSeasonEndRemainTime(TimeSpan remainTime)
    {
        m_lastRemainTime = remainTime;

        if (remainTime.TotalDays < 1d)
        {
            labelSeasonEndRemainTime.text = Localization.Get("PanelPopupChallengeRanking_Time2", remainTime.Hours, remainTime.Minutes);
        }
        else
        {
            labelSeasonEndRemainTime.text = Localization.Get("PanelPopupChallengeRanking_Time1", remainTime.Days, remainTime.Hours);
        }
    }

}
