/*
 * Rank panel shown during stages. On enable it either closes itself in a friend game, or shows the
 * rank button, a pending-season alert and the league mark and starts a 20-second season-end
 * refresh loop. The rank button opens the tournament ranking tab in tournament mode and the rank
 * tab otherwise.
 */
using UnityEngine;
using System.Collections;
using static CommonDefine;
using BowlingKingWebCommon;
using BKNetworkFrameworkCS;

public class PanelRankStage : UIPopupPanel
{
	public UISprite m_SpriteMark;
    public UILabel  labelSeasonEndRemainTime;
    public UILabel  labelRank;
    public GameObject goNoRank;

    public Transform transSpot1;
    public Transform transSpot2;
    public GameObject btnRank;

    public GameObject goPopupAlertTotalWinning;

    void Awake()
    {
        UIEventListener.Get(btnRank).onClick = OnClickFunction;
    }

    void OnEnable()
    {
        if ( GameManager.Instance.IsWithFriendGame() )
        {
            btnRank.SetActive(false);
            // In a friend game the button is hidden and the panel goes out at once, so no
            // countdown starts.
            Out();
        }
        else
        {
            btnRank.SetActive(true);

            // The alert shows only outside Single mode and while season popups are pending.
            goPopupAlertTotalWinning.SetActive(GameManager.Instance.CurrentGameMode != CommonDefine.GameMode.Single && PopupUI.Instance.SeasonPopupCount != 0);

            SetMark();

            // Stopping first keeps a single refresh loop across repeated enables.
            StopAllCoroutines();
            StartCoroutine(UpdateSeasonEndTimeCoroutine());
        }
        
    }

	void SetMark()
	{
        
		// The mark is hidden first and shown only for a nonzero league ID with known league data;
		// with no league info it is left as it was.
		CRankingInfo LeagueMyInfo = RankManager.Instance.MyInfo(RankingType.League, 2);

		if(null != LeagueMyInfo)
		{
			m_SpriteMark.gameObject.SetActive(false);

			if(0 != LeagueMyInfo.i32MainLeagueID)
			{
				MyLeagueInfo LeagueInfo = RankManager.Instance.GetMyLeagueInfo(LeagueMyInfo.i32MainLeagueID);
				if(null != LeagueInfo)
				{
					m_SpriteMark.gameObject.SetActive(true);
					m_SpriteMark.spriteName = "A_LeagueIcon" + LeagueInfo.strName;
				}
			}
		}
	}

    IEnumerator UpdateSeasonEndTimeCoroutine()
    {
        while(true)
        {
            System.TimeSpan remainTime = RankManager.Instance.CurrentSeasonEndTime(RankingType.League) - System.DateTime.Now;
            UpdateSeasonEndRemainTime(remainTime);
            yield return new WaitForSeconds(20f);
        }
    }

    /// <summary>
    /// Under one day it shows hours and minutes, otherwise days and hours; e.g. 0 days 3 h 10 min
    /// passes 3 and 10 to PanelMainMenu_Time2.
    /// </summary>
    void UpdateSeasonEndRemainTime(System.TimeSpan remainTime)
    {
        if (remainTime.TotalDays < 1d)
        {
            labelSeasonEndRemainTime.text = Localization.Get("PanelMainMenu_Time2", remainTime.Hours, remainTime.Minutes);
        }
        else
        {
            labelSeasonEndRemainTime.text = Localization.Get("PanelMainMenu_Time1", remainTime.Days, remainTime.Hours);
        }
    }

    void OnClickFunction(GameObject go)
    {
        if (go == btnRank)
        {
            
            if(GameManager.Instance.CurrentGameMode == GameMode.Tournament)
            {
                PopupUI.Instance.OpenTotalRanking((int)MenuDailypopup.Tournament);
            }
            else
            {
                PopupUI.Instance.OpenTotalRanking((int)MenuDailypopup.Rank);
            }
            goPopupAlertTotalWinning.SetActive(false);
        }
        
    }

    /// <summary>
    /// Places the rank button and the no-rank marker at spot 2 in friend games and at spot 1
    /// otherwise.
    /// </summary>
    void SetTierIconPosition()
    {
        if ( GameManager.Instance.IsWithFriendGame() )
        {
            btnRank.transform.position   = transSpot2.position;
            goNoRank.transform.position   = transSpot2.position;
        }
        else
        {
            btnRank.transform.position   = transSpot1.position;
            goNoRank.transform.position   = transSpot1.position;
        }     
    }

}
