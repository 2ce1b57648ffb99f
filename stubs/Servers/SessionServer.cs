// Stand-in for the game server's session layer, also used by tests: on a Nettention.Proud.NetServer, plays the server's side of UnBrokenSocket's session protocol (SessionData).
using System;
using System.Collections.Generic;
using Nettention.Proud;
using UnBrokenSocket;

namespace StandInServers
{
	/// <summary>
	/// Answers FirstConnection with a new session and ReConnection of a known session with Success,
	/// carrying the count of RMIs received so far; an unknown or closed session gets Reject. Every
	/// RMI from a client is counted before the stubs attached after it see it. Attach the
	/// game's server-side stubs and proxies to <see cref="server"/>; call FrameMove every frame.
	/// </summary>
	public class SessionServer : IDisposable
	{
		public class Session
		{
			public string guid;
			public HostID hostID;
			/// <summary>RMIs received in this session: the index the server acknowledges.</summary>
			public int recvCount;
			public bool closed;
		}

		public readonly NetServer server = new NetServer();
		/// <summary>Listens on 127.0.0.1 from construction, on a free port.</summary>
		public readonly int port;
		public readonly Dictionary<string, Session> sessions = new Dictionary<string, Session>();
		/// <summary>RecvedLastPacketIndex is sent after every this many RMIs; 0 never.</summary>
		public int ackEvery = 1;

		Dictionary<HostID, Session> m_byHost = new Dictionary<HostID, Session>();

		public SessionServer()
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

		/// <summary>Counts each RMI of a session and acknowledges it after every ackEvery; leaves the RMI to the stubs attached after it.</summary>
		class CountingStub : RmiStub
		{
			readonly SessionServer m_owner;

			public CountingStub(SessionServer owner)
			{
				m_owner = owner;
			}

			public override bool ProcessReceivedMessage(ReceivedMessage pa, object hostTag)
			{
				Session session = m_owner.SessionOf(pa.RemoteHostID);
				if (session != null)
				{
					session.recvCount++;
					if (m_owner.ackEvery > 0 && session.recvCount % m_owner.ackEvery == 0)
						m_owner.Send(session.hostID, SessionDataType.RecvedLastPacketIndex, session);
				}
				return false;
			}
		}

		public void Dispose()
		{
			server.Dispose();
		}
	}
}
