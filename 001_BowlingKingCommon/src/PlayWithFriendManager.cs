using System;
using System.Collections.Generic;

using UnityEngine;


/// <summary>
/// 친구와 플레이하기 대전 관리
/// </summary>
public class PlayWithFriendManager
{
	#region Inner Type

	/// <summary>
	/// 상대방 기본 정보
	/// </summary>
	public class OpponentInfo
	{
		public string uid;
		public int pid;
		public string name;
		public string facebookId;
		public string countryCode;

		public OpponentInfo(OpponentInfo info)
		{
			uid = info.uid;
			pid = info.pid;
			name = info.name;
			facebookId = info.facebookId;
			countryCode = info.countryCode;
		}

		public OpponentInfo(string _uid, int _pid, string _name, string _facebookId, string _countryCode)
		{
			uid = _uid;
			pid = _pid;
			name = _name;
			facebookId = _facebookId;
			countryCode = _countryCode;
		}

		public bool isFacebookLogin
		{
			get { return !string.IsNullOrEmpty(facebookId); }
		}
	}

	public class OfflineChallengerInfo
	{
		public string uid;
		public int stageId;
		public DateTime dtAbsendReqTime;
		public long i64Chip;
		public int iLevel;

		public OfflineChallengerInfo(OfflineChallengerInfo info)
		{
			this.uid = info.uid;
			this.stageId = info.stageId;
			this.dtAbsendReqTime = info.dtAbsendReqTime;
			this.i64Chip = info.i64Chip;
			this.iLevel = info.iLevel;
		}

		public OfflineChallengerInfo(string _uid, int _stageId, DateTime _absendReqTime, long _i64Chip, int _iLevel)
		{
			this.uid = _uid;
			this.stageId = _stageId;
			this.dtAbsendReqTime = _absendReqTime;
			this.i64Chip = _i64Chip;
			this.iLevel = _iLevel;
		}
	}

	#endregion Inner Type


	#region Variable

	private bool m_isMyChallange = false;
	private OpponentInfo m_currentOpponentInfo = null;
	private int m_currentStageID = 0;

	private StageInfo m_IngameFacebookFriendStage;

	private FriendInfo m_InGameFacebookFriend;
	private bool m_isFacebookOnlineBattle = false;
	private bool m_isRecieved = false;
	private OpponentInfo m_receiveOpponentInfo = null;
	private float m_receiveEndTime = 0f; // 기한내에 수락하지 않으면 사라짐


	private int m_receiveStageID = 0;
	private int m_receiveServerID = 0;

	private bool m_isChangeServer = false;
	private string m_serverIP = string.Empty;
	private int m_port = 0;

	private OfflineChallengerInfo m_offlineChallenger = null;
	private OpponentInfo m_cancelOpponentInfo = null;

	private static PlayWithFriendManager s_instance = null;

	private float m_playFriendBattleWaitingEndTime = 0f;
	#endregion Variable


	#region Property

	public static PlayWithFriendManager Instance
	{
		get
		{
			if (PlayWithFriendManager.s_instance == null)
			{
				PlayWithFriendManager.s_instance = new PlayWithFriendManager();
			}
			return PlayWithFriendManager.s_instance;
		}
	}

	public bool IsMyChallange
	{
		get { return m_isMyChallange; }
	}

	public OpponentInfo CurrentOpponentInfo
	{
		get { return m_currentOpponentInfo; }
	}

	public int CurrentStageID
	{
		get { return m_currentStageID; }
	}

	public bool IsRecieved
	{
		get { return m_isRecieved && TimeHelper.realtimeSinceStartup < m_receiveEndTime; }
	}

	public OpponentInfo ReceiveOpponentInfo
	{
		get { return m_receiveOpponentInfo; }
	}

	public int ReceiveStageID
	{
		get { return m_receiveStageID; }
	}

	public int ReceiveServerID
	{
		get { return m_receiveServerID; }
	}

	public float RecieveRemainTime
	{
		get { return Mathf.Max(0f, m_receiveEndTime - TimeHelper.realtimeSinceStartup); }
	}

	public float FriendBattleWaitingRemainTime
	{
		get { return Mathf.Max(0f, (m_playFriendBattleWaitingEndTime - TimeHelper.realtimeSinceStartup)); }

	}

	public OpponentInfo CancelOpponentInfo
	{
		get { return m_cancelOpponentInfo; }
	}

	public bool IsChangeServer
	{
		get { return m_isChangeServer; }
	}

	public string ServerIP
	{
		get { return m_serverIP; }
	}

	public int ServerPort
	{
		get { return m_port; }
	}

	/// <summary>
	/// 이번 플레이는 페이스북 친구 플레이인지 여부
	/// </summary>
	public bool IsFacebookOnlineBattle
	{
		get { return m_isFacebookOnlineBattle; }
	}

	/// <summary>
	/// 인게임상 들어간 페이스북 친구 정보
	/// </summary>
	public bool IsInGameFacebookFriend
	{
		get { return (null != m_InGameFacebookFriend) ? true : false; }
	}

	/// <summary>
	/// 인게임상 페이스북 친구
	/// </summary>
	public FriendInfo InGameFacebookFriend
	{
		get { return m_InGameFacebookFriend; }
	}

	/// <summary>
	/// 사용할 스테이지 정보
	/// </summary>
	public StageInfo IngameFacebookFriendStage
	{
		get { return m_IngameFacebookFriendStage; }
	}

	#endregion Property


	#region Public Method

	public void Init()
	{
		BKNetwork.Instance.AddNotifyReceiveFriendBattle(NotifyReceiveFriendBattle);
	}

	public PlayWithFriendManager()
	{

	}

	public bool InGameFacebookFriendBattleSetting(FriendInfo info, long chip, int level)
	{
		if (null == info) return false;

		// Returns false and leaves the Facebook-battle state untouched when no stage fits the
		// given chip and level.
		m_IngameFacebookFriendStage = GetPossibleStage(chip, level);
		if (null != m_IngameFacebookFriendStage)
		{
			m_isFacebookOnlineBattle = true;
			m_InGameFacebookFriend = info;
			return true;
		}
		else
		{
			return false;
		}
	}

	public void InitializeFacebookFriend()
	{
		m_InGameFacebookFriend = null;
		m_IngameFacebookFriendStage = null;
		m_isFacebookOnlineBattle = false;
	}

	/// <summary>
	/// 실력에 맞는 스테이지에서만 GameMatch를 하도록 요청함
	/// </summary>
	/// <param name="stage"></param>
	/// <param name="userChip"></param>
	/// <param name="userLv"></param>
	/// <param name="rivalChip"></param>
	/// <param name="rivalLv"></param>
	/// <returns></returns>
	public bool IsPlayableMatch(int stage, long userChip, int userLv, long rivalChip, int rivalLv)
	{
		// Both players must meet the stage's own entry rule; an unknown stage id is never
		// playable.
		bool isMatchPossible = false;
		StageInfo info = StageInfoManager.Instance.GetStageInfo(stage);
		if (null != info)
		{
			if (info.IsPlayPossible(userChip, userLv) && info.IsPlayPossible(rivalChip, rivalLv))
			{
				isMatchPossible = true;
			}
		}
		return isMatchPossible;
	}

	/// <summary>
	/// 친구와 플레이하기에서는 Matching, TrickShot을 제외하고 친구 대전이 허용된 스테이지들만 Friend Battle을 할 수 있습니다.
	/// 조건: 
	/// 1. 유저에게 조건에 맞는 스테이지들 중 참가비가 가장 높은 스테이지를 반환합니다.
	/// 2. 유저가 높은 참가비 스테이지를 갈 수 없을 경우, 낮은 참가비를 선택합니다.
	/// 3. 참가할 수 있는 스테이지가 없으면 반환 값이 없을 수 있습니다.
	/// </summary>
	/// <param name="chip"></param>
	/// <param name="level"></param>
	/// <returns></returns>
	public StageInfo GetPossibleStage(long chip, int level)
	{
		StageInfo info = null;

		List<CommonDefine.StageType> lstExceptFriendsStage = new List<CommonDefine.StageType>();
		lstExceptFriendsStage.Add(CommonDefine.StageType.Matching);
		lstExceptFriendsStage.Add(CommonDefine.StageType.TrickShot);
		// Matching and TrickShot stages are always excluded here; isAllowFriendBattle filters the
		// rest below.
		List<StageInfo> data = StageInfoManager.Instance.GetStageInfos(lstExceptFriendsStage, true);

		if (data.Count > 0)
		{
			// Uses the smaller of the given value and the account's, so the stage suits both
			// sides. Example: account 3000 chips, friend 5000, check with 3000.
			long userChip = AccountManager.Instance.Chip > chip ? chip : AccountManager.Instance.Chip;
			int userLv = AccountManager.Instance.Level > level ? level : AccountManager.Instance.Level;

			for (int i = 0; i < data.Count; i++)
			{
				if (null == data[i])
				{
					continue;
				}

				if (!data[i].isAllowFriendBattle)
				{
					continue;
				}

				if (data[i].IsPlayPossible(userChip, userLv))
				{
					// When entry fees are equal, each later stage replaces the current pick with a
					// 50% chance, since Range(0, 2) returns 0 or 1.
					if (info != null && info.entryChip == data[i].entryChip && UnityEngine.Random.Range(0, 2) == 1)
					{
						info = data[i];
					}
					else if (info != null && info.entryChip > data[i].entryChip)
					{
						continue;
					}
					else
					{
						info = data[i];
					}
				}
			}
		}

		return info;
	}

	/// <summary>
	/// 도전 할 유저의 정보를 세팅합니다
	/// </summary>
	/// <param name="uid"></param>
	/// <param name="pid"></param>
	/// <param name="nickName"></param>
	/// <param name="facebookId"></param>
	/// <param name="countryCode"></param>
	/// <param name="isFacebookOnlineBattle"></param>
	public void ReadyFriendBattle(string uid, int pid, string nickName, string facebookId, string countryCode, bool isFacebookOnlineBattle = false)
	{
		m_isFacebookOnlineBattle = isFacebookOnlineBattle;
		m_isMyChallange = true;
		m_currentOpponentInfo = new OpponentInfo(uid, pid, nickName, facebookId, countryCode);
		// A new challenge drops any earlier cancel notice, so it is not shown again.
		m_cancelOpponentInfo = null;
	}

	/// <summary>
	/// 선택한 스테이지로 친구 대전을 요청하고 대기 시간을 시작함
	/// </summary>
	/// <param name="strFriendUID"></param>
	/// <param name="nStageID"></param>
	public void PlayFriendBattle(string strFriendUID, int nStageID)
	{
		m_isMyChallange = true;
		m_currentStageID = nStageID;
		// Waiting deadline is absolute realtime, which FriendBattleWaitingRemainTime counts down
		// toward, clamped at zero.
		m_playFriendBattleWaitingEndTime = TimeHelper.realtimeSinceStartup + ShardConfigInfo.Instance.FriendBattleWaittingPeriod;
		// Sending a challenge drops any pending received invite and also resets the
		// Facebook-friend state.
		ClearRecieveFriendBattle();
	}

	/// <summary>
	/// 친구대전 준비단계에서 취소함
	/// </summary>
	public void CancelFriendBattle()
	{
		m_currentOpponentInfo = null;
		m_cancelOpponentInfo = null;
		m_currentStageID = 0;
	}

	/// <summary>
	/// 다른 친구가 준비한 대전에 참여함
	/// </summary>
	public void PlayRecieveFriendBattle()
	{
		// Only the flag is checked here, not the time limit that IsRecieved applies.
		if (!m_isRecieved)
		{
			return;
		}

		m_isMyChallange = false;
		m_isFacebookOnlineBattle = false;
		// Copy before ClearRecieveFriendBattle, which nulls m_receiveOpponentInfo and resets
		// m_receiveStageID.
		m_currentOpponentInfo = new OpponentInfo(m_receiveOpponentInfo); // 도전자의 정보를 담음
		m_currentStageID = m_receiveStageID; // 도전자가 선정한 스테이지를 담음
		ClearRecieveFriendBattle();
	}

	/// <summary>
	/// 내가 상대방에게 받은 도전을 정리함
	/// </summary>
	public void ClearRecieveFriendBattle()
	{
		// m_receiveServerID is not reset here, so it keeps the last invite's value.
		InitializeFacebookFriend();
		m_isRecieved = false;
		m_receiveOpponentInfo = null;
		m_receiveStageID = 0;
		m_receiveEndTime = 0f;
		m_isChangeServer = false;
		m_serverIP = string.Empty;
		m_port = 0;

		// 네트워크 요청으로 Close 시킵니다
		PlayWithFriendsUI.Instance.CloseGameMatch();
	}

	/// <summary>
	/// 요청자측 취소
	/// </summary>
	public void CancelFriendBattleFromRequester()
	{
		if (null != m_receiveOpponentInfo)
		{
			// Copy before clearing so the canceling requester can still be shown after the receive
			// state is wiped.
			m_cancelOpponentInfo = new OpponentInfo(m_receiveOpponentInfo);
		}
		ClearRecieveFriendBattle();
	}

	/// <summary>
	/// 도전하기를 거절함
	/// </summary>
	public void RefuseRecieveFriendBattle()
	{
		// Drops the current opponent as well as the received invite, so the next notify is not
		// auto-refused.
		CancelFriendBattle();
		ClearRecieveFriendBattle();
	}

	#endregion Public Method

	#region Notify

	private void NotifyReceiveFriendBattle(string uid, int pid, string name, string fbuid, string countryCode, int nStageID, int nRemainSec, int serverID, bool bChangeServer, string strServerIP, int nPort)
	{
		// 1. 참여할 수 없는 상황인지 먼저 검토
		if (null != m_currentOpponentInfo)
		{
			// Any current opponent, mine or accepted, makes every new invite be refused at once.
			BKNetwork.Instance.RefuseFriendBattleReq(uid, serverID, nStageID); // 이미 대전 상대가 정해져 있으면 거절 메시지를 보냄
			return;
		}

		// With the TrickShot test off, TrickShot stages are refused along with unknown ones; with
		// it on, only unknown stages are refused.
		if (!ABTestManager.Instance.GetTrickshotEnable)
		{
			StageInfo stageInfo = StageInfoManager.Instance.GetStageInfo(nStageID);

			if (null == stageInfo || stageInfo.stageType == CommonDefine.StageType.TrickShot)
			{
				BKNetwork.Instance.RefuseFriendBattleReq(uid, serverID, nStageID); // 상대가 요청한 nStageID가 트릭샷이면 받지 못하도록 함 
				return;
			}
		}
		else
		{
			StageInfo stageInfo = StageInfoManager.Instance.GetStageInfo(nStageID);

			if (null == stageInfo)
			{
				BKNetwork.Instance.RefuseFriendBattleReq(uid, serverID, nStageID); // 스테이지 정보가 없으면 거절함
				return;
			}
		}

		// 2. 요청대상에 포함됨
		m_isRecieved = true;
		m_receiveOpponentInfo = new OpponentInfo(uid, pid, name, fbuid, countryCode);

		m_receiveStageID = nStageID;
		// Server sends remaining seconds; it is stored as a realtime deadline. Example: now 100.0
		// and 30 s left gives 130.0.
		m_receiveEndTime = TimeHelper.realtimeSinceStartup + (float)nRemainSec;

		m_isChangeServer = bChangeServer;
		m_serverIP = strServerIP;
		m_port = nPort;

		m_receiveServerID = serverID;

		m_cancelOpponentInfo = null;

		// 받은 도전을 수락하기 위한 UI Open
		PlayWithFriendsUI.Instance.OpenGameMatch();

		// Runs after the match panel opens, so a pending Facebook-friend battle is dropped in
		// favour of this invite.
		Instance.InitializeFacebookFriend();
	}

	#endregion Notify


	#region Notify(Offline)

	public void SetOfflineChallengerStage(int stageId)
	{
		// SetOfflineChallenger must be called first; otherwise m_offlineChallenger is null and
		// this throws.
		this.m_offlineChallenger.stageId = stageId;
	}

	public void SetOfflineChallenger(string uid, int stageId, DateTime dtAbsendReqTime, long i64Chip, int iLevel)
	{
		m_offlineChallenger = new OfflineChallengerInfo(uid, stageId, dtAbsendReqTime, i64Chip, iLevel);
	}

	public OfflineChallengerInfo GetOfflineChallenger()
	{
		return m_offlineChallenger;
	}
	#endregion Notify(Offline)
}
