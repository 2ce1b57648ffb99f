/*
 * Part of a Unity MonoBehaviour that owns the game's network client and persists as one instance
 * across scene loads. Awake registers the object as the singleton and calls Init, which creates
 * the socket client, builds a proxy and a stub around it, and subscribes connection event handlers
 * before InitStub runs. Start fills two object pools. Each frame, Update pumps the client with
 * FrameMove, reacts to a lost connection with either a purchase error guide or a disconnect popup,
 * and then calls UpdateLane. Application pause and object destruction notify the server or close
 * the client.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using BKNetworkFrameworkCS;
using Nettention.Proud;
using UnBrokenClient;
using UnBrokenSocket;

public partial class BKNetwork : MonoBehaviour {
	#region Net Member


	private string m_strAdPos = string.Empty;

	/// <summary>
	/// Size of each pool filled in Start: 200 CBowlingVector and 200 CNewBowlingVector objects are
	/// preallocated.
	/// </summary>
	private const int bowlingvector_maxcount = 200;
    
    private UnBrokenSocket.Client m_client;
    /// <summary>
    /// The proxy and the stub are both constructed around m_client in Init, so they share that one
    /// connection.
    /// </summary>
    private BowlingKingC2GSProxy m_proxy;
    private BowlingKingGS2CStub m_stub;

	private BKNetwork.NetState m_netState;
	private BKNetwork.LaneState m_laneState;

    
	// Member Variable =================================================
    // 노티파이관련 델리게이트들 관련
    #region Notify
	NotifyBallPathDelegate m_notifyBallPath = null;
	NotifyPinPathDelegate m_notifyPinPath = null;
	NotifyNewBallPathDelegate m_notifyNewBallPath = null;
	NotifyTrickShotBallPathDelegate m_notifyTrickShotBallPath = null;
	NotifyNewPinPathDelegate m_notifyNewPinPath = null;
	NotifyBinaryBallRoundDelegate m_notifyBinaryRoundPath = null;
	NotifyChangeStageDelegate m_notifyChangeStage = null;
	NotifySendChatDelegate m_notifySendChat = null;
	UseItemAckDelegete m_useItemAck = null;
	NotifyPlayQuickFireResultDelegate m_NotifyPlayQuickFireResult = null;                
	NotifyOpponentPlayQuickFireResultDelegate m_NotifyOpponentPlayQuickFireResult = null;
	NotifyPlayResultDelegate m_notifyPlayResult = null;
	NotifyGameResultDelegate m_notifyGameResult = null;
	NotifyNextPlayerDelegate m_notifyNextPlayer = null;
	NotifyQuickFireGameResultDelegate m_notifyQuickFireResult = null;
	JoinTournamentAckDelegate m_JoinTournamentAck = null;
	NotifyResultTurnForTournamentDelegate m_NotifyResultTurnForTournament = null;
	NotifyResultMatchForTournamentDelegate m_NotifyResultMatchForTournament = null;
	NotifyEndTournamentDelegate m_NotifyEndTournament = null;
	NotifyStartDeathMatchForTournamentDelegate m_NotifyStartDeathMatchForTournament = null;
	NotifyResultTournamentDelegate m_NotifyResultTournament = null;
	NotifyReadyToStartTournamentMatchDelegate m_NotifyReadyToStartTournamentMatch = null;
	NotifyStartTournamentMatchDelegate m_NotifyStartTournamentMatch = null;
	NotifyTournamentMatchHistoryDelegate m_NotifyTournamentMatchHistory = null;
    #endregion
    // 로비에서 요청 및 결과 수신 관련 델리게이트들 관련
    #region Lobby
	JoinLaneAckDelegate m_joinLaneAck = null;
	ReBattleAckDelegate m_reBattleAck = null;
	NotifyExpiredReBattleWaittingTimeDelegate m_notifyExpiredReBattleWaittingTime = null;
	RefreshActorDataAckDelegate m_refreshActorDataAck = null;
	PlaySlotMachineAckDelegate m_playSlotMachineAck = null;
    HiLowStartAckDelegate m_HiLowStartAck = null;
    HiLowPlayAckDelegate m_HiLowPlayAck = null;
    NotifyHiLowRewardAckDelegate m_HiLowRewardAck = null;
    NotifyUseItemSkillAckDelegate m_UseSkillAck = null;
    NotifyWeeklyChallengeRewardDelegate m_WeeklyChallengeReward = null;
	UpdateEquipAckDelegate m_UpdateEquipAckDelegate = null;
	UpdateSendItemAckDelegate m_UpdateSendItemAckDelegate = null;
	UpdateReqItemAckDelegate m_UpdateReqItemAckDelegate = null;
	/// <summary>
	/// Unlike the other callbacks here, these two are public, so other classes can assign them
	/// directly.
	/// </summary>
	public UpdateSendItemCountAckDelegate m_UpdateSendItemCountAckDelegate = null;
	public UpdateReqItemCountAckDelegate m_UpdateReqItemCountAckDelegate = null;
    CollectChipAckDelegate m_collectChipAck = null;
    NotifyPayRewardDelegate m_notifyPayReward = null;
    NotifyPayPeriodicRewardDelegate m_notifyPayPeriodicReward = null;
    JoinFriendBattleAckDelegate m_joinFriendBattleAck = null;
	AcceptFriendBattleAckDelegate m_acceptFriendBattleAck = null;
    NotifyReceiveFriendBattleDelegate m_notifyReceiveFriendBattle = null;
	RouletteStartAckDelegate m_rouletteStartAck = null;
    SearchPlayerAckDelegate m_searchPlayerAck = null;
	UserPingAckDelegate m_userPingAck = null;
	RollBackFrameAckDelegate m_rollBackFrameAck = null;
	CashShopEventInfoAckDelegate m_CashShopEventInfoAck = null;
	RequestJackpotKingTopRankingAckDelegate m_JackpotKingTopRankingAck = null;
	RequestJackpotKingSeasonInfoAckDelegate m_JackpotKingSeasonInfoAck = null;
    JoinJackpotKingGameAckDelegate m_JoinJackpotKingGameAck = null;
    NotifyNextPlayJackpotKingGameDelegate m_NotifyNextPlayJackpotKingGameAck = null;
    NotifyEndJackpotKingGameDelegate m_NotifyEndJackpotKingGameAck = null;
	NotifyJackpotKingEntityRecordDelegate m_NotifyJackpotKingEntityRecordAck = null;
	NotifyStartJackpotKingSeasonDelegate m_NotifyStartJackpotKingSeasonAck = null;
	NotifyEndJackpotKingSeasonDelegate m_NotifyEndJackpotKingSeasonAck = null;
	LeaveJackpotKingGameAckDelegate m_LeaveJackpotKingGameAckDelegate = null;
	LeaveTournamentAckDelegate m_LeaveTournamentAckDelegate = null;
	RequestBowlingRushGameInfoAckDelegate m_RequestBowlingRushGameInfoAckDelegate = null;
	JoinBowlingRushGameAckDelegate m_JoinBowlingRushGameAckDelegate = null;
	EndBowlingRushGameAckDelegate m_EndBowlingRushGameAckDelegate = null;
	ContinueBowlingRushGameAckDelegate m_ContinueBowlingRushGameAckDelegate = null;
	RewardFyberAckDelegate m_RewardFyberAckDelegate = null;
	ChangeGameServerReqDelegate m_ChangeGameServerReqDelegate = null;
    BuyInGameEquipBallAckDelegate m_BuyInGameEquipBallAckDelegate = null;
    PayNonExpendableItemAckDelegate m_PayNonExpendableItemAckDelegate = null;
    NotifyLoginPushToFBFriendDelegate m_notifyLoginPushToFBFriend = null;
    #endregion
    
    /// <summary>
    /// These start empty and are only filled in Start, so they hold no objects until Start has run.
    /// </summary>
    Queue<CBowlingVector> m_qBowlingVectorPool = new Queue<CBowlingVector>();
    Queue<CNewBowlingVector> m_qNewBowlingVectorPool = new Queue<CNewBowlingVector>();
    
	// 호스팅서버와의 로딩 싱크를 맞추기 위한 변수들
	bool m_isGameReadyComplete = false;

    bool m_isGameReadyActionComplete = false;

	bool m_isSawVideo = false;
    
	TimeSpan m_serverClientTimeSpan = new TimeSpan();

	/// <summary>
	/// Set when Update opens the disconnect popup, so the popup is not reopened every frame while
	/// the connection stays down.
	/// </summary>
	bool m_isOpenDisconnectPopup = false;
	
	// 온라인 친구 알림 패킷 시간 동기화 체크
	private float m_lastNotifyOnlineFriendsTime = 0.0f;

	private bool m_isReadyNextServer = false;
	private string m_nextServerIP;
	private System.UInt16 m_nextServerPort;

	// 스킬 롤백시 데이터 갱신 정보
	private bool m_bIsSkillRollBack = false;
	private CommonDefine.CostType m_buyCostType;
	private bool m_bResotre_BuyCashStepApplyReq = false;
	public PushManager m_localPushManager = null;
	private int m_nRemoveGiftSlotIndex;
    // 광고 정보
    private bool m_bIsPester = false;
    private bool m_bOpenGiftBox = false;
    private bool m_bPopOpenGiftBox = false;
	private int m_nInviteCount = 0;
    
    // 연결 해제 에러코드
    Nettention.Proud.ErrorType m_ErrorType;
    #endregion
    
    #region Singleton
    /// <summary>
    /// Lazy lookup: if s_instance is unset, an existing BKNetwork in the scene is searched for, and
    /// only if none exists is a new one created. Once Awake has assigned s_instance, this search is
    /// skipped.
    /// </summary>
    public static BKNetwork Instance {
        get {
            if(s_instance == null) {
                s_instance = (BKNetwork)FindObjectOfType(typeof(BKNetwork));
                
                if(s_instance == null) {
                    s_instance = Utility.EditmodeCreateGameObject<BKNetwork>("BKNetwork");
                }
            }
            
            return s_instance;
        }
    }
    #endregion
	/// <summary>
	/// Forwards to PrefabManager, so this class holds no reference of its own to the panel.
	/// </summary>
	public PanelNetworkUnstable panelNetworkUnstable
	{
		get
		{
			return PrefabManager.Instance.panelNetworkUnstable;
		}
	}
	void Awake()
	{
		// Assigned before Init so that later Instance calls return this object instead of
		// searching for one. DontDestroyOnLoad keeps the object and its connection alive through
		// scene changes.
		s_instance = this;
		DontDestroyOnLoad(this);
        
		Init();
	}
	
	void Start()
	{
		// Both pools grow together in one loop, so each ends with bowlingvector_maxcount entries.
		for( int i = 0; i < bowlingvector_maxcount; ++i)
		{
            m_qBowlingVectorPool.Enqueue(new CBowlingVector());
            m_qNewBowlingVectorPool.Enqueue(new CNewBowlingVector());
		}
	}
	
	void Update()
	{
		if(m_client != null)
		{
			// 프레임 단위 처리
			m_client.FrameMove();

			// Checked only after FrameMove has run for this frame.
			if(!IsConnected)
			{
				// Outside the title phase, a saved purchase takes priority over the disconnect
				// popup.
				if(PhaseManager.Instance.CurrentPhase != CommonDefine.Phase.Title && InAppManager.Instance.IsPurcahseSave == true)
				{
					PopupUI.Instance.OpenPurchaseErrorGuide(InAppManager.Instance.OpenPurchaseErrorGuide);
				}
				// 연결해제팝업
				else if(m_isOpenDisconnectPopup == false)
				{
					// No disconnect handling happens in the loading, title or offline game phases.
					if(PhaseManager.Instance.CurrentPhase != CommonDefine.Phase.LoadingScene &&
					PhaseManager.Instance.CurrentPhase != CommonDefine.Phase.Title 
					&& PhaseManager.Instance.isOfflineGamePhase() == false)
					{
						// With ErrorType_Ok, the popup is skipped and OnDisconnectOk runs at once.
						// Any other error code opens the popup with OnDisconnectOk as its callback
						// and sets the flag.
						if(m_ErrorType == ErrorType.ErrorType_Ok)
						{
							OnDisconnectOk();
						}
						else
						{
							PopupUI.Instance.OpenDisconnect(OnDisconnectOk);
							m_isOpenDisconnectPopup = true;
						}
					}
				}
			}
		}
        
		// Runs every frame, even when m_client is null or the connection is down.
		UpdateLane();
	}

	void OnApplicationPause(bool isPause)
	{
		if(m_client == null) // 로그인씬을 돌지 않았을 경우 m_client는 Null 이다.
			return;

		// The pause state is sent only over a live connection. isPause is passed straight through,
		// true when the application pauses and false when it resumes.
		if(IsConnected == false)
			return;

		BKNetwork.Instance.NotifyChangeStage(isPause);
	}

	void OnDestroy()
	{
        // The flag is set before the client is closed.
        PrefabManager.Instance.bOnDestryNetworkUnstable = true;
		if(m_client != null)
		{
			m_client.Close();
		}

        // Converts elapsed real time since startup to whole minutes by truncation, for example 150
        // seconds gives 2.5, so finalMinute is 2. The lines after it read the current account and
        // friend counts.
        float mainTime = UnityEngine.Time.realtimeSinceStartup / 60.0f;
        int finalMinute = (int)mainTime;
        long currentGold = AccountManager.Instance.Chip;
        long currentPearl = AccountManager.Instance.Cash;
        int currentTicket = AccountManager.Instance.Ticket;
        int currentDia = AccountManager.Instance.Diamond;
        int currentStamina = AccountManager.Instance.Stamina;
        int currentFriend = FriendManager.Instance.FriendInfos.Count;
        int currentFBFriend = FriendManager.Instance.FBFriendCount;
		// DontRequireReceiver means no error is raised if the push manager has no
		// OnApplicationQuit method.
		if(m_localPushManager != null)
			m_localPushManager.SendMessage("OnApplicationQuit", SendMessageOptions.DontRequireReceiver);
	}
    
    #region Init
    void Init()
    {
		PrefabManager.Instance.bOnDestryNetworkUnstable = false;
        // The client must exist before the proxy and the stub, since both take it in their
        // constructors.
        m_client = new UnBrokenSocket.Client();
        m_proxy = new BowlingKingC2GSProxy(m_client);
        m_stub = new BowlingKingGS2CStub(m_client);
        
        // All client events are subscribed before InitStub, so connection callbacks are already in
        // place when stub setup runs.
        m_client.OnJoinServerComplete += OnJoinServerComplete;
        m_client.OnLeaveServer += OnLeaveServer;
        m_client.OnError += OnErrorServer;
        m_client.OnDebugLog += OnDebugLog;
        m_client.OnException += OnException;

        m_client.OnNoRmiProcessed += OnNoRmiProcessed;
		m_client.OnUnHappyNetworkBegin += OnUnHappyNetworkBegin;
		m_client.OnUnHappyNetworkEnd += OnUnHappyNetworkEnd;

		// The begin and end handlers bracket a switch to another server.
		m_client.OnChangeServerBegin += OnChangeServerBegin;
		m_client.OnChangeServerEnd += OnChangeServerEnd;

		// Reconnection attempts by the client are routed to OnReConnectionProc.
		m_client.OnReConnectionProc += OnReConnectionProc;
        InitStub();
    }
    #endregion
}
