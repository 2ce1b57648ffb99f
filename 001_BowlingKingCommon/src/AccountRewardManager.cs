/*
 * Loads two encrypted XML reward tables from the resource cache into lookup dictionaries: one-off
 * rewards keyed by reward type, and periodic rewards grouped by periodic type. Per-account state
 * sits beside these tables: counts of rewards already claimed, per-type periodic counts, and a
 * cached "current" periodic reward. Call Load before any lookup, because the query methods only
 * read what it filled. Claim checks combine the server-side check in ShardConfigInfo with each
 * reward's max count. Invite-friend rewards map six fixed thresholds onto their table rows.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using System.IO;

public class AccountRewardInfo
{
    /// <summary>
    /// Key used by AccountRewardManager when indexing its reward table; it comes from the
    /// RewardType element of each Node.
    /// </summary>
    public CommonDefine.RewardType     rewardType;
    public CommonDefine.RewardCostType rewardCostType;
    public int                      	   rewardCost;
    public int                         rewardItemId;
    /// <summary>
    /// Zero means unlimited in IsRewardPossible; otherwise it caps how often the reward can be
    /// claimed.
    /// </summary>
    public int                         rewardMaxCount;

    public AccountRewardInfo(CommonDefine.RewardType _rewardType, CommonDefine.RewardCostType _rewardCostType, int _rewardCost, int _rewardItemId, int _rewardMaxCount)
    {
        rewardType      = _rewardType;
        rewardCostType  = _rewardCostType;
        rewardCost      = _rewardCost;
        rewardItemId    = _rewardItemId;
        rewardMaxCount  = _rewardMaxCount;
    }
}

public class AccountPeriodicRewardInfo
{
    public CommonDefine.PeriodicRewardType     rewardType;
    public int                               rewardCycle;
    /// <summary>
    /// Compared against a zero-based claim count plus one in GetPeriodicReward, so the first reward
    /// in a cycle carries order 1.
    /// </summary>
    public int                               rewardOrder;
    public CommonDefine.RewardCostType         rewardCostType;
    public int                               rewardCost;
    public int                               rewardItemId;
    public int                               nID;        //프로그래시브 정렬 위한 아이디

    public AccountPeriodicRewardInfo(int id, CommonDefine.PeriodicRewardType _rewardType, int _rewardCycle, int _rewardOrder, CommonDefine.RewardCostType _rewardCostType, int _rewardCost, int _rewardItemId)
    {
        nID             = id;       //프로그래시브 정렬 위한 아이디
        rewardType      = _rewardType;
        rewardCycle     = _rewardCycle;
        rewardOrder     = _rewardOrder;
        rewardCostType  = _rewardCostType;
        rewardCost      = _rewardCost;
        rewardItemId    = _rewardItemId;
    }
}

public class AccountGiftBoxInfo
{
    public CommonDefine.GiftType giftType;
    public int                 itemId;
    public long                rewardValue;
    public string              message;

    public AccountGiftBoxInfo(CommonDefine.GiftType _giftType, int _itemId, long _rewardValue, string _message)
    {
        giftType    = _giftType;
        itemId      = _itemId;
        rewardValue = _rewardValue;
        message     = _message;
    }
}

/// <summary>
/// One shared instance reached through Instance; the dictionaries below are filled by Load and read
/// by the query methods.
/// </summary>
public class AccountRewardManager
{

	private const string			rewardinfo_filename = "New_RefReward.xts";
	private const string			periodicrewardinfo_filename = "New_RefPeriodicReward.xts";

	/// <summary>
	/// Static table of one-off rewards; each reward type may appear only once, because Add throws
	/// ArgumentException on a repeated key.
	/// </summary>
	private Dictionary<CommonDefine.RewardType, AccountRewardInfo>						m_dictRewardInfo = new Dictionary<CommonDefine.RewardType, AccountRewardInfo> ();
	/// <summary>
	/// Per-account claim counts keyed by reward type; an absent key means the reward has never been
	/// claimed.
	/// </summary>
	private Dictionary<CommonDefine.RewardType, int>									m_dictReward = new Dictionary<CommonDefine.RewardType, int> ();
    /// <summary>
    /// Periodic rewards grouped by type, with each list kept in file order; GetPeriodicReward scans
    /// it for a matching order.
    /// </summary>
    private Dictionary<CommonDefine.PeriodicRewardType, List<AccountPeriodicRewardInfo>> m_dictPeriodicRewardInfo = new Dictionary<CommonDefine.PeriodicRewardType, List<AccountPeriodicRewardInfo>>();

	private Dictionary<CommonDefine.PeriodicRewardType, int> m_dictPeriodicRewardRemainTime = new Dictionary<CommonDefine.PeriodicRewardType, int> ();
	
	// 하루에 이 주기로 주는 보상이 몇개 있는지 알아야 함..		등록 당시 몇개 있는지 파악해서 여기로 셋팅, 보상 수령시는 ++
	//이 내용을 Account_Common 에서 가지고 있던() 호출시 넘겨주도록 	AccountRewardManager..GetPeriodicRewardCount 호출시 넘겨줌
	//Xts 쪽 주기보상 타입 1, 2, 3 있는 것 뿐임, 이 키 값 그대로 여기다가 캐시함
	private int[] m_nRewardCount = new int[5];
	/// <summary>
	/// Increases once for each RewardType element read as Progressive during LoadPeriodicReward,
	/// and is reset to zero there.
	/// </summary>
	private int m_nPeriodicRewardType_ProgressiveCount = 0;		//프로그래시브 형 주기 리워드 갯수를 카운트 함

    public AccountRewardManager ()
	{
	}

	private static AccountRewardManager s_instance;
	/// <summary>
	/// The instance is created on first access; no constructor arguments or loading happen here, so
	/// Load must still be called.
	/// </summary>
	public static AccountRewardManager Instance
	{
		get {
			if (s_instance == null)
				s_instance = new AccountRewardManager();
			return s_instance;
		}
	}
	
	private string RewardInfoFilePath
	{
		get {
			// Builds the cache path by joining Unity's temporary cache directory with the reward
			// table's file name.
			return Path.Combine(UnityEngine.Application.temporaryCachePath, rewardinfo_filename);
        }
    }

    public void Load()
	{
		// Only the per-account maps are cleared here, because each Load* method clears its own
		// table before parsing.
		m_dictReward.Clear();
		m_dictPeriodicRewardRemainTime.Clear ();

		LoadReward ();
		LoadPeriodicReward ();
	}

	// 리워드 XML 읽어들임
	private void LoadReward()
	{
		m_dictRewardInfo.Clear ();
		
		// Each table is read by file name from the resource cache and decrypted before its bytes
		// are turned into XML text.
		byte[] encrypted = ResourceManager.Instance.GetCacheData (rewardinfo_filename);
		byte[] decrypted = BraveRix.Galnevex_Xts.Decrypt (encrypted);
		
		string sResult = Utility.ToString (decrypted);

		TinyXmlReader reader = new TinyXmlReader (sResult);
		while (reader.Read()) 
		{
			if (reader.tagName == "Node" && reader.isOpeningTag) 
			{
				CommonDefine.RewardType 			_type      		= CommonDefine.RewardType.Invalid;
				CommonDefine.RewardCostType     	_costType       = CommonDefine.RewardCostType.Invalid;
				int 							_cost           = 0;
				int 							_itemId         = 0;
				int 							_count          = 0;

				// Reads child tags until Read("Node") returns false. Any element that is missing
				// keeps the default set above, such as Invalid or 0, and non-numeric content makes
				// Convert throw FormatException.
				while (reader.Read ("Node")) 
				{
					if (reader.tagName == "RewardType" && reader.isOpeningTag)
						_type = (CommonDefine.RewardType)Convert.ToInt32(reader.content);
					if (reader.tagName == "RewardCostType" && reader.isOpeningTag)
						_costType = (CommonDefine.RewardCostType)Convert.ToInt32(reader.content);
					if (reader.tagName == "RewardCost" && reader.isOpeningTag)
						_cost = Convert.ToInt32(reader.content);
					if (reader.tagName == "RewardItemID" && reader.isOpeningTag)
						_itemId = Convert.ToInt32(reader.content);
					if (reader.tagName == "RewardCnt" && reader.isOpeningTag)
						_count = Convert.ToInt32(reader.content);
				}

				// A row with no RewardType element is stored under Invalid, so a second such row
				// throws ArgumentException.
				m_dictRewardInfo.Add (_type, new AccountRewardInfo (_type, _costType, _cost, _itemId, _count));
			}
		}
	}

    /// <summary>
    /// 주기보상 읽어서 저장
    /// </summary>
    private void LoadPeriodicReward()
    {
        m_dictPeriodicRewardInfo.Clear();
        // The progressive counter is reset together with the table, so calling Load again does not
        // double it.
        m_nPeriodicRewardType_ProgressiveCount = 0;

        byte[] encrypted = ResourceManager.Instance.GetCacheData(periodicrewardinfo_filename);
        byte[] decrypted = BraveRix.Galnevex_Xts.Decrypt(encrypted);
        string sResult = Utility.ToString(decrypted);

        TinyXmlReader reader = new TinyXmlReader(sResult);
        while (reader.Read())
        {
            if (reader.tagName == "Node" && reader.isOpeningTag)
            {
                int                                     _nID = 0;
                CommonDefine.PeriodicRewardType 	_type       = CommonDefine.PeriodicRewardType.Invalid;
                int                                     _cycle      = 0;
                int                                     _order      = 0;
                CommonDefine.RewardCostType 		_costType   = CommonDefine.RewardCostType.Invalid;
                int                                     _cost       = 0;
                int                                     _itemId     = 0;
                byte                                    _initMidnight = 0;

                while (reader.Read("Node"))
                {
                    if (reader.tagName == "ID" && reader.isOpeningTag)
                        _nID = Convert.ToInt32(reader.content);
                    if (reader.tagName == "RewardType" && reader.isOpeningTag)
                    {
                        _type = (CommonDefine.PeriodicRewardType)Convert.ToInt32(reader.content);
                        // The count comes from tags as they are parsed, not from the size of the
                        // Progressive list afterwards.
                        if (_type == CommonDefine.PeriodicRewardType.ePeriodicRewardType_Progressive)       //프로그래시브 물품의 총 갯수 카운트
                            m_nPeriodicRewardType_ProgressiveCount++;
                    }
                    if (reader.tagName == "RewardCycle" && reader.isOpeningTag)
                        _cycle = Convert.ToInt32(reader.content);
                    if (reader.tagName == "RewardSequence" && reader.isOpeningTag)
                        _order = Convert.ToInt32(reader.content);
                    if (reader.tagName == "RewardCostType" && reader.isOpeningTag)
                        _costType = (CommonDefine.RewardCostType)Convert.ToInt32(reader.content);
                    if (reader.tagName == "RewardCost" && reader.isOpeningTag)
                        _cost = Convert.ToInt32(reader.content);
                    if (reader.tagName == "RewardItemID" && reader.isOpeningTag)
                        _itemId = Convert.ToInt32(reader.content);
                    // This value is parsed into a local but is not passed to the info object.
                    if (reader.tagName == "RewardInitMidnight" && reader.isOpeningTag)
                        _initMidnight = Convert.ToByte(reader.content);
                }

                // Rows sharing a type are appended to one list, so duplicates are kept rather than
                // rejected.
                if (!m_dictPeriodicRewardInfo.ContainsKey(_type))
                    m_dictPeriodicRewardInfo.Add(_type, new List<AccountPeriodicRewardInfo>());
                m_dictPeriodicRewardInfo[_type].Add(new AccountPeriodicRewardInfo(_nID, _type, _cycle, _order, _costType, _cost, _itemId));
            }
        }
    }

    //주기 보상 타입에 따른 보상 정보 읽어들임
    public AccountPeriodicRewardInfo GetPeriodicReward(CommonDefine.PeriodicRewardType _RewardType, int nCurCount)
    {
        List<AccountPeriodicRewardInfo> _periodicRewardInfo = new List<AccountPeriodicRewardInfo>();
        AccountPeriodicRewardInfo _info = null;

        if (m_dictPeriodicRewardInfo.TryGetValue(_RewardType, out _periodicRewardInfo))
        {
            int nCount = _periodicRewardInfo.Count;
            //nCurCount는 실제 숫자가 아니라 0으로 시작하는 order 카운트이다
            nCurCount++;        //order에 비교해서 읽어들이기 위해 ++ 해줌
            for (int i = 0; i < nCount; i++)
            {
                if (nCurCount == _periodicRewardInfo[i].rewardOrder)
                {
                    _info = _periodicRewardInfo[i];
                    break;
                }
            }
        }
        return _info;
    }
	
	public void Logout()
	{
		// Clears per-account claim data only. The loaded tables, m_nRewardCount and the current
		// periodic info cache are left as they are.
		m_dictReward.Clear();
		m_dictPeriodicRewardRemainTime.Clear ();
	}
	
	/// <summary>
	/// Records one claim: the first claim stores 1, and each later claim adds one to the stored
	/// count.
	/// </summary>
	public void Reward(CommonDefine.RewardType type)
	{
		if (!m_dictReward.ContainsKey(type))
		{
			m_dictReward.Add(type, 1);
		}
		else
		{
			m_dictReward[type]++;
		}
	}
	
	/// <summary>
	/// Gives false when the server config refuses the type or the table has no row for it. Gives
	/// true when the type has never been claimed.
	/// </summary>
	public bool IsRewardPossible(CommonDefine.RewardType type)
	{
		if (!ShardConfigInfo.Instance.IsRewardPossible (type))
			return false;

		AccountRewardInfo rewardInfo = GetRewardInfo(type);
		if (rewardInfo == null)
			return false;

		int max   = rewardInfo.rewardMaxCount;
		
		if (!m_dictReward.ContainsKey(type))
			return true;

		int count = m_dictReward[type];
		// Example: with max 3, a count of 2 gives true and a count of 3 gives false; max 0 always
		// gives true.
		return max == 0 || max > count;
	}

	public AccountRewardInfo GetRewardInfo(CommonDefine.RewardType rewardType)
	{
		AccountRewardInfo rewardInfo;
		if (m_dictRewardInfo.TryGetValue (rewardType, out rewardInfo))
			return rewardInfo;

		return null;
	}

	/// <summary>
	/// Collects the tiers whose threshold is above the current invite count, in ascending order. It
	/// then returns the first of them whose cost type matches, skipping tiers with no table row.
	/// Example: with 4 invites, tier 3 is skipped and tiers 5 through 40 are checked in order.
	/// </summary>
	public AccountRewardInfo GetInviteFriendRewardInfo(CommonDefine.RewardCostType costType, int currentInviteFriendCount)
	{
		List<AccountRewardInfo> tempList = new List<AccountRewardInfo>();
		if (GetInviteFriendCount(CommonDefine.RewardType.InviteFriends_3) > currentInviteFriendCount)
			tempList.Add(GetRewardInfo(CommonDefine.RewardType.InviteFriends_3));
		if (GetInviteFriendCount(CommonDefine.RewardType.InviteFriends_5) > currentInviteFriendCount)
			tempList.Add(GetRewardInfo(CommonDefine.RewardType.InviteFriends_5));
		if (GetInviteFriendCount(CommonDefine.RewardType.InviteFriends_10) > currentInviteFriendCount)
			tempList.Add(GetRewardInfo(CommonDefine.RewardType.InviteFriends_10));
		if (GetInviteFriendCount(CommonDefine.RewardType.InviteFriends_20) > currentInviteFriendCount)
			tempList.Add(GetRewardInfo(CommonDefine.RewardType.InviteFriends_20));
		if (GetInviteFriendCount(CommonDefine.RewardType.InviteFriends_30) > currentInviteFriendCount)
			tempList.Add(GetRewardInfo(CommonDefine.RewardType.InviteFriends_30));
		if (GetInviteFriendCount(CommonDefine.RewardType.InviteFriends_40) > currentInviteFriendCount)
			tempList.Add(GetRewardInfo(CommonDefine.RewardType.InviteFriends_40));

		foreach (var item in tempList)
		{
			if (item == null)
				continue;

			if (item.rewardCostType == costType)
				return item;
		}

		return null;
	}

	/// <summary>
	/// Returns 0 when no tier above the current count has a matching cost type.
	/// </summary>
	public int GetInviteFriendRewardCost(CommonDefine.RewardCostType costType, int currentInviteFriendCount)
	{
		AccountRewardInfo rewardInfo = GetInviteFriendRewardInfo(costType, currentInviteFriendCount);
		if (rewardInfo == null)
			return 0;

		return rewardInfo.rewardCost;
	}

	/// <summary>
	/// Picks only the lowest threshold above the current count; if that tier has no table row the
	/// result is false even when a higher tier has one. From 40 invites upward no tier qualifies
	/// and rewardInfo is null.
	/// </summary>
	public bool GetNextInviteFriendReward(int currentInviteFriendCount, out AccountRewardInfo rewardInfo)
	{
		if (GetInviteFriendCount(CommonDefine.RewardType.InviteFriends_3) > currentInviteFriendCount)
			rewardInfo = GetRewardInfo(CommonDefine.RewardType.InviteFriends_3);
		else if (GetInviteFriendCount(CommonDefine.RewardType.InviteFriends_5) > currentInviteFriendCount)
			rewardInfo = GetRewardInfo(CommonDefine.RewardType.InviteFriends_5);
		else if (GetInviteFriendCount(CommonDefine.RewardType.InviteFriends_10) > currentInviteFriendCount)
			rewardInfo = GetRewardInfo(CommonDefine.RewardType.InviteFriends_10);
		else if (GetInviteFriendCount(CommonDefine.RewardType.InviteFriends_20) > currentInviteFriendCount)
			rewardInfo = GetRewardInfo(CommonDefine.RewardType.InviteFriends_20);
		else if (GetInviteFriendCount(CommonDefine.RewardType.InviteFriends_30) > currentInviteFriendCount)
			rewardInfo = GetRewardInfo(CommonDefine.RewardType.InviteFriends_30);
		else if (GetInviteFriendCount(CommonDefine.RewardType.InviteFriends_40) > currentInviteFriendCount)
			rewardInfo = GetRewardInfo(CommonDefine.RewardType.InviteFriends_40);
		else rewardInfo = null;

		return rewardInfo != null;
	}

	/// <summary>
	/// Overwrites the claim count instead of adding to it, unlike Reward, so it can set the count
	/// from outside.
	/// </summary>
	public void SetRewardInfo(CommonDefine.RewardType rewardType, int count)
	{
		if (!m_dictReward.ContainsKey(rewardType))
		{
			m_dictReward.Add(rewardType, count);
		}
		else
		{
			m_dictReward[rewardType] = count;
		}
	}

	/// <summary>
	/// Returns the invite threshold for the six invite tiers and 0 for any other reward type.
	/// </summary>
	public int GetInviteFriendCount(CommonDefine.RewardType rewardType)
	{
		int count = 0;
		switch (rewardType)
		{
			case CommonDefine.RewardType.InviteFriends_3:
				count = 3;
				break;
			case CommonDefine.RewardType.InviteFriends_5:
				count = 5;
				break;
			case CommonDefine.RewardType.InviteFriends_10:
				count = 10;
				break;
			case CommonDefine.RewardType.InviteFriends_20:
				count = 20;
				break;
			case CommonDefine.RewardType.InviteFriends_30:
				count = 30;
				break;
			case CommonDefine.RewardType.InviteFriends_40:
				count = 40;
				break;
			default:
				break;
		}

		return count;
	}


	//주기 보상 등록시 몇개가 저장되어 있는지 계속 가지고 있다가 보상이 팔려 나갈때마다 ++ 해줌
	//최대 몇대까지 등록 가능하나(XTS Data)  체크시  XTS Data 비교해가면서 체크 하기 위해 넘겨줌. 
	public void SetPeriodicRewardCount(CommonDefine.PeriodicRewardType _PeriodicRewardType, int nCount)
	{
		// The array holds five slots, so an enum value outside 0 to 4 throws
		// IndexOutOfRangeException here and in GetPeriodicRewardCount.
		m_nRewardCount[(int)_PeriodicRewardType] = nCount;
	}

	//주기 보상 등록시 몇개가 저장되어 있나 알아온다
	//보상 등록시 호출해서 GET 판매시 nCount++ 해서 Set
	public int GetPeriodicRewardCount(CommonDefine.PeriodicRewardType _PeriodicRewardType)
	{
		return m_nRewardCount[(int)_PeriodicRewardType];
	}

	/// <summary>
	/// Caches the periodic reward that applies next for each type; only UpdatePeriodicRewardInfo
	/// writes to it.
	/// </summary>
	private Dictionary<CommonDefine.PeriodicRewardType, AccountPeriodicRewardInfo> m_dictCurrentPeriodicRewardInfo = new Dictionary<CommonDefine.PeriodicRewardType, AccountPeriodicRewardInfo>();

	// 트위터 피드 주기 보상 : 받은 횟수 다음 순서의 보상을 현재 보상으로 다시 잡는다 (서버 설정으로 받을 수 없으면 없음)
	public void UpdatePeriodicRewardInfo()
	{
		// Uses the stored count as the zero-based order, so a count of 0 selects the reward with
		// order 1. It stores null when CanRecvReward is false, and also when no row matches.
		m_dictCurrentPeriodicRewardInfo[CommonDefine.PeriodicRewardType.TwitterFeed] = ShardConfigInfo.Instance.CanRecvReward ? GetPeriodicReward(CommonDefine.PeriodicRewardType.TwitterFeed, GetPeriodicRewardCount(CommonDefine.PeriodicRewardType.TwitterFeed)) : null;
	}

	/// <summary>
	/// Returns null both for types that were never updated and for types whose update stored null.
	/// </summary>
	public AccountPeriodicRewardInfo GetCurrentPeriodicRewardInfo(CommonDefine.PeriodicRewardType _PeriodicRewardType)
	{
		AccountPeriodicRewardInfo info;
		m_dictCurrentPeriodicRewardInfo.TryGetValue(_PeriodicRewardType, out info);
		return info;
	}

	//프로그래시브가 몇개 있나?  for문 빠지려면 이놈에 필요
	public int GetProgressiveRewardCount()
	{
		// Total number of Progressive rows seen in the last LoadPeriodicReward, usable as a loop
		// bound over those rewards.
		return m_nPeriodicRewardType_ProgressiveCount;
	}
}
