// Replacement for ProudNet's NetClient: one TCP link to serverIP:serverPort; FrameMove raises the events and runs received RMIs on the caller's thread.
using System;
using System.Collections.Concurrent;
using System.Threading.Tasks;

namespace Nettention.Proud
{
	public class NetConnectionParam
	{
		public string serverIP = "127.0.0.1";
		public ushort serverPort;
	}

	public class NetClient : NetCore, IDisposable
	{
		public delegate void JoinServerCompleteDelegate(ErrorInfo info, ByteArray replyFromServer);
		public delegate void ErrorInfoDelegate(ErrorInfo errorInfo);
		public delegate void LeaveServerDelegate(ErrorInfo errorInfo);

		public JoinServerCompleteDelegate JoinServerCompleteHandler;
		public ErrorInfoDelegate ErrorHandler;
		public ErrorInfoDelegate WarningHandler;
		public ErrorInfoDelegate InformationHandler;
		public LeaveServerDelegate LeaveServerHandler;

		// Each link has its own queue, so nothing from a link dropped by Disconnect is delivered.
		Link m_link;
		ConcurrentQueue<Frame> m_events;
		HostID m_localHostID = HostID.HostID_None;

		public HostID LocalHostID { get { return m_localHostID; } }

		/// <summary>True once the server has given this client its HostID, until the link ends.</summary>
		public bool HasServerConnection()
		{
			return m_link != null && m_localHostID != HostID.HostID_None;
		}

		/// <summary>Starts connecting; FrameMove later raises JoinServerCompleteHandler with the result.</summary>
		public bool Connect(NetConnectionParam param)
		{
			if (m_link != null)
				return false;
			m_events = new ConcurrentQueue<Frame>();
			Link link = m_link = new Link(HostID.HostID_Server, m_events, null);
			Task.Run(() => link.ConnectAndRead(param.serverIP, param.serverPort));
			return true;
		}

		public void FrameMove()
		{
			Link link = m_link;
			Frame f;
			while (link != null && link == m_link && m_events.TryDequeue(out f))
			{
				switch (f.kind)
				{
					case KindJoin:
						m_localHostID = (HostID)BitConverter.ToInt32(f.payload, 0);
						if (JoinServerCompleteHandler != null)
							JoinServerCompleteHandler(new ErrorInfo(), new ByteArray());
						break;

					case KindConnectFailed:
						{
							m_link = null;
							ErrorInfo info = new ErrorInfo();
							info.errorType = ErrorType.ErrorType_TCPConnectFailure;
							info.comment = System.Text.Encoding.UTF8.GetString(f.payload);
							if (JoinServerCompleteHandler != null)
								JoinServerCompleteHandler(info, new ByteArray());
						}
						break;

					case KindLeave:
						{
							m_link = null;
							m_localHostID = HostID.HostID_None;
							ErrorInfo info = new ErrorInfo();
							info.errorType = ErrorType.ErrorType_DisconnectFromRemote;
							info.remote = HostID.HostID_Server;
							if (LeaveServerHandler != null)
								LeaveServerHandler(info);
						}
						break;

					default:
						Dispatch(HostID.HostID_Server, f.kind, f.payload);
						break;
				}
			}
		}

		internal override bool Send(HostID[] remotes, byte kind, ByteArray data)
		{
			return HasServerConnection() && m_link.Send(kind, data);
		}

		/// <summary>Drops the link at once; no LeaveServerHandler is raised for it.</summary>
		public void Disconnect()
		{
			if (m_link != null)
			{
				m_link.Close();
				m_link = null;
			}
			m_localHostID = HostID.HostID_None;
		}

		public void Dispose()
		{
			Disconnect();
		}
	}
}
