using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using BKNetworkFrameworkCS;
using GALNEVEX;
using Nettention.Proud;
using StandInServers;
using UnityEngine;
using Xunit;

/// <summary>
/// BKNetwork as the game makes it (a component whose Awake builds the client, frames run by the
/// engine stand-in's loop) against loopback game servers: a SessionServer answering the session
/// protocol, with the project's server-side RMI classes on it (BowlingKingC2GS.Stub receives,
/// BowlingKingGS2C.Proxy answers).
/// </summary>
[Collection("Engine")]
public class BKNetworkTests : IDisposable
{
	const ECHANGE_SERVER_TYPE MoveType = (ECHANGE_SERVER_TYPE)1;

	/// <summary>A game server on 127.0.0.1 that logs in anyone with the account it is given.</summary>
	class GameServer : IDisposable
	{
		public readonly SessionServer peer = new SessionServer();
		public readonly BowlingKingC2GS.Stub stub = new BowlingKingC2GS.Stub();
		public readonly BowlingKingGS2C.Proxy proxy = new BowlingKingGS2C.Proxy();
		public readonly List<string> logins = new List<string>();
		public CActorInfo account = new CActorInfo();
		public DateTime serverTime = DateTime.Now.AddHours(1);

		public GameServer()
		{
			peer.server.AttachStub(stub);
			peer.server.AttachProxy(proxy);
			stub.RequestLoginVer2 = (remote, rmiContext, strUserName, nToken, bIsReTurn) =>
			{
				logins.Add(strUserName + "/" + nToken + "/" + bIsReTurn);
				CActorInfo_Extra extra = new CActorInfo_Extra();
				extra.m_listCompleteAchievement.AddRange(new[] { 1, 2, 99 });
				extra.m_cPeriodicRewardInfo.btRewardSeq = 2;
				proxy.RequestLoginAck(remote, RmiContext.SecureReliableSend, true, account, new List<CAchievementInProgress>(), serverTime, true, extra);
				return true;
			};
		}

		public SessionServer.Session Session { get { return peer.sessions.Values.Single(); } }

		public void Dispose() { peer.Dispose(); }
	}

	List<GameServer> servers = new List<GameServer>();
	BKNetwork net;

	public BKNetworkTests()
	{
		EngineLoop.Reset();
		net = new GameObject("BKNetwork").AddComponent<BKNetwork>();
	}

	public void Dispose()
	{
		UnityEngine.Object.Destroy(net.gameObject);
		EngineLoop.Step(1f / 30f);
		foreach (GameServer server in servers)
			server.Dispose();
		EngineLoop.Reset();
	}

	GameServer NewServer(int level, long chip)
	{
		GameServer server = new GameServer();
		server.account.m_i32ActorID = 42;
		server.account.m_strCountryCode = "KR";
		server.account.m_i32Level = level;
		server.account.m_i32Exp = 120;
		server.account.m_i64Chip = chip;
		server.account.m_i64Cash = 67;
		server.account.m_i32Diamond = 8;
		server.account.m_i32Stamina = 5;
		server.account.m_i32Ticket = 3;
		servers.Add(server);
		return server;
	}

	// Runs game frames (BKNetwork.Update pumps its client) and the servers until done() or 5 s.
	void Pump(Func<bool> done)
	{
		Stopwatch watch = Stopwatch.StartNew();
		while (!done() && watch.ElapsedMilliseconds < 5000)
		{
			EngineLoop.Step(1f / 30f);
			foreach (GameServer server in servers)
				server.peer.FrameMove();
			Thread.Sleep(1);
		}
		Assert.True(done(), "timed out");
	}

	void Login(GameServer server)
	{
		AccountManager.Instance.IsReTurn = true;
		net.Connect("player-1", "127.0.0.1", server.peer.port);
		Assert.Equal(BKNetwork.NetState.Connecting, net.CurrentNetState);
		Pump(() => net.IsLogin);
	}

	[Fact]
	public void ConnectLogsInWithTheAccountTheServerSent()
	{
		GameServer server = NewServer(7, 12345);
		Login(server);

		Assert.Equal(new[] { "player-1/" + AccountManager.Instance.Token + "/True" }, server.logins);
		Assert.Equal(BKNetwork.NetState.Login, net.CurrentNetState);
		Assert.Equal(7, AccountManager.Instance.Level);
		Assert.Equal(120, AccountManager.Instance.Exp);
		Assert.Equal(12345, AccountManager.Instance.Chip);
		Assert.Equal(67, AccountManager.Instance.Cash);
		Assert.Equal(8, AccountManager.Instance.Diamond);
		Assert.Equal(5, AccountManager.Instance.Stamina);
		Assert.Equal(3, AccountManager.Instance.Ticket);
		Assert.Equal(42, AccountManager.Instance.ActorID);
		Assert.Equal("kr", AccountManager.Instance.CountryCode);
		Assert.InRange((net.ServerTime - server.serverTime).TotalSeconds, -5, 5);
		Assert.Equal(3, AchievementManager.Instance.ClearCount);
		Assert.True(AchievementManager.Instance.IsClear("99"));
		Assert.Equal(2, AccountRewardManager.Instance.GetPeriodicRewardCount(CommonDefine.PeriodicRewardType.ePeriodicRewardType_Progressive));
	}

	[Fact]
	public void FallingPinsPathReachesTheServer()
	{
		GameServer server = NewServer(7, 12345);
		Login(server);
		List<string> paths = new List<string>();
		server.stub.NewSendPinPath = (remote, rmiContext, nPID, i16TimeLine, listPinPath) =>
		{
			paths.Add(nPID + "@" + i16TimeLine + ": " + string.Join(" ", listPinPath.Select(v => v.fPosX + "," + v.fPosY + "," + v.fPosZ)));
			return true;
		};
		Transform pin1 = new GameObject("Pin1").transform;
		pin1.position = new Vector3(1.25f, 0.5f, 18.5f);
		Transform pin2 = new GameObject("Pin2").transform;
		pin2.position = new Vector3(-0.25f, 0f, 19.75f);

		// As the pins send their path while they fall: the time and each position in hundredths.
		net.NewSendPinPath(0.5f, new List<Transform> { pin1, pin2 });
		Pump(() => paths.Count == 1);

		Assert.Equal(AccountManager.Instance.PID + "@50: 125,50,1850 -25,0,1975", paths[0]);
	}

	[Fact]
	public void DroppedLinkReconnectsWithoutLoggingInAgain()
	{
		GameServer server = NewServer(7, 12345);
		Login(server);
		List<string> chats = new List<string>();
		server.stub.SendChat = (remote, rmiContext, nPID, strMessage) => { chats.Add(strMessage); return true; };

		HostID oldHost = server.Session.hostID;
		server.peer.server.CloseConnection(oldHost);
		Pump(() => server.Session.hostID != oldHost);

		// Both ways work again on the same session, and the game never left the login state.
		server.proxy.NotifyChangeChip(server.Session.hostID, RmiContext.SecureReliableSend, 999);
		Pump(() => AccountManager.Instance.Chip == 999);
		net.SendChat("Game_Chat_Hello");
		Pump(() => chats.Count == 1);

		Assert.Equal("Game_Chat_Hello", chats[0]);
		Assert.True(net.IsLogin);
		Assert.Single(server.logins);
		Assert.Single(server.peer.sessions);
	}

	[Fact]
	public void ServerChangeReachesTheNewServerAndLogsInAgain()
	{
		GameServer lobby = NewServer(7, 12345);
		GameServer match = NewServer(8, 500);
		Login(lobby);
		List<ECHANGE_SERVER_TYPE> changeAcks = new List<ECHANGE_SERVER_TYPE>();
		match.stub.ChangeGameServerAck = (remote, rmiContext, type) => { changeAcks.Add(type); return true; };

		// As PhaseGameReady does: move, wait for the login, then confirm.
		List<ECHANGE_SERVER_TYPE> requests = new List<ECHANGE_SERVER_TYPE>();
		net.ChangeGameServerRequest = (type, ip, port) =>
		{
			requests.Add(type);
			net.ChangeServer(ip, (ushort)port);
		};
		lobby.proxy.ChangeGameServerReq(lobby.Session.hostID, RmiContext.SecureReliableSend, MoveType, "127.0.0.1", match.peer.port);
		Pump(() => requests.Count == 1);
		Assert.False(net.IsLogin);
		Pump(() => net.IsLogin);
		net.ChangeGameServerAck(requests[0]);
		Pump(() => changeAcks.Count == 1);

		Assert.Equal(MoveType, changeAcks[0]);
		Assert.True(lobby.Session.closed);
		Assert.Single(match.logins);
		Assert.Equal(lobby.logins[0], match.logins[0]);
		Assert.Equal(8, AccountManager.Instance.Level);
		Assert.Equal(500, AccountManager.Instance.Chip);
	}

	[Fact]
	public void JoinedLaneStartsTheGameForItsSubscribers()
	{
		// Scene objects the lane's managers find by Awake only (the "Bowling" scene holds them).
		new GameObject("DownloadAssetManager").AddComponent<DownloadAssetManager>();
		new GameObject("MissionManager").AddComponent<MissionManager>();
		GameServer server = NewServer(7, 12345);
		Login(server);

		CActorInfo_Opponent opponent = new CActorInfo_Opponent();
		opponent.m_i32PID = 900;
		opponent.m_strUID = "rival";
		opponent.m_strNickName = "Rival";
		opponent.m_i32Level = 9;
		List<string> joins = new List<string>();
		List<int> readyPIDs = new List<int>();
		server.stub.JoinLaneReq = (remote, rmiContext, btGameType, nStageID, bIsNewJoin, bIsPrePay, i32ChallengeID) =>
		{
			joins.Add(btGameType + "/" + nStageID + "/" + bIsNewJoin);
			server.proxy.JoinLaneAck(remote, rmiContext, true, 0);
			server.proxy.ReadyToStartReq(remote, rmiContext, opponent, new CEquipBallInfo(), new CEquipPinInfo(), new CEquipLaneInfo(), 0, new List<int>(),
				new Dictionary<byte, int>(), new Dictionary<byte, int>(), 0, 3, 0, 0);
			return true;
		};
		server.stub.ReadyToStartAck = (remote, rmiContext, nPID, bResult) =>
		{
			readyPIDs.Add(nPID);
			server.proxy.NotifyStartGame(remote, rmiContext, 77UL, (byte)CommonDefine.TournamentPlaySequence.Innings_First, 100, 190);
			return true;
		};

		List<bool> joinAcks = new List<bool>();
		net.JoinLaneAck = (isSuccess, nErrorCode) => joinAcks.Add(isSuccess);
		net.JoinLane(CommonDefine.GameMode.OneOnOne, 5, true, 0);
		Pump(() => net.CurrentLaneState == BKNetwork.LaneState.WaitAction);

		Assert.Equal(new[] { true }, joinAcks);
		Assert.Equal(new[] { (int)BowlingKingCommon.eGameMode.NormalBattle + "/5/True" }, joins);
		BowlingPlayer rival = BowlingPlayerManager.Instance.Players.Single(player => player.PID == 900);
		Assert.Equal("Rival", rival.Name);
		Assert.Equal(3, BowlingGameSystem.Instance.CurrentGameBonusRate);

		// The phase reports the end of the VS action, then the settled pins.
		net.GameReadyActionComplete();
		Pump(() => net.CurrentLaneState == BKNetwork.LaneState.Ready);
		net.GameReadyComplete();
		Pump(() => net.CurrentLaneState == BKNetwork.LaneState.Game);

		Assert.Equal(new[] { AccountManager.Instance.PID }, readyPIDs);
		Assert.Equal(100, BowlingGameSystem.Instance.CurrentGameEntryChip);
		Assert.Equal(190, BowlingGameSystem.Instance.CurrentGameWinChip);
		Assert.True(net.IsInLane);
	}
}
