/*
 * Drives the weekly challenge map: stage slots, friend avatars on stages, the player's marker, the
 * reward box and the countdown to the next refresh. Outside the tutorial reward case, OnIn calls
 * NotifyUpdateServer and registers it with WeeklyChallengeInfo. Each call with false rebuilds the
 * map through SetMap, which destroys old friend slots, fills the stages, marks the next stage or
 * the all-clear, and schedules UpdateScroll. OnOut unregisters the callback, and OnEnable and
 * OnDisable keep the static IsPopup flag in step with the panel.
 */
using UnityEngine;
using System.Collections.Generic;
using BKNetworkFrameworkCS;

public class PanelSingleMap : UIPopupPanel
{
    /// <summary>
    /// Stage slots in map order; SetMap and UpdateScroll index it from 0 up to ChallengeTotalCount
    /// - 1, so it needs at least that many entries.
    /// </summary>
    public SingleStage[] m_arrStage = new SingleStage[ 55 ];
    public GameObject ObjStar;

    public GameObject m_ObjMapBack;

    public UILabel m_labelUpdateTime;

    public GameObject m_ObjUpdateServerMsg;

	public UIScrollBar m_UIScrollBar;

    public PanelSingleRewardBox m_tfRewardBox;
    public Transform m_tfOrgMyProfile;
    public Transform m_tfOrgCurPosEffect;
    public Transform m_tfOrgFriendProfile;

    public AudioClip RewardBoxAudioClip;

    /// <summary>
    /// Friend avatar clones made by MakeFriendSlot; destroyed and cleared at the start of each
    /// SetMap.
    /// </summary>
    private List<GameObject> m_listFriendSlot = new List<GameObject>();

	/// <summary>
	/// m_nMapCount is the configured stage count and m_nStateCount the number of challenges with a
	/// state entry, both saved by SetMap for UpdateScroll.
	/// </summary>
	private int m_nMapCount;
	private int m_nStateCount;
    /// <summary>
    /// Last whole-second remaining time shown, so the label is reformatted only when the second
    /// changes.
    /// </summary>
    private int m_lastUpdateTime;

    /// <summary>
    /// Set outside this class; SetMap shows the all-clear ranking popup once while it is true and
    /// then resets it.
    /// </summary>
    public static bool _bClearGame = false;

    private const string playerpref_startbannerlastday = "startbannerlastday";

    private static bool m_bIsPopup;
    public static bool IsPopup
    {
        get { return m_bIsPopup; }
    }

    private void Awake()
    {
        UIEventListener.Get(m_ObjMapBack).onClick = OnClickFunction;
    }

	protected override void OnIn(bool isFirstCall)
	{
        // Under the new tutorial flow, a finished and cleared tutorial challenge opens a chip
        // reward popup once, with WeeklyChallengeUI's BackBtnClick as its callback; that entry
        // skips the map refresh registration and the heart offer.
        if (ABTestManager.Instance.GetTutorialNewVersion)
        {
            if (WeeklyChallengeUI._EndTutorialChallenge && WeeklyChallengeUI._TutorialChallengeClear)
            {
                WeeklyChallengeUI._EndTutorialChallenge = false;
                CReward pReward = new CReward();
                pReward.Type = RewardType.Chip;
                pReward.Value = ShardConfigInfo.Instance.TutorialChallengeRewardCnt;
                PopupUI.Instance.OpenSingleRewardPopup(pReward, WeeklyChallengeUI.Instance.BackBtnClick, true);
            }
            else
            {
                // Update Server
                NotifyUpdateServer(WeeklyChallengeInfo.Instance.bIsUpdateServer);
                // After the immediate call above, which builds the map unless an update is
                // pending, the same method is registered to react to later changes.
                WeeklyChallengeInfo.Instance.AddNotifyUpdateServerDelegate(new WeeklyChallengeInfo.NotifyUpdateServer(NotifyUpdateServer));
                // A positive PanelPopupHeartOffer._isEnable plays the heart offer popup on top of
                // the map.
                if (PanelPopupHeartOffer._isEnable > 0)
                {
                    UIPopupPanelManager.PlayPopup(PrefabManager.Instance.panelPopupHeartOffer);
                }
            }
        }
        else
        {
            // Update Server
            NotifyUpdateServer(WeeklyChallengeInfo.Instance.bIsUpdateServer);
            WeeklyChallengeInfo.Instance.AddNotifyUpdateServerDelegate(new WeeklyChallengeInfo.NotifyUpdateServer(NotifyUpdateServer));
            if (PanelPopupHeartOffer._isEnable > 0)
            {
                UIPopupPanelManager.PlayPopup(PrefabManager.Instance.panelPopupHeartOffer);
            }
        }

        // Runs on every entry in either branch.
        DailyPopupUI.Instance.Open(CommonDefine.DailyLocation.Challenge1);
    }

    protected override void OnUpdate()
    {
        UpdateRemainTime();
    }

    protected override void OnOut()
    {
        WeeklyChallengeInfo.Instance.DeleteNotifyUpdateServerDelegate(new WeeklyChallengeInfo.NotifyUpdateServer(NotifyUpdateServer));
    }

    void OnEnable()
    {
        m_bIsPopup = true;
    }

    void OnDisable()
    {
        m_bIsPopup = false;
    }

    /// <summary>
    /// Splits whole seconds into days, hours, minutes and seconds; e.g. 90061 gives 1 day, 1 hour,
    /// 1 minute and 1 second. Zero writes all zeros each frame without touching m_lastUpdateTime.
    /// </summary>
    private void UpdateRemainTime()
    {
        int nTime = (int)WeeklyChallengeInfo.Instance.NextUpdateRemainTime;

        if (nTime != 0)
        {
            if (m_lastUpdateTime != nTime)
            {
                int nDay = nTime / 86400;
                int nHour = (nTime % 86400) / 3600;
                int nMin = (nTime % 3600) / 60;
                int nSec = nTime % 60;
                m_labelUpdateTime.text = Localization.Get("PanelMyInfo_Weekly_RemainTime", nDay, nHour, nMin, nSec);
                m_lastUpdateTime = nTime;
            }
        }
        else
        {
            m_labelUpdateTime.text = Localization.Get("PanelMyInfo_Weekly_RemainTime", 0, 0, 0, 0);
        }
    }

    /// <summary>
    /// nCount, the number of challenges with a state, is the player's progress: stages below it get
    /// their stored state, and friend slots are made only once FriendManager reports its update
    /// complete.
    /// </summary>
    private void SetMap()
    {
        CleaFriendSlots();

        List<CNetWeeklyChallenge> pChallengeData = WeeklyChallengeInfo.Instance.listWeeklyChallengeInfo;
        m_nMapCount = ShardConfigInfo.Instance.ChallengeTotalCount; 
        int nCount = WeeklyChallengeInfo.Instance.DicWeeklyChallengeState.Count;

        SetMyProfile(nCount);

		bool IsUpdateFriend = FriendManager.Instance.IsUpdateFriendComplete;
        for (int i = 0; i < m_nMapCount; i++ )
        {
            List<CNetWeeklyChallengeFriendState> friendInfo = WeeklyChallengeInfo.Instance.GetFriendState(pChallengeData[i].i32ChallengeID);
			if (IsUpdateFriend && friendInfo != null && friendInfo.Count > 0)
            {
                MakeFriendSlot(friendInfo, i);
            }

            m_arrStage[i].SetInfo(pChallengeData[i], this);
            if (i < nCount)
            {
                CNetWeeklyChallengeState state = WeeklyChallengeInfo.Instance.GetState(pChallengeData[i].i32ChallengeID);
                if (state != null)
                {
                    m_arrStage[i].SetState(state);
                }
            }

        }

        // Example with 10 stages and 4 states: stages 0 to 3 get stored states and stage 4 a new
        // uncleared, unrewarded state marking it as next. With 10 states, stage 9 is instead shown
        // as the all-clear last stage.
        if (nCount < m_nMapCount )
        {
            CNetWeeklyChallengeState state = new CNetWeeklyChallengeState();
            state.i32ChallengeID = pChallengeData[nCount].i32ChallengeID;
            state.bIsClear = false;
            state.bIsRecvReward = false;
            m_arrStage[nCount].SetState(state);
        }
        else if( nCount > 0 && nCount <= m_nMapCount )
        {
            {
                m_arrStage[nCount-1].SetAllClearLastStage();

                // A ranking reward of type Error shows only a congratulations text with the rank;
                // any other type opens the reward box popup with the reward type, key and value.
                if (_bClearGame)
                {
                    CRankingInfo pChallengeGetRankInfo = RankManager.Instance.MyInfo(RankingType.Single, 2);
                    if (pChallengeGetRankInfo != null)
                    {
                        if (pChallengeGetRankInfo.RankingReward.Type == RewardType.Error)
                        {
                            string Desc = Localization.Get("PanelSingleMap_ClearPopup", pChallengeGetRankInfo.Ranking);
                            PopupUI.Instance.OpenCongratulations(Desc);
                        }
                        else
                        {
                            string RankResult = Localization.Get("PanelSingleMap_ClearPopup", pChallengeGetRankInfo.Ranking);
                            PopupUI.Instance.OpenChallengeAllClearRewardBox(pChallengeGetRankInfo.RankingReward.Type, pChallengeGetRankInfo.RankingReward.Key, pChallengeGetRankInfo.RankingReward.Value, RankResult);
                        
                        }
                    }
                    _bClearGame = false;
                }
            }
        }
        m_nStateCount = nCount;


        // Scroll Set
        if (IsInvoking("UpdateScroll") == true)
        {
            CancelInvoke("UpdateScroll");
        }

        Invoke("UpdateScroll", 0.1f);
    }

    /// <summary>
    /// Progress of 5 states or fewer scrolls to 1, and reaching the second-to-last stage or beyond
    /// scrolls to 0. In between, the value is the height from the current stage to the last, plus
    /// the height of the first three stage gaps, over the whole height. Example: 10 stages 100
    /// units apart with 6 states give 300/900 + 300/900 = 0.667.
    /// </summary>
    private void UpdateScroll()
    {
        if (m_nStateCount >= m_nMapCount - 1)
        {
            m_UIScrollBar.scrollValue = 0;
        }
        else if (m_nStateCount > 5)
        {
            float fTotalY  = m_arrStage[m_nMapCount - 1].transform.position.y - m_arrStage[0].transform.position.y;
            float fOffsetY = m_arrStage[m_nMapCount - 1].transform.position.y - m_arrStage[m_nStateCount].transform.position.y;

            float fPlayerOffsetY = m_arrStage[3].transform.position.y - m_arrStage[0].transform.position.y;

            m_UIScrollBar.scrollValue = (fOffsetY / fTotalY) + fPlayerOffsetY / fTotalY;

            m_UIScrollBar.ForceUpdate();
        }
        else
        {
            m_UIScrollBar.scrollValue = 1;
        }
    }

    public Transform GetMyProfileTransform()
    {
        return m_tfOrgMyProfile;
    }

    public Transform GetFriendProfileTransform()
    {
        return m_tfOrgFriendProfile;
    }

    /// <summary>
    /// The marker itself always shows; below full progress the position effect also shows and the
    /// account picture is loaded, while at full progress the effect is hidden.
    /// </summary>
    public void SetMyProfile( int StateCount )
    {
        m_tfOrgMyProfile.gameObject.SetActive(true);
        if (StateCount < m_nMapCount)
        {
            m_tfOrgCurPosEffect.gameObject.SetActive(true);
            UITexture tlImg = m_tfOrgMyProfile.GetComponentInChildren<UITexture>();
            tlImg.mainTexture = AccountManager.Instance.ProfileTexture;
        }
        else
        {
            m_tfOrgCurPosEffect.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Ignored while the marker is unassigned or inactive; SetCurPosEffect below follows the same
    /// rule for the effect.
    /// </summary>
    public void SetPosMyProfile(Vector3 vtPos)
    {
        if (null != m_tfOrgMyProfile && m_tfOrgMyProfile.gameObject.activeSelf)
        {
            m_tfOrgMyProfile.position = vtPos;
        }
    }

    public void SetCurPosEffect(Vector3 vtPos)
    {
        if (null != m_tfOrgCurPosEffect && m_tfOrgCurPosEffect.gameObject.activeSelf)
        {
            m_tfOrgCurPosEffect.position = vtPos;
        }
    }

    /// <summary>
    /// Re-parents the one shared reward box under the given transform, so showing it on a new stage
    /// moves it away from the old one.
    /// </summary>
    public void OnShowRewardBox(Transform tfTransform, WeeklyRewardInfo pWeeklyRewardInfo)
    {
        m_tfRewardBox.gameObject.SetActive(true);
        m_tfRewardBox.SetInfo(pWeeklyRewardInfo);
        m_tfRewardBox.transform.parent = tfTransform;
        m_tfRewardBox.transform.localPosition = new Vector3(0, 0, -50);
    }

    public void OnHideRewardBox()
    {
        m_tfRewardBox.gameObject.SetActive(false);
    }

    public void RewardBoxAudioPlay()
    {
        AudioManager.Instance.PlayAudioClip(RewardBoxAudioClip, AudioType.Effect);
    }

    /// <summary>
    /// Shows the update-pending message while IsUpdate is true; false means the data is current and
    /// the map is rebuilt. Nothing happens, rebuild included, when m_ObjUpdateServerMsg is
    /// unassigned.
    /// </summary>
    private void NotifyUpdateServer(bool IsUpdate)
    {
        if (null != m_ObjUpdateServerMsg)
        {
            m_ObjUpdateServerMsg.SetActive(IsUpdate);

            if (!IsUpdate)
            {
                // update를 했다면, 다시 설정해준다.
                SetMap();
            }
        }
    }

    /// <summary>
    /// DestroyImmediate removes the old clones at once, before SetMap builds new slots in the same
    /// call.
    /// </summary>
    private void CleaFriendSlots()
    {
        foreach (GameObject slot in m_listFriendSlot)
        {
            GameObject.DestroyImmediate(slot);
        }
        m_listFriendSlot.Clear();
    }

    /// <summary>
    /// Clones the friend profile template under the stage's profile anchor while keeping the
    /// clone's local transform, and names it with a three-digit stage index, e.g. Friend007. The
    /// caller only passes a non-empty list, so info[0] exists.
    /// </summary>
    private void MakeFriendSlot(List<CNetWeeklyChallengeFriendState> info, int nSlotIndex)
    {
        GameObject slot = GameObject.Instantiate(m_tfOrgFriendProfile.gameObject) as GameObject;
        SingleFriends friend = slot.GetComponent<SingleFriends>();
        slot.name = string.Format("Friend{0:000}", nSlotIndex);

        Utility.SetParentSaveChildLocalTranform(m_arrStage[nSlotIndex].GetProfileTransform(), slot.transform);

        //플레이중에는 정렬을 바꾼다. 오른쪽으로 배치
        if (info[0].i32ChallengeID == WeeklyChallengeInfo.Instance.CurChallengeID)
        {
            slot.transform.localPosition = new Vector3(32, 0, 0);
        }
        else
        {
            slot.transform.localPosition = Vector3.zero;
        }
        

        friend.SetFriend(info);
        
        slot.SetActive(true);

        m_listFriendSlot.Add(slot);
    }

    /// <summary>
    /// A click on the map background closes any open friend list.
    /// </summary>
    void OnClickFunction(GameObject go)
    {
            if (go == m_ObjMapBack)
            {
                SingleFriends.CloseFriendList();
            }
    }

    void CallbackMyRank()
    {
        
    }

}
