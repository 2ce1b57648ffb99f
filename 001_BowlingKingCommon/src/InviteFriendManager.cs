using UnityEngine;

/// <summary>
/// 페이스북 친구 초대. 초대할 수 있는 친구 목록이 있으면 초대 목록 팝업을, 없으면 페이스북 초대 창을 연다.
/// </summary>
public class InviteFriendManager
{
	static InviteFriendManager s_instance;
	public static InviteFriendManager Instance
	{
		get
		{
			if (s_instance == null)
				s_instance = new InviteFriendManager();
			return s_instance;
		}
	}

	/// <summary>
	/// 초대를 게임 안의 페이스북 친구 목록으로 하는지 (아니면 페이스북 초대 창).
	/// </summary>
	public bool IsFBFriendList
	{
		get { return FacebookManager.Instance.InvitableFriendList.Count > 0; }
	}

	public void OpenInviteFriend(FacebookManager.InviteFriendCompleteDelegate callback = null)
	{
		if (IsFBFriendList)
		{
			UIPopupPanelManager.PlayPopup(PrefabManager.Instance.panelInviteFriendsList);
		}
		else
		{
			FacebookManager.Instance.InviteFriend(Localization.Get("FacebookInvite_Message1"), callback);
		}
	}

	/// <summary>
	/// 초대 한 명당 보상 칩과 오늘 더 초대할 수 있는 수.
	/// </summary>
	public string GetInviteRewardText(int dailyInviteCnt)
	{
		int remainCnt = Mathf.Max(0, ShardConfigInfo.Instance.MaxDailyInviteCnt - dailyInviteCnt);
		return Localization.Get("InviteFriend_RewardMsg", string.Format("{0:n0}", ShardConfigInfo.Instance.InviteRewardChip), remainCnt);
	}
}
