/*
 * Holds the game's A/B test switches in a lazily created singleton and fills them in stages.
 * SetManager picks the backend type first. SetUID then reads the encrypted XML defaults through
 * ReadABTestDefine and the Libra trial defaults through ReadABTestForLibra. For the Libra type,
 * Load then fetches the per-user JSON through LibraManager and overwrites the group types of
 * matching trials. It also removes achievements when the London switch is off and reports flags
 * and group types to the server through BKNetwork. The getters turn stored values into booleans,
 * and in Libra mode several of them read the integer group type instead of the boolean.
 */
using UnityEngine;
using System;
using MiniJSON;

using System.Collections.Generic;

/// <summary>
/// All state is per instance except the test type and the soft purchase fields, which are static.
/// </summary>
public class ABTestManager
{
	/// <summary>
	/// Starts as eNone, so Load only sends the boolean flag list until SetManager chooses another
	/// type.
	/// </summary>
	private static CommonDefine.ABTestType m_eABTestType = CommonDefine.ABTestType.eNone;
	private static ABTestManager m_instance = null;
	
	private string labelParse = "--";
	/// <summary>
	/// Last raw Libra response from Load. It is empty when nothing came back.
	/// </summary>
	private string m_result = string.Empty;

	// ★ ABTest INFO ==================================================
	private bool m_isTournament = true; // ★ Challengeタブ無効切り替えフラグ
	private bool m_isFacebook = false;

	private int m_ingameItemCount = 0;

	private string m_UID = string.Empty;	// 고유번호

	/// <summary>
	/// ReadABTestDefine sets this to 60 when the BuyStaminaCnt value is 0 and to 50 otherwise.
	/// SendABTestType reports it as true only when it equals 50.
	/// </summary>
	private int m_heart_10dallor = 50;

	private int m_isReceiveData = 0;


	private bool m_trickshotEnable = true;

	private bool m_1on1LondonEnable = false;

	private bool m_trickshotMacao = true;

	private bool m_bowlingRushEnable = true;

	private bool m_challengeEnable = false; 
	private bool m_challengeNewReward = false;
    private bool m_rewardAchievement = true;		// 신규 업적
    private bool m_rewardLevelup = true;			// 레벨업 JP
    private bool m_rewardMission = true;			// 미션 JP
    private int m_jackpotKingNewVersion = 1;   // 잭팟킹 신규 밸런스
    private bool m_tutorialNewVersion = false;	// 신규 튜토리얼
    private bool m_isNewPinLane = false;
    private bool m_bIsRenewalShop = true;
    private bool m_bIsOneOnOneResultAds = false;
    private bool m_bIsQuickFire = false;
    private bool m_bIsPurchase = true;
    /// <summary>
    /// Integer group types are filled from Libra table defaults and then from the server response.
    /// Their getters treat 1 or less as off, except GetSlotToSpin, which needs exactly 3.
    /// </summary>
    private int m_iNewPinLane = 0;
	private int m_i1on1LondonEnable = 0;
	private int m_ichallengeNewReward = 0;
	private int m_iOneOnOneResultAds = 0;
	private int m_iQuickFire = 0;
	private int m_iSlotToSpin = 1;
    /// <summary>
    /// Starts at 2, so GetSafeCodeRematch reads true until a table or response stores 1 or less.
    /// </summary>
    private int m_iSafeCodeRematch = 2; // 리매치 밴 종료 여부 추가 2018.09.27
    private int m_iSafeCodeRematch9001 = 2; // 리매치 밴 종료 여부 추가 2018.09.27 이벤트 콜드런치 

    /// <summary>
    /// Static, so the value written through SetSoftBuyCostType is seen by every reader of
    /// GetSoftBuyCostType.
    /// </summary>
    public static CommonDefine.CostType softBuyCostType;
    public static int softPurchaseCost = 0;


    /// <summary>
    /// Creates the shared instance on first access and returns the same one afterwards.
    /// </summary>
    public static ABTestManager Instance
	{
		get
		{
			if (null == m_instance)
			{
				m_instance = new ABTestManager();
			}

			return m_instance;
		}
	}

	/// <summary>
	/// Stores the backend type that SetUID, Load, Send and the Libra-aware getters branch on. It
	/// must run before SetUID. The switch cases do nothing further.
	/// </summary>
	public void SetManager(CommonDefine.ABTestType value)
	{
		m_eABTestType = value;

		switch (m_eABTestType)
		{
			case CommonDefine.ABTestType.eOmniata :	break;
			case CommonDefine.ABTestType.eLibra	:	break;
		}
	}

	/// <summary>
	/// Only the Libra type passes the id to LibraManager for its request. Both branches then read
	/// the define file first and the Libra table second, so a table default replaces any group type
	/// the define file set for the same switch.
	/// </summary>
	public void SetUID(string uid, bool isNewUser)
	{
        switch (m_eABTestType)
        {
            case CommonDefine.ABTestType.eLibra:
                {
                    LibraManager.Instance.SetUID(uid);
                    ReadABTestDefine();
                    ReadABTestForLibra();
                }
                break;

            default:
                {
                    ReadABTestDefine();
                    ReadABTestForLibra();
                }
                break;
        }
	}

    /// <summary>
    /// Loads both Libra tables, then copies each trial's default group type into the matching
    /// integer field. Each switch accepts two IDs: for example, 13 and 1013 both set
    /// m_ichallengeNewReward. If both are present, the one enumerated later wins.
    /// </summary>
    void ReadABTestForLibra()
    {
        LibraInfoManager.Instance.Load();
        Dictionary< int, BKNetworkFrameworkCS.ELIBRA_GROUP_TYPE > dic_libra_group_type = new Dictionary< int, BKNetworkFrameworkCS.ELIBRA_GROUP_TYPE >();
        Dictionary<string, LibraInfoManager.LibraInfo> dicLibraInfos = LibraInfoManager.Instance.DicLibraInfos;

        foreach (KeyValuePair<string, LibraInfoManager.LibraInfo> kv in dicLibraInfos)
        {
            if (kv.Value.nID == 6 || kv.Value.nID == 1006)
                m_iNewPinLane = kv.Value.nDefaultGroupType;

            if (kv.Value.nID == 13 || kv.Value.nID == 1013)
                m_ichallengeNewReward = kv.Value.nDefaultGroupType;

            if (kv.Value.nID == 14 || kv.Value.nID == 1014)
                m_i1on1LondonEnable = kv.Value.nDefaultGroupType;

			if (kv.Value.nID == 18 || kv.Value.nID == 1018)
				m_iOneOnOneResultAds = kv.Value.nDefaultGroupType;

			if (kv.Value.nID == 19 || kv.Value.nID == 1019)
				m_iQuickFire = kv.Value.nDefaultGroupType;

			if (kv.Value.nID == 20 || kv.Value.nID == 1020)
				m_iSlotToSpin = kv.Value.nDefaultGroupType;

            if (kv.Value.nID == 9000)
                m_iSafeCodeRematch = kv.Value.nDefaultGroupType;

            if (kv.Value.nID == 9001)
                m_iSafeCodeRematch9001 = kv.Value.nDefaultGroupType;
        }
    }

    void ReadABTestDefine()
	{
		// ABTest Default
		// ABTest INFO ==================================================
		byte[] kData = ResourceManager.Instance.GetCacheData("New_RefABTestDefine.xts");
		// The cached define file is encrypted, so it is decrypted before being handed to the XML
		// reader as text.
		byte[] kDecrypt = BraveRix.Galnevex_Xts.Decrypt(kData);

		TinyXmlReader kReader = new TinyXmlReader( Utility.ToString(kDecrypt) );

		if( kReader != null )
		{
			while( kReader.Read() )
			{
				if( kReader.tagName == "Node" && kReader.isOpeningTag )
				{
					// Reset for each Node, so a Node missing DefineType or DefineValue uses 0 for
					// it. Non-numeric content makes Convert.ToInt32 throw, which ends the read.
					int eABTest = 0;
					int value = 0;

					while( kReader.Read( "Node" ) )
					{
						if( kReader.tagName == "DefineType" )
						{
							eABTest = System.Convert.ToInt32( kReader.content );
						}
						else if( kReader.tagName == "DefineValue" )
						{
							value = System.Convert.ToInt32( kReader.content );
						}
					}
                    
                    // Define types with no case below are ignored.
                    switch( (BKNetworkFrameworkCS.EABTEST_TYPE)eABTest )
                    {
                        case BKNetworkFrameworkCS.EABTEST_TYPE.LevelUpReward:
                            // Any positive value enables the switch; 0 and negatives disable it.
                            m_rewardLevelup          = ( value > 0 ) ? true : false;
                            break;
                        case BKNetworkFrameworkCS.EABTEST_TYPE.MissionReward:
                            m_rewardMission         = ( value > 0 ) ? true : false;
                            break;
                        case BKNetworkFrameworkCS.EABTEST_TYPE.AchievementReward:
                            m_rewardAchievement     = ( value > 0 ) ? true : false;
                            break;
                        case BKNetworkFrameworkCS.EABTEST_TYPE.JackpotKing:
                            m_jackpotKingNewVersion = value;
                            break;
                        case BKNetworkFrameworkCS.EABTEST_TYPE.TrickShot:
                            m_trickshotEnable       = ( value > 0 ) ? true : false;
                            break;
                        case BKNetworkFrameworkCS.EABTEST_TYPE.NewBowlingRush:
                            m_bowlingRushEnable     = ( value > 0 ) ? true : false;
                            break;
                        case BKNetworkFrameworkCS.EABTEST_TYPE.BuyStaminaCnt:
                            // The mapping is inverted: 0 gives 60, and any other value, including
                            // negatives, gives 50.
                            m_heart_10dallor        = ( value == 0 ) ? 60 : 50;
                            break;
                        case BKNetworkFrameworkCS.EABTEST_TYPE.TutorialChallenge:
                            m_tutorialNewVersion    = ( value > 0 ) ? true : false;
                            break;
                        case BKNetworkFrameworkCS.EABTEST_TYPE.TrickShotStage_Macau:
                            m_trickshotMacao        = ( value > 0 ) ? true : false;
                            break;
                        // Keeps both the boolean and the raw value. In Libra mode,
                        // GetChallengeNewRewardEnable reads the raw value, so a value of 1 reads
                        // false there even though the boolean is true.
                        case BKNetworkFrameworkCS.EABTEST_TYPE.NewWeeklyChallengeTwo:
                            m_challengeNewReward            = ( value > 0 ) ? true : false;
                            m_ichallengeNewReward            = value;
                            break;
                        case BKNetworkFrameworkCS.EABTEST_TYPE.LondonStageOnOff:
                            m_1on1LondonEnable = ( value > 0 ) ? true : false;
							m_i1on1LondonEnable = value;
                            break;
                        case BKNetworkFrameworkCS.EABTEST_TYPE.ReorganizeShop:
                            m_isNewPinLane = ( value > 0 ) ? true : false;
                            m_iNewPinLane = value;
                            break;
                        case BKNetworkFrameworkCS.EABTEST_TYPE.CollectChipVideoADOnOFF:
                            m_bIsOneOnOneResultAds = ( value > 0 ) ? true : false;
                            m_iOneOnOneResultAds = value;
                            break;
                    }                  
                }
			}
		}
	}

    void Read()
	{
	}

	/// <summary>
	/// Libra fetches the response, applies it, then hands the raw string on. eNone only reports the
	/// current boolean flags, and other types do nothing. SetUID must have run so the user id and
	/// the Libra tables are ready.
	/// </summary>
	public void Load()
	{
        switch (m_eABTestType)
        {
            case CommonDefine.ABTestType.eLibra:
                // Never null here, because LibraManager.Load replaces null with an empty string.
                m_result = LibraManager.Instance.Load();
                SetData(m_result);
                // Receives the raw string as it came back, including an empty string or an error
                // body.
                GameGoliath.Instance.Eventlibra(m_result);
                break;

			case CommonDefine.ABTestType.eNone:
				SendABTestType();
				break;

			default:
            break;
        }
    }

	/// <summary>
	/// Always reports the boolean flags first, using the values from before the response is
	/// applied. Parsing and the group-type report run only for a non-empty response.
	/// </summary>
	private void SetData(string result)
	{
		SendABTestType();

        if (result != string.Empty)
        {
            Parsing(result);
            Send();
        }		
	}

    /// <summary>
    /// Expects a "trials" list. Each entry that has "group-name" must also carry "trial-name" and
    /// "server-side", or the dictionary indexer throws. The trial name finds the table entry and
    /// the group name finds its group type within that ID. A result of 0, from an unknown trial or
    /// group, leaves the earlier default in place.
    /// </summary>
    private void ParsingForLibra(Dictionary<string, object> dicJson)
    {
        List<object> listTrial      = (List<object>)dicJson["trials"];
        string       trial_name     = string.Empty;
        string       group_name     = string.Empty;
        bool         is_serverside  = true;
        if (listTrial.Count > 0)
        {
            for (int i = 0; i < listTrial.Count; i++)
            {   
                Dictionary<string, object> kTrialNode = (Dictionary<string, object>)listTrial[i];

                if (kTrialNode.ContainsKey("group-name"))
                {
                    trial_name       = Convert.ToString(kTrialNode["trial-name"]);
                    group_name       = Convert.ToString(kTrialNode["group-name"]);
                    is_serverside    = Convert.ToBoolean(kTrialNode["server-side"]);
                    
                    LibraInfoManager.LibraInfo info = LibraInfoManager.Instance.GetLibraInfo(trial_name);
                    
                    int groupType = 0;
                    if (info != null)
                    {   
                        // For example, a trial name mapped to ID 14 with a group whose table type
                        // is 2 sets m_i1on1LondonEnable to 2, which Get1on1LondonEnable reads as
                        // true in Libra mode.
                        groupType = LibraInfoManager.Instance.GetGroupType(info.nID, group_name);
                         
                        if (0 != groupType)
                        {
                            if (info.nID == 6 || info.nID == 1006)
                                m_iNewPinLane = groupType;
                                

                            if (info.nID == 13 || info.nID == 1013)
                                m_ichallengeNewReward = groupType;

                            if (info.nID == 14 || info.nID == 1014)
                                m_i1on1LondonEnable = groupType;

                            if (info.nID == 18 || info.nID == 1018)
                                m_iOneOnOneResultAds = groupType;

                            if (info.nID == 19 || info.nID == 1019)
                                m_iQuickFire = groupType;

                            if (info.nID == 20 || info.nID == 1020)
                                m_iSlotToSpin = groupType;

                            // IDs 9000 and 9001 each have a single ID, with no second alias as the
                            // other switches have.
                            if (info.nID == 9000)
                                m_iSafeCodeRematch = groupType;
                            else
                            if (info.nID == 9001)
                                m_iSafeCodeRematch9001 = groupType;

                        }
                    }
                }
            }
        }
    }

    private void ParsingForOmniata(Dictionary<string, object> dicJson, int step = 0)
    {
    }

    /// <summary>
    /// The shape of the response decides the branch: "trials" goes to the Libra parser, "content"
    /// to the Omniata one, and "error" or anything else changes no field. Achievement removal runs
    /// in every case and after parsing, so it sees the updated London switch.
    /// </summary>
    private void Parsing(string text, int step = 0)
	{
		Dictionary<string, object>	dicJson = (Dictionary<string, object>)MiniJSON.Json.Deserialize( text );

		// ABTEST의 결과구분 테스트에 따라 파싱이 다르므로 분기
		if( dicJson.ContainsKey("trials") )					// libra
		{
			ParsingForLibra(dicJson);
		}
		else if(dicJson.ContainsKey("content"))				// Omniata
		{
			ParsingForOmniata(dicJson, step);
		}
		else if(dicJson.ContainsKey("error"))
		{
		}

		RemoveAchievementByABTest();
	}

	// A/B 테스트에 따른, 업적 Removal
	public void RemoveAchievementByABTest()
	{
		// Removes the same four achievement IDs from both achievement managers whenever the London
		// switch reads false. In Libra mode that means a group type of 1 or less.
		if (Get1on1LondonEnable == false)
		{
			string[] arrAchievemntID = {"178","179","180","181"};

			for (int i = 0; i < arrAchievemntID.Length; i++)
			{
				AchievementInfoManager.Instance.RemoveAchievement(arrAchievemntID[i]);
				GALNEVEX.AchievementManager.Instance.RemoveAchievement(arrAchievemntID[i]);
			}
		}
	}
	
	/// <summary>
	/// Omniata sends nothing; Libra and eNone both send the per-trial group types.
	/// </summary>
	private void Send()
	{
		switch( m_eABTestType )
		{
        case CommonDefine.ABTestType.eOmniata:
            break;
        case CommonDefine.ABTestType.eLibra:
            SendNewABTestType();
            break;
        case CommonDefine.ABTestType.eNone:
            SendNewABTestType();
            break;
		}		
	}

    /// <summary>
    /// Reports each trial's table default from LibraInfoManager, keyed by trial ID, not the values
    /// the response wrote into this class's fields. Two table rows with the same ID would make Add
    /// throw.
    /// </summary>
    void SendNewABTestType()
    {
        Dictionary< int, BKNetworkFrameworkCS.ELIBRA_GROUP_TYPE > dic_libra_group_type = new Dictionary< int, BKNetworkFrameworkCS.ELIBRA_GROUP_TYPE >();
        Dictionary<string, LibraInfoManager.LibraInfo> dicLibraInfos = LibraInfoManager.Instance.DicLibraInfos;

        foreach( KeyValuePair<string, LibraInfoManager.LibraInfo> kv in dicLibraInfos )
        {
            dic_libra_group_type.Add( kv.Value.nID, (BKNetworkFrameworkCS.ELIBRA_GROUP_TYPE)kv.Value.nDefaultGroupType );
        }

        BKNetwork.Instance.NotifyLibraGroup( dic_libra_group_type );
    }

    /// <summary>
    /// Snapshot of each switch as a boolean. JackpotKing is true only for version 1 and
    /// BuyStaminaCnt only for 50. In Libra mode the London, challenge reward, shop and ads entries
    /// come from the integer group types.
    /// </summary>
    void SendABTestType()
	{
        Dictionary<BKNetworkFrameworkCS.EABTEST_TYPE, bool> list = new Dictionary<BKNetworkFrameworkCS.EABTEST_TYPE, bool>();

        list.Add(BKNetworkFrameworkCS.EABTEST_TYPE.LevelUpReward,           GetRewardLevelup );
        list.Add(BKNetworkFrameworkCS.EABTEST_TYPE.MissionReward,           GetRewardMission );
        list.Add(BKNetworkFrameworkCS.EABTEST_TYPE.AchievementReward,       GetRewardAchievement );
        list.Add(BKNetworkFrameworkCS.EABTEST_TYPE.JackpotKing,             ( GetJackpotKingNewVersion == 1 ) );
        list.Add(BKNetworkFrameworkCS.EABTEST_TYPE.NewWeeklyChallengeTwo,   GetChallengeNewRewardEnable );
        list.Add(BKNetworkFrameworkCS.EABTEST_TYPE.LondonStageOnOff,        Get1on1LondonEnable );
        list.Add(BKNetworkFrameworkCS.EABTEST_TYPE.TrickShot,               GetTrickshotEnable );
        list.Add(BKNetworkFrameworkCS.EABTEST_TYPE.NewBowlingRush,          GetBowlingRushEnable );
        list.Add(BKNetworkFrameworkCS.EABTEST_TYPE.BuyStaminaCnt,           ( Getheart_10dallor == 50 ) );
        list.Add(BKNetworkFrameworkCS.EABTEST_TYPE.TutorialChallenge,       GetTutorialNewVersion );
        list.Add(BKNetworkFrameworkCS.EABTEST_TYPE.TrickShotStage_Macau,    GetTrickshotMacao );
        list.Add(BKNetworkFrameworkCS.EABTEST_TYPE.ReorganizeShop,          IsNewPinLane );
		list.Add(BKNetworkFrameworkCS.EABTEST_TYPE.CollectChipVideoADOnOFF, GetOneOnOneResultAds );

        BKNetwork.Instance.NotifyABTestType( list );
    }

	// ★ PROPERTY ==================================================							 
	public int SetSoftPurchaseCost
	{
		set
		{
			softPurchaseCost = value;
		}
	}											 	
	public CommonDefine.CostType SetSoftBuyCostType 
	{
		set
		{
			softBuyCostType = value;
		}
	}
	
	public int GetSoftPurchaseCost
	{
		get
		{
			return softPurchaseCost;
		}
	}	
	public CommonDefine.CostType GetSoftBuyCostType
	{
		get 
		{
			return softBuyCostType;
		}
	}

	public bool GetIsTournament
	{
		get
		{
			return m_isTournament;
		}
	}

	public bool isFacebook
	{
		set
		{
			m_isFacebook = value;
		}
	}

	public int ingameItemCount 
	{ 
		set 
		{ 
			m_ingameItemCount = value; 
		} 
	}

	public int Getheart_10dallor
	{
		get 
		{
			return m_heart_10dallor;
		}
	}

	public bool GetTrickshotEnable
	{
		get 
		{
			return m_trickshotEnable;
		}
	}

	/// <summary>
	/// In Libra mode the integer decides: 0 or 1 reads false, 2 or more true. Other types use the
	/// boolean from the define file.
	/// </summary>
	public bool Get1on1LondonEnable
	{
		get 
		{
			if (m_eABTestType == CommonDefine.ABTestType.eLibra)
				return (m_i1on1LondonEnable <= 1) ? false : true;

			return m_1on1LondonEnable;
		}
	}

	public bool GetTrickshotMacao
	{
		get 
		{
			return m_trickshotMacao;
		}
	}

	public bool GetBowlingRushEnable
	{
		get 
		{
			return m_bowlingRushEnable;
		}
	}

	public bool GetChallengeEnable
	{
		get 
		{
			return m_challengeEnable;
		}
	}

	/// <summary>
	/// Same rule as the London switch: in Libra mode a group type of 2 or more is needed.
	/// </summary>
	public bool GetChallengeNewRewardEnable
	{
		get 
		{
			if (m_eABTestType == CommonDefine.ABTestType.eLibra)
				return (m_ichallengeNewReward <= 1) ? false : true;
			
			return m_challengeNewReward;
		}
	}

    public bool GetRewardAchievement
    {
        get 
        {
            return m_rewardAchievement;
        }
    }

    public bool GetRewardLevelup
    {
        get 
        {
            return m_rewardLevelup;
        }
    }

    public bool GetRewardMission
    {
        get 
        {
            return m_rewardMission;
        }
    }

    public int GetJackpotKingNewVersion
    {
        get 
        {
            return m_jackpotKingNewVersion;
        }
    }

	public bool GetOneOnOneResultAds
	{
		get 
		{
			if (m_eABTestType == CommonDefine.ABTestType.eLibra)
				return (m_iOneOnOneResultAds <= 1) ? false : true;

			return m_bIsOneOnOneResultAds;
		}
	}

    /// <summary>
    /// Decided by the integer in every mode, unlike the Libra-only checks above.
    /// </summary>
    public bool GetSafeCodeRematch
    {
        get
        {
            return (m_iSafeCodeRematch <= 1) ? false : true;
        }
    }

    public bool GetSafeCodeRematch9001
    {
        get
        {
            return (m_iSafeCodeRematch9001 <= 1) ? false : true;
        }
    }

    /// <summary>
    /// Reads only the integer group type in every mode; the starting 0 reads false.
    /// </summary>
    public bool GetQuickFire
	{
		get 
		{
			return (m_iQuickFire <= 1) ? false : true;
		}
	}	

    /// <summary>
    /// True only for a group type of exactly 3, so the starting value of 1 and a group type of 2
    /// both read false.
    /// </summary>
    public bool GetSlotToSpin
	{
		get 
		{
			return m_iSlotToSpin == 3;
		}
	}

	public bool GetTutorialNewVersion
	{	
		get
		{
			return m_tutorialNewVersion;
		}
	}

	/// <summary>
	/// In Libra mode a group type of 2 or more reads true; otherwise the ReorganizeShop boolean
	/// decides.
	/// </summary>
	public bool IsNewPinLane
	{
		get 
		{
			if (m_eABTestType == CommonDefine.ABTestType.eLibra)
			return (m_iNewPinLane <= 1) ? false : true;

			return m_isNewPinLane;
		}
	}

    public bool IsRenewalShop
    {
        get 
        {
            return m_bIsRenewalShop;
        }
    }

    public bool IsPurchase
    {
        get
        {
            return m_bIsPurchase;
        }

        set
        {
           m_bIsPurchase = value;
        }
    }

	public int isReceiveData
	{
		get
		{
			return m_isReceiveData;
		}

		set
		{
			m_isReceiveData = value;
		}
	}

	public CommonDefine.ABTestType ABTestType
	{
		get { return m_eABTestType; }
	}
}
