/*
 * Keeps one process-wide record of the signed-in player: UID, session token, balances, play and
 * tutorial counters, invite list and timed deadlines. The record is created on first access and
 * seeded from PlayerPrefs. Login fills session fields and reloads persisted counters, and Logout
 * wipes them but keeps the UID. Facebook sign-in can move the player to another UID, either
 * directly or after a confirm popup and a server round trip, ending in ChangeAccount. Many setters
 * also notify other singletons, and several counters are written back to PlayerPrefs as they
 * change.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using MiniJSON;

/// <summary>
/// Plain singleton reached through Instance; most state is set by the server-facing code through
/// the Set methods and read back through properties.
/// </summary>
public class AccountManager
{
	private const string json_uid = "uid";

	private readonly static string playepref_account		= "at";
	/// <summary>
	/// Key under which Save writes and Load reads the UID; the other keys here hold counters loaded
	/// in Login or Load.
	/// </summary>
	private readonly static string playepref_account_unity5		= "atunity5";
	private readonly static string playepref_accountkey	    = "atk";
	private readonly static string playepref_tutorialplaycount = "tc";
	private readonly static string playepref_singletutorialplaycount = "stc";
	private readonly static string playepref_bowlingrushplaycount = "bowlingrushplaycount";
	private readonly static string playepref_purchasecount = "purchasecount";

	int				m_i32ActorID;
	bool			m_bIsSelectiveUpdate = false;
	bool			m_isOfflineMode		= true;
	/// <summary>
	/// UID offered by a Facebook login that differs from m_uid, held while the switch awaits
	/// confirmation; SetUID and CancelFacebookLogin empty it.
	/// </summary>
	string			m_CheckUID			= string.Empty;
	string			m_uid				= string.Empty;
	int				m_tutorialPlayCount	= 0;
	int				m_singleTutorialPlayCount = 0;
	int				m_bowlingRushPlayCount = 0;
	int				m_purchaseCount = 0;
	bool			m_isLoggedIn		= false;
	bool			m_isNewUser			= false;
	bool			m_isNationalPlayer	= false;
	int				m_token				= 0;
	int				m_pid				= 0;
	string			m_facebookID		= string.Empty;
	string			m_name				= string.Empty;
	bool			m_isFacebookProfileLoadComplete = false;
	/// <summary>
	/// Passed to every SwitchAccount request: set to 2 before the confirm popup, 1 on a confirmed
	/// switch, 0 on cancel.
	/// </summary>
	byte			m_eAccountSwitchType;
	string			m_countryCode		= string.Empty;
	bool			m_Deliberate		= false;
	bool			m_bIsHideSlotMachine = false;
	bool			m_MacroCheckOnOff = false;
	bool			m_MacroBallTraceChange = false;

	int				m_level				= 0;
	int				m_exp				= 0;
	long			m_loginCash			= 0;
	long			m_loginChip			= 0;
	int				m_loginTicket		= 0;
	long			m_cash				= 0;
	long			m_chip				= 0;
	int				m_ticket			= 0;
	int				m_diamond			= 0;
	/// <summary>
	/// -1 until the server sets stamina; Logout restores -1.
	/// </summary>
	int 			m_iStamina			= -1;
	int				m_ladderPoint		= 0;
	bool			m_isFacebookAccount = false;
	bool			m_canPlayFreeSlotMachine= false;
	bool			m_canPlayAttendance = false;
	bool			m_isOpenedSlotMachine = false;

	/// <summary>
	/// Absolute deadlines in TimeHelper.realtimeSinceStartup seconds, not durations; the Remain and
	/// IsIn properties compare them to the current clock.
	/// </summary>
	float			m_nextCollectTime			= 0.0f;
	float			m_nextContinueRewardTime	= 0.0f;
	float			m_nextStaminaChargeTime		= 0.0f;
	Texture2D		m_profileTexture	= null;

	int             m_gamePlayCount     = 0;
	int				m_ChallengeModePlayCount = 0;
    int				m_GameWinCount = 0;
	/// <summary>
	/// Starts true and is only cleared through SetOldInstaller or the stored NewInstaller flag read
	/// in Login.
	/// </summary>
	bool			m_bIsNewInstaller	= true;
	int				m_nConnectCount = 0;
	int				m_AllGamePlayCount = 0;
	int				m_AllChallengePlayCount = 0;
	int				m_SingleJumpHurdleCount = 0;
	int				m_InterstitialsAdCount = 0;
	int				m_ChallengeModeInterstitialsAdCount = 0;
	/// <summary>
	/// Holds a day of the month (1-31), not a count; Login compares it with today's day.
	/// </summary>
	int             m_DailyUrgentMessage = 0;
	DateTime		m_RemainFreeSlotMachineTime;

	bool			m_bIsTutorialWin = false;
	int 			m_nBeginnerTutorialCount = 0;
	int				m_nChallengeTutorialCount = 0;
	bool 			m_bClearBeginnerTutorial;

	bool m_isADFree = false;
	/// <summary>
	/// Starts true; Login clears it on the first login on a new day.
	/// </summary>
	bool m_bIsDailyUrgentMessage = true;
    int m_nDailyInviteCnt = 0;
	int				m_inviteFriendCount	= 0;
	List<string>	m_listInvitedFriend	= new List<string>();
	int				m_sendFrameDelayTime = 0;
	Dictionary<CommonDefine.InGameItem, int> m_dictIngameItemCount = new Dictionary<CommonDefine.InGameItem, int>();

	DateTime m_registerTime;

	int m_GMT;

	bool			m_IsViewOfferForSuperSonic = false;
	bool			m_IsViewOfferForFyber = false;
	bool			m_IsViewOfferForTapjoy = false;

	int 			m_nPurchasePrice = 0;
	bool			m_IsReTurn = false;
	BowlingKingCommon.FIRST_PURCHASE_STATE m_eFirstPurchaseState;
	bool			m_IsFirstPurchase = false;
	bool			m_IsFreePackCollect = false;

	static AccountManager s_instance;

	/// <summary>
	/// Created lazily on first access; Offline runs Load, so the UID and tutorial counts from
	/// PlayerPrefs are in place before any caller sees the instance.
	/// </summary>
	public static AccountManager Instance
	{
		get
		{
			if( s_instance == null )
			{
				s_instance = new AccountManager();
				s_instance.Offline();
			}
			return s_instance;
		}
	}

	/// <summary>
	/// Adopts a new UID: drops any pending Facebook candidate, lets statistics switch accounts, and
	/// persists the UID so the next launch loads it.
	/// </summary>
	public void SetUID( string uid )
	{
		m_uid = uid;
		m_CheckUID = string.Empty;
		AccountStatisticsManager.Instance.ChangeAccount();
		Save();
	}

	/// <summary>
	/// Marks the session online and resets per-session counters, then sets up push, ads, A/B test
	/// and analytics with the current UID. Afterwards it reloads the counters kept in PlayerPrefs.
	/// m_uid must already be set (by Load or SetUID), since it becomes the display name and is
	/// passed to every service here.
	/// </summary>
	public void Login( bool isNewUser, int token, int pid, bool isFacebookAccount, bool isADFree, DateTime registerTime, bool canPlayAttendance, string serverURL )
	{
		GDPRManager.Instance.ShowSessionCount = PlayerPrefs.GetInt("GDPR_SissionCnt");
		m_isLoggedIn		= true;
		m_isNewUser			= isNewUser;
		m_isOfflineMode		= false;
		m_isFacebookAccount = isFacebookAccount;
		m_token				= token;
		m_pid				= pid;
		m_name				= m_uid;
		m_canPlayAttendance = canPlayAttendance;
		m_gamePlayCount		= 0;
		m_ChallengeModePlayCount = 0;
		m_GameWinCount			= 0;
		m_isADFree			= isADFree;
		m_registerTime		= registerTime;
		m_InterstitialsAdCount = 0;
		m_ChallengeModeInterstitialsAdCount = 0;

		// Null selects the default profile texture until a Facebook picture arrives.
		SetProfileTexture( null );

		GCMManager.Setup( m_uid, serverURL );
		AdManager.Instance.SetTapjoyOfferUserID( m_uid );

		SetApplicationUsername();

		// Ads stay off for the whole session when the account is ad-free.
		AdManager.IsActivated = !isADFree;

		// A new user starts the connect count at 1 and is flagged as a new installer.
		if(isNewUser)
		{
			m_nConnectCount = 1;
			PlayerPrefs.SetInt("ConnectCount", 1);

			PlayerPrefs.SetInt("NewInstaller", 1);
			m_bIsNewInstaller = true;
		}
		else
		{
			// A returning user with no stored count is treated as an old installer. Otherwise the
			// stored NewInstaller flag (default 1) decides. The count is then raised by one, e.g.
			// stored 3 becomes 4 and is saved.
			int count = PlayerPrefs.GetInt("ConnectCount", 0);
			if(count == 0)
				SetOldInstaller();
			else
				m_bIsNewInstaller = (PlayerPrefs.GetInt("NewInstaller", 1) > 0)? true : false;

			m_nConnectCount = count + 1;
			PlayerPrefs.SetInt("ConnectCount", m_nConnectCount);
		}

		ABTestManager.Instance.SetManager((CommonDefine.ABTestType)ShardConfigInfo.Instance.SelectABTest);
		ABTestManager.Instance.SetUID(m_uid, isNewUser);

		// The analytics object is only instantiated when none exists yet, so a second Login does
		// not spawn it again.
		if(GameGoliath.Instance == null)
		{
			GameGoliath.user_id = m_uid;
			GameGoliath.sessionId = m_token.ToString();
			
			bool isLoggedInFacebook = FacebookManager.Instance.IsLoggedIn;
			if(isLoggedInFacebook)
				GameGoliath.facebookIdnr = FacebookManager.Instance.FacebookID;
			
			GameGoliath.facebookBusinessIdnr = "YOUR_FACEBOOK_BUSINESS_ID";
			
			// 게임 고라이앗 초기화 이벤트
			UnityEngine.Object.Instantiate(Resources.Load("MCGoliath/Services"));
			
			var data = new Dictionary<string,object>();
			// Sends the UTC offset in hours as text, e.g. "9" or "-5".
			data.Add("timezone", TimeZone.CurrentTimeZone.GetUtcOffset(DateTime.UtcNow).TotalHours.ToString());
			data.Add("bundle_id", Application.identifier);
			if(isLoggedInFacebook)
				data.Add("facebook_id", FacebookManager.Instance.FacebookID);
			
			if(GameGoliath.Instance != null)
				GameGoliath.Instance.PostEvent("client_init", data);
		}

		m_AllChallengePlayCount = PlayerPrefs.GetInt("AllChallengePlayCount", 0);
		m_AllGamePlayCount = PlayerPrefs.GetInt("AllGamePlayCount", 0);
		m_SingleJumpHurdleCount = PlayerPrefs.GetInt("SingleJumpHurdle", 0);
		m_DailyUrgentMessage	= PlayerPrefs.GetInt("DailyUrgentMessage", 0);

		m_bowlingRushPlayCount = PlayerPrefs.GetInt(playepref_bowlingrushplaycount, 0);
		m_purchaseCount = PlayerPrefs.GetInt(playepref_purchasecount, 0);
		// When nothing was recorded locally but the first-purchase state is past
		// BeforeFirstPurchase, the count is lifted to 1 in memory only; it is not written back.
		if(m_purchaseCount == 0 && eFirstPurchaseState != BowlingKingCommon.FIRST_PURCHASE_STATE.BeforeFirstPurchase)
			++m_purchaseCount;

		// Runs once per new day of the month: e.g. stored 14 and today is the 15th, so the flag
		// goes false and 15 is saved; a second login on the 15th leaves the flag as it is.
		if(m_DailyUrgentMessage != DateTime.Today.Day)
		{
			m_bIsDailyUrgentMessage = false;
			m_DailyUrgentMessage = DateTime.Today.Day;
			PlayerPrefs.SetInt("DailyUrgentMessage", m_DailyUrgentMessage);
		}
	}

	/// <summary>
	/// Ends the session and returns to the Title phase. Balances, timers, counters and the invite
	/// list are cleared, other managers are reset and pending requests are stopped. m_uid,
	/// installer and tutorial data are kept, so the next Login reuses the same UID.
	/// </summary>
	public void Logout()
	{
		PushManager.OnOffEnableLocalPush(false);

		m_isLoggedIn		= false;
		m_isNewUser			= false;
		m_isOfflineMode		= false;
		m_isFacebookAccount = false;
		m_token				= 0;
		m_pid				= 0;
		m_name 				= string.Empty;
		m_level				= 0;
		m_exp				= 0;
		m_cash				= 0;
		m_chip				= 0;
		m_diamond			= 0;
		m_ticket			= 0;
		m_loginCash			= 0;
		m_loginChip			= 0;
		m_loginTicket		= 0;
		m_ladderPoint		= 0;
		m_canPlayFreeSlotMachine= false;
		// Uses the property setter, which only assigns the field.
		CanPlayAttendance	= false;
		m_facebookID		= string.Empty;
		m_countryCode		= string.Empty;
		m_nextCollectTime			= 0.0f;
		m_nextContinueRewardTime	= 0.0f;
		m_gamePlayCount		= 0;
		m_ChallengeModePlayCount = 0;
		m_GameWinCount			= 0;
		m_isADFree			= false;
		m_isNationalPlayer	= false;
		m_iStamina			= -1;
		m_nextStaminaChargeTime	= 0.0f;
		m_InterstitialsAdCount = 0;
		m_ChallengeModeInterstitialsAdCount = 0;

		SetProfileTexture( null );

		ClearInvitedFriend();
		
		HotDealManager.Instance.Logout();
		JackpotKingUI.Instance.bStartSeason = true;
		EquipmentManager.Instance.ClearEquipment();
		AccountRewardManager.Instance.Logout();

		PlayWithFriendManager.Instance.CancelFriendBattle();
		PlayWithFriendManager.Instance.ClearRecieveFriendBattle();
		UIPopupPanelManager.CloseAll();
		BKApi.Instance.StopAll();

		PhaseManager.Instance.ChangePhase( CommonDefine.Phase.Title );
	}

    public void OnTutorialWin()
    { m_bIsTutorialWin = true; }
	
	/// <summary>
	/// Persists the flag so later logins read NewInstaller as 0.
	/// </summary>
	private void SetOldInstaller()
	{
		m_bIsNewInstaller = false;
		PlayerPrefs.SetInt("NewInstaller", 0);
	}

	/// <summary>
	/// Handles a Facebook login reporting uid. A different UID never completes here and returns
	/// false. It either opens a confirm popup showing the other account's level and chips, with OK
	/// leading to OKFacebookLogin and cancel to CancelFacebookLogin, or calls ChangeAccount at
	/// once. The same UID binds the Facebook identity and starts an asynchronous profile picture
	/// load, and returns true.
	/// </summary>
	public bool FacebookLogin( bool isSwitchAccount, string uid, string facebookID, string name, int level=0, long chip=0 )
	{
		UIPopupPanelManager.Instance.CloseTouchDefence();
		m_CheckUID = uid;
		if( m_uid != uid )
		{
			if( FacebookManager.Instance.IsFacebookCheck )
			{
				m_eAccountSwitchType = 2;
				string str = string.Format(Localization.Get("FB_Connect_Confirm"), level, CommonDefine.NumberToString(chip, false, true));	
				PopupUI.Instance.OpenNotice( Localization.Get("PanelPopupFail_Notice"), str, OKFacebookLogin, CancelFacebookLogin );
			}
			else
			{
				ChangeAccount( uid );
			}
			return false;
		}

		// Cleared before the texture request so IsFacebookProfileLoadComplete stays false until
		// GetUserProfileTextureCallback runs.
		m_isFacebookProfileLoadComplete = false;

		m_isFacebookAccount = true;
		m_facebookID		= facebookID;
		m_name				= name;

		FacebookManager.Instance.GetUserProfileTexture( facebookID, GetUserProfileTextureCallback );
	
		// On a switch into the same UID, friends, the network layer and the server's switch
		// endpoint are told, the last one through OKNewFacebookLogin.
		if( isSwitchAccount )
		{
			m_eAccountSwitchType = 1;
			FriendManager.Instance.UpdateFriendInfo();
			BKNetwork.Instance.NotifyFacebookLogin( facebookID, name );

			// [성장지표] 프로모션 이벤트 Login
			CrossPromotionManager.Instance.SendPromotionEvent(BraveRix.CPM_EventType.Login);

			OKNewFacebookLogin();
		}

		FacebookManager.Instance.OkLogin();
		return true;
	}

	/// <summary>
	/// Server reply to a confirmed switch: on success the account moves to the returned UID through
	/// ChangeAccount, and on failure the pending switch is cancelled. A successful reply must be a
	/// JSON object with a UID entry.
	/// </summary>
	public void FacebookCheckCallback( bool isSuccess, int errorCode, string responseData )
	{
		if( isSuccess )
		{
	        var responseDataJson = (Dictionary<string, object>)Json.Deserialize(responseData);
			string uid = Convert.ToString( responseDataJson["UID"] );

			FacebookManager.Instance.OkLogin();

			ChangeAccount( uid );
		}
		else
		{
			CancelFacebookLogin();
		}
	}

	/// <summary>
	/// Reply to the switch sent from FacebookLogin for the same UID: success only confirms the
	/// Facebook login and leaves the account unchanged; failure cancels it.
	/// </summary>
	public void FacebookNewCheckCallback( bool isSuccess, int errorCode, string responseData )
	{
		if( isSuccess )
		{
	        var responseDataJson = (Dictionary<string, object>)Json.Deserialize(responseData);
			string uid = Convert.ToString( responseDataJson["UID"] );

			FacebookManager.Instance.OkLogin();
		}
		else
		{
			CancelFacebookLogin();
		}
	}

	public void OKNewFacebookLogin()
	{
		BKApi.Instance.SwitchAccount( false, m_CheckUID, FacebookManager.Instance.FacebookID, FacebookManager.Instance.FacebookName, FacebookNewCheckCallback, m_eAccountSwitchType );
	}

	/// <summary>
	/// Blocks input behind a dark backdrop (15 seconds is passed) while the confirmed switch
	/// request runs, using the UID held in m_CheckUID.
	/// </summary>
	public void OKFacebookLogin()
	{
		UIPopupPanelManager.Instance.SetInputDefenceBlackBack( true, 15.0f );
		BKApi.Instance.SwitchAccount( true, m_CheckUID, FacebookManager.Instance.FacebookID, FacebookManager.Instance.FacebookName, FacebookCheckCallback, m_eAccountSwitchType );
	}

	public void CancelFacebookLogin()
	{
		m_CheckUID = string.Empty;
		m_eAccountSwitchType = 0;
		FacebookManager.Instance.CancelLogin();
	}

	/// <summary>
	/// Order matters: the installer flag and new UID are saved first, then Logout clears the
	/// session and goes to Title. Logout keeps m_uid, so the next login uses the new account.
	/// </summary>
	public void ChangeAccount( string uid )
	{
		SetOldInstaller();
		SetUID( uid );
		Logout();
	}

	/// <summary>
	/// Sends a switch request only when both the game and Facebook are signed in;
	/// SwitchAccountCallback then feeds the reply into FacebookLogin.
	/// </summary>
	public void SwitchAccount()
	{
		if( IsLoggedIn &&
			FacebookManager.Instance.IsLoggedIn )
		{
			BKApi.Instance.SwitchAccount( false, UID, FacebookManager.Instance.FacebookID, FacebookManager.Instance.FacebookName, SwitchAccountCallback, m_eAccountSwitchType );
		}
	}

	public void SetCountryCode( string countryCode )
	{
		// Throws if countryCode is null.
		m_countryCode = countryCode.ToLower();
	}

	public void SetRemainCollectTime( float time )
	{
		// Turns a remaining duration into a deadline, e.g. 30 seconds at clock 100 gives 130;
		// RemainCollectTime then reads 10 at clock 120 and 0 from 130 on.
		m_nextCollectTime = TimeHelper.realtimeSinceStartup + time;
	}

	public void SetRemainContinueRewardTime( float time )
	{
		m_nextContinueRewardTime = TimeHelper.realtimeSinceStartup + time;
	}

	public void SetRemainStaminaChargeTime( float time )
	{
		m_nextStaminaChargeTime = TimeHelper.realtimeSinceStartup + time;
	}
	
	public void SetSendFrameDelayTime( int second )
	{
		m_sendFrameDelayTime = second;
	}

	public void SetNationalPlayer( bool isNationalPlayer )
	{
		m_isNationalPlayer = isNationalPlayer;
	}

	public void Online()
	{

	}

	public void Offline()
	{
		Load();
	}

	/// <summary>
	/// Reports the change before anything else reads it, e.g. 1000 to 1500 sends +500 to
	/// statistics. Assigning the Chip property instead skips both notifications.
	/// </summary>
	public void SetChip( long chip )
	{
		long deltaChip = chip - m_chip;
		m_chip = chip;

		AccountStatisticsManager.Instance.ChangeChip(deltaChip);
		BowlingPlayerManager.Instance.ChangeChip( PID, Chip );
	}

	public void SetCash( long cash )
	{
		m_cash = cash;
	}

	public void SetDiamond( int diamond )
	{
		m_diamond = diamond;
	}

	/// <summary>
	/// remainTime is turned into a charge deadline; the default 0 makes RemainStaminaChargeTime
	/// read 0.
	/// </summary>
	public void SetStamina( int iStamina, long remainTime=0 )
	{
		Stamina = iStamina;
		SetRemainStaminaChargeTime( remainTime );
	}

	public void SetExp( int exp )
	{
		m_exp = exp;
	}

	public void SetTicket( int ticket )
	{
		m_ticket = ticket;
	}

	public void SetLadderPoint( int ladderPoint )
	{
		m_ladderPoint = ladderPoint;
	}

	/// <summary>
	/// Overwrites or inserts the count for item.
	/// </summary>
	public void SetInGameItemCount( CommonDefine.InGameItem item, int count )
	{
		if( m_dictIngameItemCount.ContainsKey( item ) )
		{
			m_dictIngameItemCount[ item ] = count;
		}
		else
		{
			m_dictIngameItemCount.Add( item, count );
		}
	}

	/// <summary>
	/// Adds to an existing count; for an item not yet present, count becomes its starting value.
	/// </summary>
	public void AddInGameItemCount( CommonDefine.InGameItem item, int count )
	{
		if( m_dictIngameItemCount.ContainsKey( item ) )
		{
			m_dictIngameItemCount[ item ] += count;
		}
		else
		{
			m_dictIngameItemCount.Add( item, count );
		}
	}

	/// <summary>
	/// Rewind always reports 1 whatever is stored; unknown items report 0.
	/// </summary>
	public int GetInGameItemCount( CommonDefine.InGameItem item )
	{
		if (item == CommonDefine.InGameItem.Rewind)
			return 1;

		if( m_dictIngameItemCount.ContainsKey( item ) )
		{
			return m_dictIngameItemCount[ item ];
		}
		else
		{
			return 0;
		}
	}

	/// <summary>
	/// Called per game. Single counts as both a challenge game and a regular game, ChallengeSaga
	/// only as a challenge game. The lifetime totals grow and are saved only while the player is a
	/// new installer.
	/// </summary>
	public void PlayGame()
	{
		m_gamePlayCount++;

		CommonDefine.GameMode mode = GameManager.Instance.CurrentGameMode;

		if( mode == CommonDefine.GameMode.Single || mode == CommonDefine.GameMode.ChallengeSaga )
		{
			m_ChallengeModePlayCount++;
			if( IsNewInstaller )
			{
				m_AllChallengePlayCount++;
				PlayerPrefs.SetInt("AllChallengePlayCount", m_AllChallengePlayCount);
			}
		}

		if( mode == CommonDefine.GameMode.Matching ||
			mode == CommonDefine.GameMode.PlayWithFriends ||
			mode == CommonDefine.GameMode.Single ||
			mode == CommonDefine.GameMode.TrickShot ||
			mode == CommonDefine.GameMode.TrickShotPlayWithFriends ||
			mode == CommonDefine.GameMode.Tournament ||
			mode == CommonDefine.GameMode.Quickfire )
		{
			if( IsNewInstaller )
			{
				m_AllGamePlayCount++;
				PlayerPrefs.SetInt("AllGamePlayCount", m_AllGamePlayCount);
			}
		}
	}

	/// <summary>
	/// Takes tutorial counts from the server. Two or more beginner runs count as a tutorial win and
	/// force the challenge tutorial count to 1; otherwise the win flag comes from
	/// bIsMathingPlayWin.
	/// </summary>
	public void SetTutorialCount( int nTutorialA, int nTutorialB, bool bIsMathingPlayWin )
	{
		m_nBeginnerTutorialCount = nTutorialA;
		m_nChallengeTutorialCount = nTutorialB;

		if( nTutorialA >= 2 )
		{
			m_bIsTutorialWin = true;
			m_nChallengeTutorialCount = 1;
		}
		else
		{
			m_bIsTutorialWin = bIsMathingPlayWin;
		}

		CheckBeginnerStageTutorial();
	}

	/// <summary>
	/// Needs 2 beginner runs, or 1 when the A/B test selects the new tutorial, unless the tutorial
	/// was already won. It only ever sets the flag; nothing here clears it.
	/// </summary>
	private void CheckBeginnerStageTutorial()
	{
		int clearCount = 2;
		if( ABTestManager.Instance.GetTutorialNewVersion )
			clearCount = 1;

		if( m_bIsTutorialWin || m_nBeginnerTutorialCount >= clearCount )
			m_bClearBeginnerTutorial = true;
	}

	/// <summary>
	/// Updates win and tutorial counters after a game. A tournament final win always counts. Other
	/// wins count once more than 2 lifetime games were recorded, except in the two minigame modes:
	/// a win with AllGamePlayCount 2 is ignored and one with 3 counts. A Single loss still counts
	/// when the score reached the weekly challenge score.
	/// </summary>
	public void EndGame()
	{
		CommonDefine.GameMode mode = GameManager.Instance.CurrentGameMode;

		if( BowlingGameSystem.Instance.IsLastWin )
		{
			if( mode == CommonDefine.GameMode.Tournament && TournamentManager.Instance.CurRoundType == BKNetworkFrameworkCS.ETOURNAMENT_MATCH_TYPE.Final )
			{
				m_GameWinCount++;
			}
			else if( m_AllGamePlayCount > 2 && mode != CommonDefine.GameMode.MinigameJackpotKing && mode != CommonDefine.GameMode.MinigameRolltheBall )
			{
				m_GameWinCount++;
			}
		}
		else if( mode == CommonDefine.GameMode.Single )
		{
			int challengeScore = WeeklyChallengeScore.Instance.GetWeeklyChallengeScore( GameManager.Instance.CurChallengeID );
			if( challengeScore <= BowlingGameSystem.Instance.LastMyScore )
				m_GameWinCount++;
		}

		// Each finished run on the beginner stage raises the count and rechecks whether the
		// beginner tutorial is cleared.
		if( StageManager.Instance.CurrentStageId == ShardConfigInfo.Instance.BeginnerStageID )
		{
			ShopUI.Instance.IsNotNextEvent = true;
			m_nBeginnerTutorialCount++;
			CheckBeginnerStageTutorial();
		}

		if( StageManager.Instance.CurrentStageId == ShardConfigInfo.Instance.TutorialChallengeStageID )
		{
			m_nChallengeTutorialCount++;
		}
	}

	public void AddInterstitialsAd()
	{
		m_InterstitialsAdCount++;
	}

	public void AddChallengeModeInterstitialsAd()
	{
		m_ChallengeModeInterstitialsAdCount++;
	}

	public void PlayTutorial()
	{
		m_tutorialPlayCount++;
		PlayerPrefs.SetInt( playepref_tutorialplaycount, m_tutorialPlayCount );
	}

	public void PlaySingleTutorial()
	{
		m_singleTutorialPlayCount++;
		PlayerPrefs.SetInt( playepref_singletutorialplaycount, m_singleTutorialPlayCount );
	}

	public void PlayBowlingRushTutorial()
	{
		m_bowlingRushPlayCount++;
		PlayerPrefs.SetInt( playepref_bowlingrushplaycount, m_bowlingRushPlayCount );
	}

	/// <summary>
	/// Persisted at once so the count survives restarts; Login reloads it.
	/// </summary>
	public void AddPurchaseCount()
	{
		m_purchaseCount++;
		PlayerPrefs.SetInt( playepref_purchasecount, m_purchaseCount );
	}

	public void OpenSlotMachine()
	{
		m_isOpenedSlotMachine = true;
	}

	public void PlaySlotMachine()
	{
		m_canPlayFreeSlotMachine = false;
	}

	public void ClearInvitedFriend()
	{
		m_inviteFriendCount = 0;
		m_listInvitedFriend.Clear();
	}

	public void SetInviteFriendCount( int inviteFriendCount )
	{
		m_inviteFriendCount = inviteFriendCount;
	}

	/// <summary>
	/// A Facebook ID already in the list is ignored, so it neither repeats nor raises the count.
	/// </summary>
	public void AddInvitedFriend( string facebookID, bool increaseCount )
	{
		if( !m_listInvitedFriend.Contains( facebookID ) )
		{
			m_listInvitedFriend.Add( facebookID );
			if( increaseCount )
				m_inviteFriendCount++;
		}
	}

	/// <summary>
	/// Records every ID not yet invited and returns the already-invited ones in
	/// listOverlapFacebookID, which is cleared first. E.g. list {a} and input {a, b}: b is added,
	/// the count rises by 1 if requested, and overlap holds {a}. The network call runs even when no
	/// ID is new, with an empty list.
	/// </summary>
	public void AddInvitedFriend( List<string> listFacebookID, bool increaseCount, ref List<string> listOverlapFacebookID )
	{
		listOverlapFacebookID.Clear();

		List<string> listNewFacebookID = new List<string>();
		foreach( string facebookID in listFacebookID )
		{
			if( !m_listInvitedFriend.Contains( facebookID ) )
			{
				listNewFacebookID.Add( facebookID );
				m_listInvitedFriend.Add( facebookID );
				if( increaseCount )
					m_inviteFriendCount++;
			}
			else
			{
				listOverlapFacebookID.Add( facebookID );
			}
		}

		BKNetwork.Instance.NotifyFacebookInviteFriends( listNewFacebookID );
	}

	/// <summary>
	/// Switches ads off for the rest of the session; Login repeats this from the server's ad-free
	/// flag.
	/// </summary>
	public void ADFree()
	{
		m_isADFree = true;
		AdManager.IsActivated = false;
	}

	/// <summary>
	/// Sets the stored value to 1 rather than incrementing it.
	/// </summary>
	public void OnSingleJumpHurdleCount()
	{
		m_SingleJumpHurdleCount = 1;
		PlayerPrefs.SetInt("SingleJumpHurdle", m_SingleJumpHurdleCount);
	}

	private void Save()
	{
		SaveUnity5UID();
	}

	private void SaveUnity5UID()
	{
		PlayerPrefs.SetString( playepref_account_unity5, m_uid );
	}

	/// <summary>
	/// Reads the UID and the two tutorial counts; bowling rush and purchase counts are loaded later
	/// in Login.
	/// </summary>
	private void Load()
	{
		m_uid = PlayerPrefs.GetString( playepref_account_unity5, string.Empty );
		m_tutorialPlayCount = PlayerPrefs.GetInt( playepref_tutorialplaycount );
		m_singleTutorialPlayCount = PlayerPrefs.GetInt( playepref_singletutorialplaycount );
	}

	private void SetApplicationUsername()
	{
	}

	/// <summary>
	/// Null falls back to the default profile texture.
	/// </summary>
	public void SetProfileTexture( Texture2D tex )
	{
		if( tex == null )
			tex = AccountInfoManager.Instance.DefaultProfileTexture;

		m_profileTexture = tex;
	}

	public void SetDefaultPID()
	{
		m_pid = 0;
	}

	/// <summary>
	/// The success flag is ignored: a null texture still falls back to the default, and loading is
	/// marked complete.
	/// </summary>
	private void GetUserProfileTextureCallback( bool success, Texture2D tex )
	{
		SetProfileTexture( tex );
		m_isFacebookProfileLoadComplete = true;
	}

	/// <summary>
	/// On success reads the server's UID and, when present, level from key a10 and chips from key
	/// a13, then reruns FacebookLogin as a switch. If that UID differs from the current one,
	/// FacebookLogin takes the confirm or ChangeAccount path.
	/// </summary>
	private void SwitchAccountCallback( bool isSuccess, int errorCode, string responseData )
	{
		if( isSuccess )
		{
			var responseDataJson = (Dictionary<string, object>)Json.Deserialize(responseData);
			string uid = Convert.ToString( responseDataJson["UID"] );
			int level = 0;
			long chip = 0;

			if( responseDataJson.ContainsKey("a10") )
				level = Convert.ToInt32( responseDataJson["a10"] );

			if( responseDataJson.ContainsKey("a13") )
				chip = Convert.ToInt64( responseDataJson["a13"] );

			FacebookLogin( true, uid, FacebookManager.Instance.FacebookID, FacebookManager.Instance.FacebookName, level, chip );
		}
	}

	/// <summary>
	/// Sets up play without a server: loads local data, resets the PID to 0, grants the default
	/// ball, pin and lane, activates the pin and lane, and only then selects all three.
	/// </summary>
	public void LoadOffline()
	{
		AccountInfoManager.Instance.LoadDefaultProfile();
		WeeklyChallengeScore.Instance.LoadOffLine();
		HurdleInfoManager.Instance.LoadOffLine();
		EquipmentInfoManager.Instance.LoadOffLine();
		StageInfoManager.Instance.LoadOffLine();

		SetDefaultPID();

		EquipmentManager.Instance.AddBall( ShardConfigInfo.Instance.DefalutBallID );
		EquipmentManager.Instance.AddPin( ShardConfigInfo.Instance.DefalutPinID );
		EquipmentManager.Instance.AddLane( ShardConfigInfo.Instance.DefalutLaneID );
		EquipmentManager.Instance.SetActiveCollectEquipment( ShardConfigInfo.Instance.DefalutPinID, true );
		EquipmentManager.Instance.SetActiveCollectEquipment( ShardConfigInfo.Instance.DefalutLaneID, true );

		SetProfileTexture( null );

		EquipmentManager.Instance.ChangeBall( ShardConfigInfo.Instance.DefalutBallID );
		EquipmentManager.Instance.ChangePin( ShardConfigInfo.Instance.DefalutPinID );
		EquipmentManager.Instance.ChangeLane( ShardConfigInfo.Instance.DefalutLaneID );
	}
	
	public bool IsLoggedIn
	{
		get { return m_isLoggedIn; }
	}

	public bool IsNewUser
	{
		get { return m_isNewUser; }
	}

	public bool IsOfflineMode
	{
		get { return m_isOfflineMode; }
	}

	public bool IsFacebookAccount
	{
		get { return m_isFacebookAccount; }
	}

	public bool IsFacebookProfileLoadComplete
	{
		get { return m_isFacebookProfileLoadComplete; }
	}

	public string UID
	{
		get { return m_uid; }
	}

	public int Token
	{
		get { return m_token; }
	}
	public int PID
	{
		get { return m_pid; }
	}

	public bool IsFacebookLogin
	{
		// Derived from a stored Facebook ID, unlike IsFacebookAccount, which is a flag set in
		// FacebookLogin.
		get { return !string.IsNullOrEmpty( m_facebookID ); }
	}

	public string FacebookID
	{
		get { return m_facebookID; }
	}

	public string Name
	{
		get { return m_name; }
	}

	public Texture2D ProfileTexture
	{
		get { return m_profileTexture; }
	}

	public string CountryCode
	{
		get { return m_countryCode; }
	}

	public bool IsDeliberate
	{
		get {return m_Deliberate; }
		set {m_Deliberate = value; }
	}
	public bool IsHideSlotMachine
	{
		get {return m_bIsHideSlotMachine; }
		set {m_bIsHideSlotMachine = value; }
	}

	public bool IsMacroCheckOnOff
	{
		get {return m_MacroCheckOnOff; }
		set {m_MacroCheckOnOff = value; }
	}

	public bool IsMacroBallTraceChange
	{
		get {return m_MacroBallTraceChange; }
		set {m_MacroBallTraceChange = value; }
	}
	public int Level
	{
		get { return m_level; }
		set { m_level = value; }
	}

	public int Exp
	{
		get { return m_exp; }
		set { m_exp = value; }
	}

	public int MaxExp
	{
		get { return AccountInfoManager.Instance.GetLevelMaxExp( Level ); }
	}

	public long Cash
	{
		get { return m_cash; }
		set { m_cash = value; }
	}

	public long Chip
	{
		get { return m_chip; }
		set { m_chip = value; }
	}

	public CommonDefine.UserGrade CurrentUserGrade
	{
		get { return AccountInfoManager.Instance.GetGradeByChip( m_chip ); }
	}

	public int Diamond
	{
		get { return m_diamond; }
		set { m_diamond = value; }
	}
	
	public int Stamina
	{
		get { return m_iStamina; }
		set { m_iStamina =value; }
	}

	public int Ticket
	{
		get { return m_ticket; }
		set { m_ticket = value; }
	}
	
	public long LoginCash
	{
		get { return m_loginCash; }
		set { m_loginCash = value; }
	}

	public long LoginChip
	{
		get { return m_loginChip; }
		set { m_loginChip = value; }
	}

	public int LoginTicket
	{
		get { return m_loginTicket; }
		set { m_loginTicket = value; }
	}

	public int LadderPoint
	{
		get { return m_ladderPoint; }
		set { m_ladderPoint = value; }
	}

	public bool IsNationalPlayer
	{
		get { return m_isNationalPlayer; }
		set { m_isNationalPlayer = value; }
	}
	
	public bool CanPlayFreeSlotMachine
	{
		get { return m_canPlayFreeSlotMachine; }
		set { m_canPlayFreeSlotMachine = value; }
	}

	public bool CanPlayAttendance
	{
		get { return m_canPlayAttendance; }
		set { m_canPlayAttendance = value; }
	}

	public bool IsOpenedSlotMachine
	{
		get { return m_isOpenedSlotMachine; }
	}
	
	public bool IsInCollectTime
	{
		// True once the deadline has passed, including while it is still 0 after Logout.
		get { return m_nextCollectTime <= TimeHelper.realtimeSinceStartup; }
	}

	public float RemainCollectTime
	{
		get { return Mathf.Max( 0.0f, m_nextCollectTime - TimeHelper.realtimeSinceStartup ); }
	}

	public bool IsInContinueRewardTime
	{
		get { return m_nextContinueRewardTime <= TimeHelper.realtimeSinceStartup; }
	}
	
	public float RemainContinueRewardTime
	{
		get { return Mathf.Max( 0.0f, m_nextContinueRewardTime - TimeHelper.realtimeSinceStartup ); }
	}
	public float RemainStaminaChargeTime
	{
		get { return Mathf.Max( 0.0f, m_nextStaminaChargeTime - TimeHelper.realtimeSinceStartup ); }
	}
	
	public int MinigamePlayPossibleCount
	{
		get 
		{
			// Counts 1 only while the free slot machine play is available.
			int nRestCount = 0;

			if( CanPlayFreeSlotMachine )
				nRestCount++;

			return nRestCount;
		}
	}

	public int MinigameRushPossibleCount
	{
		get 
		{
			return PanelMiniGamesMenu._BowlingRushRemainPlayCnt + PanelMiniGamesMenu._BowlingRushRemainViewADCnt;
		}
	}

	public int MinigameRoulettePossibleCount
	{
		get 
		{
			return 0;
		}
	}
	
	public int MinigameHighLowPossibleCount
	{
		// The chip balance is cast to int before dividing by the Chips1 entry fee, e.g. 5000 chips
		// and a fee of 1000 give 5; a fee of 0 makes the division throw.
		get { return (int)m_chip / HighLowManager.Instance.GetentryFee( CommonDefine.HiLoChipsType.Chips1 ); }
	}

	public int MinigameJackpotKingPossibleCount
	{
		get 
		{
			int nRestCount = 0;
			// Compares the refresh time with server time. Once the refresh has passed, the count
			// is 2, or 1 if the ad for the extra play was watched. Before it has passed the count
			// is 1 without that ad, and 0 with it.
			TimeSpan span = JackpotKingUI.Instance.RefreshJackpotKingPlayTime - BKNetwork.Instance.ServerTime;

			if(span.TotalSeconds < 0)
			{
				if(JackpotKingUI._bIsViewADForJackpotKing)
					nRestCount = 1;
				else
					nRestCount = 2;
			}
			else if(!JackpotKingUI._bIsViewADForJackpotKing)
				if(span.TotalSeconds > 0)
					nRestCount = 1;
				else
					nRestCount = 0;
								
			return nRestCount;
		}
	}

	public void UpdatePurchaseDate()
	{
		// Stored as DateTime.ToBinary text; GetPurchaseDate parses it back.
		PlayerPrefs.SetString( "playerpref_lastPurchaseDate", DateTime.Now.ToBinary().ToString() );

	}

	public void ClearPurchaseDate()
	{
		PlayerPrefs.SetString( "playerpref_lastPurchaseDate", string.Empty );
	}


	/// <summary>
	/// Returns the stored binary DateTime. An empty or unparsable value, as left by
	/// ClearPurchaseDate, is replaced by now minus 10 days, which is saved and returned.
	/// </summary>
	public long GetPurchaseDate()
	{
		string date =  PlayerPrefs.GetString( "playerpref_lastPurchaseDate", string.Empty );

		long ret = 0;

		bool isSuccess = long.TryParse( date, out ret );

		if( isSuccess == false )
		{
			PlayerPrefs.SetString( "playerpref_lastPurchaseDate", DateTime.Now.AddDays(-10).ToBinary().ToString() );
			ret = DateTime.Now.AddDays(-10).ToBinary();
		}

		return ret;
	}
	
	public int GamePlayCount
	{
		get { return m_gamePlayCount; }
	}

	public int ChallengeModePlayCount
	{
		get { return m_ChallengeModePlayCount; }
	}
	
	
	public int GameWinCount
	{
		get { return m_GameWinCount; }
	}
	public int ConnectCount
	{
		get { return m_nConnectCount; }
	}

	public bool IsNewInstaller
	{
		get { return m_bIsNewInstaller; }
	}

	public int AllGamePlayCount
	{
		get { return m_AllGamePlayCount; }
	}
	

	public int AllChallengePlayCount
	{
		get { return m_AllChallengePlayCount; }
	}


	public int SingleJumpHurdleCount
	{
		get { return m_SingleJumpHurdleCount; }
	}

	public int InterstitialsAdCount
	{
		get { return m_InterstitialsAdCount; }
	}
	
	public int ChallengeModeInterstitialsAdCount
	{
		get { return m_ChallengeModeInterstitialsAdCount; }
	}

	public int DailyUrgentMessageDay
	{
		get { return m_DailyUrgentMessage; }
	}

	public bool IsDailyUrgentMessage
	{
		get { return m_bIsDailyUrgentMessage; }
	}
	
	public int TutorialPlayCount
	{
		get { return m_tutorialPlayCount; }
	}

	public int SingleTutorialPlayCount
	{
		get { return m_singleTutorialPlayCount; }
	}

	public int BowlingRushPlayCount
	{
		get { return m_bowlingRushPlayCount; }
	}

	public int PurchaseCount
	{
		get { return m_purchaseCount; }
	}


	public int DailyInviteCnt
	{
		get { return m_nDailyInviteCnt; }
		set { m_nDailyInviteCnt = value; }
	}

	public int InviteFriendCount
	{
		get { return m_inviteFriendCount; }
	}

	public List<string> InvitedFriendList
	{
		get { return m_listInvitedFriend; }
	}

	public bool IsADFree
	{
		get { return m_isADFree; }
	}
	
	public int SendFrameDelayTime
	{
		get { return m_sendFrameDelayTime; }
	}

	public TimeSpan LifeTime
	{
		// Measured from local time, so it depends on registerTime having been set by Login.
		get{ return DateTime.Now - m_registerTime; }
	}

	public DateTime RegisterTime
	{
		get{ return m_registerTime;}
	}

	public int GMT
	{
		get { return m_GMT;}
		set {m_GMT = value;}
	}

	public DateTime RemainFreeSlotMachineTime
	{
		get{ return m_RemainFreeSlotMachineTime;}
		set {m_RemainFreeSlotMachineTime = value;}
	}
	public bool IsSelectiveUpdate
	{
		get{ return m_bIsSelectiveUpdate;}
		set {m_bIsSelectiveUpdate = value;}
	}
	public int ActorID
	{
		get{ return m_i32ActorID;}
		set {m_i32ActorID = value;}
	}

	public bool IsViewOfferForTapjoy
	{
		get{ return m_IsViewOfferForTapjoy;}
		set {m_IsViewOfferForTapjoy = value;}
	}

	public bool IsViewOfferForSuperSonic
	{
		get{ return m_IsViewOfferForSuperSonic;}
		set {m_IsViewOfferForSuperSonic = value;}
	}

	public bool IsViewOfferForFyber
	{
		get{ return m_IsViewOfferForFyber;}
		set {m_IsViewOfferForFyber = value;}
	}

	public bool IsTutorialWin
	{
		get{ return m_bIsTutorialWin;}
		set {m_bIsTutorialWin = value;}
	}

	public int BeginnerTutorialCount
	{
		get{ return m_nBeginnerTutorialCount;}
		set {m_nBeginnerTutorialCount = value;}
	}

	public int ChallengeTutorialCount
	{
		get{ return m_nChallengeTutorialCount;}
		set {m_nChallengeTutorialCount = value;}
	}

	public bool ClearBeginnerTutorial
	{
		get{ return m_bClearBeginnerTutorial;}
	}
	
	public int PurchasePrice
	{
		get { return m_nPurchasePrice; }
		set { m_nPurchasePrice = value; }
	}

	public bool IsReTurn
	{
		get { return m_IsReTurn;}
		set { m_IsReTurn = value;}
	}

	public bool CanRecvFreePackReward()
	{
		// Needs the shard's config switch and a first-purchase state of either BeforeFirstPurchase
		// or AfterFirstPurchase; any other state refuses the reward.
		return ShardConfigInfo.Instance.CanRecvFreePackReward && ( m_eFirstPurchaseState == BowlingKingCommon.FIRST_PURCHASE_STATE.BeforeFirstPurchase || m_eFirstPurchaseState == BowlingKingCommon.FIRST_PURCHASE_STATE.AfterFirstPurchase );
	}

	public BowlingKingCommon.FIRST_PURCHASE_STATE eFirstPurchaseState
	{
		get { return m_eFirstPurchaseState; }
		set { m_eFirstPurchaseState = value; }
	}

	public bool IsFirstPurchase
	{
		get { return m_IsFirstPurchase; }
		set { m_IsFirstPurchase = value; }
	}
}
