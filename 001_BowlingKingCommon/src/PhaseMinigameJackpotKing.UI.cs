/*
 * Runs the Jackpot King minigame screen as a singleton: it picks the new or old panel from an A/B
 * value, caches season, ranking and personal stats from server replies, and switches phase, game
 * mode and music on open and close. Opening either shows a no-jackpot popup, requests season info
 * and opens the panels in the reply, or opens them directly, depending on two season flags. Server
 * notifications registered in Start flip those flags and refresh a visible panel. Joining a game
 * sends a request whose reply loads the stage and moves to the ready phase. A small phase class
 * shows its CI panel on entry.
 */
using System;
using UnityEngine;
using System.Collections.Generic;

using BKNetworkFrameworkCS;
using BowlingKingCommon;


public class JackpotKingUI : MonoBehaviour
{
	// Singleton
	private static JackpotKingUI s_instance;
	public static JackpotKingUI Instance
	{
		get
		{
			// Lazily creates a host object only when no instance exists yet; Awake also assigns
			// s_instance, so an instance placed in the scene wins if it wakes first.
			if (s_instance == null)
			{
				s_instance = Utility.EditmodeCreateGameObject<JackpotKingUI>("JackpotKingUI");
			}

			return s_instance;
		}
	}

	////////////////////////////////////////////////////////////////

	public PanelJackpotKing panelJackpotKing { get { return PrefabManager.Instance.panelJackpotKing; } }
	/// <summary>
	/// Panel properties forward to PrefabManager on every access, so they follow whatever that
	/// manager currently holds.
	/// </summary>
	public PanelJackpotKingOld panelJackpotKingOld { get { return PrefabManager.Instance.panelJackpotKingOld; } }

	public PanelBtnBack panelBtnBack { get { return PrefabManager.Instance.panelBtnBack; } }
	public PanelMyInfo panelMyInfo { get { return PrefabManager.Instance.panelTopMenu; } }
	public PanelPopupTotalWinning panelSlotMachineTotalWinning { get { return PrefabManager.Instance.panelSlotMachineTotalWinning; } }

	public AudioClip m_BgmAudioClip;

	/// <summary>
	/// Starts true so the first OpenJackpotKing asks the server for season info instead of showing
	/// stale defaults.
	/// </summary>
	private bool m_bStartSeason	= true;
	public bool bStartSeason	{ set { m_bStartSeason	= value; } get { return m_bStartSeason; } }

	private bool m_bEndSeason	= false;
	public bool bEndSeason		{ set { m_bEndSeason	= value; } get { return m_bEndSeason; } }

	/// <summary>
	/// Set from the join reply and compared with server time in OpenJackpotKing to decide whether
	/// the end-of-game ad may play.
	/// </summary>
	public DateTime RefreshJackpotKingPlayTime	{ set { m_RefreshJackpotKingPlayTime	= value; } get { return m_RefreshJackpotKingPlayTime; } }

	private DateTime m_RefreshJackpotKingPlayTime;
	private DateTime m_dtSeasonStartDate;
	private DateTime m_dtSeasonEndDate;

	public DateTime dtSeasonStartDate { get { return m_dtSeasonStartDate; } }
	public DateTime dtSeasonEndDate { get { return m_dtSeasonEndDate; } }

	/// <summary>
	/// Holds a copy of the rank-1 entry plus the total ranker count; filled by SetTopRankInfo.
	/// </summary>
	private CJackpotKingTopRankInfoVer2 m_cTopRankInfo = new CJackpotKingTopRankInfoVer2();
	private CJackpotKingSeasonHistoryVer2 m_cHistory = new CJackpotKingSeasonHistoryVer2();

	public CJackpotKingTopRankInfoVer2 cTopRankInfo		{ get { return m_cTopRankInfo; } }
	public CJackpotKingSeasonHistoryVer2 cHistory		{ get { return m_cHistory; } }

	/// <summary>
	/// Personal stats; written by the entity-record notification, the season-info reply, and
	/// SetTopRankInfo when the user's UID appears in the ranking.
	/// </summary>
	private Int16 m_i16MyBestScore		= 0;
	private Int16 m_i16MyPlayCnt		= 0;
	private Int64 m_i64MyRewardPrize	= 0;
	private Int64 m_i64TotalPrize		= 0;

	public Int16 i16MyBestScore		{ get { return m_i16MyBestScore; } }
	public Int16 i16MyPlayCnt		{ get { return m_i16MyPlayCnt; } }
	public Int64 TotalPrize			{ get { return m_i64TotalPrize; } }
	public Int64 MyRewardPrize		{ get { return m_i64MyRewardPrize; } }
	public Int32 TotalTopRankerCnt	{ get { return m_cTopRankInfo.i32TopRankerCnt; } }

	/// <summary>
	/// False while a top-ranking request is outstanding and true once its reply is stored.
	/// </summary>
	private bool m_bIsUpdateTopRankInfo	= false;
	private bool m_bIsUserTopRanker		= false;

	public bool bIsUpdateTopRankInfo	{ get { return m_bIsUpdateTopRankInfo; } }
	public bool bIsUserTopRanker		{ get { return m_bIsUserTopRanker; } }

	/// <summary>
	/// Copies of the ranking keyed by rank byte; rebuilt in full by each non-null SetTopRankInfo
	/// call.
	/// </summary>
	private Dictionary <Byte, CJackpotKingTopRankInfoVer2>	m_DicTopRankInfo	= new Dictionary<Byte, CJackpotKingTopRankInfoVer2>();
	public Dictionary <Byte, CJackpotKingTopRankInfoVer2> DicTopRankInfo		{ get { return m_DicTopRankInfo; } }

	protected GameObject btnClose;

	/// <summary>
	/// Set when a game was joined through an ad and consumed by the next OpenJackpotKing that finds
	/// the refresh time still ahead.
	/// </summary>
	private bool m_bEndAdsPlay		= false;

	/// <summary>
	/// True for every cost type except Chip; set in JoinJackpotKingGameReq.
	/// </summary>
	public static bool _bIsViewADForJackpotKing = false;

	////////////////////////////////////////////////////////////////
	private void Awake()
	{
		s_instance				= this;
		m_bEndSeason			= false;
		m_bStartSeason			= true;
		m_bEndAdsPlay			= false;

		m_cTopRankInfo.i16BestScore		= 0;
		m_cTopRankInfo.i16PlayCnt		= 0;
		m_cTopRankInfo.i32TopRankerCnt	= 0;
	}

	void Start()
	{
		// Plain assignment replaces whatever delegates those BKNetwork fields held before.
		BKNetwork.Instance.NotifyJackpotKingEntityRecordAck		= new BKNetwork.NotifyJackpotKingEntityRecordDelegate( NotifyJackpotKingEntityRecordDelegate );

		BKNetwork.Instance.NotifyStartJackpotKingSeasonAck		= new BKNetwork.NotifyStartJackpotKingSeasonDelegate( NotifyStartJackpotKingSeasonAck );
		BKNetwork.Instance.NotifyEndJackpotKingSeasonAck		= new BKNetwork.NotifyEndJackpotKingSeasonDelegate( NotifyEndJackpotKingSeasonAck );
	}

	/// <summary>
	/// The panels only open here in the direct branch; in the start-season branch they open later
	/// from RequestJackpotKingSeasonInfoAck.
	/// </summary>
	public void OpenJackpotKing()
	{
		// Only the value 1 selects the new panel; any other value uses the old one, and the same
		// test recurs throughout the class.
		if (ABTestManager.Instance.GetJackpotKingNewVersion == 1)
		{
			btnClose = panelJackpotKing.btnClose;
		}
		else
		{
			btnClose = panelJackpotKingOld.btnClose;
		}
		// Assigning onClick rather than adding keeps repeated opens from stacking handlers on the
		// same button.
		UIEventListener.Get(btnClose).onClick			= OnClickFunction;

		if ( bEndSeason )
		{
			PopupUI.Instance.OpenNoJackpot( null );
		}
		else if( bStartSeason )
		{
			// Blocks input for up to 10 seconds; the season-info reply closes it through
			// CloseTouchDefence.
			UIPopupPanelManager.Instance.SetInputDefenceBlackBack( true, 10.0f );
			BKNetwork.Instance.RequestJackpotKingSeasonInfoReq( RequestJackpotKingSeasonInfoAck );
		}
		else
		{
			OpenJackpotKingUI();
		}

		if ( m_bEndAdsPlay )
		{
			// Example: a refresh time 300 seconds after server time gives 300 > 0, so the ad plays
			// and the flag clears; once that time has passed nothing plays and the flag stays set
			// for a later open.
			if ( (Instance.RefreshJackpotKingPlayTime - BKNetwork.Instance.ServerTime).TotalSeconds > 0 )
			{
				HotDealManager.Instance.Play( CommonDefine.HotDealShowLocation.JackpotKingEnd );
				m_bEndAdsPlay = false;
			}
		}
	}

	private void OpenJackpotKingUI()
	{
		// 미니게임에서 사용하는 패널 Open
		PhaseMainmenu.SetState( PhaseMainmenu.State.Minigame );
		GameManager.Instance.ChangeGameMode( CommonDefine.GameMode.MinigameJackpotKing );

		// Closing every popup first keeps the three panels played next from stacking on leftovers.
		UIPopupPanelManager.CloseAll();

		if (ABTestManager.Instance.GetJackpotKingNewVersion == 1)
		{
			UIPopupPanelManager.Play( panelJackpotKing, panelMyInfo, panelBtnBack );
		}
		else
		{
			UIPopupPanelManager.Play( panelJackpotKingOld, panelMyInfo, panelBtnBack );
		}
		// Registered on each open and removed in CloseJackpotKingUI, so opens and closes must stay
		// paired to avoid duplicate back handlers.
		panelBtnBack.AddBackBtnClickDelegate( this.BackBtnClick );

		PhaseManager.Instance.StopOutGameLastBGM();
		AudioManager.Instance.PlayOutgameBGMClip( m_BgmAudioClip, true );
	}

	private void CloseJackpotKingUI()
	{
		// Removal comes first so the back button cannot call BackBtnClick again while the panels
		// animate out.
		panelBtnBack.DeleteBackBtnClickDelegate( this.BackBtnClick );

		// Any pending friend battle and match screen are cancelled together with the panels.
		PlayWithFriendManager.Instance.CancelFriendBattle();
		PlayWithFriendsUI.Instance.CloseGameMatch();

		if (ABTestManager.Instance.GetJackpotKingNewVersion == 1)
		{
			panelJackpotKing.Out();
		}
		else
		{
			panelJackpotKingOld.Out();
		}
		panelBtnBack.Out();
		panelMyInfo.Out();
	}

	public void BackBtnClick()
	{
		// Returns to the main menu's minigame state with MiniGame mode and the outgame music that
		// played before entry.
		CloseJackpotKingUI();
		AudioManager.Instance.StopOutgameBGM();

		PhaseManager.Instance.PlayOutGameLastBGM();

		PhaseManager.Instance.ChangePhase( CommonDefine.Phase.Mainmenu );
		GameManager.Instance.ChangeGameMode( CommonDefine.GameMode.MiniGame );
		PhaseMainmenu.SetState( PhaseMainmenu.State.Minigame );
	}

	private void OnClickFunction( GameObject go )
	{
		// The listener is attached only to btnClose, so clicks from other objects are ignored.
		if ( go == btnClose )
		{
			BackBtnClick();
		}
	}

	// ----- NotifyJackpotKingEntityRecordDelegate -----
	private void NotifyJackpotKingEntityRecordDelegate( Int16 i16BestScore, Int16 i16PlayCnt )
	{
		// Only the visible panel is refreshed; a hidden one picks up these values when next
		// opened.
		m_i16MyBestScore	= i16BestScore;
		m_i16MyPlayCnt		= i16PlayCnt;

		if (ABTestManager.Instance.GetJackpotKingNewVersion == 1)
		{
			if (panelJackpotKing._activeSelf)
			{
				panelJackpotKing.CheckTopRanker(true);
				panelJackpotKing.SetJackpotInfo(false);
			}
		}
		else
		{
			if (panelJackpotKingOld._activeSelf)
			{
				panelJackpotKingOld.CheckTopRanker(true);
				panelJackpotKingOld.SetJackpotInfo();
			}
		}
	}

	public void RequestJackpotKingSeasonInfoAck( DateTime dtStartDate, DateTime dtEndDate, Int64 i64TotalPrize, Dictionary <Byte, CJackpotKingTopRankInfoVer2> DicTopRankInfo, CJackpotKingSeasonHistoryVer2 cHistory, Int16 i16BestScore, Int16 i16PlayCnt )
	{
		// Clearing both flags makes later opens go straight to OpenJackpotKingUI until a season
		// notification arrives.
		m_bStartSeason	= false;
		m_bEndSeason	= false;

		UIPopupPanelManager.Instance.CloseTouchDefence();

		m_dtSeasonStartDate	= dtStartDate;
		m_dtSeasonEndDate	= dtEndDate;
		m_i16MyBestScore	= i16BestScore;
		m_i16MyPlayCnt		= i16PlayCnt;
		m_i64TotalPrize		= i64TotalPrize;

		// SetTopRankInfo can overwrite the personal stats stored just above when the user's UID is
		// in the ranking.
		SetTopRankInfo( DicTopRankInfo );
		SetHistoryInfo( cHistory );

		if (ABTestManager.Instance.GetJackpotKingNewVersion == 1)
		{
			// A visible panel means the request came from the start-season notification, so it
			// resets its timer instead of reopening.
			if (panelJackpotKing._activeSelf)
			{
				panelJackpotKing.InitJackpotSeasonResetTime();
				panelJackpotKing.CheckTopRanker(true);
				panelJackpotKing.SetJackpotInfo(false);
			}
			else
			{
				OpenJackpotKingUI();
			}
		}
		else
		{
			if (panelJackpotKingOld._activeSelf)
			{
				panelJackpotKingOld.InitJackpotSeasonResetTime();
				panelJackpotKingOld.CheckTopRanker(true);
				panelJackpotKingOld.SetJackpotInfo();
			}
			else
			{
				OpenJackpotKingUI();
			}
		}
	}

	private void SetHistoryInfo( CJackpotKingSeasonHistoryVer2 cHistory )
	{
		// A null argument leaves the previously cached history untouched.
		if( cHistory != null )
		{
			m_cHistory.i64TotalPrize = cHistory.i64TotalPrize;
			m_cHistory.listTopRankers.Clear();

			for( int i=0, iMaxCnt=cHistory.listTopRankers.Count ; i<iMaxCnt ; i++ )
			{
				// Each entry is rebuilt field by field, so the cache holds new objects rather than
				// the caller's list entries.
				CJackpotKingTopRankerHistory cTempJackpotKingTopRankerHistory	= new CJackpotKingTopRankerHistory();

				cTempJackpotKingTopRankerHistory.i32Rank						= cHistory.listTopRankers[i].i32Rank;
				cTempJackpotKingTopRankerHistory.i16BestScore					= cHistory.listTopRankers[i].i16BestScore;
				cTempJackpotKingTopRankerHistory.i16PlayCnt						= cHistory.listTopRankers[i].i16PlayCnt;
				cTempJackpotKingTopRankerHistory.i64RewardPrize					= cHistory.listTopRankers[i].i64RewardPrize;
				cTempJackpotKingTopRankerHistory.dtClearTime					= cHistory.listTopRankers[i].dtClearTime;
				cTempJackpotKingTopRankerHistory.cTopRanker.i32PID				= cHistory.listTopRankers[i].cTopRanker.i32PID;
				cTempJackpotKingTopRankerHistory.cTopRanker.strUID				= cHistory.listTopRankers[i].cTopRanker.strUID;		
				cTempJackpotKingTopRankerHistory.cTopRanker.strFacebookUID		= cHistory.listTopRankers[i].cTopRanker.strFacebookUID;        
				cTempJackpotKingTopRankerHistory.cTopRanker.strName				= cHistory.listTopRankers[i].cTopRanker.strName;        
				cTempJackpotKingTopRankerHistory.cTopRanker.i16Level			= cHistory.listTopRankers[i].cTopRanker.i16Level;        
				cTempJackpotKingTopRankerHistory.cTopRanker.strCountryCode		= cHistory.listTopRankers[i].cTopRanker.strCountryCode;        
				cTempJackpotKingTopRankerHistory.cTopRanker.i32GameDBID			= cHistory.listTopRankers[i].cTopRanker.i32GameDBID;

				m_cHistory.listTopRankers.Add( cTempJackpotKingTopRankerHistory );
			}
		}
	}

	public void SetTopRankInfo( Dictionary <Byte, CJackpotKingTopRankInfoVer2> DicTopRankInfo )
	{
		// Summary fields and the top-ranker flag are zeroed even for null input, while the
		// dictionary keeps its old contents in that case.
		m_cTopRankInfo.i16BestScore		= 0;
		m_cTopRankInfo.i16PlayCnt		= 0;
		m_cTopRankInfo.i32TopRankerCnt	= 0;

		m_i64MyRewardPrize				= 0;

		m_bIsUserTopRanker				= false;

		if ( DicTopRankInfo != null )
		{
			// 1위 Ranker 정보 Set
			{
				CJackpotKingTopRankInfoVer2 cInfo = null;

				// Rank 1 is read under the key 1; without that key the summary stays zeroed.
				if( DicTopRankInfo.TryGetValue( (Byte) 1 , out cInfo ) && cInfo != null )
				{
					m_cTopRankInfo.i32TopRankerCnt	= cInfo.i32TopRankerCnt;

					m_cTopRankInfo.i16BestScore		= cInfo.i16BestScore;
					m_cTopRankInfo.i16PlayCnt		= cInfo.i16PlayCnt;
					m_cTopRankInfo.i64RewardPrize	= cInfo.i64RewardPrize;

					m_cTopRankInfo.cTopRanker.i32PID			= cInfo.cTopRanker.i32PID;
					m_cTopRankInfo.cTopRanker.strUID			= cInfo.cTopRanker.strUID;        
					m_cTopRankInfo.cTopRanker.strFacebookUID	= cInfo.cTopRanker.strFacebookUID;        
					m_cTopRankInfo.cTopRanker.strName			= cInfo.cTopRanker.strName;        
					m_cTopRankInfo.cTopRanker.i16Level			= cInfo.cTopRanker.i16Level;        
					m_cTopRankInfo.cTopRanker.strCountryCode	= cInfo.cTopRanker.strCountryCode;        
					m_cTopRankInfo.cTopRanker.i32GameDBID		= cInfo.cTopRanker.i32GameDBID;

					if( cInfo.cTopRanker.strUID.Equals(AccountManager.Instance.UID) == true )
					{
						m_bIsUserTopRanker	= true;
					}
				}
			}

			m_DicTopRankInfo.Clear();

			// Null values are skipped; the copies take score, play count, prize and ranker fields,
			// while the ranker count is kept only on m_cTopRankInfo.
			foreach ( KeyValuePair < Byte, CJackpotKingTopRankInfoVer2 > Type in DicTopRankInfo )
			{
				if( Type.Value == null )
					continue;

				CJackpotKingTopRankInfoVer2 cTempTopRankInfo	= new CJackpotKingTopRankInfoVer2();

				cTempTopRankInfo.i16BestScore		= Type.Value.i16BestScore;
				cTempTopRankInfo.i16PlayCnt			= Type.Value.i16PlayCnt;
				cTempTopRankInfo.i64RewardPrize		= Type.Value.i64RewardPrize;

				cTempTopRankInfo.cTopRanker.i32PID			= Type.Value.cTopRanker.i32PID;
				cTempTopRankInfo.cTopRanker.strUID			= Type.Value.cTopRanker.strUID;        
				cTempTopRankInfo.cTopRanker.strFacebookUID	= Type.Value.cTopRanker.strFacebookUID;        
				cTempTopRankInfo.cTopRanker.strName			= Type.Value.cTopRanker.strName;        
				cTempTopRankInfo.cTopRanker.i16Level		= Type.Value.cTopRanker.i16Level;        
				cTempTopRankInfo.cTopRanker.strCountryCode	= Type.Value.cTopRanker.strCountryCode;        
				cTempTopRankInfo.cTopRanker.i32GameDBID		= Type.Value.cTopRanker.i32GameDBID;   

				// If the user's UID matches several entries, the last one enumerated sets the
				// personal stats.
				if( cTempTopRankInfo.cTopRanker.strUID.Equals(AccountManager.Instance.UID) == true )
				{
					m_i64MyRewardPrize						= cTempTopRankInfo.i64RewardPrize;
					m_i16MyBestScore						= cTempTopRankInfo.i16BestScore;
					m_i16MyPlayCnt							= cTempTopRankInfo.i16PlayCnt;
				}

				m_DicTopRankInfo.Add( Type.Key, cTempTopRankInfo );
			}
		}
	}

	// ----- RequestJackpotKingTopRankingReq 초기값 설정. -----
	public void RequestJackpotKingTopRankingReq()
	{
		// Cleared before sending so callers can poll bIsUpdateTopRankInfo until the reply lands.
		m_bIsUpdateTopRankInfo	= false;

		BKNetwork.Instance.RequestJackpotKingTopRankingReq( RequestJackpotKingTopRankingAck );
	}

	private void RequestJackpotKingTopRankingAck( Int64 i64TotalPrize, Dictionary<Byte, CJackpotKingTopRankInfoVer2> DicTopRankInfo )
	{
		m_bIsUpdateTopRankInfo	= true;
		m_i64TotalPrize			= i64TotalPrize;

		SetTopRankInfo( DicTopRankInfo );
	}

	// ----- NotifyStartJackpotKingSeasonAck -----
	private void NotifyStartJackpotKingSeasonAck()
	{
		// With the panel hidden only the flags change, and the next OpenJackpotKing sends the
		// season-info request.
		m_bStartSeason	= true;
		m_bEndSeason	= false;

		if (ABTestManager.Instance.GetJackpotKingNewVersion == 1)
		{
			if (panelJackpotKing._activeSelf)
			{
				UIPopupPanelManager.Instance.SetInputDefenceBlackBack( true, 10.0f );
				BKNetwork.Instance.RequestJackpotKingSeasonInfoReq( RequestJackpotKingSeasonInfoAck );
			}
		}
		else
		{
			if (panelJackpotKingOld._activeSelf)
			{
				UIPopupPanelManager.Instance.SetInputDefenceBlackBack( true, 10.0f );
				BKNetwork.Instance.RequestJackpotKingSeasonInfoReq( RequestJackpotKingSeasonInfoAck );
			}
		}
	}

	// ----- NotifyEndJackpotKingSeasonAck -----
	private void NotifyEndJackpotKingSeasonAck()
	{
		// After this the next OpenJackpotKing shows the no-jackpot popup until a start-season
		// notification arrives.
		m_bEndSeason	= true;
		m_bStartSeason	= false;

		if (ABTestManager.Instance.GetJackpotKingNewVersion == 1)
		{
			if (panelJackpotKing._activeSelf)
			{
				panelJackpotKing.InitJackpotInfo();
			}
		}
		else
		{
			if (panelJackpotKingOld._activeSelf)
			{
				panelJackpotKingOld.InitJackpotInfo();
			}
		}
	}
	
	public void JoinJackpotKingGameReq( BowlingKingCommon.EMINI_GAME_COST_TYPE eType )
	{
		// 광고 뷰시간에 대한 보정
		if ( eType == BowlingKingCommon.EMINI_GAME_COST_TYPE.ViewAD )
			UIPopupPanelManager.Instance.SetInputDefenceBlackBack( true, 10.0f );
		else
			UIPopupPanelManager.Instance.OpenTouchDefence( 10.0f );
		
		// The cost type is stored statically so the reply can read it back to set m_bEndAdsPlay.
		PhaseMinigameJackpotKing._GameType = eType;

		bool isViewAD =true;
		if ( eType == BowlingKingCommon.EMINI_GAME_COST_TYPE.Chip )
			isViewAD = false;
		_bIsViewADForJackpotKing = isViewAD;

		BKNetwork.Instance.JoinJackpotKingGameReq( JoinJackpotKingGameAck, eType );
	}

	// ----- 플레이하기 -----
	private void JoinJackpotKingGameAck( Int32 i32ErrorCode, Int32 i32StageID, Dictionary<Byte, Int32> DicTrickShotPresetID, DateTime dtRefreshPlayTime )
	{
		AudioManager.Instance.StopOutgameBGM();

		UIPopupPanelManager.Instance.CloseTouchDefence();

		// Trick-shot presets are handed over before the stage and phase change below.
		HurdleManager.Instance.StartGame( DicTrickShotPresetID );

		m_RefreshJackpotKingPlayTime = dtRefreshPlayTime;

		// The loaded stage asset is destroyed only when the server picks a different stage; the
		// same stage keeps its asset.
		if( StageManager.Instance.CurrentStageId != i32StageID )
		{
			StageLoader.Instance.DestroyCurrentAsset();
		}

		GameManager.Instance.ChangeGameMode( CommonDefine.GameMode.MinigameJackpotKing );

		m_bEndAdsPlay = ( BowlingKingCommon.EMINI_GAME_COST_TYPE.ViewAD == PhaseMinigameJackpotKing._GameType );

		// The stage index is set before the phase change so the ready phase finds the chosen stage
		// and lane.
		StageManager.Instance.SetStageIndex( i32StageID, CommonDefine.StageObjectKeys.My, EquipmentManager.Instance.CurrentLaneId );
		PhaseManager.Instance.ChangePhase( CommonDefine.Phase.MinigameJackpotKingReady );
	}
}

/// <summary>
/// Shows panelCI on entering the phase unless it is already active; init and leave do nothing.
/// </summary>
public class PhaseCI : PhaseBase
{
	public PanelCI panelCI;

	protected override void OnInit() { }

	protected override void OnEnter()
	{
		if ( !panelCI._activeSelf )
		{
			UIPopupPanelManager.Play( panelCI );
		}
	}

	protected override void OnLeave( CommonDefine.Phase phase ) { }
}
