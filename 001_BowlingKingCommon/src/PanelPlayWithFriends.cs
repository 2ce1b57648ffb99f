/*
 * Shows a popup whose single scroll view is built from six sections, a heading and a body each for
 * accepted friends, pending friend requests and Facebook invitable friends. On entry it either
 * builds all three at once or, while FriendManager is still loading, shows a loading object and
 * waits in a coroutine before building; on exit it empties every section. Each Create method fills
 * a data list and adds UIScrollContent entries carrying an index, an id, a prefab and an init
 * callback, and the Initalize callbacks later read that list to fill the instantiated slot, so
 * each list must match the contents made from it. OnUpdate polls the search box and the daily
 * invite count, and every button click goes through OnClickFunction, whose edit, login and
 * invite-all targets are captured when their heading rows are initialised.
 */
using System;
using System.Linq;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;


/// <summary>
/// 친구초대 패널
/// </summary>
public class PanelPlayWithFriends : UIPopupPanel
{
    /// <summary>
    /// 정렬 스크롤
    /// </summary>
    public UIScrollView                 m_pUIScrollView;
    /// <summary>
    /// Holds the six sections in the order Init registers them, and its Reposition call lays them
    /// out one after another, so any change in one section's height needs a Reposition to move the
    /// sections below it.
    /// </summary>
    public UIScrollBuilder              m_pUIScrollBuilder;
    /// <summary>
    /// 친구 리스트 섹션
    /// </summary>
    public UIScrollSection              m_pHeadFriendListSection;
    /// <summary>
    /// The heading section holds the title row and, when not logged in to Facebook, a login row;
    /// the body section holds one content per shown friend.
    /// </summary>
    public UIScrollSection              m_pFriendListSection;
    /// <summary>
    /// 친구 추가 섹션
    /// </summary>
    public UIScrollSection              m_pHeadAddFriendsSection;
    public UIScrollSection              m_pAddFriendsSection;
    /// <summary>
    /// 친구 초대 섹션
    /// </summary>
    public UIScrollSection              m_pHeadInviteFriendsSection;
    public UIScrollSection              m_pInviteFriendsSection;
    
    /// <summary>
    /// 본문 표시용 슬롯
    /// </summary>
	public GameObject                   m_goAddFriendSlot;
    /// <summary>
    /// These prefabs are assigned to content.prefab, and the scroll section instantiates them and
    /// then calls the matching init callback.
    /// </summary>
    public GameObject                   m_goAllInviteFriend;
	public GameObject                   m_goFacebookLogin;
	public GameObject                   m_goFriendListSlot;
	public GameObject                   m_goHeadAddFriend;
	public GameObject                   m_goHeadFriendList;
	public GameObject                   m_goHeadInviteFriend;
	public GameObject                   m_goInviteFriendSlot;

    /// <summary>
    /// 칩
    /// </summary>
    public UISprite                     m_spriteChip;
    /// <summary>
    /// 로딩(친구 정보 갱신)
    /// </summary>
	public GameObject 					goLoading;
    /// <summary>
    /// 초대 데일리 메세지
    /// </summary>
	public UILabel						labelInviteMsg;
    /// <summary>
    /// Reset from the localization key on every entry.
    /// </summary>
    public UILabel                      labelInvitationRewardReset;

	/// <summary>
	/// Optional, so every use is null-checked.
	/// </summary>
	public GameObject					btnWhatsApp;
    /// <summary>
    /// 알수도있는 친구 찾아보기
    /// </summary>
    public GameObject                   btnSearchNew;
    /// <summary>
    /// 친구 검색, 현재는 닉네임만.
    /// </summary>
    public UIInput                      inputSearch;

    /// <summary>
    /// 친구 리스트 편집 버튼
    /// </summary>
    GameObject                          btnEdit;

    /// <summary>
    /// 친구리스트 페이스북 로그인
    /// </summary>
    GameObject                          btnFriendListFacebookLogin;


    /// <summary>
    /// List
    /// </summary>
    List<FriendInfo>                    m_AddFriendInfos = new List<FriendInfo>();
    /// <summary>
    /// Accepted friends after search filtering and sorting; each friend content's nIndex is a
    /// position in this list.
    /// </summary>
    List<FriendInfo>                    m_FriendInfos = new List<FriendInfo>();
    /// <summary>
    /// Copy of the Facebook invitable list taken in CreateInviteFriend, so slot init reads a list
    /// that does not change while the contents exist.
    /// </summary>
    List<FacebookInvitableFriend>       m_InviteFriend = new List<FacebookInvitableFriend>();
    /// <summary>
    /// Contents of blocked friends, recorded even when they are not added, so edit mode can put
    /// them back without rebuilding the list.
    /// </summary>
    List<UIScrollContent>               m_ListBlockFriend = new List<UIScrollContent>();

    /// <summary>
    /// 검색 갱신 주기
    /// </summary>
    const float                         SearchCycleTime_sec = 2f;
    /// <summary>
    /// 친구 리스트 편집 모드
    /// </summary>
    bool                                m_isFriendListEdit;
    /// <summary>
    /// 검색 갱신 주기
    /// </summary>
    float                               m_prevSearchTime;
    /// <summary>
    /// 검색
    /// </summary>
    string                              m_searchText;

    /// <summary>
    /// 초대 친구 전체 초대 버튼
    /// </summary>
    GameObject                          btnAllFriendInvite;

    public GameObject inviteFriends;
    /// <summary>
    /// Click listener attached in OnIn on the first entry only.
    /// </summary>
    public GameObject btnInvite;


    /// <summary>
    /// Last daily invite count shown in labelInviteMsg; OnUpdate compares it with the account value
    /// so the label is rebuilt only when the count changes.
    /// </summary>
    int m_nOldDailyInviteCnt;

    int m_invitedCount;
    /// <summary>
    /// Cap on invite slots; with more invitable friends only a random window of 50 consecutive
    /// entries is used.
    /// </summary>
    const int MaxInviteFriendSlotCount = 50;


    /// <summary>
    /// 친구 리스트를 편집중인가?
    /// </summary>
    public bool isFriendListEdit { get { return m_isFriendListEdit; } }

    /// <summary>
    /// Forwards to the instance held by PrefabManager.
    /// </summary>
    public PanelPopupInviteFriendsList panelInviteFriendsList { get { return PrefabManager.Instance.panelInviteFriendsList; } }


    /// <summary>
    /// 초기화
    /// </summary>
    void Awake()
    {
        // Sections are registered once, in Awake, before any OnIn.
        Init();
    }
    void Init()
    {
        // Registration order sets the vertical order: friend list, then friend requests, then
        // invites.
        m_pUIScrollBuilder.AddScrollSection(m_pHeadFriendListSection);
        m_pUIScrollBuilder.AddScrollSection(m_pFriendListSection);
        m_pUIScrollBuilder.AddScrollSection(m_pHeadAddFriendsSection);
        m_pUIScrollBuilder.AddScrollSection(m_pAddFriendsSection);
        m_pUIScrollBuilder.AddScrollSection(m_pHeadInviteFriendsSection);
        m_pUIScrollBuilder.AddScrollSection(m_pInviteFriendsSection);

        m_pUIScrollBuilder.Reposition();

        m_pUIScrollView.ResetPosition();
    }

    /// <param name="isFirstCall"></param>
    protected override void OnIn(bool isFirstCall)
    {
        // Registers this panel with FriendManager only when no panel is registered yet.
        if (null == FriendManager.Instance.panelPlayWithFriends)
        {
            FriendManager.Instance.panelPlayWithFriends = this;
        }

        // 버튼 이벤트
        if (isFirstCall == true)
        {
            // Listeners are attached only on the first entry; later entries reuse them.
            UIEventListener.Get(btnInvite).onClick = OnClickFunction;
            UIEventListener.Get(btnSearchNew).onClick = OnClickFunction;
            if (null != btnWhatsApp)
            {
                UIEventListener.Get(btnWhatsApp).onClick = OnClickFunction;
            }
            if (m_spriteChip != null)
            {
                // The chip sprite shows only when the invite list is not the Facebook friend list.
                if (InviteFriendManager.Instance.IsFBFriendList == false)
                {
                    m_spriteChip.enabled = true;
                }
                else
                {
                    m_spriteChip.enabled = false;
                }
            }
        }
        m_invitedCount = AccountManager.Instance.InviteFriendCount;

        // 변수 초기화
        m_isFriendListEdit = false;
        // Resetting the timestamp means a search typed right after opening waits the full two
        // seconds before filtering.
        m_prevSearchTime = TimeHelper.time;
        m_searchText = string.Empty;
        // Clears the search box so the list built below is unfiltered.
        inputSearch.value = m_searchText;
        // 초대 보상 텍스트 갱신
        labelInvitationRewardReset.text = DesignDataLocalization.Instance.Get("RefInvitationReward_Reset1");

        // 로딩
        goLoading.SetActive(false);
        // When friend data is already loaded the sections are built now; otherwise a load is
        // started only if none is running, and the coroutine builds them once it completes.
        if (FriendManager.Instance.IsUpdateFriendComplete == true)
        {
            m_pUIScrollView.ResetPosition();
            UpdateFriends();
        }
        else
        {
            if (false == FriendManager.Instance.IsUpdatingFriendInfo)
            { FriendManager.Instance.UpdateFriendInfo(); }
            StartCoroutine("UpdateReadyFriendList");
        }

        // 일일 초대 횟수 갱신
        UpdateDailyInviteCnt();
    }

    /// <summary>
    /// Runs every frame while the panel is active.
    /// </summary>
    protected override void OnUpdate()
    {
        SearchFiltering();

        
        // 일일 초대 횟수 갱신
        if (m_nOldDailyInviteCnt != AccountManager.Instance.DailyInviteCnt)
        {
            UpdateDailyInviteCnt();
        }        
    }

    /// <summary>
    /// All sections are emptied and laid out again, so the next entry starts from an empty,
    /// top-scrolled view.
    /// </summary>
    protected override void OnOut()
    {        
        ClearAddFriends();
        ClearFriendList();
        ClearInviteFriendSlot();

        m_pUIScrollBuilder.Reposition();
        m_pUIScrollView.ResetPosition();
    }

    protected override void OnFocus()
    {

    }


    //----------------------------------------------------------------------------------------------
    // PUBLIC
    //----------------------------------------------------------------------------------------------
    /// <summary>
    /// 슬롯 삭제
    /// </summary>
    /// <param name="slotName"></param>
    public void DeleteAddFriendSlot(string slotName)
    {
        // Add-friend contents use the friend's uid as id, and the slot also names its GameObject
        // with that uid.
        m_pAddFriendsSection.RemoveScrollContent(slotName);
        m_pAddFriendsSection.Refresh();

        int slotCount = m_pAddFriendsSection.RealContents.Count;
        // When the last request slot is removed, the heading row is removed too, so an empty
        // section shows no title.
        if (slotCount <= 0)
        {
            m_pHeadAddFriendsSection.AllRemoveScrollContent();
            m_pHeadAddFriendsSection.Refresh();
        }

        m_pUIScrollBuilder.Reposition();
    }
    /// <summary>
    /// Rebuilds all three sections.
    /// </summary>
    public void RecreateAllFriendListSlot()
    {
        UpdateFriends();
    }
    
    /// <summary>
    /// Rebuilds only the friend list and refreshes the two sections below it.
    /// </summary>
    public void RecreateFriendListSlot()
    {
        UpdateFriendList(true);
    }

    public void RefreshFriendListSlotButton(FriendInfo info, bool isBlocked)
    {
        // The slot name is derived from online state, blocked state and uid, so the caller's
        // isBlocked must match the name the slot currently has.
        string slotName = PanelPlayWithFriendsFriendListSlot.MakeSlotName(info.isOnline, isBlocked, info.uid);
        RefreshFriendListSlotButton(info, slotName, isBlocked);
    }

    
    /// <summary>
    /// Polls once per frame with the loading object visible until FriendManager reports completion,
    /// then builds the sections.
    /// </summary>
    IEnumerator UpdateReadyFriendList()
    {
        goLoading.SetActive(true);
        while (FriendManager.Instance.IsUpdateFriendComplete == false)
        {
            yield return null;
        }
        goLoading.SetActive(false);

        // Scroll position is reset before building so the rebuilt list starts at the top.
        m_pUIScrollView.ResetPosition();

        UpdateFriends();
    }


    #region Private Methods
    /// <param name="go"></param>
    void OnClickFunction(GameObject go)
    {
        // 친구 리스트 편집 버튼
        if (null != btnEdit && go == btnEdit)
        {
            // 편집 on/off
            m_isFriendListEdit = !m_isFriendListEdit;

            // 친구리스트에 숨긴 유저를 추가, 제거.
            if (m_isFriendListEdit == true)
            {
                // Entering edit mode appends the blocked friends' contents recorded by
                // CreateFriendList, so hidden friends become visible for editing.
                int nCount = m_ListBlockFriend.Count;
                for (int i = 0; i < nCount; i++)
                {
                    m_pFriendListSection.AddScrollContent(m_ListBlockFriend[i]);
                }

                // Bounds are recalculated because contents were added after the section was last
                // built.
                m_pFriendListSection.CalculateBounds();
                m_pFriendListSection.Refresh();
                m_pUIScrollBuilder.Reposition();
            }
            else
            {
                // Leaving edit mode rebuilds the list, and CreateFriendList skips blocked friends
                // when not editing, so they are hidden again.
                UpdateFriendList(true);
            }
           
            // 모든 슬롯을 수정모드로 변경
            foreach (KeyValuePair<string, GameObject> item in m_pFriendListSection.RealContents)
            {
                // Every slot in the section gets the new edit state, including those just added.
                item.Value.GetComponent<PanelPlayWithFriendsFriendListSlot>().SetEditMode(m_isFriendListEdit);
            }
        }
        // 전체 초대
        else if (null != btnInvite && go == btnInvite)
        {
            // When logged in to Facebook the invite screen opens; otherwise a login starts, and a
            // successful login rebuilds all sections.
            if (AccountManager.Instance.IsFacebookLogin == true)
            {
                InviteFriendManager.Instance.OpenInviteFriend();
            }
            else
            {
                FacebookManager.Instance.Login(OnFacebookLoginComplete);
            }
        }
        // 페이스 북 로그인
        else if (null != btnFriendListFacebookLogin && go == btnFriendListFacebookLogin)
        {
            // Login row from the friend-list heading; on success OnFacebookLoginComplete rebuilds
            // the sections.
            FacebookManager.Instance.Login(OnFacebookLoginComplete);
        }
        // 알수도 있는 친구 찾기
        else if (null != btnSearchNew && go == btnSearchNew)
        {
            // Opens the search popup for new players.
            PopupUI.Instance.OpenSearchNewPlayer();
        }
        // 초대 친구 전체 초대
        else if (null != btnAllFriendInvite && go == btnAllFriendInvite)
        {
            // Invites a window of up to 50 invitable friends in one request.
            InviteAllFriend();
        }
		else if(null != btnWhatsApp && go == btnWhatsApp)
		{
			// WhatsAppOpenURL returns false when it cannot open WhatsApp, and a failure notice is
			// shown instead.
			if(false == AppUtility.WhatsAppOpenURL(Localization.Get("Whatsapp_MSG")))
			{
                PopupUI.Instance.OpenNotice(Localization.Get("PanelPopupFail_Notice"), Localization.Get("Whatsapp_None"));
			}
		}
    }
    /// <param name="success"></param>
    void OnFacebookLoginComplete(bool success)
    {
        // A failed login leaves the panel as it is.
        if (success == true)
        {
            UpdateFriends();
        }
    }
    
    //----------------------------------------------------------------------------------------------
    /// <summary>
    /// 두 항목을 모두 업데이트
    /// </summary>
    void UpdateFriends()
    {
        // 리스트 초기화
        ClearFriendList();
        // All three sections are cleared before any is created, so Reposition during creation
        // never mixes old and new contents.
        ClearAddFriends();
        ClearInviteFriendSlot();

        // 섹션 초기화
        CreateFriendList();
        // Created in the same order as the sections, and each Create method repositions the
        // builder after filling its section.
        CreateAddFriends();
        CreateInviteFriend();
    }

    /// <param name="bUpdatePos"></param>
    void UpdateFriendList(bool bUpdatePos = false)
    {
        // 리스트 초기화
        ClearFriendList();

        // 친구
        CreateFriendList();

        // When requested, the sections below the friend list are refreshed and laid out again,
        // since the friend list's height may have changed.
        if (bUpdatePos == true)
        {
            // 친구 추가
            m_pHeadAddFriendsSection.Refresh();
            m_pAddFriendsSection.Refresh();
            m_pUIScrollBuilder.Reposition();
            // 친구 초대
            m_pHeadInviteFriendsSection.Refresh();
            m_pInviteFriendsSection.Refresh();
            m_pUIScrollBuilder.Reposition();
        }
    }

    /// <param name="bUpdatePos"></param>
    void UpdateAddFriends(bool bUpdatePos = false)
    {
        // Rebuilds only the request section; with bUpdatePos the invite section below it is
        // refreshed and repositioned.
        ClearAddFriends();

        CreateAddFriends();

        if (bUpdatePos == true)
        {
            m_pHeadInviteFriendsSection.Refresh();
            m_pInviteFriendsSection.Refresh();
            m_pUIScrollBuilder.Reposition();
        }
    }

    /// <param name="unit_info"></param>
    public void UpdateFriendUnit(FriendInfo unit_info)
    {
        // Section에서 해당 벗을 찾는다.
        foreach (KeyValuePair<string, GameObject> item in m_pFriendListSection.RealContents)
        {
            // Matches the slot by uid and updates only its online indicator; the list is not
            // re-sorted.
            PanelPlayWithFriendsFriendListSlot tempItem = item.Value.GetComponent<PanelPlayWithFriendsFriendListSlot>();
            if (tempItem.FriendInfo.uid == unit_info.uid)
            {
                tempItem.SetOnline(unit_info.isOnline);
                break;
            }
        }
    }
    
    /// <summary>
    /// 친구리스트 정렬 함수
    /// </summary>
    /// <returns></returns>
    int SortFriendList(FriendInfo f1, FriendInfo f2)
    {        
        // 낮은 순 정렬
        // 차단 사용자는 가장 뒤로 보낸다.
        if (f1.isBlocked == true && f2.isBlocked == false) { return 1; }
        // Comparator order: unblocked before blocked, then online before offline, then Facebook
        // friends first, then the more recent login, then by name.
        if (f1.isBlocked == false && f2.isBlocked == true) { return -1; }
        
        // 온라인
        if (f1.isOnline && !f2.isOnline) { return -1; }
        // Online friends come first within the same blocked state.
        if (f1.isOnline == false && f2.isOnline) { return 1; }

        // 페이스북 친구
        if (f1.friendType == CommonDefine.FriendType.FacebookFriend && f2.friendType != CommonDefine.FriendType.FacebookFriend ) { return -1; }
        // Facebook friends come before other friend types with the same blocked and online state.
        if (f1.friendType != CommonDefine.FriendType.FacebookFriend && f2.friendType == CommonDefine.FriendType.FacebookFriend) { return 1; }       

        // 최종 로그인 시간
        if ((f1.lastLoginTime - f2.lastLoginTime).Seconds > 0) { return -1; }
        // A positive Seconds part of f1.lastLoginTime minus f2.lastLoginTime puts f1 first, so
        // later logins sort earlier.
        if ((f1.lastLoginTime - f2.lastLoginTime).Seconds < 0) { return 1; }

        // 아스키 코드 순(마지막에!!) A > a 성립
        int nF1Name = 0;
        int nF2Name = 0;
        // TryParse leaves 0 on failure, so only names that parse as positive integers are nonzero;
        // for "123" against "abc" it returns 1, putting "123" after "abc".
        int.TryParse(f1.name, out nF1Name);
        int.TryParse(f2.name, out nF2Name);
        if (nF1Name > 0 && nF2Name == 0) { return 1; }
        if (nF1Name == 0 && nF2Name > 0) { return -1; }
        // Empty or null names go after named friends.
        if (string.IsNullOrEmpty(f1.name)) { return 1; }
        if (string.IsNullOrEmpty(f2.name)) { return -1; }
        // Any other pair is ordered by string.CompareTo.
        return (f1.name.CompareTo(f2.name));
    }
    
    void ClearAddFriends()
    {
        // Each section is null-checked, so a section not assigned in the inspector is skipped.
        if(null != m_pHeadAddFriendsSection) { m_pHeadAddFriendsSection.AllRemoveScrollContent(); }
        if (null != m_pAddFriendsSection) { m_pAddFriendsSection.AllRemoveScrollContent(); }
    }

    void ClearFriendList()
    {
		if(null != m_pHeadFriendListSection) { m_pHeadFriendListSection.AllRemoveScrollContent(); }

		if(null != m_pFriendListSection) { m_pFriendListSection.AllRemoveScrollContent(); }
    }

	void MakeAddFriendsSlot(FriendInfo info, GameObject go = null)
	{   
		// A null GameObject leaves nothing to fill.
		if(null != go)
		{
			go.SetActive(true);
            PanelPlayWithFriendsAddFriendsSlot slot = go.GetComponent<PanelPlayWithFriendsAddFriendsSlot>();
            slot.Play(info);
        }
	}

	void MakeFriendListSlot(FriendInfo info, GameObject go = null)
	{   
		if(null != go)
		{
			go.SetActive(true);
            PanelPlayWithFriendsFriendListSlot slot = go.GetComponent<PanelPlayWithFriendsFriendListSlot>();
			// The panel passes itself so the slot can call back into it.
			slot.Play(info, this);
        }
	}

    /// <summary>
    /// 버튼 표시할 것만 갱신
    /// </summary>
    /// <param name="info"></param>
    /// <param name="slotName"></param>
    /// <param name="isBlocked"></param>
    void RefreshFriendListSlotButton(FriendInfo info, string slotName, bool isBlocked)
    {
        // The slot is found by GameObject name, and its edit state is reapplied with the new info.
        foreach (KeyValuePair<string, GameObject> item in m_pFriendListSection.RealContents)
        {            
            if (item.Value.name == slotName)
            {
                item.Value.GetComponent<PanelPlayWithFriendsFriendListSlot>().SetEditMode(m_isFriendListEdit, info);
                break;
            }
        }

        // When isBlocked is false the friend's content is appended to m_ListBlockFriend; when true
        // the first content with a matching id is removed from it.
        if (isBlocked == false)
        {
            UIScrollContent content = m_pFriendListSection.GetExistScrollContent(info.uid);
            if (content != null)
                m_ListBlockFriend.Add(content);
        }
        else
        {
            UIScrollContent findItem = null;
            int nCount = m_ListBlockFriend.Count;
            for (int i = 0; i < nCount; i++)
            {
                // The content id is the friend's uid, so the first match by uid is taken.
                if (m_ListBlockFriend[i].id.Equals(info.uid))
                {
                    findItem = m_ListBlockFriend[i];
                    break;
                }
            }

            if (findItem != null)
                m_ListBlockFriend.Remove(findItem);
        }
    }

    /// <summary>
    /// 사용자가 원하는 대로 필터링(지금은 닉네임 일치함)
    /// </summary>
    void SearchFiltering()
    {
        // Filtering runs only while the search box has focus.
        if (false == inputSearch.isSelected) { return; }
        { // 검색 내용이 변경되었는가?
            string getName = inputSearch.value;
            // Unchanged text triggers nothing.
            if (getName == m_searchText) { return; }
        }
        { // 마지막 검색으로부터 일정시간이 지났는가?
            float curTime = TimeHelper.time;
            // Limits rebuilds to one per two seconds: with the last search at 10.0, a change at
            // 11.5 returns early, while one at 12.1 proceeds and stores 12.1.
            if (2f > curTime - m_prevSearchTime) { return; }
            m_prevSearchTime = curTime;
        }

        // Stored before the rebuild because CreateFriendList reads m_searchText.
        m_searchText = inputSearch.value;
        UpdateFriendList(true);
    }

    //----------------------------------------------------------------------------------------------
    void UpdateDailyInviteCnt()
    {
        // Stored first, so OnUpdate stops refreshing until the account count changes again.
        m_nOldDailyInviteCnt = AccountManager.Instance.DailyInviteCnt;
        labelInviteMsg.text = InviteFriendManager.Instance.GetInviteRewardText(m_nOldDailyInviteCnt);
    }

    /// <summary>
    /// 초대 리스트 갱신
    /// </summary>
    public void UpdateInviteFriendList()
    {
        // Rebuilds the invite section from the current invitable list, choosing a new random
        // window when it holds more than 50.
        ClearInviteFriendSlot();
        CreateInviteFriend();
    }

    /// <param name="info"></param>
    /// <param name="go"></param>
    void MakeInviteFriendSlot(FacebookInvitableFriend info, GameObject go = null)
    {
        if (null != go)
        {
            go.SetActive(true);
            PanelPopupInviteFriendsListInviteSlot slot = go.GetComponent<PanelPopupInviteFriendsListInviteSlot>();
            // The completion delegate is set before Play, so the slot has it when an invite
            // finishes.
            slot.SetInviteFriendCompleteDelegate(OnInviteFriendComplete);
            slot.Play(info);
        }
    }
    /// <summary>
    /// 초대 친구 목록 모두 제거
    /// </summary>
    void ClearInviteFriendSlot()
    {
        // Both heading and body are cleared, so an empty invite list shows no title.
        if (null != m_pHeadInviteFriendsSection) { m_pHeadInviteFriendsSection.AllRemoveScrollContent(); }
        if (null != m_pInviteFriendsSection) { m_pInviteFriendsSection.AllRemoveScrollContent(); }
    }

    /// <param name="success"></param>
    /// <param name="inviteIds"></param>
    void OnInviteFriendComplete(bool success, string[] inviteIds, List<string> listOverlapFacebookIDs)
    {
        // A failed invite leaves the slots unchanged.
        if (false == success)
        { return; }

        // Only the slot of the first returned id is removed, since a single slot invites one
        // friend.
        if(inviteIds.Length > 0)
        { DeleteInviteFriendSlot(inviteIds[0]); }
        if (listOverlapFacebookIDs.Count > 0)
        {
            // Input is blocked for up to 7 seconds while the names of friends already invited are
            // fetched for PlayWithFriendsUI.GetOverlapInviteUserName.
            PopupUI.Instance.OpenTouchDefence(7.0f);
            FacebookManager.Instance.GetListUserName(listOverlapFacebookIDs, PlayWithFriendsUI.GetOverlapInviteUserName);
        }
    }
    /// <summary>
    /// Invite contents use the invite token as id.
    /// </summary>
    public void DeleteInviteFriendSlot(string slotName)
    {
        m_pInviteFriendsSection.RemoveScrollContent(slotName);
        m_pInviteFriendsSection.Refresh();

        int slotCount = m_pInviteFriendsSection.RealContents.Count;
        if (slotCount <= 0)
        {
            m_pHeadInviteFriendsSection.AllRemoveScrollContent();
            m_pHeadInviteFriendsSection.Refresh();
        }

        m_pUIScrollBuilder.Reposition();
    }
    void InviteAllFriend()
    {        
        // GetRange over the full count copies the list, so the window below indexes a snapshot.
        var tempAllInviteableList = FacebookManager.Instance.InvitableFriendList.GetRange(0, FacebookManager.Instance.InvitableFriendList.Count);

        int nFrom = 0;
        int nTo = tempAllInviteableList.Count;
        // Example: with 120 invitable friends, Random.Range(0, 71) on ints excludes 71, so nFrom
        // is 0 to 70 and nTo = nFrom + 50 never passes 120.
        if(nTo > MaxInviteFriendSlotCount)
        {
            nFrom = UnityEngine.Random.Range(0, tempAllInviteableList.Count - MaxInviteFriendSlotCount + 1);      // [Min, Max)
            nTo = MaxInviteFriendSlotCount + nFrom;
        }
        List<string> inviteIdList = new List<string>();            
        for (int i = nFrom; i < nTo; i++)
        {
            // The invite tokens of the chosen window are sent together.
            inviteIdList.Add(tempAllInviteableList[i].inviteToken);
        }

        if(inviteIdList.Count != 0)
        {
            // Nothing is sent when the list is empty.
            FacebookManager.Instance.InviteFriend(Localization.Get("FacebookInvite_Message1"), inviteIdList.ToArray(), OnInviteFriendsComplete);
        }       
    }

    /// <summary>
    /// 전체 초대 이후 처리
    /// </summary>
    /// <param name="success"></param>
    /// <param name="inviteIds"></param>
    void OnInviteFriendsComplete(bool success, string[] inviteIds, List<string> listOverlapFacebookIDs)
    {
        if (false == success) { return; }
        // Rebuilding picks a new random window of invitable friends.
        UpdateInviteFriendList();
        if (listOverlapFacebookIDs.Count > 0)
        {
            PopupUI.Instance.OpenTouchDefence(7.0f);
            FacebookManager.Instance.GetListUserName(listOverlapFacebookIDs, PlayWithFriendsUI.GetOverlapInviteUserName);
        }
        else if (21 <= AccountManager.Instance.InviteFriendCount)
        {
            // When no invite overlaps and the account has invited at least 21 friends, the
            // max-invite popup opens.
            PopupUI.Instance.OpenMaxInvite();
        }       
    }


    void CreateFriendList()
    {
        
        // 친구 리스트        
        m_FriendInfos.Clear();
        // The search is a case-insensitive substring match on names; an empty search keeps every
        // accepted friend.
        string searchText = m_searchText.ToLower();
        var friendInfos = FriendManager.Instance.FriendInfos;
        for (int i = 0; i < friendInfos.Count; i++)
        {
            FriendInfo info = friendInfos[i];
            // Only accepted friends appear here; the others go to the request section.
            if (true == info.isAccept)
            {   // 검색 필터
                if (false == string.IsNullOrEmpty(m_searchText) && false == info.name.ToLower().Contains(searchText))
                { continue; }
                m_FriendInfos.Add(info);
            }
        }

        // Sorting happens before contents are made, so each content's nIndex is its sorted
        // position.
        m_FriendInfos.Sort(SortFriendList);

        if (null != m_pHeadFriendListSection)
        {
            // The title row's init callback captures the edit button.
            UIScrollContent pTitleHeadContent = new UIScrollContent();
            pTitleHeadContent.id = "HeadFriendList";

            // 여기에서 실제 슬롯을 넣는다.
            pTitleHeadContent.prefab = m_goHeadFriendList;
            pTitleHeadContent.onInitContent = InitalizeFirendTitle;

            m_pHeadFriendListSection.AddScrollContent(pTitleHeadContent);
            // The login row is added only when not logged in to Facebook.
            if (false == AccountManager.Instance.IsFacebookLogin)
            {
                UIScrollContent pTitleFacebookLogin = new UIScrollContent();
                pTitleFacebookLogin.id = "FacebookLogin";

                // 여기에서 실제 슬롯을 넣는다.
                pTitleFacebookLogin.prefab = m_goFacebookLogin;
                pTitleFacebookLogin.onInitContent = InitalizeFacebookLoginTitle;

                m_pHeadFriendListSection.AddScrollContent(pTitleFacebookLogin);
            }
            m_pHeadFriendListSection.CalculateBounds();
            m_pHeadFriendListSection.Refresh();
        }

        // Rebuilt from scratch, so the blocked-contents list always matches the current sorted
        // list.
        m_ListBlockFriend.Clear();
        int friendInfosCount = m_FriendInfos.Count;
        if (friendInfosCount > 0 && null != m_pFriendListSection)
        {
            for (int i = 0; i < friendInfosCount; i++)
            {
                FriendInfo info = m_FriendInfos[i];
                if (null == info) { continue; }

                UIScrollContent pContent = new UIScrollContent();

                pContent.nIndex = i;
                pContent.id = info.uid;

                // 여기에서 실제 슬롯을 넣는다.
                pContent.prefab = m_goFriendListSlot;
                pContent.onInitContent = InitalizeFriendList;


                // Outside edit mode blocked friends get no content in the section, but are still
                // recorded below so edit mode can show them.
                if (m_isFriendListEdit == false)
                {
                    if (info.isBlocked == false)
                    {
                        m_pFriendListSection.AddScrollContent(pContent);
                    }
                }
                else
                {
                    m_pFriendListSection.AddScrollContent(pContent);
                }

                if(info.isBlocked == true)
                {
                    m_ListBlockFriend.Add(pContent);
                }

            }
            m_pFriendListSection.CalculateBounds();
            m_pFriendListSection.Refresh();
        }
        
        // Repositions even when the list is empty, since the heading still changed.
        m_pUIScrollBuilder.Reposition();
    }

    void CreateAddFriends()
    {
        // Requests are the friends whose isAccept is false.
        m_AddFriendInfos.Clear();
        var friendInfos = FriendManager.Instance.FriendInfos;
        List<FriendInfo> blockInfos = new List<FriendInfo>();
        for (int i = 0; i < friendInfos.Count; i++)
        {
            if (false == friendInfos[i].isAccept)
            {
                m_AddFriendInfos.Add(friendInfos[i]);
            }
        }

        // With no requests the section stays empty and has no heading.
        if (m_AddFriendInfos.Count > 0)
        {
            if (null != m_pHeadAddFriendsSection)
            {
                UIScrollContent pTitleHeadContent = new UIScrollContent();
                pTitleHeadContent.id = "HeadAddFriend";

                // 여기에서 실제 슬롯을 넣는다.
                pTitleHeadContent.prefab = m_goHeadAddFriend;
                pTitleHeadContent.onInitContent = InitalizeTitle;

                m_pHeadAddFriendsSection.AddScrollContent(pTitleHeadContent);

                m_pHeadAddFriendsSection.CalculateBounds();
                m_pHeadAddFriendsSection.Refresh();
            }

            if (null != m_pAddFriendsSection)
            {
                int addFriendInfosCount = m_AddFriendInfos.Count;
                for (int i = 0; i < addFriendInfosCount; i++)
                {
                    FriendInfo info = m_AddFriendInfos[i];
                    if (null == info) { continue; }

                    UIScrollContent friendContent = new UIScrollContent();

                    friendContent.nIndex = i;
                    friendContent.id = info.uid;

                    // 여기에서 실제 슬롯을 넣는다.
                    friendContent.prefab = m_goAddFriendSlot;
                    friendContent.onInitContent = InitalizeAddFriend;

                    m_pAddFriendsSection.AddScrollContent(friendContent);
                }

                m_pAddFriendsSection.CalculateBounds();
                m_pAddFriendsSection.Refresh();
            }

            m_pUIScrollBuilder.Reposition();
        }
    }

    void CreateInviteFriend()
    {
        // 실제 초대 할 수 있는 목록과 분리
        m_InviteFriend = FacebookManager.Instance.InvitableFriendList.GetRange(0, FacebookManager.Instance.InvitableFriendList.Count);

        if (m_InviteFriend.Count > 0)
        {
            if (null != m_pHeadInviteFriendsSection)
            {
                UIScrollContent pTitleHeadContent = new UIScrollContent();
                pTitleHeadContent.id = "HeadInviteFriend";

                // 여기에서 실제 슬롯을 넣는다.
                pTitleHeadContent.prefab = m_goHeadInviteFriend;
                // The heading row needs no init.
                pTitleHeadContent.onInitContent = null;

                m_pHeadInviteFriendsSection.AddScrollContent(pTitleHeadContent);
                
                // A second row carries the invite-all button.
                pTitleHeadContent = new UIScrollContent();
                pTitleHeadContent.id = "AllInviteFriends";

                pTitleHeadContent.prefab = m_goAllInviteFriend;
                pTitleHeadContent.onInitContent = InitalizeInviteFirendTitle;

                m_pHeadInviteFriendsSection.AddScrollContent(pTitleHeadContent);

                m_pHeadInviteFriendsSection.CalculateBounds();
                m_pHeadInviteFriendsSection.Refresh();
            }

            if (null != m_pInviteFriendsSection)
            {
                int nFrom = 0;
                int nTo = m_InviteFriend.Count;
                // Same random window of at most 50 as InviteAllFriend, chosen independently, so
                // the shown slots and an invite-all can cover different friends.
                if(m_InviteFriend.Count > MaxInviteFriendSlotCount)
                {
                    nFrom = UnityEngine.Random.Range(0, m_InviteFriend.Count - MaxInviteFriendSlotCount + 1);     // [Min, Max)
                    nTo = MaxInviteFriendSlotCount + nFrom;
                }
                for (int i = nFrom; i < nTo; i++)
                {
                    FacebookInvitableFriend info = m_InviteFriend[i];
                    if (null == info) { continue; }

                    UIScrollContent friendContent = new UIScrollContent();

                    // nIndex is the position in m_InviteFriend, not the slot's position in the
                    // section.
                    friendContent.nIndex = i;
                    friendContent.id = info.inviteToken;

                    // 여기에서 실제 슬롯을 넣는다.
                    friendContent.prefab = m_goInviteFriendSlot;
                    friendContent.onInitContent = InitalizeInvitableFriend;

                    m_pInviteFriendsSection.AddScrollContent(friendContent);
                }

                m_pInviteFriendsSection.CalculateBounds();
                m_pInviteFriendsSection.Refresh();
            }

            m_pUIScrollBuilder.Reposition();
        }
    }

    /// <summary>
    /// 친구리스트 초기화
    /// </summary>
    public void InitalizeFacebookLoginTitle(ref UIScrollContent content, GameObject go)
    {
        // 친구관리의 구성품 저장
        UIButtonScale buttonScale = go.GetComponentInChildren<UIButtonScale>();
        // The button is taken as the first UIButtonScale under the row; without one the reference
        // is cleared and clicks on this row are not routed.
        if (null == buttonScale)
        {
            btnFriendListFacebookLogin = null;
            return;
        }
        btnFriendListFacebookLogin = buttonScale.gameObject;

        // 버튼
        if (null != btnFriendListFacebookLogin)
        {
            // 로그인 여부에 따라버튼 표시를 결정한다.
            bool isFacebookLogin = AccountManager.Instance.IsFacebookLogin;
            // The button is hidden once logged in to Facebook.
            btnFriendListFacebookLogin.SetActive(!isFacebookLogin);

            // 버튼 이벤트
            if (null != btnFriendListFacebookLogin)
            {
                UIEventListener.Get(btnFriendListFacebookLogin).onClick = OnClickFunction;
            }
        }
    }


    /// <summary>
    /// 초대 친구 로그인 초기화
    /// </summary>
    public void InitalizeInviteFirendTitle(ref UIScrollContent content, GameObject go)
    {
        // 친구관리의 구성품 저장
        UIButtonScale buttonScale = go.GetComponentInChildren<UIButtonScale>();
        // Without a UIButtonScale the invite-all reference is cleared, so OnClickFunction will not
        // match it.
        if (null == buttonScale)
        {
            btnAllFriendInvite = null;
            return;
        }
        btnAllFriendInvite = buttonScale.gameObject;

        // 버튼 이벤트
        if (null != btnAllFriendInvite)
        {
            UIEventListener.Get(btnAllFriendInvite).onClick = OnClickFunction;
        }
    }


    /// <summary>
    /// 친구리스트 초기화
    /// </summary>
    public void InitalizeFirendTitle(ref UIScrollContent content, GameObject go)
    {
        // 친구관리의 구성품 저장
        UIButtonScale buttonScale = go.GetComponentInChildren<UIButtonScale>();
        // Without a UIButtonScale the edit reference is cleared, so edit mode cannot be toggled.
        if (null == buttonScale)
        {
            btnEdit = null;
            return;
        }
        btnEdit = buttonScale.gameObject;

        // 버튼 이벤트
        if (null != btnEdit)
        {
            UIEventListener.Get(btnEdit).onClick = OnClickFunction;
        }
    }

    /// <summary>
    /// 친구추가 초기화
    /// </summary>
    /// <param name="content"></param>
    /// <param name="go"></param>
    public void InitalizeTitle(ref UIScrollContent content, GameObject go)
    {
    }


    /// <summary>
    /// 친구리스트 슬롯 초기화
    /// </summary>
    /// <param name="content"></param>
    /// <param name="go"></param>
    public void InitalizeFriendList(ref UIScrollContent content, GameObject go)
    {
        // A content whose nIndex is past the end of the current list is left unfilled.
        int friendInfosCount = m_FriendInfos.Count;
        if (friendInfosCount > content.nIndex)
        {
            // 친구관리의 구성품 저장
            int nIndex = content.nIndex;
            // When the friend at nIndex has a different uid, the list is searched by uid; if none
            // matches, the friend at nIndex is used.
            if(false == m_FriendInfos[content.nIndex].uid.Equals(content.id))
            {
                for(int i = 0; i < friendInfosCount ; i++)
                {
                    if (m_FriendInfos[i].uid.Equals(content.id))
                    {
                        nIndex = i;
                        break;
                    }
                }
            }

            MakeFriendListSlot( m_FriendInfos[nIndex], go);
        }
    }

    /// <summary>
    /// 친구추가 슬롯 초기화
    /// </summary>
    /// <param name="content"></param>
    /// <param name="go"></param>
    public void InitalizeAddFriend(ref UIScrollContent content, GameObject go)
    {
        // Same lookup as InitalizeFriendList: index first, then search by uid, falling back to the
        // index.
        int addFriendInfoCount = m_AddFriendInfos.Count;
        if (addFriendInfoCount > content.nIndex)
        {
            // 친구관리의 구성품 저장
            int nIndex = content.nIndex;
            if (false == m_AddFriendInfos[content.nIndex].uid.Equals(content.id))
            {
                for (int i = 0; i < addFriendInfoCount ; i++)
                {
                    if (m_AddFriendInfos[i].uid.Equals(content.id))
                    {
                        nIndex = i;
                        break;
                    }
                }
            }

            MakeAddFriendsSlot( m_AddFriendInfos[nIndex], go);
        }
    }

    /// <summary>
    /// 초대 가능 친구 초기화
    /// </summary>
    /// <param name="content"></param>
    /// <param name="go"></param>
    public void InitalizeInvitableFriend(ref UIScrollContent content, GameObject go)
    {
        // Same lookup keyed by invite token instead of uid.
        int invitableFriendInfoCount = m_InviteFriend.Count;
        if (invitableFriendInfoCount > content.nIndex)
        {
            // 친구관리의 구성품 저장
            int nIndex = content.nIndex;
            if (false == m_InviteFriend[content.nIndex].inviteToken.Equals(content.id))
            {
                for (int i = 0; i < invitableFriendInfoCount ; i++)
                {
                    if (m_InviteFriend[i].inviteToken.Equals(content.id))
                    {
                        nIndex = i;
                        break;
                    }
                }
            }

            MakeInviteFriendSlot(m_InviteFriend[nIndex], go);
        }
    }
    #endregion
}
