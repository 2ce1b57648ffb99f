// Loopback peer for tests: plays the game server's side of UnBrokenSocket's session protocol (SessionData) on a Nettention.Proud.NetServer.
using System;
using System.Collections.Generic;
using Nettention.Proud;
using UnBrokenSocket;

/// <summary>
/// Answers FirstConnection with a new session and ReConnection of a known session with Success,
/// carrying the count of RMIs received so far; an unknown or closed session gets Reject. Every
/// RMI from a client is counted before the stubs attached after it see it. Attach the
/// game's server-side stubs and proxies to <see cref="server"/>; call FrameMove every frame.
/// </summary>
public class SessionPeer : IDisposable
{
	public class Session
	{
		public string guid;
		public HostID hostID;
		/// <summary>RMIs received in this session: the index the peer acknowledges.</summary>
		public int recvCount;
		public bool closed;
	}

	public readonly NetServer server = new NetServer();
	public readonly int port;
	public readonly Dictionary<string, Session> sessions = new Dictionary<string, Session>();
	/// <summary>RecvedLastPacketIndex is sent after every this many RMIs; 0 never.</summary>
	public int ackEvery = 1;

	Dictionary<HostID, Session> m_byHost = new Dictionary<HostID, Session>();

	public SessionPeer()
	{
		server.AttachStub(new CountingStub(this));
		server.ReceivedUserMessageHandler = OnUserMessage;
		server.ClientLeaveHandler = clientID => m_byHost.Remove(clientID);
		port = server.Start(0);
	}

	public void FrameMove()
	{
		server.FrameMove();
	}

	public Session SessionOf(HostID clientID)
	{
		Session session;
		return m_byHost.TryGetValue(clientID, out session) ? session : null;
	}

	public void Ack(Session session)
	{
		Send(session.hostID, SessionDataType.RecvedLastPacketIndex, session);
	}

	void OnUserMessage(HostID sender, RmiContext rmiContext, ByteArray payload)
	{
		SessionData data = SessionData.ByteArrayToSessionData(payload);
		Session session;
		switch (data.type)
		{
			case SessionDataType.FirstConnection:
				session = new Session();
				session.guid = Guid.NewGuid().ToString();
				sessions[session.guid] = session;
				Join(sender, session);
				break;

			case SessionDataType.ReConnection:
				if (sessions.TryGetValue(data.guid, out session) && !session.closed)
					Join(sender, session);
				else
					Send(sender, SessionDataType.Reject, null);
				break;

			case SessionDataType.Closed:
				if (m_byHost.TryGetValue(sender, out session))
					session.closed = true;
				break;
		}
	}

	void Join(HostID sender, Session session)
	{
		session.hostID = sender;
		m_byHost[sender] = session;
		Send(sender, SessionDataType.Success, session);
	}

	void Send(HostID to, SessionDataType type, Session session)
	{
		SessionData data = new SessionData();
		data.type = type;
		data.hostID = to;
		if (session != null)
		{
			data.guid = session.guid;
			data.recvedLastPacketIndex = session.recvCount;
		}
		server.SendUserMessage(to, RmiContext.SecureReliableSend, SessionData.SessionDataToByteArray(data));
	}

	class CountingStub : RmiStub
	{
		SessionPeer m_peer;

		public CountingStub(SessionPeer peer)
		{
			m_peer = peer;
		}

		public override bool ProcessReceivedMessage(ReceivedMessage pa, object hostTag)
		{
			Session session = m_peer.SessionOf(pa.RemoteHostID);
			if (session != null)
			{
				session.recvCount++;
				if (m_peer.ackEvery > 0 && session.recvCount % m_peer.ackEvery == 0)
					m_peer.Ack(session);
			}
			// Not taken: the stubs attached after this one still get the RMI.
			return false;
		}
	}

	public void Dispose()
	{
		server.Dispose();
	}
}
