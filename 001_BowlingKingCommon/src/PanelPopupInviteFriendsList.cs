/*
 * Shows a grid of up to 50 Facebook friends who can be invited, and a button that invites a whole
 * batch at once. Each friend is a PanelPopupInviteFriendsListInviteSlot cloned from a template.
 * OnIn rebuilds the grid from FacebookManager's invitable list and refreshes the reward label,
 * OnUpdate keeps that label in step with the daily invite count, and OnOut destroys the slots.
 * When more than 50 friends are available, the grid and the invite-all batch each take their own
 * random window of 50 consecutive friends. A batch result rebuilds the whole grid, while a
 * single-slot result removes just that slot.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using FyberPlugin;

public class PanelPopupInviteFriendsList : UIPopupPanel
{
    // Inspector 설정
    public UILabel labelInviteMsg = null; // 페이스북 초대 메세지.

    public GameObject btnAllFriendInvite = null;        // 모두에게 보내기 버튼.

    /// <summary>
    /// Hidden template that MakeInviteFriendSlot clones for each friend; OnIn deactivates it on the
    /// first call so only the clones are shown.
    /// </summary>
    public GameObject inviteFriendOriginalSlot = null;
    public UIGrid inviteFriendUiGrid = null;

    /// <summary>
    /// Last daily invite count written to the label; OnUpdate compares against it so the label is
    /// rebuilt only when the count changes.
    /// </summary>
    private int m_nOldDailyInviteCnt = 0;

    const int MaxInviteFriendSlotCount = 50;                                    // 페이스북 친구 최대 초대수 (그리드 인원)

    /// <summary>
    /// Clones currently in the grid; ClearInviteFriendSlot and DeleteInviteFriendSlot destroy them
    /// through this list.
    /// </summary>
    List<GameObject> m_listInviteFriendSlots = new List<GameObject>();

    private int m_invitedCount = 0;

    protected override void OnIn(bool isFirstCall)
    {
        if (isFirstCall)
        {
            // The click handler and template hiding are set up only once; later openings only
            // rebuild the list and the label.
            UIEventListener.Get(btnAllFriendInvite).onClick = OnClickFunction;
            inviteFriendOriginalSlot.SetActive(false);
        }

        UpdateInviteFriendList();

        UpdateDailyInviteCnt();
    }

    protected override void OnOut()
    {
        ClearInviteFriendSlot();
    }

    protected override void OnUpdate()
    {
        // While invite rewards are disabled, the label is not refreshed here and keeps whatever
        // UpdateDailyInviteCnt last wrote.
        if (ShardConfigInfo.Instance.CanRecvFacebookInviteReward == false)
            return;

        if (m_invitedCount != AccountManager.Instance.InviteFriendCount)
        {
            m_invitedCount = AccountManager.Instance.InviteFriendCount;
        }

        if (m_nOldDailyInviteCnt != AccountManager.Instance.DailyInviteCnt)
        {
            UpdateDailyInviteCnt();
        }
    }

    void UpdateDailyInviteCnt()
    {
        m_nOldDailyInviteCnt = AccountManager.Instance.DailyInviteCnt;
        labelInviteMsg.text = InviteFriendManager.Instance.GetInviteRewardText(m_nOldDailyInviteCnt);
    }

    void OnClickFunction(GameObject go)
    {
        // 모두에게.
        if (go == btnAllFriendInvite)
        {
            InviteAllFriend();
        }
    }

    void InviteAllFriend()
    {
        // 리스트 최대 초대 수보다 많으면 리스트 내에서 유저를 돌아가면서 노출.
        List<FacebookInvitableFriend> listInvitableFriend = FacebookManager.Instance.InvitableFriendList.GetRange(0, FacebookManager.Instance.InvitableFriendList.Count);

        int iFirstIdx = 0;
        int iLastIdx = listInvitableFriend.Count;

        // With more than 50 friends a random window of 50 is taken. Integer Random.Range excludes
        // its upper bound, so for 80 friends the start is 0 to 30 and the exclusive end is at most
        // 80, never past the list.
        if (listInvitableFriend.Count > MaxInviteFriendSlotCount)
        {
            // 시작 위치 세팅.
            iFirstIdx = UnityEngine.Random.Range(0, listInvitableFriend.Count - MaxInviteFriendSlotCount + 1);
            iLastIdx = MaxInviteFriendSlotCount + iFirstIdx;
        }

        List<string> toInviteIDs = new List<string>();

        for (int i = iFirstIdx; i < iLastIdx; ++i)
        {
            toInviteIDs.Add(listInvitableFriend[i].inviteToken);
        }

        // An empty batch, for example when there are no invitable friends, falls back to the
        // InviteFriend overload that takes no IDs.
        if (toInviteIDs.Count != 0)
            FacebookManager.Instance.InviteFriend(Localization.Get("FacebookInvite_Message1"), toInviteIDs.ToArray(), OnInviteFriendsComplete);
        else
            FacebookManager.Instance.InviteFriend(Localization.Get("FacebookInvite_Message1"), OnInviteFriendsComplete);
    }

    /// <summary>
    /// Callback for the invite-all request; failures are ignored. On success the grid is rebuilt
    /// with a new random window. If friends were already invited, a touch defence is opened with 7f
    /// while their names are fetched for PlayWithFriendsUI; otherwise, at 21 or more total invites,
    /// the max-invite popup opens.
    /// </summary>
    void OnInviteFriendsComplete(bool success, string[] inviteIds, List<string> listOverlapFacebookIDs)
    {
        // 정상적으로 초대 했을 때.
        if (success)
        {
            // UI 갱신.
            UpdateInviteFriendList();

            // 초대된 친구들.
            if (listOverlapFacebookIDs.Count > 0)
            {
                PopupUI.Instance.OpenTouchDefence(7f);
                FacebookManager.Instance.GetListUserName(listOverlapFacebookIDs, PlayWithFriendsUI.GetOverlapInviteUserName);
            }
            else if (AccountManager.Instance.InviteFriendCount >= 21)
            {
                // 최대 21명 친구 초대. 리워드 획득 불가 alert 팝업 노출.
                PopupUI.Instance.OpenMaxInvite();
            }
        }
    }

    /// <summary>
    /// Finds the first slot whose GameObject name equals slotName; each slot renames itself to its
    /// friend's invite token in Play. An unknown name does nothing; otherwise the slot leaves the
    /// list, is destroyed at once and the grid is repacked to close the gap.
    /// </summary>
    public void DeleteInviteFriendSlot(string slotName)
    {
        GameObject target = null;

        // 오브젝트 찾고.
        foreach (GameObject go in m_listInviteFriendSlots)
        {
            if (go.name == slotName)
            {
                target = go;
                break;
            }
        }

        // 슬롯 찾았을 때.
        if (target != null)
        {
            // 리스트에서 삭제.
            m_listInviteFriendSlots.Remove(target);

            // 오브젝트 Destroy.
            GameObject.DestroyImmediate(target);

            // 리포지션.
            inviteFriendUiGrid.Reposition();
        }
    }

    /// <summary>
    /// Rebuilds the grid from scratch and picks its window of up to 50 friends the same way
    /// InviteAllFriend does, but with its own random start, so the grid and the invite-all batch
    /// need not match.
    /// </summary>
    void UpdateInviteFriendList()
    {
        // 전체 Clear.
        ClearInviteFriendSlot();

        // 리스트 최대 초대 수보다 많으면 리스트 내에서 유저를 돌아가면서 노출.
        List<FacebookInvitableFriend> listInvitableFriend = FacebookManager.Instance.InvitableFriendList.GetRange(0, FacebookManager.Instance.InvitableFriendList.Count);

        // 리스트 시작 위치(인덱스) 세팅.
        int iFirstIdx = 0;
        int iLastIdx = listInvitableFriend.Count;

        if (listInvitableFriend.Count > MaxInviteFriendSlotCount)
        {
            // 시작 위치 세팅.
            iFirstIdx = UnityEngine.Random.Range(0, listInvitableFriend.Count - MaxInviteFriendSlotCount + 1);
            iLastIdx = MaxInviteFriendSlotCount + iFirstIdx;
        }

        for (int i = iFirstIdx; i < iLastIdx; ++i)
        {
            MakeInviteFriendSlot(listInvitableFriend[i]);
        }

        // Alphabetic sorting orders slots by GameObject name, which is each friend's invite token,
        // not the display name.
        inviteFriendUiGrid.sorting = UIGrid.Sorting.Alphabetic;
        inviteFriendUiGrid.Reposition();
    }

    void ClearInviteFriendSlot()
    {
        foreach (GameObject go in m_listInviteFriendSlots)
        {
            // DestroyImmediate removes the object within this call, so the following Reposition no
            // longer sees old children; each slot's OnDestroy also stops its picture request.
            GameObject.DestroyImmediate(go);
        }
        m_listInviteFriendSlots.Clear();
    }

    void MakeInviteFriendSlot(FacebookInvitableFriend info)
    {
        // The template is inactive, so the clone is activated before its component is set up.
        GameObject go = GameObject.Instantiate(inviteFriendOriginalSlot) as GameObject;
        go.SetActive(true);

        PanelPopupInviteFriendsListInviteSlot slot = go.GetComponent<PanelPopupInviteFriendsListInviteSlot>();

        // 그리드를 parent 로 지정.
        Utility.SetParentSaveChildLocalTranform(inviteFriendUiGrid.transform, go.transform);

        // The delegate is set before Play so that the slot's own invite result comes back to
        // OnInviteFriendComplete.
        slot.SetInviteFriendCompleteDelegate(OnInviteFriendComplete);
        slot.Play(info);

        m_listInviteFriendSlots.Add(go);
    }

    /// <summary>
    /// Callback for a single slot's invite. On success the first returned ID is matched against
    /// slot names to remove that friend, and already-invited friends get the same name lookup as
    /// the batch path. There is no max-invite check on this path.
    /// </summary>
    void OnInviteFriendComplete(bool success, string[] inviteIds, List<string> listOverlapFacebookIDs)
    {
        // 정상적으로 초대 했을 때.
        if (success)
        {
            // 해당 친구 리스트에서 지우기.
            if (inviteIds.Length > 0)
                DeleteInviteFriendSlot(inviteIds[0]);

            // 초대된 친구들.
            if (listOverlapFacebookIDs.Count > 0)
            {
                PopupUI.Instance.OpenTouchDefence(7f);
                FacebookManager.Instance.GetListUserName(listOverlapFacebookIDs, PlayWithFriendsUI.GetOverlapInviteUserName);
            }
        }
    }
}
