// Replacement for ProudNet's NetServer, kept small: accepts on 127.0.0.1, gives each client a HostID, and raises its events and received RMIs in FrameMove.
using System;
using System.Collections.Concurrent;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;

namespace Nettention.Proud
{
	public class NetServer : NetCore, IDisposable
	{
		/// <summary>
		/// This handler gets only the HostID, while ProudNet's leave handler also gets the client's
		/// info, an ErrorInfo and a comment.
		/// </summary>
		public delegate void ClientLeaveDelegate(HostID clientID);

		public ClientLeaveDelegate ClientLeaveHandler;

		TcpListener m_listener;
		ConcurrentDictionary<HostID, Link> m_clients = new ConcurrentDictionary<HostID, Link>();
		ConcurrentQueue<Frame> m_events = new ConcurrentQueue<Frame>();
		int m_lastHostID = (int)HostID.HostID_Server;

		/// <summary>Listens on 127.0.0.1; port 0 picks a free port. Returns the port.</summary>
		public int Start(int port)
		{
			m_listener = new TcpListener(IPAddress.Loopback, port);
			m_listener.Start();
			Task.Run(AcceptLoop);
			return ((IPEndPoint)m_listener.LocalEndpoint).Port;
		}

		async Task AcceptLoop()
		{
			while (true)
			{
				TcpClient tcp;
				try
				{
					tcp = await m_listener.AcceptTcpClientAsync();
				}
				catch (Exception)
				{
					return;
				}
				tcp.NoDelay = true;
				HostID id = (HostID)Interlocked.Increment(ref m_lastHostID);
				Link link = new Link(id, m_events, tcp);
				m_clients[id] = link;
				Message join = new Message();
				join.Write((int)id);
				link.Send(KindJoin, join.Data);
				_ = link.ReadLoop();
			}
		}

		public void FrameMove()
		{
			Frame f;
			while (m_events.TryDequeue(out f))
			{
				switch (f.kind)
				{
					case KindLeave:
						m_clients.TryRemove(f.link.host, out _);
						if (ClientLeaveHandler != null)
							ClientLeaveHandler(f.link.host);
						break;

					default:
						Dispatch(f.link.host, f.kind, f.payload);
						break;
				}
			}
		}

		internal override bool Send(HostID[] remotes, byte kind, ByteArray data)
		{
			bool ok = true;
			foreach (HostID remote in remotes)
			{
				Link link;
				ok &= m_clients.TryGetValue(remote, out link) && link.Send(kind, data);
			}
			return ok;
		}

		/// <summary>Cuts one client's link; ClientLeaveHandler follows in a later FrameMove.</summary>
		public bool CloseConnection(HostID clientID)
		{
			Link link;
			if (!m_clients.TryGetValue(clientID, out link))
				return false;
			link.Close();
			return true;
		}

		public void Stop()
		{
			if (m_listener != null)
				m_listener.Stop();
			foreach (Link link in m_clients.Values)
				link.Close();
		}

		public void Dispose()
		{
			Stop();
		}
	}
}
