/*
 * Exercises the reconnecting client against local session servers, each of which records every
 * NotifyLeaveLane number it reads together with the session that sent it. NewPeer must run before
 * Connect, because Connect takes the port from the peer and Pump drives only the peers already
 * listed. The client's events feed counters and lists that every test waits on through Pump, which
 * advances the client and all peers until a condition holds or five seconds pass. Each test builds
 * a new instance, so the counters start at zero.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using Nettention.Proud;
using StandInServers;
using UnBrokenSocket;
using Xunit;

/// <summary>
/// UnBrokenSocket.Client over the ProudNet replacement against a SessionServer on 127.0.0.1, joined as BKNetwork joins it:
/// the game's BowlingKingC2GSProxy and BowlingKingGS2CStub attached, OnReConnectionProc calling ReConnection(param). Each
/// peer reads what arrives with the server-side BowlingKingC2GS.Stub; the RMI sent is NotifyLeaveLane, carrying a number.
/// </summary>
public class UnBrokenSocketTests : IDisposable
{
	List<SessionServer> peers = new List<SessionServer>();
	Client client = new Client();
	BowlingKingC2GSProxy proxy;
	/// <summary>
	/// Shared by every Connect: the constructor attaches the proxy and stub, and Connect fills in
	/// the address and port.
	/// </summary>
	ConnectionParam param = new ConnectionParam();
	/// <summary>
	/// Counts raised by client events. Tests wait until one reaches an expected value.
	/// </summary>
	int joins, unhappyBegins, unhappyEnds, changeEnds;
	List<ErrorInfo> leaves = new List<ErrorInfo>();
	List<string> log = new List<string>();
	// The numbers each session's server stub read, in order of arrival.
	List<KeyValuePair<SessionServer.Session, int>> received = new List<KeyValuePair<SessionServer.Session, int>>();

	public UnBrokenSocketTests()
	{
		proxy = new BowlingKingC2GSProxy(client);
		param.attachProxy = proxy;
		param.attachStub = new BowlingKingGS2CStub(client);
		// Hands the supplied parameters straight back to ReConnection, so a dropped link rejoins
		// the same peer.
		client.OnReConnectionProc += p => client.ReConnection(p);
		client.OnJoinServerComplete += info => joins++;
		client.OnLeaveServer += info => leaves.Add(info);
		client.OnUnHappyNetworkBegin += t => unhappyBegins++;
		client.OnUnHappyNetworkEnd += (t0, t1) => unhappyEnds++;
		client.OnChangeServerEnd += t => changeEnds++;
		client.OnDebugLog += line => log.Add(line);
	}

	public void Dispose()
	{
		// One FrameMove after Close lets the client run a frame before the peers are disposed.
		client.Close();
		client.FrameMove();
		foreach (SessionServer peer in peers)
			peer.Dispose();
	}

	SessionServer NewPeer()
	{
		SessionServer peer = new SessionServer();
		BowlingKingC2GS.Stub stub = new BowlingKingC2GS.Stub();
		// Records the sending session and the number. Returning true reports the RMI as handled.
		stub.NotifyLeaveLane = (remote, rmiContext, nPID) => { received.Add(new KeyValuePair<SessionServer.Session, int>(peer.SessionOf(remote), nPID)); return true; };
		peer.server.AttachStub(stub);
		peers.Add(peer);
		return peer;
	}

	// Runs the client's and the peers' frames until done() or 5 s.
	void Pump(Func<bool> done)
	{
		Stopwatch watch = Stopwatch.StartNew();
		while (!done() && watch.ElapsedMilliseconds < 5000)
		{
			client.FrameMove();
			foreach (SessionServer peer in peers)
				peer.FrameMove();
			Thread.Sleep(1);
		}
		// done() is checked again after the loop, so a timeout fails the test instead of returning
		// quietly.
		Assert.True(done(), "timed out");
	}

	SessionServer.Session Connect(SessionServer peer)
	{
		param.param.serverIP = "127.0.0.1";
		param.param.serverPort = (ushort)peer.port;
		Assert.True(client.Connection(param));
		// Assumes this is the test's first join, and that the peer ends up holding exactly one
		// session.
		Pump(() => joins == 1);
		return peer.sessions.Values.Single();
	}

	bool Send(int value)
	{
		// The returned bool is what the tests assert. It is false when the message is only queued
		// or the client is closed.
		return proxy.NotifyLeaveLane(HostID.HostID_Server, RmiContext.SecureReliableSend, value);
	}

	int[] Values(SessionServer.Session session)
	{
		// Keeps arrival order. Sessions are compared by reference.
		return received.Where(r => r.Key == session).Select(r => r.Value).ToArray();
	}

	[Fact]
	public void UnacknowledgedSendsStayQueuedUntilTheLimitClosesTheSession()
	{
		SessionServer peer = NewPeer();
		peer.ackEvery = 0;
		// With a limit of 2, the third send is refused and the client leaves with
		// ErrorType_Unexpected, yet the first two still arrive.
		param.accRecvPacketOverCount = 2;
		SessionServer.Session session = Connect(peer);

		Assert.True(Send(1));
		Assert.True(Send(2));
		Assert.False(Send(3));

		Pump(() => session.recvCount == 2);
		Assert.Equal(new[] { 1, 2 }, Values(session));
		Assert.Equal(ErrorType.ErrorType_Unexpected, Assert.Single(leaves).errorType);
	}

	[Fact]
	public void AcknowledgementEmptiesTheQueue()
	{
		SessionServer peer = NewPeer();
		param.accRecvPacketOverCount = 2;
		SessionServer.Session session = Connect(peer);

		for (int i = 1; i <= 5; i++)
		{
			Assert.True(Send(i));
			// The trailing space keeps "LastIndex 1" from matching a longer index.
			Pump(() => log.Any(line => line.Contains("LastIndex " + i + " ")));
		}

		// MsgCount 0 after index 5 shows the queue emptied once everything was acknowledged.
		Assert.Contains("RecvLastPacketFromTarget MsgCount 0 LastIndex 5 ", log);
		Assert.Equal(new[] { 1, 2, 3, 4, 5 }, Values(session));
		Assert.Empty(leaves);
	}

	[Fact]
	public void DroppedLinkReconnectsAndResendsOnlyWhatWasNotReceived()
	{
		SessionServer peer = NewPeer();
		peer.ackEvery = 0;
		SessionServer.Session session = Connect(peer);
		Assert.True(Send(1));
		Assert.True(Send(2));
		Pump(() => session.recvCount == 2);

		peer.server.CloseConnection(session.hostID);
		Pump(() => unhappyBegins == 1);
		// Sent while the link is down: queued, not sent.
		Assert.False(Send(3));
		// Value 3, refused while the link was down, must arrive after the reconnection, raising
		// recvCount from 2 to 3.
		Pump(() => unhappyEnds == 1);
		Pump(() => session.recvCount == 3);

		// A second drop must not send anything again.
		peer.server.CloseConnection(session.hostID);
		Pump(() => unhappyEnds == 2);
		Assert.True(Send(4));
		// Uses >= so that a value sent a second time still ends the wait, and the exact check
		// below then catches it.
		Pump(() => session.recvCount >= 4);

		Assert.Equal(new[] { 1, 2, 3, 4 }, Values(session));
		// Reconnections are expected not to raise OnJoinServerComplete.
		Assert.Equal(1, joins);
		Assert.Empty(leaves);
	}

	[Fact]
	public void RejectClosesTheSession()
	{
		SessionServer peer = NewPeer();
		SessionServer.Session session = Connect(peer);

		// The server no longer knows the session, so the reconnection is rejected.
		peer.sessions.Clear();
		peer.server.CloseConnection(session.hostID);
		Pump(() => leaves.Count == 1);

		// A rejected reconnection ends with a leave carrying ErrorType_Ok.
		Assert.Equal(ErrorType.ErrorType_Ok, leaves[0].errorType);
		Assert.False(client.IsConnectWating());
		Assert.False(Send(1));
		Assert.Empty(peer.sessions);
	}

	[Fact]
	public void ChangeServerJoinsTheNewServer()
	{
		SessionServer oldPeer = NewPeer();
		SessionServer newPeer = NewPeer();
		SessionServer.Session oldSession = Connect(oldPeer);
		Assert.True(Send(1));

		Assert.True(client.ChangeServer("127.0.0.1", (ushort)newPeer.port));
		Pump(() => changeEnds == 1);
		Assert.True(Send(2));
		Pump(() => newPeer.sessions.Count == 1 && newPeer.sessions.Values.Single().recvCount == 1);

		Pump(() => oldSession.closed);
		Assert.Equal(new[] { 1 }, Values(oldSession));
		Assert.Equal(new[] { 2 }, Values(newPeer.sessions.Values.Single()));
		// The server change counts as a second join, and the old session is closed afterwards.
		Assert.Equal(2, joins);
		Assert.Empty(leaves);
	}

	[Fact]
	public void CloseEndsTheSession()
	{
		// BKNetwork.OnDestroy closes even a client that never connected.
		new Client().Close();

		SessionServer peer = NewPeer();
		SessionServer.Session session = Connect(peer);
		client.Close();
		Pump(() => session.closed);

		Assert.Single(leaves);
		Assert.False(Send(1));
		Assert.Empty(received);
	}
}
