/*
 * Keeps the player's received gifts and, per friend, the send and request cooldowns for stamina
 * and chips, in one component created on demand. UpdateGiftBoxInfo replaces all five maps from
 * server lists. After that, the Set* methods record new expiry times as the player sends or
 * requests. The Can* methods compare those expiry times with BKNetwork's server time to decide
 * whether another send or request to that friend is allowed. Received gifts are added, looked up
 * and removed by their 64-bit index.
 */
using UnityEngine;
using System.Collections.Generic;
using BKNetworkFrameworkCS;
public class GiftBoxManager : MonoBehaviour
{
	private static GiftBoxManager s_instance;
	private Dictionary<System.Int64, CGiftBoxInfo> m_DicMyGiftBox   = new Dictionary<System.Int64, CGiftBoxInfo>() ;			// 받은 선물 
	private Dictionary<string, CGiftBoxHistory> m_DicStaminaSendHistory   = new Dictionary<string, CGiftBoxHistory>() ;		// 선물 한 기록 (스테미나)
	private Dictionary<string, CGiftBoxHistory> m_DicStaminaPesterHistory   = new Dictionary<string, CGiftBoxHistory>() ;	// 선물 요청 기록  (스테미나)
	private Dictionary<string, CGiftBoxHistory> m_DicChipSendHistory   = new Dictionary<string, CGiftBoxHistory>() ;		// 선물 한 기록 (칩)
	private Dictionary<string, CGiftBoxHistory> m_DicChipPesterHistory   = new Dictionary<string, CGiftBoxHistory>() ;		// 선물 요청 기록  (칩)

	private const int GiftBoxCanRefreshTime = 5;

	public delegate void ReqGiftBoxRefreshDelegate( bool isSuccess );	
	private ReqGiftBoxRefreshDelegate m_reqGiftBoxRefresh;
	private System.DateTime m_lastRefreshTime;

	Dictionary<string, System.Int64> m_dictStaminaSendTime = new Dictionary<string, System.Int64>();
	
	static public GiftBoxManager Instance
	{
		get
		{
			if( s_instance == null )
			{
				// AddComponent runs Awake, which also assigns s_instance. A component placed in a
				// scene claims the slot in its own Awake instead.
				s_instance = new GameObject("GiftBoxManager").AddComponent<GiftBoxManager>();
			}
			
			return s_instance;
		}
	}

	void	Awake()
	{
		// The component that wakes last becomes the instance and replaces any earlier one.
		s_instance	=	this;
	}

	/// <summary>
	/// Clears every map before filling it, so the call fully replaces the data rather than merging
	/// it. Dictionary.Add throws ArgumentException if a gift index repeats, or if a friend UID
	/// repeats within one reward type of one list. Such an exception leaves the maps partly filled.
	/// </summary>
	public void UpdateGiftBoxInfo(List<CGiftBoxInfo> listMyGiftBox, List<CGiftBoxHistory> listSendHistory, List<CGiftBoxHistory> listPesterHistory)
	{
		m_DicMyGiftBox.Clear();
		m_DicStaminaSendHistory.Clear();
		m_DicStaminaPesterHistory.Clear();
		m_DicChipSendHistory.Clear();
		m_DicChipPesterHistory.Clear();
		
		for(int i = 0; i < listMyGiftBox.Count; i++)
		{
			m_DicMyGiftBox.Add(listMyGiftBox[i].i64GiftIdx, listMyGiftBox[i]);
		}

		for(int j = 0; j < listSendHistory.Count; j++)
		{
			// Only Stamina records go to the stamina maps; every other reward type is filed under
			// chips.
			if(listSendHistory[j].rewardType == RewardType.Stamina)
				m_DicStaminaSendHistory.Add(listSendHistory[j].strFriendUID, listSendHistory[j]);
			else
				m_DicChipSendHistory.Add(listSendHistory[j].strFriendUID, listSendHistory[j]);
		}
		
		for(int k = 0; k < listPesterHistory.Count; k++)
		{
			if(listPesterHistory[k].rewardType == RewardType.Stamina)
				m_DicStaminaPesterHistory.Add(listPesterHistory[k].strFriendUID, listPesterHistory[k]);
			else
				m_DicChipPesterHistory.Add(listPesterHistory[k].strFriendUID, listPesterHistory[k]);
		}
	}

	/// <summary>
	/// 만기일과 현 서버 시간을 얻음
	/// </summary>	
	private float GetUpdateRemainTime(System.DateTime dtExpireDate)
	{
		// The result is positive while the expiry is still ahead of server time. Example: an
		// expiry 30 seconds after server time gives 30, so the matching Can* method returns false.
		return (float)(dtExpireDate - BKNetwork.Instance.ServerTime).TotalSeconds;
	}

	// -------------------------------------------------------------------------------
	// basketball 스테미너 선물
	// -------------------------------------------------------------------------------	
	/// <summary>
	/// UID의 유저에게 선물을 보낼수 있는지 체크
	/// </summary>	
	public bool CanSendStamina(string UID)
	{
		// A UID with no record yields DateTime.MinValue, whose remaining time is never positive,
		// so a friend with no record can always be sent to.
		System.DateTime dtSendTime = GetSendStaminaTime(UID);

		// Exactly zero seconds remaining counts as expired, so the send is allowed at the expiry
		// moment itself.
		if(GetUpdateRemainTime(dtSendTime) > 0f)	
			return false;
		
		return true;
	}
	
	/// <summary>
	/// UID의 유저에게 선물을 보낸만기시간을 리턴
	/// </summary>	
	public System.DateTime GetSendStaminaTime(string UID)
	{
		if(m_DicStaminaSendHistory.ContainsKey(UID))
			return m_DicStaminaSendHistory[UID].dtExpireDate;
		
		return System.DateTime.MinValue;
	}
	
	/// <summary>
	/// 보냈을때 만기시간을 갱신
	/// </summary>	
	public void SetSendStaminaTime(string UID, System.DateTime dtExpireDate)
	{
		// Updates the stored record in place, so any caller holding that record sees the new time.
		// Otherwise it creates a new Stamina record for the UID.
		if(m_DicStaminaSendHistory.ContainsKey(UID))
		{
			m_DicStaminaSendHistory[UID].dtExpireDate = dtExpireDate;
		}
		else
		{
			CGiftBoxHistory pCGiftBoxHistory = new CGiftBoxHistory();
			pCGiftBoxHistory.dtExpireDate = dtExpireDate;
			pCGiftBoxHistory.strFriendUID = UID;
			pCGiftBoxHistory.rewardType = RewardType.Stamina;
			m_DicStaminaSendHistory.Add(UID, pCGiftBoxHistory);
		}
	}

	/// <summary>
	/// UID의 유저에게 요청를 보낼수 있는지 체크
	/// </summary>	
	public bool CanReqStamina(string UID)
	{
		// Applies the same rule as CanSendStamina to the stamina request map.
		System.DateTime dtSendTime = GeReqStaminaTime(UID);

		if(GetUpdateRemainTime(dtSendTime) > 0f)	
			return false;
		
		return true;
	}

	/// <summary>
	/// UID의  유저에게 요청를 보낸 만기시간을 리턴
	/// </summary>	
	public System.DateTime GeReqStaminaTime(string UID)
	{
		if(m_DicStaminaPesterHistory.ContainsKey(UID))
			return m_DicStaminaPesterHistory[UID].dtExpireDate;
		
		return System.DateTime.MinValue;
	}
	
	/// <summary>
	/// 보냈을때 만기시간을 갱신
	/// </summary>	
	public void SetReqStaminaTime(string UID, System.DateTime dtExpireDate)
	{
		if(m_DicStaminaPesterHistory.ContainsKey(UID))
		{
			m_DicStaminaPesterHistory[UID].dtExpireDate = dtExpireDate;
		}
		else
		{
			CGiftBoxHistory pCGiftBoxHistory = new CGiftBoxHistory();
			pCGiftBoxHistory.dtExpireDate = dtExpireDate;
			pCGiftBoxHistory.strFriendUID = UID;
			pCGiftBoxHistory.rewardType = RewardType.Stamina;
			m_DicStaminaPesterHistory.Add(UID, pCGiftBoxHistory);
		}
	}

	// -------------------------------------------------------------------------------
	// 칩 선물
	// -------------------------------------------------------------------------------
	/// <summary>
	/// UID의 유저에게 칩을 보낼수 있는지 체크
	/// </summary>	
	public bool CanSendChip(string UID)
	{
		// Applies the same rule to the chip send map. Chip and stamina cooldowns are tracked
		// separately for the same friend.
		System.DateTime dtSendTime = GetSendChipTime(UID);

		if(GetUpdateRemainTime(dtSendTime) > 0f)	
			return false;
		
		return true;
	}
	
	/// <summary>
	/// UID의 유저에게 칩을 보낸만기시간을 리턴
	/// </summary>	
	public System.DateTime GetSendChipTime(string UID)
	{
		if(m_DicChipSendHistory.ContainsKey(UID))
			return m_DicChipSendHistory[UID].dtExpireDate;
		
		return System.DateTime.MinValue;
	}
	
	/// <summary>
	/// 보냈을때 만기시간을 갱신
	/// </summary>	
	public void SetSendChipTime(string UID, System.DateTime dtExpireDate)
	{
		if(m_DicChipSendHistory.ContainsKey(UID))
		{
			m_DicChipSendHistory[UID].dtExpireDate = dtExpireDate;
		}
		else
		{
			CGiftBoxHistory pCGiftBoxHistory = new CGiftBoxHistory();
			pCGiftBoxHistory.dtExpireDate = dtExpireDate;
			pCGiftBoxHistory.strFriendUID = UID;
			pCGiftBoxHistory.rewardType = RewardType.Chip;
			m_DicChipSendHistory.Add(UID, pCGiftBoxHistory);
		}
	}
	/// <summary>
	/// UID의 유저에게 칩 요청을 보낼수 있는지 체크
	/// </summary>	
	public bool CanReqChip(string UID)
	{
		// Applies the same rule to the chip request map.
		System.DateTime dtSendTime = GetReqChipTime(UID);

		if(GetUpdateRemainTime(dtSendTime) > 0f)	
			return false;
		
		return true;
	}
	
	/// <summary>
	/// UID의 유저에게 칩 요청을 보낸 만기시간을 리턴
	/// </summary>	
	public System.DateTime GetReqChipTime(string UID)
	{
		if(m_DicChipPesterHistory.ContainsKey(UID))
			return m_DicChipPesterHistory[UID].dtExpireDate;
		
		return System.DateTime.MinValue;
	}
	
	/// <summary>
	/// 보냈을때 만기시간을 갱신
	/// </summary>	
	public void SetReqChipTime(string UID, System.DateTime dtExpireDate)
	{
		if(m_DicChipPesterHistory.ContainsKey(UID))
		{
			m_DicChipPesterHistory[UID].dtExpireDate = dtExpireDate;
		}
		else
		{
			CGiftBoxHistory pCGiftBoxHistory = new CGiftBoxHistory();
			pCGiftBoxHistory.dtExpireDate = dtExpireDate;
			pCGiftBoxHistory.strFriendUID = UID;
			pCGiftBoxHistory.rewardType = RewardType.Chip;
			m_DicChipPesterHistory.Add(UID, pCGiftBoxHistory);
		}
	}
	
	// -------------------------------------------------------------------------------
	// 보낸 선물들의 기록
	// -------------------------------------------------------------------------------
	/// <summary>
	/// 보낸선물이력
	/// </summary>	
	public CGiftBoxHistory GetSendHistory(string strUid)
	{
		// Searches only the stamina send map, so chip send records are never returned here.
		// Returns null when the UID has no stamina record.
		CGiftBoxHistory	cBoxHistory = new CGiftBoxHistory();
		
		if(m_DicStaminaSendHistory.TryGetValue(strUid, out cBoxHistory))
		{
			return cBoxHistory;
		}
		
		return null;
	}
	
	/// <summary>
	/// 보낸요청선물이력
	/// </summary>	
	public CGiftBoxHistory GetPesterHistory(string strUid)
	{
		// Searches only the stamina request map and returns null when the UID has no record there.
		CGiftBoxHistory	cBoxHistory = new CGiftBoxHistory();
		
		if(m_DicStaminaPesterHistory.TryGetValue(strUid, out cBoxHistory))
		{
			return cBoxHistory;
		}
		
		return null;
	}

	// -------------------------------------------------------------------------------
	// 수신된 선물함의 선물들
	// -------------------------------------------------------------------------------
	/// <summary>
	/// Add
	/// </summary>	
	public void AddGiftBox(CGiftBoxInfo pCGiftBoxInfo)
	{
		// Throws ArgumentException if a gift with the same index is already stored.
		m_DicMyGiftBox.Add(pCGiftBoxInfo.i64GiftIdx, pCGiftBoxInfo);
	}
	
	/// <summary>
	/// 받은선물 얻기
	/// </summary>	
	public CGiftBoxInfo GetGiftBox(System.Int64 nIndex)
	{
		CGiftBoxInfo pCGiftBoxInfo = new CGiftBoxInfo();

		if(m_DicMyGiftBox.TryGetValue(nIndex, out pCGiftBoxInfo))
		{
			return pCGiftBoxInfo;
		}
		
		return null;
	}
	
	/// <summary>
	/// 삭제
	/// </summary>	
	public void RemoveGiftBox(System.Int64 nIndex)
	{
		// Does nothing when the index is unknown.
		if(m_DicMyGiftBox.ContainsKey(nIndex))
		{
			m_DicMyGiftBox.Remove(nIndex);
		}
	}
	
	/// <summary>
	/// 선물 수	
	/// </summary>
	public int GiftCount
	{
		get { return m_DicMyGiftBox.Count; }
	}

	/// <summary>
	/// 선물 리스트
	/// </summary>
	public Dictionary<System.Int64, CGiftBoxInfo> DicMyGiftBox
	{
		// Returns the live map, not a copy, so changes made by callers alter this manager's state.
		get { return m_DicMyGiftBox; }
	}

	/// <summary>
	/// 보낸선물이력 리스트
	/// </summary>
	public Dictionary<string, CGiftBoxHistory> DicStaminaSendHistory
	{
		get { return m_DicStaminaSendHistory; }
	}
	
	/// <summary>
	/// 보낸 요청선물이력 리스트
	/// </summary>
	public Dictionary<string, CGiftBoxHistory> DicStaminaPesterHistory
	{
		get { return m_DicStaminaPesterHistory; }
	}
	
	/// <summary>
	/// 보낸칩선물이력 리스트
	/// </summary>
	public Dictionary<string, CGiftBoxHistory> DicChipSendHistory
	{
		get { return m_DicChipSendHistory; }
	}
	/// <summary>
	/// 보낸 요청칩선물이력 리스트
	/// </summary>
	public Dictionary<string, CGiftBoxHistory> DicChipaPesterHistory
	{
		get { return m_DicChipPesterHistory; }
	}
}
