/*
 * Drives the rank panel, which holds buttons for the equipment shop, total ranking and quick-fire,
 * plus a league mark, shop and quick-fire badges, and a season-end countdown. Each OnIn restarts
 * the countdown loop, which refreshes every 20 seconds, and redraws the mark and badges.
 */
using UnityEngine;
using System;
using System.Collections;
using static CommonDefine;
using BKNetworkFrameworkCS;
using BowlingKingWebCommon;
using System.Collections.Generic;


public class PanelRank : UIPopupPanel
{
	public UISprite m_SpriteMark;
    public GameObject   m_btnEquipment;
    public GameObject   m_btnRankInfo;
    public GameObject   m_btnQuickFire;
    public UILabel      m_labelSeasonEndRemainTime;

    public GameObject   m_BgWithFriends;

    void Awake()
    {
        if (m_btnEquipment != null)
            UIEventListener.Get(m_btnEquipment).onClick = OnClickFunction;
        if (m_btnRankInfo != null)
            UIEventListener.Get(m_btnRankInfo).onClick = OnClickFunction;
        // With the quick-fire A/B flag off, the button is hidden and gets no handler.
        if (ABTestManager.Instance.GetQuickFire)
        {
            if (m_btnQuickFire != null)
                UIEventListener.Get(m_btnQuickFire).onClick = OnClickFunction;
        }
        else
        {
            if (m_btnQuickFire != null)
                m_btnQuickFire.SetActive(false);
        }
            
        
    }

	public GameObject m_IconNew;
	public GameObject m_IconSale;

	public GameObject m_IconQuickBadge;
	public UILabel m_LableQuickBadge;


    protected override void OnIn(bool isFirstCall)
    {

        // Stops any earlier countdown loop so only one runs after repeated OnIn calls.
        StopAllCoroutines();
		StartCoroutine(UpdateSeasonEndTimeCoroutine());

        SetMark();
        SetBadge();
    }

    void SetBadge()
    {
		// Two badge sources: either the main-menu badge value (1 is new, 2 is sale, anything else
		// shows neither) or the shop's badge type.
		if (ABTestManager.Instance.IsNewPinLane)
		{
			int new_sale = MainMenuBadgeManager.Instance.Get(EMAIN_MENU_ID.MainShop);

			m_IconNew.SetActive(new_sale == 1);
			m_IconSale.SetActive(new_sale == 2);
		}
		else
		{
			m_IconNew.SetActive(false);
			m_IconSale.SetActive(false);

			switch (ShopInfoManager.Instance.GetMainBadgeType())
			{
			case BadgeType.Sale:
				m_IconSale.SetActive(true);
				break;

			case BadgeType.New:
				m_IconNew.SetActive(true);
				break;

			default:
				break;
			}
		}

		// A quick-fire badge value of 0 hides the icon; 1 shows "NEW" and any other value shows
		// "HOT".
		int quick_badge = MainMenuBadgeManager.Instance.Get(EMAIN_MENU_ID.QuickFire);
        if ((null != m_IconQuickBadge))
        {
			m_IconQuickBadge.SetActive(quick_badge == 0 ? false : true);
        }

        if (m_LableQuickBadge != null)
        {
			m_LableQuickBadge.text = (quick_badge == 1 ? "NEW" : "HOT");
        }
    }

	void SetMark()
	{
		// With no league info the mark keeps its current state. Otherwise it is hidden first and
		// shown only for a nonzero league ID with known league data, using a sprite name built
		// from the league name.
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

    /// <summary>
    /// Shows the friends background only in a friend game; does nothing if the background object is
    /// not set.
    /// </summary>
    public void PlayWithFriend()
    {
        if (m_BgWithFriends != null)
        {
            if (GameManager.Instance.IsWithFriendGame())
            {
                m_BgWithFriends.SetActive(true);
            }
            else
            {
                m_BgWithFriends.SetActive(false);
            }
        }
    }

	IEnumerator UpdateSeasonEndTimeCoroutine()
    {
        while(true)
        {
            // Compares local DateTime.Now against RankManager's season end time.
            TimeSpan remainTime = RankManager.Instance.CurrentSeasonEndTime(RankingType.League) - DateTime.Now;
            UpdateSeasonEndRemainTime(remainTime);
            yield return new WaitForSeconds(20f);
        }
    }

    void UpdateSeasonEndRemainTime(TimeSpan remainTime)
    {
		if(null == m_labelSeasonEndRemainTime)
			return;

        // Under one day it shows hours and minutes, otherwise days and hours; e.g. 1 day 5 h 30
        // min passes 1 and 5 to PanelMainMenu_Time1.
        if (remainTime.TotalDays < 1d)
        {
            m_labelSeasonEndRemainTime.text = Localization.Get("PanelMainMenu_Time2", remainTime.Hours, remainTime.Minutes);
        }
        else
        {
            m_labelSeasonEndRemainTime.text = Localization.Get("PanelMainMenu_Time1", remainTime.Days, remainTime.Hours);
        }
    }

    void OnClickFunction(GameObject go)
    {
		if(m_btnEquipment == go)
		{
            ShopUI.Instance.OpenEquipmentShop(CommonDefine.EquipTitleType.Ball, false);
		}
		else if(m_btnRankInfo == go)
		{
            PopupUI.Instance.OpenTotalRanking((int)MenuDailypopup.Rank);
		}
        else if(m_btnQuickFire == go)
        {
            // The A/B flag is checked again. Friend games switch to QuickfireWithFriends and
            // others to Quickfire, and only then does the main menu move to quick-fire stage
            // select.
            if( ABTestManager.Instance.GetQuickFire)
            {
                if (GameManager.Instance.IsWithFriendGame())
                    GameManager.Instance.ChangeGameMode(GameMode.QuickfireWithFriends);
                else
                    GameManager.Instance.ChangeGameMode(GameMode.Quickfire);

                // phase 이동
                PhaseMainmenu.SetState(PhaseMainmenu.State.StatgeSelect_QuickFire);
            }
        }
	}
}
