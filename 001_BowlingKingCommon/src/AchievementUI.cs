using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;

/// <summary>
/// Flow: Play queues an entry. CheckBanner shows one banner at a time and moves shown entries to
/// the current queue. When no banner is left and the in-game phase check passes, entries with
/// isShowPopup move to the popup queue. CheckPopup then shows them one at a time until ClosePopup.
/// </summary>
public class AchievementUI : MonoBehaviour
{
    public AudioClip clearAudioClip;
    public AudioClip showAchievementUIAudioClip;
    
    /// <summary> 배너가 출력되기전 1회 Clear 업적 정보 </summary>    
    private Queue<AchievementInfo> m_qBannerAchievementInfo = new Queue<AchievementInfo>();
    /// <summary> 배너가 출력되고 난 이후 1회 Clear 업적 정보 </summary>    
    private Queue<AchievementInfo> m_qCurrentBannerAchievementInfo = new Queue<AchievementInfo>();

    /// <summary> 팝업으로 출력되기전 1회 Clear 업적 정보 </summary>    
    private Queue<AchievementInfo> m_qPopupAchievementInfo = new Queue<AchievementInfo>();    
    /// <summary> 현재 보여주는 팝업 업적 정보 </summary>  
    private AchievementInfo m_currentPopupAchievementInfo;

    /// <summary> 배너출력 여부, 2 Page 이상에서는 출력 금지시킴 </summary> 
    private bool m_allowShowBanner = false;
    private bool m_allowShowPopup = false;
    private bool m_isShowPopup = false;

    public PanelAchievement panelBannerAchievement { get { return PrefabManager.Instance.panelBannerAchievement; } }
    public PanelPopupAchievementReward panelPopupAchievement { get { return PrefabManager.Instance.panelPopupAchievement; } }
    public PanelPopupAchievementList panelPopupAchievementList { get { return PrefabManager.Instance.panelPopupAchievementList; } }
    
    //------------------------------------------------------------------------------
    private static AchievementUI s_instance = null;
    /// <summary>인스턴스/// <summary>
    public static AchievementUI Instance
    {
        get { return s_instance; }
    }

    private void Awake()
    {
        // The last AchievementUI to run Awake becomes Instance. Before that, Instance is null.
        s_instance = this;
    }

    private void Update()
    {
        //  배너 업적
        if (this.m_allowShowBanner)
        {
            this.CheckBanner();
        }
        //  팝업 업적
        if (this.m_allowShowPopup)
        {
            this.CheckPopup();            
        }
    }
        
    /// <summary> In </summary>
    public void Play(AchievementInfo info)
    {        
        //  OS 체크 - D : 전체 , R : 리얼 빌드만 , N : 리뷰어 빌드만
        if (!ShardConfigInfo.Instance.CanRecvReward && !info.canRecvReward)
        {
            // Dropped only when both the shard config and the achievement refuse rewards. Either
            // one allowing it is enough.
            return;
        }

        this.m_qBannerAchievementInfo.Enqueue(info);
    }

    /// <summary> 배너가 보여지는지 [true] </summary>
    public void CanShowBanner(bool show)
    {
        this.m_allowShowBanner = show;
    }

    /// <summary> 팝업이 보여지는지 [true] </summary>
    public void CanShowPopup(bool show)
    {
        this.m_allowShowPopup = show;
    }

    /// <summary> 팝업이 닫히면 [false] </summary>
    public void ClosePopup()
    {        
        this.m_currentPopupAchievementInfo = null;
        this.m_isShowPopup = false;
    }

    public void OepnAchievementListUI()
    {
        UIPopupPanelManager.PlayPopup(panelPopupAchievementList);        
        // Opening the list also counts toward TouchAchievement.
        GALNEVEX.AchievementManager.Instance.NotifyAchievement(CommonDefine.AchievementType.TouchAchievement);
    }

    #region Private

    private void CheckBanner()
    {        
        if (!PanelAchievement.IsPopup)
        {
            if (m_qBannerAchievementInfo.Count > 0)
            {
                PlayBanner();
            }
            else if (m_qCurrentBannerAchievementInfo.Count > 0)
            {
                //  팝업업적 - 배너업적 한 바퀴 돌면 배너업적 횟수에 따른 팝업 출력 체크
                if (PhaseManager.Instance.IsInGamePhase(false, true, true))
                {
                    // The count is read once because Dequeue shrinks the queue while the loop
                    // runs.
                    for (int iLoop = m_qCurrentBannerAchievementInfo.Count, i = 0; i < iLoop; ++i)
                    {
                        var info = m_qCurrentBannerAchievementInfo.Dequeue();
                        if (info.isShowPopup)
                        {
                            m_qPopupAchievementInfo.Enqueue(info);
                        }
                    }
                }
                // Outside the in-game phase, shown banners are discarded and no popups follow.
                m_qCurrentBannerAchievementInfo.Clear();
            }
        }
    }
    
    private void CheckPopup()
    {
        //  팝업 업적이 1개라도 있는 경우
        if (!m_isShowPopup && m_qPopupAchievementInfo.Count > 0)
        {
            PlayPopup();
        }
    }

    /// <summary> Play Banner </summary>
    private void PlayBanner()
    {
        if (m_qBannerAchievementInfo.Count == 0) return; //  출력할 업적 배너가 없음
        // One banner at a time. The entry stays queued until the panel is inactive.
        if (panelBannerAchievement._activeSelf) return; //  배너가 이미 출력중인지? 

        var info = m_qBannerAchievementInfo.Dequeue();
        this.m_qCurrentBannerAchievementInfo.Enqueue(info);
        panelBannerAchievement.Play(info);

        AudioManager.Instance.PlayAudioClip(clearAudioClip, AudioType.Effect);
    }

    private void PlayPopup()
    {
        if (m_qPopupAchievementInfo.Count == 0) return; //  출력할 업적 보상 팝업이 없음

        // Blocks further popups until ClosePopup resets it.
        this.m_isShowPopup = true;
        this.m_currentPopupAchievementInfo = m_qPopupAchievementInfo.Dequeue();
        
        UIPopupPanelManager.PlayPopup(panelPopupAchievement);
    }

    #endregion //  Private

    #region Public 

    /// <summary> 현재 확인하는 팝업 정보 </summary>
    public AchievementInfo CurrentPopupAchievementInfo
    {
        get { return this.m_currentPopupAchievementInfo; }
    }

    #endregion
}
