using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using BKNetworkFrameworkCS;
using Nettention.Proud;
using StandInServers;
using UnBrokenSocket;
using Xunit;

/// <summary>
/// The generated RMI classes end to end on 127.0.0.1: the client's BowlingKingC2GSProxy and
/// BowlingKingGS2CStub over UnBrokenSocket.Client (as BKNetwork makes them), against the
/// server-side BowlingKingGS2C.Proxy and BowlingKingC2GS.Stub on a SessionServer's NetServer.
/// </summary>
public class RmiTests : IDisposable
{
	SessionServer peer = new SessionServer();
	BowlingKingGS2C.Proxy serverProxy = new BowlingKingGS2C.Proxy();
	BowlingKingC2GS.Stub serverStub = new BowlingKingC2GS.Stub();
	Client client = new Client();
	BowlingKingC2GSProxy proxy;
	BowlingKingGS2CStub stub;
	SessionServer.Session session;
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
	public void MessageOfAnIdTheStubDoesNotKnowIsReportedAsNotProcessed()
	{
		bool handled = false;
		stub.RequestLoginAck = delegate { handled = true; return true; };
		// A client-to-server RMI (3001) sent to the client: no GS2C id.
		BowlingKingC2GS.Proxy wrongWay = new BowlingKingC2GS.Proxy();
		peer.server.AttachProxy(wrongWay);

		Assert.True(wrongWay.RequestLogin(session.hostID, RmiContext.SecureReliableSend, "x", 1));
		Pump(() => noRmi.Count > 0);

		Assert.Equal(BowlingKingC2GS.Common.RmiID_RequestLogin, Assert.Single(noRmi));
		Assert.False(handled);
	}
}
