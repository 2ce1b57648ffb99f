/*
 * Lists accepted, Facebook-logged-in friends who can currently be sent chips or asked for chips,
 * depending on the IsSendPopup flag set before the panel opens. Each OnIn destroys the previous
 * slots, sets the button and title text for the chosen mode, builds one slot per qualifying friend
 * keyed by uid, and sorts the grid. The invite button opens the general friend-invite flow with a
 * null argument.
 */
using UnityEngine;
using System.Collections.Generic;

public class PanelPopupSendReqChipList : UIPopupPanel
{
    public GameObject btnInvite = null;

	public UILabel m_LabelBtn = null;
	public UILabel m_LabelTitle = null;

	public UIGrid uiGrid = null;
	public GameObject originalSlot = null;

    bool m_bIsSendPopup = false;
    
    Dictionary<string, GameObject> m_DicSlot = new Dictionary<string, GameObject>();

    // 에드몹 초대하기 리스트 패널
    public PanelPopupInviteFriendsList panelInviteFriendsList
    {
        get
        {
            return PrefabManager.Instance.panelInviteFriendsList;
        }
    }

    public bool IsSendPopup
    {
        // The new value only takes effect on the next OnIn, where the labels and the list are
        // rebuilt.
        set
        {
            m_bIsSendPopup = value;
        }
    }

	void Awake()
	{
        UIEventListener.Get(btnInvite).onClick = OnClickFunction;
	}

	protected override void OnIn(bool isFirstCall)
	{
		if (isFirstCall)
		{
			// The template is hidden once so it never shows among its clones, and MakeSlot
			// activates each clone.
			originalSlot.SetActive(false);
		}

        // 슬롯 업데이트
		UpdateFriendList();
	}

	void OnClickFunction(GameObject go)
	{
        if (go == btnInvite)
            InviteFriendManager.Instance.OpenInviteFriend(null);
	}

	protected override void OnUpdate()
	{
	}

    // 업데이트 리스트
	void UpdateFriendList()
	{
        //전체 삭제
        foreach (KeyValuePair<string, GameObject> pair in m_DicSlot)
        {
            DestroyImmediate(pair.Value);
        }
        m_DicSlot.Clear();

        if (m_bIsSendPopup)
        {
            m_LabelBtn.text = Localization.Get("PanelPopupSendReqChipList_SendBtn");
            m_LabelTitle.text = Localization.Get("PanelPopupSendReqChipList_SendTitle");

            SetSendFriendList();
        }
        else
        {
            m_LabelBtn.text = Localization.Get("PanelPopupSendReqChipList_ReqBtn");
            m_LabelTitle.text = Localization.Get("PanelPopupSendReqChipList_ReqTitle");
            SetReqFriendList();
        }      

        uiGrid.sorting = UIGrid.Sorting.Alphabetic;
        uiGrid.Reposition();
	}

    void SetSendFriendList()
    {
        // The friend list is copied before it is iterated.
        List<FriendInfo> afriendList = new List<FriendInfo>(FriendManager.Instance.FriendInfos);

        int amSendFriends = afriendList.Count;
        for (int index = 0; index < amSendFriends; index++)
        {
            var info = afriendList[index];
            if (info.isAccept && info.isFacebookLogin && GiftBoxManager.Instance.CanSendChip(info.uid))
            {
                GameObject go = MakeSlot(info, index);
                // Dictionary.Add throws if two qualifying friends share a uid.
                m_DicSlot.Add(info.uid, go);
            }
        }
    }

    void SetReqFriendList()
    {
        List<FriendInfo> afriendList = new List<FriendInfo>(FriendManager.Instance.FriendInfos);

        int amSendFriends = afriendList.Count;
        for (int index = 0; index < amSendFriends; index++)
        {
            var info = afriendList[index];
            if (info.isAccept && info.isFacebookLogin && GiftBoxManager.Instance.CanReqChip(info.uid))
            {
                GameObject go = MakeSlot(info, index);
                m_DicSlot.Add(info.uid, go);
            }
        }
    }

	// 슬롯 생성
	GameObject MakeSlot(FriendInfo info, int nSlotIndex)
	{
		GameObject go = Instantiate(originalSlot) as GameObject;
		go.SetActive(true);

		PanelPopupSendReqChipSlot aSlot = go.GetComponent<PanelPopupSendReqChipSlot>();

        // Names are the zero-padded friend-list index, so index 7 becomes "007". The alphabetic
        // sort then keeps the manager's order despite gaps left by skipped friends.
        go.name = string.Format("{0:000}", nSlotIndex);
		aSlot.Play(info, m_bIsSendPopup);
		Utility.SetParentSaveChildLocalTranform(uiGrid.transform, go.transform);

		return go;
	}
}
