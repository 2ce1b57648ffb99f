/*
 * Drives the title screen through a fixed, ordered startup sequence: title intro, platform SDK
 * setup, a version check that may trigger a resource patch, preloading and loading design data,
 * account type check, registration or login, linking a Facebook account, connecting to the game
 * server, restoring unfinished in-app purchases, and finishing the connection. Each step is a
 * StateData entry in m_stateData. Its enter delegate starts work. Its update delegate, or a server
 * callback, calls NextState to advance by one index. Update polls the current step's update
 * delegate every frame. Once the intro has started and the popup manager reports it is processed,
 * Update also leaves for the privacy policy, beginner game or main menu phase. A network failure,
 * ban or maintenance notice parks the sequence in State.None and hands control to a popup; some
 * popup choices restart it through PlayTitle.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using MiniJSON;
using BowlingKingWebCommon;
using BraveRix;

public class PhaseTitle : PhaseBase
{
	/// <summary>
	/// Assigned from outside; ChangeState forwards every state change to it, and OnLeave and
	/// Connected close it.
	/// </summary>
	public PanelTitle panelTitle = null;
	private const float versionCheckDelayTime = 0.0f;

	/// <summary>
	/// Set when the resource step runs.
	/// </summary>
	private bool m_LoadResource = false;
	private const string playerpref_lastnoticetime = "lnt";
	private const string playerpref_lastnoticeversion = "lnv";

	/// <summary>
	/// Becomes true in TitleIntro and gates the phase switch in Update; OnEnter clears it so a
	/// fresh entry replays the title panel.
	/// </summary>
	private bool m_bStart = false;

	/// <summary>
	/// Raised only by a successful VersionCheckCallback; VersionCheck clears it before each request
	/// so VersionCheckUpdate cannot advance on an old answer.
	/// </summary>
	private bool m_isVersionCheckResponse = false;
	/// <summary>
	/// Once true, CheckUserType skips the server query and advances at once; OnEnter clears it.
	/// </summary>
	private bool m_isCheckedUserType = false;
	/// <summary>
	/// True for an existing account or after RegistrationCallback; Registration then skips creating
	/// a new account.
	/// </summary>
	private bool m_isRegistered = false;
	/// <summary>
	/// Chooses the beginner-stage route in Update instead of the main menu, and is passed to
	/// AccountManager.Login.
	/// </summary>
	private bool m_isNewUser = false;
	/// <summary>
	/// Product looked up for the purchase being restored; PurchaseCompleteCallback credits it only
	/// when non-null and the restore succeeded.
	/// </summary>
	private CashShopInfo m_restoreShopProductInfo = null;
	/// <summary>
	/// True while a restore request is outstanding; InAppRestoreUpdate holds the sequence until the
	/// purchase callback clears it.
	/// </summary>
	private bool m_isPurchaseRestoring = false;

	/// <summary>
	/// Game server endpoint read from the login response ("c10"/"c11") and used by GameServerLogin;
	/// both stay null/0 until LoginCallback succeeds.
	/// </summary>
	private string m_serverIP = null;
	private int m_serverPort = 0;

	/// <summary>
	/// One-shot flag raised by the script-loading coroutine, LoginCallback or FacebookLogin, and
	/// consumed by UpdateNextState on the next frame so the advance happens from Update.
	/// </summary>
	private bool m_bNextState = false;

	//----------------------------------------------------
	// 상태
	//----------------------------------------------------

	public enum State { None = -1, TitleIntro, FacebookInit, VersionCheck, LoadResource, LoadScript, WebFacebookLogin, CheckUserType, Registration, Login, FacebookLogin, GameServerLogin, InAppRestore, Connected }

	/// <summary>
	/// One step of the sequence with optional enter, per-frame and exit delegates, any of which may
	/// be null. Entries are looked up by index, so the State enum order must match the order OnInit
	/// adds them.
	/// </summary>
	private class StateData
	{
		public State state;
		public VoidDelegate inDelegate;
		public VoidDelegate updateDelegate;
		public VoidDelegate outDelegate;

		public StateData(State _state, VoidDelegate _inDelegate, VoidDelegate _updateDelegate, VoidDelegate _outDelegate)
		{
			state = _state;
			inDelegate = _inDelegate;
			updateDelegate = _updateDelegate;
			outDelegate = _outDelegate;
		}
	}

	private delegate void VoidDelegate();

	/// <summary>
	/// Index i holds the StateData for (State)i, because OnInit adds entries in enum order starting
	/// at TitleIntro = 0.
	/// </summary>
	private List<StateData> m_stateData = new List<StateData>();

	/// <summary>
	/// Index of the current entry in m_stateData; -1 (State.None) means no step is active, so
	/// Update runs no step delegate.
	/// </summary>
	private int m_currentStataData = -1;

	//----------------------------------------------------

	public PanelPopupNotice panelPopupNotice
	{
		// Forwards to the shared PrefabManager instance rather than holding its own reference.
		get { return PrefabManager.Instance.panelPopupNotice; }
	}

	private void Update()
	{
		// Checked before the step delegate on every frame. Priority is the GDPR consent phase,
		// then the beginner game for new users, then the main menu.
		if (m_bStart && UIPopupPanelManager.IsProcessed)
		{
			// GDPR, 개인정보보호팝업
			if (GDPRManager.Instance.IsGDPROn && !GDPRManager.Instance.GDPRState)
			{
				PhaseManager.Instance.ChangePhase(CommonDefine.Phase.PrivacyPolicy);
			}
			else if (m_isNewUser)
			{
				// A new user is sent straight into a one-on-one game on the beginner stage
				// configured by ShardConfigInfo, using the current lane.
				StageManager.Instance.SetStageIndex(ShardConfigInfo.Instance.BeginnerStageID, CommonDefine.StageObjectKeys.My, EquipmentManager.Instance.CurrentLaneId);
				GameManager.Instance.ChangeGameMode(CommonDefine.GameMode.OneOnOne);
				PhaseManager.Instance.ChangePhase(CommonDefine.Phase.GameReady);
			}
			else
			{
				PhaseManager.Instance.ChangePhase(CommonDefine.Phase.Mainmenu);
			}
		}

		// Only the current step's update delegate runs; steps registered with a null update
		// delegate advance only from their enter delegate or a callback.
		if (CurrentStateData != null && CurrentStateData.updateDelegate != null)
		{
			CurrentStateData.updateDelegate();
		}
	}

	/// <summary>
	/// Registration order defines the sequence. Each entry registered here leaves outDelegate null,
	/// so NextState's exit call has no effect for these steps.
	/// </summary>
	protected override void OnInit()
	{
		m_stateData.Add(new StateData(State.TitleIntro, TitleIntro, TitleIntroUpdate, null));
		m_stateData.Add(new StateData(State.FacebookInit, FacebookInit, null, null));
		m_stateData.Add(new StateData(State.VersionCheck, VersionCheck, VersionCheckUpdate, null));
		m_stateData.Add(new StateData(State.LoadResource, LoadResource, null, null));
		m_stateData.Add(new StateData(State.LoadScript, LoadScript, UpdateNextState, null));
		m_stateData.Add(new StateData(State.WebFacebookLogin, WebFacebookLogin, WebFacebookLoginUpdate, null));
		m_stateData.Add(new StateData(State.CheckUserType, CheckUserType, null, null));
		m_stateData.Add(new StateData(State.Registration, Registration, null, null));
		m_stateData.Add(new StateData(State.Login, Login, UpdateNextState, null));
		m_stateData.Add(new StateData(State.FacebookLogin, FacebookLogin, FacebookLoginUpdate, null));
		m_stateData.Add(new StateData(State.GameServerLogin, GameServerLogin, GameServerLoginUpdate, null));
		m_stateData.Add(new StateData(State.InAppRestore, InAppRestore, InAppRestoreUpdate, null));
		m_stateData.Add(new StateData(State.Connected, Connected, null, null));
	}

	protected override void OnEnter()
	{
		// The timeout is assigned only when the localized text parses as a float; otherwise
		// WWWManager keeps its previous value.
		float timeOutMaxTime = 0f;

		// WWW 타임 아웃 시간을 클라에서 넣어주도록 변경
		if (float.TryParse(Localization.Get("TimeOutMaxTime"), out timeOutMaxTime))
		{
			WWWManager._cfTimeOutMaxTime = timeOutMaxTime;
		}

		// Clears the per-run flags so a second entry into this phase starts the sequence from
		// scratch.
		m_bStart = false;
		m_bNextState = false;

		m_isNewUser = false;
		m_isRegistered = false;
		m_isCheckedUserType = false;

		PhaseMainmenu._bFirst = true;

		BKApi.Instance.StopAll();

		// 로비씬이랑 프레임이 달라서 초기화 필요함
		AudioManager.Instance.Initialize();

		AchievementUI.Instance.CanShowBanner(true);
		AchievementUI.Instance.CanShowPopup(false);

		UIPopupPanelManager.Instance.Init();
		PhaseMainmenu.SetState(PhaseMainmenu.State.Menu);

		UIPopupPanelManager.Instance.CloseTouchDefence();

		// Starts the sequence at TitleIntro; everything after that advances through NextState.
		PlayTitle();
	}

	protected override void OnLeave(CommonDefine.Phase phase)
	{
		// Removes the title panel immediately on leaving the phase.
		panelTitle.OutNow();
	}

	//----------------------------------------------------
	// 상태 변경
	//----------------------------------------------------

	private void NextState()
	{
		// Runs the exit delegate of the step being left, moves to the next index, then runs the
		// new step's enter delegate. From State.None (-1) this moves to TitleIntro (0). The enter
		// delegate may itself call NextState, so several steps can pass within one call, as
		// LoadResource and WebFacebookLogin do.
		if (CurrentStateData != null)
		{
			StateData prevData = CurrentStateData;
			if (prevData.outDelegate != null)
			{
				prevData.outDelegate();
			}
		}

		ChangeState((State)(m_currentStataData + 1));

		// Read after ChangeState, so this is the new step; its inDelegate is dereferenced without
		// a null check on the entry itself.
		StateData data = CurrentStateData;
		if (data.inDelegate != null)
		{
			data.inDelegate();
		}
	}

	private void ChangeState(State state)
	{
		// The panel and ErrorManager receive every state, including None (-1) when the sequence is
		// parked.
		m_currentStataData = (int)state;
		panelTitle.PlayState(state);
		ErrorManager.Instance.SetErrorState((int)state);
	}

	private PhaseTitle.StateData CurrentStateData
	{
		get
		{
			// Any index outside the list, including -1, yields null and hence State.None from
			// CurrentState.
			if (m_currentStataData < 0 || m_currentStataData >= m_stateData.Count)
				return null;

			return m_stateData[m_currentStataData];
		}
	}

	private State CurrentState
	{
		get
		{
			if (CurrentStateData == null)
				return State.None;

			return CurrentStateData.state;
		}
	}

	//----------------------------------------------------
	// 타이틀 인트로
	//----------------------------------------------------

	private void PlayTitle()
	{
		// Shared restart point for OnEnter, a maintenance popup OK and an unexpected version-check
		// error; pending web loads and API calls are stopped before the sequence restarts.
		WWWManager.Instance.StopAllLoadWWW(false);
		BKApi.Instance.StopAll();

		m_bNextState = false;

		// Set directly instead of through NextState, so TitleIntro is invoked by hand right after.
		ChangeState(State.TitleIntro);
		TitleIntro();
	}

	/// <summary>
	/// Parks the sequence in State.None so no step update runs, then lets the popup choose between
	/// retrying (account logout) and offline play.
	/// </summary>
	private void Disconnect()
	{
		ChangeState(State.None);
		PopupUI.Instance.OpenNoNetwork(OnRetryNoNetwork, OnPlayOffLineGame);
	}

	// ---------------------------------------------------------------------
	// TitleIntro
	// ---------------------------------------------------------------------

	private void FacebookInit()
	{
		// When Init returns false the callback will not be awaited and the sequence moves on at
		// once; otherwise FacebookInitComplete advances it.
		if (!FacebookManager.Instance.Init(FacebookInitComplete))
		{
			NextState();
		}
	}

	private void FacebookInitComplete()
	{
		NextState();
	}

	private void TitleIntro()
	{
		// The title panel is played only on the first intro of a phase entry; a restart through
		// PlayTitle after m_bStart is set does not replay it.
		if (!m_bStart)
		{
			UIPopupPanelManager.Play(panelTitle);
		}
		m_bStart = true;
	}

	private void TitleIntroUpdate()
	{
		// Runs on the first frame after the intro starts, then moves on to FacebookInit.
		GameCenterManager.Instance.Init();

		NextState();
	}

	//------------------------------------------------------
	// 버전 체크
	//------------------------------------------------------

	private void VersionCheck()
	{
		// Sends the local resource version for each server type so the server can compare against
		// whichever type it reports.
		m_isVersionCheckResponse = false;

		Dictionary<byte, int> resourceVersionDic = new Dictionary<byte, int>();
		resourceVersionDic.Add((byte)BraveRix.eServerType.eServerType_Dev, ResourceManager.Instance.ResourceDevVersion);
		resourceVersionDic.Add((byte)BraveRix.eServerType.eServerType_Real, ResourceManager.Instance.ResourceRealVersion);
		resourceVersionDic.Add((byte)BraveRix.eServerType.eServerType_Review, ResourceManager.Instance.ResourceReviewVersion);

		BKApi.Instance.VersionCheck(ClientVersion.WebServerVersion, resourceVersionDic, AccountManager.Instance.UID, VersionCheckCallback);
	}

	private void VersionCheckUpdate()
	{
		// Waits both for a successful response and for any patch started by VersionCheckCallback
		// to finish before loading resources.
		if (m_isVersionCheckResponse && !ResourceManager.Instance.IsPatching)
		{
			NextState();
		}
	}

	//------------------------------------------------------
	// 리소스 읽기
	//------------------------------------------------------

	private void LoadResource()
	{
		// Preloading is started and the sequence moves on without waiting for it to finish.
		m_LoadResource = true;

		DownloadAssetManager.Instance.Preload();

		NextState();
	}

	//------------------------------------------------------
	// 스크립트 읽기
	//------------------------------------------------------

	private void LoadScript()
	{
		// Loading runs as a coroutine; the step's update delegate, UpdateNextState, advances once
		// the coroutine raises m_bNextState.
		StartCoroutine(CoroutineLoadScript());
	}

	private IEnumerator CoroutineLoadScript()
	{
		// Each yield spreads the loads over separate frames, one manager per frame, instead of
		// loading everything at once.
		yield return null;

		// Localization data is loaded first so the timeout below can be re-read from the freshly
		// loaded design data.
		DesignDataLocalization.Instance.Load();

		float fTimeOutMaxTime = 0f;
		// WWW 타임 아웃 시간을 클라에서 넣어주도록 변경
		if (float.TryParse(DesignDataLocalization.Instance.Get("TimeOutMaxTime"), out fTimeOutMaxTime))
		{
			WWWManager._cfTimeOutMaxTime = fTimeOutMaxTime;
		}

		yield return null;

		AccountInfoManager.Instance.Load();

		yield return null;

		AccountRewardManager.Instance.Load();

		yield return null;

		AchievementInfoManager.Instance.Load();

		yield return null;

		EquipmentInfoManager.Instance.Load();

		yield return null;

		HotDealManager.Instance.Load();

		yield return null;

		HurdleInfoManager.Instance.Load();

		yield return null;

		RankManager.Instance.Load();

		yield return null;

		RouletteInfoManager.Instance.Load();

		yield return null;

		ShardConfigInfo.Instance.Load();

		yield return null;

		ShopInfoManager.Instance.Load();

		yield return null;

		SlotMachineInfoManager.Instance.Load();

		yield return null;

		StageInfoManager.Instance.Load();

		yield return null;

		TournamentStageInfoManager.Instance.Load();

		yield return null;

		QuestionBoxInfoManager.Instance.Load();

		yield return null;

		MissionManager.Instance.Load();

		yield return null;

		HighLowManager.Instance.Load();

		yield return null;

		EffectInfoManager.Instance.Load();

		yield return null;

		WeeklyChallengeReward.Instance.Load();

		yield return null;

		WeeklyChallengeScore.Instance.Load();

		yield return null;

		WeeklyChallengePos.Instance.Load();

		yield return null;

		AbusingProgramManager.Instance.Load();

		// Must follow ShopInfoManager.Load, since the store product ids it passes come from the
		// shop data loaded above.
		InAppManager.Instance.Init("com.example.bowlingking", ShopInfoManager.Instance.GetStoreProductIds());

		BowlingPinAssetManager.Instance.Init();
		DailyPopupUI.Instance.Init();

		// Raised last, so the Login step is not entered until every load above has run.
		m_bNextState = true;
	}

	/// <summary>
	/// Shared by the LoadScript, Login and FacebookLogin steps. The flag is cleared before
	/// NextState so the next step's enter delegate can raise it again without it being lost.
	/// </summary>
	private void UpdateNextState()
	{
		if (m_bNextState)
		{
			m_bNextState = false;

			NextState();
		}
	}

	//------------------------------------------------------
	// 페이스북 로그인
	//------------------------------------------------------

	private void WebFacebookLogin()
	{
		// Advances straight to CheckUserType from the enter delegate.
		NextState();
	}

	/// <summary>
	/// Advances once the Facebook SDK reports a logged-in user.
	/// </summary>
	private void WebFacebookLoginUpdate()
	{
		if (FacebookManager.Instance.IsLoggedIn)
		{
			NextState();
		}
	}

	//------------------------------------------------------
	// 계정 체크
	//------------------------------------------------------

	private void CheckUserType()
	{
		// Without a stored UID the query is skipped. m_isRegistered then stays false, so the
		// Registration step creates a new account.
		if (m_isCheckedUserType)
		{
			NextState();
		}
		else
		{
			// 게스트 로그인 - Logout 했을 경우 UID 체크
			if (AccountManager.Instance.UID != null && AccountManager.Instance.UID != string.Empty)
			{
				BKApi.Instance.CheckUserType(AccountManager.Instance.UID, CheckUserTypeCallback);
			}
			else
			{
				NextState();
			}
		}
	}

	//------------------------------------------------------
	// 신규 계정 생성
	//------------------------------------------------------

	private void Registration()
	{
		// Existing accounts skip creation; otherwise a new account is requested and
		// RegistrationCallback advances the sequence.
		if (m_isRegistered)	// 계정 있는 경우
		{
			NextState();
		}
		else		// 신규 설치의 경우
		{
			BKApi.Instance.Registration("0", RegistrationCallback);
		}
	}

	private void Login()
	{
		// Uses the UID set by the registration or stored earlier; LoginCallback raises
		// m_bNextState, which UpdateNextState consumes.
		BKApi.Instance.Login(AccountManager.Instance.UID, "0", LoginCallback);
	}

	//------------------------------------------------------
	// 소모성 아이템 복구
	//------------------------------------------------------

	private void InAppRestore()
	{
		// The purchase callback is attached for the duration of this step and detached either here
		// in the update or in the callback itself.
		InAppManager.OnPurchaseCompleteEvent += PurchaseCompleteCallback;

		m_isPurchaseRestoring = false;

		PlayInAppRestore();
	}

	private void InAppRestoreUpdate()
	{
		// Advances once no restore is in flight and InAppManager reports no purchase data awaiting
		// validation.
		if (!m_isPurchaseRestoring && !InAppManager.Instance.IsValidationFaileData())
		{
			InAppManager.OnPurchaseCompleteEvent -= PurchaseCompleteCallback;
			NextState();
		}
	}

	private void PlayInAppRestore()
	{
		// A restore is started only when there is failed-validation data with a non-empty product
		// id; the product is looked up first so the callback can credit it.
		if (InAppManager.Instance.IsValidationFaileData())
		{
			string productID = InAppManager.Instance.GetCurrentRestoreProductID();
			if (productID != null && !string.IsNullOrEmpty(productID))
			{
				m_restoreShopProductInfo = ShopInfoManager.Instance.GetCashShopInfoFromProductID(productID);
				InAppManager.Instance.RestoreConsumProduct(AccountManager.Instance.UID, false);
				m_isPurchaseRestoring = true;
			}
		}
	}

	//------------------------------------------------------
	// 페이스북 연동 계정 로그인
	//------------------------------------------------------

	private void FacebookLogin()
	{
		// Without a Facebook session the step passes through by raising m_bNextState for
		// UpdateNextState.
		if (FacebookManager.Instance.IsLoggedIn)
		{
			BKApi.Instance.LoginFacebook(AccountManager.Instance.UID, FacebookManager.Instance.FacebookID, FacebookManager.Instance.FacebookName, FacebookManager.Instance.FacebookEmail, FacebookLoginCallback);
		}
		else
		{
			m_bNextState = true;
		}
	}

	private void FacebookLoginUpdate()
	{
		// An account already linked to Facebook advances here; otherwise the step waits on
		// m_bNextState.
		if (AccountManager.Instance.IsFacebookLogin)
		{
			NextState();
		}
		else
		{
			UpdateNextState();
		}
	}

	//------------------------------------------------------
	// 게임서버 로그인
	//------------------------------------------------------

	private void GameServerLogin()
	{
		// Any existing connection is dropped first so the login always uses the endpoint from the
		// latest login response.
		if (BKNetwork.Instance.IsConnected)
		{
			BKNetwork.Instance.Disconnect();
		}

		BKNetwork.Instance.Connect(AccountManager.Instance.UID, m_serverIP, m_serverPort);
	}

	private void GameServerLoginUpdate()
	{
		// A completed game-server login advances; a disconnected network state parks the sequence
		// and shows the no-network popup.
		if (BKNetwork.Instance.IsLogin)
		{
			NextState();
		}
		else if (BKNetwork.Instance.CurrentNetState == BKNetwork.NetState.Disconnected)
		{
			Disconnect();
		}
	}

	//------------------------------------------------------

	private void OpenQNA()
	{
		// Builds a mailto URL whose subject carries the game name, store type, UID and client
		// version text, percent-encoded, and opens it with the platform handler.
		string clientVersion = "Version" + ClientVersion.ClientVersionText + "(v1.50.8)";
		string url = string.Format("mailto:support%40game.example?subject={0}%20{1}%20%28{2}%29%20%2D%20{3}", "BowlingKing", CommonDefine.StoreTypeString, AccountManager.Instance.UID, clientVersion);
		Application.OpenURL(url);
	}


	/// <summary>
	/// Used as the quit choice of the ban notice.
	/// </summary>
	private void OnAppQuit()
	{
		Application.Quit();
	}

	//------------------------------------------------------

	private void Connected()
	{
		// Final step of the sequence; it does not call NextState.
		PushManager.OnOffEnableLocalPush(true);
		// 재발송 이벤트
		GameGoliath.Instance.EventClientInitExtra();

		panelTitle.Out();

		// 페이스북 로그인 일반 팝업 출력 
		if (!AccountManager.Instance.IsFacebookLogin)
		{
			// The Facebook login ad appears on connections 3, 7, 10 and 15, and after 15 on every
			// multiple of 5. For example, 16 to 19 show nothing and 20 shows it. Accounts already
			// linked never see it.
			if (AccountManager.Instance.ConnectCount > 15)
			{
				if (AccountManager.Instance.ConnectCount % 5 == 0)
				{
					PopupUI.Instance.OpenFacebookLoginAd();
				}
			}
			else if (AccountManager.Instance.ConnectCount == 3 ||
					AccountManager.Instance.ConnectCount == 7 ||
					AccountManager.Instance.ConnectCount == 10 ||
					AccountManager.Instance.ConnectCount == 15)
			{
				PopupUI.Instance.OpenFacebookLoginAd();
			}
		}

		// 신식 자동 설치 AB테스트 그룹이면서 와전 신규가 아니고 챌린지 튜토리얼을!! 한번도! 수행하지 않는자만 도전과제 클로즈
		WeeklyChallengeUI._LockChallenge			= false;
		// All three challenge flags are reset on every connection, then the lock is set again only
		// when all four conditions below hold.
		WeeklyChallengeUI._EndTutorialChallenge		= false;
		WeeklyChallengeUI._OpenTutorialChallenge	= false;
		
		if (AccountManager.Instance.IsNewInstaller 
			&& ABTestManager.Instance.GetTutorialNewVersion
			&& !AccountManager.Instance.IsTutorialWin 
			&& AccountManager.Instance.ChallengeTutorialCount == 0)
		{
			WeeklyChallengeUI._LockChallenge = true;
		}
	}

	//------------------------------------------------------

	private void VersionCheckCallback(bool isSuccess, int errorCode, string responseData)
	{
		// Failures never set m_isVersionCheckResponse, so VersionCheckUpdate stays blocked. Each
		// failure branch instead hands control to a popup, a restart or the disconnect path.
		if (!isSuccess)
		{
			if (errorCode == (int)ErrorManager.GameWebServer.Version)
			{
				PopupUI.Instance.OpenUpdatePopup();
			}
			else if (errorCode == (int)ErrorManager.GameWebServer.ServerClosed)
			{
				// Maintenance responses carry the notice text and begin/end UTC times; the popup's
				// OK restarts the sequence through OnServerMaintenanceOk.
				Dictionary<string, object> jsonObject = Json.Deserialize(responseData) as Dictionary<string, object>;

				string message = System.Convert.ToString(jsonObject["closedservertext"]);
				int start = System.Convert.ToInt32(jsonObject["closedserverbeginutctime"]);
				int end = System.Convert.ToInt32(jsonObject["closedserverendutctime"]);
				PopupUI.Instance.OpenServerMaintenance(message, start, end, OnServerMaintenanceOk);
			}
			else if (errorCode == (int)ErrorManager.WebServer.UnexpectedError)
			{
				// After resetting the stored resource version, the whole sequence restarts,
				// including a new version check.
				ResourceManager.Instance.ResetVersion();
				PlayTitle();
			}
			else
			{
				Disconnect();
			}
			return;
		}

		Dictionary<string, object> json = Json.Deserialize(responseData) as Dictionary<string, object>;

		string serverURL = System.Convert.ToString(json["loginserverurl"]);
		int resourceServerVersion = System.Convert.ToInt32(json["resourceversion"]);
		// The reported type passes through a byte cast, so only its low 8 bits select the enum
		// value.
		eServerType serverType = (eServerType)((byte)System.Convert.ToInt32(json["servertype"]));

		// Compares against the local version of the reported server type, with Dev as the fallback
		// for any type other than Review or Real.
		int versionCheck = ResourceManager.Instance.ResourceDevVersion;

		if (serverType == eServerType.eServerType_Review)
		{
			versionCheck = ResourceManager.Instance.ResourceReviewVersion;
		}
		else if (serverType == eServerType.eServerType_Real)
		{
			versionCheck = ResourceManager.Instance.ResourceRealVersion;
		}

		// A patch starts only when the local version is older and the server sends a file URL
		// list. For example, local Real version 12 against server 13 with "arrresourcefileurl"
		// present patches to 13. Without the list, no patch starts.
		if (versionCheck < resourceServerVersion)
		{
			if (json.ContainsKey("arrresourcefileurl"))		// google android AssetBundle type
			{
				List<object> resourceFileURLList = (List<object>)json["arrresourcefileurl"];

                List<string> fileList = new List<string>();
				foreach (object arrStr in resourceFileURLList)
				{
					fileList.Add((string)arrStr);
				}

				ResourceManager.Instance.ProcessPatch(serverType, resourceServerVersion, fileList.ToArray());
			}
		}

		// The login server URL replaces the API base URL unless the current base URL contains the
		// fixed prefix checked here.
		if (!BKApi.Instance.BaseUrl.Contains("http://192."))
		{
			BKApi.Instance.SetBaseUrl(serverURL);
		}

		// Set last, after any patch has started, so VersionCheckUpdate also waits on IsPatching.
		m_isVersionCheckResponse = true;
	}

	//------------------------------------------------------

	private void CheckUserTypeCallback(bool isSuccess, int errorCode, string responseData)
	{
		// On failure the sequence parks in State.None through Disconnect.
		if (!isSuccess)
		{
			Disconnect();
			return;
		}

		m_isCheckedUserType = true;

		Dictionary<string, object> jsonObject = Json.Deserialize(responseData) as Dictionary<string, object>;

		// Any user type other than Existing or New leaves both flags false, so the Registration
		// step creates an account.
		eUserType userType = (eUserType)System.Convert.ToInt32(jsonObject["c02"]);

		m_isRegistered = userType == eUserType.eUserType_Existing; // 기존 계정 존재
		m_isNewUser = userType == eUserType.eUserType_New;

		m_isCheckedUserType = true;

		// Moves from CheckUserType to Registration.
		NextState();
	}

	/// <summary>
	/// Same handling as CheckUserTypeCallback, except that for an existing account it also replaces
	/// the stored UID with the one in the response.
	/// </summary>
	private void CheckFacebookUserTypeCallback(bool isSuccess, int errorCode, string responseData)
	{
		if (!isSuccess)
		{
			Disconnect();
			return;
		}

		m_isCheckedUserType = true;

		Dictionary<string, object> jsonObject = Json.Deserialize(responseData) as Dictionary<string, object>;

		eUserType userType = (eUserType)System.Convert.ToInt32(jsonObject["c02"]);

		m_isRegistered = userType == eUserType.eUserType_Existing; // 기존 계정 존재
		m_isNewUser = userType == eUserType.eUserType_New;

		if (m_isRegistered)
		{
			string UID = System.Convert.ToString(jsonObject["UID"]);
			AccountManager.Instance.SetUID(UID);
		}

		m_isCheckedUserType = true;

		NextState();
	}

	/// <summary>
	/// Stores the server-issued UID before Login reads it, and marks the account as new so Update
	/// later routes to the beginner game.
	/// </summary>
	private void RegistrationCallback(bool isSuccess, int errorCode, string responseData)
	{
		if (!isSuccess)
		{
			Disconnect();
			return;
		}

		Dictionary<string, object> jsonObject = Json.Deserialize(responseData) as Dictionary<string, object>;

		AccountManager.Instance.SetUID(System.Convert.ToString(jsonObject["UID"]));

		m_isRegistered = true;
		m_isNewUser = true;

		NextState();
	}

	private void LoginCallback(bool isSuccess, int errorCode, string responseData)
	{
		if (!isSuccess)
		{
			// A ban parks the sequence in State.None and shows a notice with support-mail and quit
			// choices; any other failure goes through Disconnect.
			if (errorCode == (int)ErrorManager.WebServer.Abuse)
			{
				ChangeState(State.None);
				Dictionary<string, object> jsonObject = Json.Deserialize(responseData) as Dictionary<string, object>;

				// Ban type defaults to 0 when "c04" is missing and selects the localized text key.
				// For example, 2 gives "Popup_BanType_2".
				byte banType = 0;
				if (jsonObject.ContainsKey("c04"))
				{
					banType = Convert.ToByte(jsonObject["c04"]);
				}

				if (jsonObject.ContainsKey("g45"))
				{
					AccountManager.Instance.PurchasePrice = System.Convert.ToInt32(jsonObject["g45"]);
				}

				PopupUI.Instance.OpenBanNotice(Localization.Get("Popup_BanType_" + banType), OpenQNA, OnAppQuit);
			}
			else
			{
				Disconnect();
			}
			return;
		}

		// On success, keys checked with ContainsKey below are optional. Those read directly, such
		// as "g15", "g41", "g42", "c06", "a02", "a04", "a05", "a41", "c10", "c11" and
		// "g16"–"g19"/"g37"–"g40", must be present or the dictionary indexer throws.
		ShopManager.Instance.Login();

		Dictionary<string, object> json = Json.Deserialize(responseData) as Dictionary<string, object>;

		if (json.ContainsKey("g45"))
		{
			AccountManager.Instance.PurchasePrice = System.Convert.ToInt32(json["g45"]);
		}

		AccountManager.Instance.GMT = System.Convert.ToInt32(json["g15"]);

		if (json.ContainsKey("g96"))
		{
			AccountManager.Instance.IsViewOfferForTapjoy = System.Convert.ToBoolean(json["g96"]);
		}
		AccountManager.Instance.IsViewOfferForFyber = System.Convert.ToBoolean(json["g42"]);
		AccountManager.Instance.IsViewOfferForSuperSonic = System.Convert.ToBoolean(json["g41"]);

		// gamegoliath 사용성으로 인해 session이 필요하며, cuid + "_" + session 형태로 사용됨.
		int sessionId = System.Convert.ToInt32(json["c06"]);
		// The session id is kept as a string token; the same value is also passed to
		// AccountManager.Login below.
		GameGoliath.sessionToken = sessionId.ToString();

		int no = System.Convert.ToInt32(json["a02"]);
		string nickname = System.Convert.ToString(json["a04"]);
		bool isFacebook = System.Convert.ToBoolean(json["a05"]);
		// The account counts as a user only when the server returns a non-empty nickname.
		bool isUser = !string.IsNullOrEmpty(nickname);
		// Seconds since the last login are converted back to a time by subtracting from now. For
		// example, 3600 gives one hour before DateTime.Now.
		double unLoginSecond = System.Convert.ToInt64(json["a41"]);

		if (json.ContainsKey("g34"))	// 박화면 체크 사용여부 - 200903 업데이트
		{
			// 매크로 체크 on/off
			AccountManager.Instance.IsMacroCheckOnOff = System.Convert.ToBoolean(json["g34"]);
		}

		if (json.ContainsKey("h12"))	// 기본 수령 체크 여부(계속수령)
		{
			bool drmCheck = System.Convert.ToBoolean(json["h12"]);
			RewardCenterManager.Instance.SetContinueToggle(drmCheck);
		}

		if (json.ContainsKey("h09"))	// 화면팝업 보상 수령 체크 여부
		{
			bool drmCheck = System.Convert.ToBoolean(json["h09"]);
			RewardCenterManager.Instance.SetPanelToggle(drmCheck);
		}

		if (json.ContainsKey("h10"))	// 주사위 룰렛 수령 체크 여부
		{
			bool drmCheck = System.Convert.ToBoolean(json["h10"]);
			RewardCenterManager.Instance.SetDiamondToggle(drmCheck);
		}

		if (json.ContainsKey("h11"))	// 리워드 보상 최대 갯수
		{
			int maxRewardCount = System.Convert.ToInt32(json["h11"]);
			RewardCenterManager.Instance.SetRewardMaxCount(maxRewardCount);
		}

		// Reset first so a flag from a previous login does not survive when "g33" is absent.
		AccountManager.Instance.IsDeliberate = false;
		if (json.ContainsKey("g33"))
		{
			AccountManager.Instance.IsDeliberate = System.Convert.ToBoolean(json["g33"]);
		}

		if (json.ContainsKey("arrscheduledprodcutinfo"))	// 시간차 상품들
		{
			// Each scheduled product entry gives a product id and its remaining time in "d23".
			List<object> arrProductScheduleInfo = (List<object>)json["arrscheduledprodcutinfo"];
			foreach (var item in arrProductScheduleInfo)
			{
				Dictionary<string, object> productInfo = (Dictionary<string, object>)item;

				ShopInfoManager.Instance.ProductRemainTime(System.Convert.ToInt32(productInfo["ProductID"]), System.Convert.ToInt64(productInfo["d23"]));
			}
		}

		// Stored for the GameServerLogin step.
		m_serverIP = System.Convert.ToString(json["c10"]);
		m_serverPort = System.Convert.ToInt32(json["c11"]);

		if (json.ContainsKey("c19"))
		{
			AccountManager.Instance.SetSendFrameDelayTime(System.Convert.ToInt32(json["c19"]));
		}

		// 개인정보
		if (json.ContainsKey("g99"))
		{
			GDPRManager.Instance.IsShowPrivacyPolicyPopup = System.Convert.ToBoolean(json["g99"]);
		}

		if (json.ContainsKey("h01"))
		{
			GDPRManager.Instance.IsShowConsentTargetedAdPopup = System.Convert.ToBoolean(json["h01"]);
		}

		// 개인보호정책 팝업 버전
		if (json.ContainsKey("h02"))
		{
			GDPRManager.Instance.PrivacyPolicyPopupVersion = System.Convert.ToInt32(json["h02"]);
		}

		// 인센티브 동의 확인 후 광고 else 일반광고
		if (json.ContainsKey("h03"))
		{
			GDPRManager.Instance.ConsentTargetedVideoAdOfferWallAfterNo = System.Convert.ToInt32(json["h03"]);
		}
		// 전면광고 동의 확인 후 광고 else 일반광고

		if (json.ContainsKey("h08"))
		{
			GDPRManager.Instance.ConsentTargetedInterstitialAfterNo = System.Convert.ToInt32(json["h08"]);
		}

		// 동의 후 날수 날수 +1 되면 출력
		if (json.ContainsKey("h04"))
		{
			GDPRManager.Instance.ConsentTargetedVideoAdOfferWallRemindInterval = System.Convert.ToInt32(json["h04"]);
		}

		// 타겟광고 보상형 동영상 광고 출력 시작 세션
		if (json.ContainsKey("h05"))
		{
			GDPRManager.Instance.IncentiveTargetedAdAppearanceSession = System.Convert.ToInt32(json["h05"]);
		}

		// 타겟광고 보상형 동영상 광고 동의 획득 성공 30회 후
		if (json.ContainsKey("h06"))
		{
			GDPRManager.Instance.IncentiveTargetedAdAppearanceLimit = System.Convert.ToInt32(json["h06"]);
		}

		// 타겟광고 보상형 동영상 광고 출력 시작 세션 타겟 세션
		if (json.ContainsKey("h07"))
		{
			GDPRManager.Instance.IncentiveTargetedAdAppearanceLocation = System.Convert.ToInt32(json["h07"]);
		}
        //-------------------------------------------------------
        // 광고 - 이후 등장 주기
        int distBrakLive = System.Convert.ToInt32(json["g16"]);
        // Two sets of four ad interval values, a general set and a second set passed to
        // SetOptionWC.
        int endBreakLive = System.Convert.ToInt32(json["g17"]);
        int distAppOpen = System.Convert.ToInt32(json["g18"]);
        int endAppOpen = System.Convert.ToInt32(json["g19"]);
        int wc_distBrakLive = System.Convert.ToInt32(json["g37"]);
        int wc_endBreakLive = System.Convert.ToInt32(json["g38"]);
        int wc_distAppOpen = System.Convert.ToInt32(json["g39"]);
        int wc_endAppOpen = System.Convert.ToInt32(json["g40"]);

        // Both option sets are applied on every successful login.
        AdManager.Instance.SetOption(distBrakLive, endBreakLive, distAppOpen, endAppOpen);       
        AdManager.Instance.SetOptionWC(wc_distBrakLive, wc_endBreakLive, wc_distAppOpen, wc_endAppOpen);       

        if (json.ContainsKey("g20"))
		{
			Dictionary<string, object> adJson = (Dictionary<string, object>)json["g20"];

			int distance = System.Convert.ToInt32(adJson["g21"]);
			int display = System.Convert.ToInt32(adJson["g22"]);
			string link = System.Convert.ToString(adJson["g23"]);

            CommonDefine.ButtonType buttonType = CommonDefine.ButtonType.None;
			if (adJson.ContainsKey("g43"))
			{
				buttonType = (CommonDefine.ButtonType)System.Convert.ToByte(adJson["g43"]);
			}

            // The "g96" flag also drives the offer-view setting read earlier; here it defaults to
            // false when absent.
            bool isNewAdSystem = false;
            if (json.ContainsKey("g96"))
            {
                isNewAdSystem = System.Convert.ToBoolean(json["g96"]);
            }

            PopupUI.Instance.SetMainEventPopup(distance, display, link, buttonType, isNewAdSystem);
        }

        //-------------------------------------------------------
        if (json.ContainsKey("g26"))
		{
			AccountManager.Instance.IsSelectiveUpdate = System.Convert.ToBoolean(json["g26"]);
		}

		//출석부 정보 갱신
		bool sendAttendanceStateMessage = false;
		// Attendance data is applied only when "g27" is present; the flag then tells
		// AccountManager.Login whether to send the attendance state message.
		if (json.ContainsKey("g27"))
		{
			Dictionary<string, object> attendanceJson = (Dictionary<string, object>)json["g27"];
			sendAttendanceStateMessage = true;

			// The attendance count passes through Int16, so values outside the short range throw.
			int Count = System.Convert.ToInt16(attendanceJson["g28"]);//출석부 출석 횟수
			int RewardCount = System.Convert.ToInt32(attendanceJson["g29"]);//현재 보상 횟수
			int AutoRewardFlag = System.Convert.ToInt32(attendanceJson["g30"]);//자동보상 결과 값
																			   //date는 DB에 UTC로 넣어져 있기 때문에 서버에서 
																			   //로컬 타임으로 변경하여 보내줌.
			List<object> ArrAttendanceInfo = (List<object>)attendanceJson["ArrAttendanceReward"];//보상 list
			Dictionary<string, AttendacneRewardInfo> dic = new Dictionary<string, AttendacneRewardInfo>();
			foreach (var item in ArrAttendanceInfo)
			{
				Dictionary<string, object> attendanceInfoJson = (Dictionary<string, object>)item;

				int Day			= System.Convert.ToInt32(attendanceInfoJson["g28"]);
				CommonDefine.AttendanceRewardType rewardType	= (CommonDefine.AttendanceRewardType)System.Convert.ToInt32(attendanceInfoJson["d10"]);
				CommonDefine.InGameItem typeID					= (CommonDefine.InGameItem)System.Convert.ToInt32(attendanceInfoJson["d06"]);
				int value												= System.Convert.ToInt32(attendanceInfoJson["d07"]);
				AttendacneRewardInfo Reward = new AttendacneRewardInfo(Day, rewardType, typeID, value);

				// Rewards are keyed by day number as text; a repeated day in the list makes Add
				// throw.
				dic.Add(Day.ToString(), Reward);
			}

            // set하면서 자동보상 부르는 코드
            AttendanceManager.Instance.Set(dic	
				, Count
				, RewardCount
				, AutoRewardFlag);
		}
		else
		{
			sendAttendanceStateMessage = false;
		}

		// 메인 메뉴 뱃지
		if (json.ContainsKey("ArrMainMenuBadge"))
		{
			List<object> arrBadge = (List<object>)json["ArrMainMenuBadge"];
			// Badge counts are keyed by menu id; a repeated id makes Add throw, and counts pass
			// through Int16.
			var cachingData = new Dictionary<EMAIN_MENU_ID, int>();
			foreach(var badge in arrBadge)
			{
				var dicBadge = (Dictionary<string, object>)badge;
				EMAIN_MENU_ID id		= (EMAIN_MENU_ID)Convert.ToByte(dicBadge["g24"]);
				int newMarkCount			= Convert.ToInt16(dicBadge["g25"]);
				cachingData.Add(id, newMarkCount);
			}

            MainMenuBadgeManager.Instance.Set(cachingData);
		}

		// A built-in push registration URL is used unless the response supplies "g46".
		string pushRegURL = "https://api.bowling.example:20009/pushReg.aspx";
		if (json.ContainsKey("g46"))
		{
			pushRegURL = Convert.ToString(json["g46"]);
		}

		// 복귀유저
		if (json.ContainsKey("g47"))
		{
			AccountManager.Instance.IsReTurn = Convert.ToBoolean(json["g47"]);
		}

		// Called after all account fields above are set, with the new-user flag from CheckUserType
		// or Registration.
		AccountManager.Instance.Login(m_isNewUser, sessionId, no, isUser, isFacebook, DateTime.Now.AddSeconds(-unLoginSecond), sendAttendanceStateMessage, pushRegURL);

		// 잭팟킹
		if (json.ContainsKey("g84")) { AccountStatisticsManager.Instance.BallDynamicFriction_Jackpotking	= Convert.ToInt32(json["g84"]) * 0.001f; }
		// Physics values arrive as integers in thousandths and are scaled by 0.001. For example,
		// 250 becomes 0.25. Each value is set only when its key is present, so absent keys keep
		// the previous setting.
		if (json.ContainsKey("g85")) { AccountStatisticsManager.Instance.BallStaticFriction_Jackpotking		= Convert.ToInt32(json["g85"]) * 0.001f; }
		if (json.ContainsKey("g86")) { AccountStatisticsManager.Instance.BallBounciness_Jackpotking			= Convert.ToInt32(json["g86"]) * 0.001f; }
		if (json.ContainsKey("g87")) { AccountStatisticsManager.Instance.SetBallFrictionCombineJackpotking(Convert.ToInt32(json["g87"])); }
		if (json.ContainsKey("g88")) { AccountStatisticsManager.Instance.SetBallBounceCombineJackpotking(Convert.ToInt32(json["g88"])); }
		if (json.ContainsKey("g89")) { AccountStatisticsManager.Instance.PinDynamicFriction_Jackpotking	= Convert.ToInt32(json["g89"]) * 0.001f; }
		if (json.ContainsKey("g90")) { AccountStatisticsManager.Instance.PinStaticFriction_Jackpotking		= Convert.ToInt32(json["g90"]) * 0.001f; }
		if (json.ContainsKey("g91")) { AccountStatisticsManager.Instance.PinBounciness_Jackpotking			= Convert.ToInt32(json["g91"]) * 0.001f; }
		if (json.ContainsKey("g92")) { AccountStatisticsManager.Instance.SetPinFrictionCombineJackpotking(Convert.ToInt32(json["g92"])); }
		if (json.ContainsKey("g93")) { AccountStatisticsManager.Instance.SetPinBounceCombineJackpotking(Convert.ToInt32(json["g93"])); }
		if (json.ContainsKey("g94")) { AccountStatisticsManager.Instance.PinMass_Jackpotking				= Convert.ToInt32(json["g94"]) * 0.001f; }
		// 100
		if (json.ContainsKey("g72")) { AccountStatisticsManager.Instance.BallDynamicFriction_100	= Convert.ToInt32(json["g72"]) * 0.001f; }
		if (json.ContainsKey("g73")) { AccountStatisticsManager.Instance.BallStaticFriction_100		= Convert.ToInt32(json["g73"]) * 0.001f; }
		if (json.ContainsKey("g74")) { AccountStatisticsManager.Instance.BallBounciness_100			= Convert.ToInt32(json["g74"]) * 0.001f; }
		if (json.ContainsKey("g75")) { AccountStatisticsManager.Instance.SetBallFrictionCombine100(Convert.ToInt32(json["g75"])); }
		if (json.ContainsKey("g76")) { AccountStatisticsManager.Instance.SetBallBounceCombine100(Convert.ToInt32(json["g76"])); }
		if (json.ContainsKey("g77")) { AccountStatisticsManager.Instance.PinDynamicFriction_100		= Convert.ToInt32(json["g77"]) * 0.001f; }
		if (json.ContainsKey("g78")) { AccountStatisticsManager.Instance.PinStaticFriction_100		= Convert.ToInt32(json["g78"]) * 0.001f; }
		if (json.ContainsKey("g79")) { AccountStatisticsManager.Instance.PinBounciness_100			= Convert.ToInt32(json["g79"]) * 0.001f; }
		if (json.ContainsKey("g80")) { AccountStatisticsManager.Instance.SetPinFrictionCombine100(Convert.ToInt32(json["g80"])); }
		if (json.ContainsKey("g81")) { AccountStatisticsManager.Instance.SetPinBounceCombine100(Convert.ToInt32(json["g81"])); }
		if (json.ContainsKey("g82")) { AccountStatisticsManager.Instance.PinMass_100				= Convert.ToInt32(json["g82"]) * 0.001f; }
		// 일반
		if (json.ContainsKey("g48")) { AccountStatisticsManager.Instance.BallDynamicFriction	= Convert.ToInt32(json["g48"]) * 0.001f; }
		if (json.ContainsKey("g49")) { AccountStatisticsManager.Instance.BallStaticFriction		= Convert.ToInt32(json["g49"]) * 0.001f; }
		if (json.ContainsKey("g50")) { AccountStatisticsManager.Instance.BallBounciness			= Convert.ToInt32(json["g50"]) * 0.001f; }
		if (json.ContainsKey("g51")) { AccountStatisticsManager.Instance.SetBallFrictionCombine(Convert.ToInt32(json["g51"])); }
		if (json.ContainsKey("g52")) { AccountStatisticsManager.Instance.SetBallBounceCombine(Convert.ToInt32(json["g52"])); }
		if (json.ContainsKey("g53")) { AccountStatisticsManager.Instance.PinDynamicFriction	= Convert.ToInt32(json["g53"]) * 0.001f; }
		if (json.ContainsKey("g54")) { AccountStatisticsManager.Instance.PinStaticFriction		= Convert.ToInt32(json["g54"]) * 0.001f; }
		if (json.ContainsKey("g55")) { AccountStatisticsManager.Instance.PinBounciness			= Convert.ToInt32(json["g55"]) * 0.001f; }
		if (json.ContainsKey("g56")) { AccountStatisticsManager.Instance.SetPinFrictionCombine(Convert.ToInt32(json["g56"])); }
		if (json.ContainsKey("g57")) { AccountStatisticsManager.Instance.SetPinBounceCombine(Convert.ToInt32(json["g57"])); }
		if (json.ContainsKey("g58")) { AccountStatisticsManager.Instance.PinMass				= Convert.ToInt32(json["g58"]) * 0.001f; }
		// 도전과제
		if (json.ContainsKey("g97")) { AccountStatisticsManager.Instance.PinBounciness_Challenge	= Convert.ToInt32(json["g97"]) * 0.001f; }
		// 트릭샷 1시 
		if (json.ContainsKey("g59")) { AccountStatisticsManager.Instance.BallDynamicFriction_TrickShot	= Convert.ToInt32(json["g59"]) * 0.001f; }
		if (json.ContainsKey("g60")) { AccountStatisticsManager.Instance.BallStaticFriction_TrickShot		= Convert.ToInt32(json["g60"]) * 0.001f; }
		if (json.ContainsKey("g61")) { AccountStatisticsManager.Instance.BallBounciness_TrickShot			= Convert.ToInt32(json["g61"]) * 0.001f; }
		if (json.ContainsKey("g62")) { AccountStatisticsManager.Instance.SetBallFrictionCombineTrickShot(Convert.ToInt32(json["g62"])); }
		if (json.ContainsKey("g63")) { AccountStatisticsManager.Instance.SetBallBounceCombineTrickShot(Convert.ToInt32(json["g63"])); }
		if (json.ContainsKey("g64")) { AccountStatisticsManager.Instance.PinDynamicFriction_TrickShot	= Convert.ToInt32(json["g64"]) * 0.001f; }
		if (json.ContainsKey("g65")) { AccountStatisticsManager.Instance.PinStaticFriction_TrickShot		= Convert.ToInt32(json["g65"]) * 0.001f; }
		if (json.ContainsKey("g66")) { AccountStatisticsManager.Instance.PinBounciness_TrickShot			= Convert.ToInt32(json["g66"]) * 0.001f; }
		if (json.ContainsKey("g67")) { AccountStatisticsManager.Instance.SetPinFrictionCombineTrickShot(Convert.ToInt32(json["g67"])); }
		if (json.ContainsKey("g68")) { AccountStatisticsManager.Instance.SetPinBounceCombineTrickShot(Convert.ToInt32(json["g68"])); }
		if (json.ContainsKey("g69")) { AccountStatisticsManager.Instance.PinMass_TrickShot				= Convert.ToInt32(json["g69"]) * 0.001f; }

		//commonSkillDelayTime
		if (json.ContainsKey("g70")) { BowlingBallController.tileUpdateDelayNormal		= Convert.ToInt32(json["g70"]) * 0.001f; }
		// Tile update delays use the same thousandths scaling. For example, 500 becomes 0.5.
		if (json.ContainsKey("g71")) { BowlingBallController.tileUpdateDelayTrickShot	= Convert.ToInt32(json["g71"]) * 0.001f; }
		if (json.ContainsKey("g83")) { BowlingBallController.tileUpdateDelayPin100		= Convert.ToInt32(json["g83"]) * 0.001f; }
		if (json.ContainsKey("g95")) { BowlingBallController.tileUpdateDelayJackpotking = Convert.ToInt32(json["g95"]) * 0.001f; }

		// Runs after every statistics value above has been applied.
		AccountStatisticsManager.Instance.Login();
		PanelBowlingRush.ObtainRushGameScore = 0;

		// The Login step's UpdateNextState picks this up on the next frame and moves to
		// FacebookLogin.
		m_bNextState = true;
	}

	private void FacebookLoginCallback(bool isSuccess, int errorCode, string responseData)
	{
		// A failed link does not block startup; the sequence moves on to GameServerLogin.
		if (!isSuccess)
		{
			NextState();
			return;
		}

		Dictionary<string, object> json = Json.Deserialize(responseData) as Dictionary<string, object>;
		string UID = System.Convert.ToString(json["UID"]);

		// Advances only when AccountManager accepts the Facebook login; otherwise
		// FacebookLoginUpdate keeps polling.
		if (AccountManager.Instance.FacebookLogin(false, UID, FacebookManager.Instance.FacebookID, FacebookManager.Instance.FacebookName, 0, 0))
		{
			NextState();
		}

		PanelBowlingRush.ObtainRushGameScore = 0;
	}

	private void PurchaseCompleteCallback(bool isSuccess, string responseData, int error_code)
	{
		// The product is credited only when one was looked up for this restore and the purchase
		// succeeded. The step advances either way.
		if (m_restoreShopProductInfo != null)
		{
			if (isSuccess)
			{
				ShopManager.Instance.PurchaseComplete(m_restoreShopProductInfo, 0, false);
			}
		}

		m_isPurchaseRestoring = false;

		// Detached here as well, so the event does not keep this handler after the restore ends.
		InAppManager.OnPurchaseCompleteEvent -= PurchaseCompleteCallback;

		NextState();
	}

	// ----------------------------------------------------------------------------------
	// PopupUI 이벤트
	// ----------------------------------------------------------------------------------

	private void OnRetryNoNetwork()
	{
		// 서버 연결 재시도
		AccountManager.Instance.Logout();
	}

	/// <summary>
	/// Offline play loads local account data and starts a fixed challenge id and stage index in
	/// offline mode, leaving the sequence parked.
	/// </summary>
	private void OnPlayOffLineGame()
	{
		AccountManager.Instance.LoadOffline();

		GameManager.Instance.ChangeGameMode(CommonDefine.GameMode.OffLineGame);
		GameManager.Instance.CurChallengeID = 1;
		StageManager.Instance.SetStageIndex(18, CommonDefine.StageObjectKeys.My, EquipmentManager.Instance.CurrentLaneId);
		PhaseManager.Instance.ChangePhase(CommonDefine.Phase.OfflineGameReady);
	}

	/// <summary>
	/// Restarts the whole sequence from the title intro, including a new version check.
	/// </summary>
	private void OnServerMaintenanceOk()
	{
		PlayTitle();
	}
}
