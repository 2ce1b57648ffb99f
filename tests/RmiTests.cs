using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using BKNetworkFrameworkCS;
using Nettention.Proud;
using UnBrokenSocket;
using Xunit;

/// <summary>
/// The generated RMI classes end to end on 127.0.0.1: the client's BowlingKingC2GSProxy and
/// BowlingKingGS2CStub over UnBrokenSocket.Client (as BKNetwork makes them), against the
/// server-side BowlingKingGS2C.Proxy and BowlingKingC2GS.Stub on a SessionPeer's NetServer.
/// </summary>
public class RmiTests : IDisposable
{
	SessionPeer peer = new SessionPeer();
	BowlingKingGS2C.Proxy serverProxy = new BowlingKingGS2C.Proxy();
	BowlingKingC2GS.Stub serverStub = new BowlingKingC2GS.Stub();
	Client client = new Client();
	BowlingKingC2GSProxy proxy;
	BowlingKingGS2CStub stub;
	SessionPeer.Session session;
	List<RmiID> noRmi = new List<RmiID>();

	public RmiTests()
	{
		peer.server.AttachProxy(serverProxy);
		peer.server.AttachStub(serverStub);
		proxy = new BowlingKingC2GSProxy(client);
		stub = new BowlingKingGS2CStub(client);
		client.OnNoRmiProcessed += rmiID => noRmi.Add(rmiID);
		bool joined = false;
		client.OnJoinServerComplete += info => joined = true;

		ConnectionParam param = new ConnectionParam();
		param.attachProxy = proxy;
		param.attachStub = stub;
		param.param.serverIP = "127.0.0.1";
		param.param.serverPort = (ushort)peer.port;
		Assert.True(client.Connection(param));
		Pump(() => joined);
		session = peer.sessions.Values.Single();
	}

	public void Dispose()
	{
		client.Close();
		client.FrameMove();
		peer.Dispose();
	}

	// Runs the client's and the server's frames until done() or 5 s.
	void Pump(Func<bool> done)
	{
		Stopwatch watch = Stopwatch.StartNew();
		while (!done() && watch.ElapsedMilliseconds < 5000)
		{
			client.FrameMove();
			peer.FrameMove();
			Thread.Sleep(1);
		}
		Assert.True(done(), "timed out");
	}

	[Fact]
	public void LoginAnswerReachesTheClientHandlerWithEveryValue()
	{
		CActorInfo me = new CActorInfo();
		me.m_i32PID = 7001;
		me.m_i32ActorID = 42;
		me.m_strUID = "uid-7001";
		me.m_strNickName = "볼링왕";
		me.m_strFacebookUID = "fb-9";
		me.m_strCountryCode = "KR";
		me.m_i32Level = 12;
		me.m_i32Exp = 3400;
		me.m_i64Chip = 12345678901L;
		me.m_i64Cash = 77;
		me.m_i32Diamond = 150;
		me.m_i32Stamina = 5;
		me.m_i32Ticket = 3;
		List<CAchievementInProgress> achievements = new List<CAchievementInProgress>();
		achievements.Add(new CAchievementInProgress { i32AchievementID = 101, i32Progress = 3 });
		achievements.Add(new CAchievementInProgress { i32AchievementID = 205, i32Progress = 40 });
		DateTime serverTime = new DateTime(2024, 5, 6, 7, 8, 9, DateTimeKind.Utc);
		CActorInfo_Extra extra = new CActorInfo_Extra();
		extra.m_listCompleteAchievement.AddRange(new[] { 1, 2, 99 });
		extra.m_cPeriodicRewardInfo.btRewardSeq = 4;

		int calls = 0;
		HostID from = HostID.HostID_None;
		bool result = false, viewAD = false;
		CActorInfo gotMe = null;
		List<CAchievementInProgress> gotAchievements = null;
		DateTime gotTime = DateTime.MinValue;
		CActorInfo_Extra gotExtra = null;
		stub.RequestLoginAck = (remote, rmiContext, bResult, MyCharInfo, listAchievementInProgress, time, bIsViewADForJackpotKing, ActorInfo_Extra) =>
		{
			calls++;
			from = rmiContext.sentFrom;
			result = bResult;
			gotMe = MyCharInfo;
			gotAchievements = listAchievementInProgress;
			gotTime = time;
			viewAD = bIsViewADForJackpotKing;
			gotExtra = ActorInfo_Extra;
			return true;
		};

		Assert.True(serverProxy.RequestLoginAck(session.hostID, RmiContext.SecureReliableSend, true, me, achievements, serverTime, true, extra));
		Pump(() => calls > 0);

		Assert.Equal(1, calls);
		Assert.Equal(HostID.HostID_Server, from);
		Assert.True(result);
		Assert.True(viewAD);
		Assert.Equal(7001, gotMe.m_i32PID);
		Assert.Equal(42, gotMe.m_i32ActorID);
		Assert.Equal("uid-7001", gotMe.m_strUID);
		Assert.Equal("볼링왕", gotMe.m_strNickName);
		Assert.Equal("fb-9", gotMe.m_strFacebookUID);
		Assert.Equal("KR", gotMe.m_strCountryCode);
		Assert.Equal(12, gotMe.m_i32Level);
		Assert.Equal(3400, gotMe.m_i32Exp);
		Assert.Equal(12345678901L, gotMe.m_i64Chip);
		Assert.Equal(77, gotMe.m_i64Cash);
		Assert.Equal(150, gotMe.m_i32Diamond);
		Assert.Equal(5, gotMe.m_i32Stamina);
		Assert.Equal(3, gotMe.m_i32Ticket);
		Assert.Equal(new[] { 101, 205 }, gotAchievements.Select(a => a.i32AchievementID));
		Assert.Equal(new[] { 3, 40 }, gotAchievements.Select(a => a.i32Progress));
		Assert.Equal(serverTime, gotTime);
		Assert.Equal(DateTimeKind.Utc, gotTime.Kind);
		Assert.Equal(new[] { 1, 2, 99 }, gotExtra.m_listCompleteAchievement);
		Assert.Equal(4, gotExtra.m_cPeriodicRewardInfo.btRewardSeq);
		Assert.Empty(noRmi);
	}

	[Fact]
	public void RequestFromTheClientProxyReachesTheServerStubHandler()
	{
		int calls = 0;
		HostID from = HostID.HostID_None;
		string user = null;
		int token = 0;
		serverStub.RequestLogin = (remote, rmiContext, strUserName, nToken) =>
		{
			calls++;
			from = remote;
			user = strUserName;
			token = nToken;
			return true;
		};

		Assert.True(proxy.RequestLogin(HostID.HostID_Server, RmiContext.SecureReliableSend, "player01", 90210));
		Pump(() => calls > 0);

		Assert.Equal(1, calls);
		Assert.Equal(session.hostID, from);
		Assert.Equal("player01", user);
		Assert.Equal(90210, token);
		Assert.Equal(1, session.recvCount);
	}

	[Fact]
	public void MessageOfAnIdTheStubDoesNotKnowIsReportedAsNotProcessed()
	{
		bool handled = false;
		stub.RequestLoginAck = delegate { handled = true; return true; };
		// A client-to-server RMI (3001) sent to the client: no GS2C id.
		BowlingKingC2GS.Proxy wrongWay = new BowlingKingC2GS.Proxy();
		peer.server.AttachProxy(wrongWay);

		Assert.True(wrongWay.RequestLogin(session.hostID, RmiContext.SecureReliableSend, "x", 1));
		Pump(() => noRmi.Count > 0);

		Assert.Equal(BowlingKingC2GS.Common.RequestLogin, Assert.Single(noRmi));
		Assert.False(handled);
	}
}
