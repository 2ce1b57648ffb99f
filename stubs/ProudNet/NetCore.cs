// Replacement for ProudNet's transport core: the part NetClient and NetServer share (TCP links, framing, RMI dispatch to attached stubs).
using System;
using System.Buffers.Binary;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Net.Sockets;
using System.Threading.Tasks;

namespace Nettention.Proud
{
	public abstract class NetCore
	{
		// A frame on the wire: int32 payload length, one kind byte, the payload.
		internal const byte KindLeave = 0, KindJoin = 1, KindRmi = 2, KindUser = 3, KindConnectFailed = 255;

		public delegate void ExceptionDelegate(HostID remote, Exception e);
		public delegate void NoRmiProcessedDelegate(RmiID rmiID);
		public delegate void ReceiveUserMessageDelegate(HostID sender, RmiContext rmiContext, ByteArray payload);

		public ExceptionDelegate ExceptionHandler;
		public NoRmiProcessedDelegate NoRmiProcessedHandler;
		public ReceiveUserMessageDelegate ReceivedUserMessageHandler;

		List<RmiStub> m_stubs = new List<RmiStub>();

		public void AttachProxy(RmiProxy proxy)
		{
			if (proxy != null)
				proxy.core = this;
		}

		public void AttachStub(RmiStub stub)
		{
			if (stub != null)
			{
				stub.core = this;
				m_stubs.Add(stub);
			}
		}

		public bool SendUserMessage(HostID remote, RmiContext rmiContext, ByteArray payload)
		{
			// rmiContext goes unused here: every message takes the one TCP link as plain bytes,
			// while ProudNet applies the context's reliability, encryption and compression
			// settings.
			return Send(new HostID[] { remote }, KindUser, payload);
		}

		internal abstract bool Send(HostID[] remotes, byte kind, ByteArray data);

		public bool IsSimplePacketMode() { return false; }

		// Both are warnings only; this replacement does not report them.
		public void PostCheckReadMessage(Message msg, string rmiName) { }
		public void ShowNotImplementedRmiWarning(string rmiName) { }

		/// <summary>
		/// Runs on the thread that calls FrameMove. An RMI goes to each attached stub until one takes
		/// it; an exception from a handler goes to ExceptionHandler.
		/// </summary>
		internal void Dispatch(HostID sender, byte kind, byte[] payload)
		{
			ByteArray data = new ByteArray(payload);
			try
			{
				if (kind == KindUser)
				{
					RmiContext rmiContext = new RmiContext();
					rmiContext.sentFrom = sender;
					if (ReceivedUserMessageHandler != null)
						ReceivedUserMessageHandler(sender, rmiContext, data);
					return;
				}

				ReceivedMessage pa = new ReceivedMessage();
				pa.RemoteHostID = sender;
				pa.ReadOnlyMessage = new Message(data);
				foreach (RmiStub stub in m_stubs)
				{
					pa.ReadOnlyMessage.ReadOffset = 0;
					if (stub.ProcessReceivedMessage(pa, null))
						return;
				}

				pa.ReadOnlyMessage.ReadOffset = 0;
				pa.ReadOnlyMessage.Read(out RmiID rmiID);
				if (NoRmiProcessedHandler != null)
					NoRmiProcessedHandler(rmiID);
			}
			catch (Exception e)
			{
				if (ExceptionHandler == null)
					throw;
				ExceptionHandler(sender, e);
			}
		}
	}

	internal struct Frame
	{
		public Link link;
		public byte kind;
		public byte[] payload;
	}

	/// <summary>One TCP connection. A reader task puts each received frame in the owner's queue.</summary>
	internal class Link
	{
		public readonly HostID host;
		readonly ConcurrentQueue<Frame> m_events;
		readonly object m_sendLock = new object();
		TcpClient m_tcp;
		NetworkStream m_stream;
		volatile bool m_closed;

		public Link(HostID _host, ConcurrentQueue<Frame> events, TcpClient tcp)
		{
			host = _host;
			m_events = events;
			m_tcp = tcp;
			m_stream = tcp != null ? tcp.GetStream() : null;
		}

		void Enqueue(byte kind, byte[] payload)
		{
			m_events.Enqueue(new Frame { link = this, kind = kind, payload = payload });
		}

		public async Task ConnectAndRead(string ip, int port)
		{
			try
			{
				m_tcp = new TcpClient();
				m_tcp.NoDelay = true;
				await m_tcp.ConnectAsync(ip, port);
				m_stream = m_tcp.GetStream();
			}
			catch (Exception e)
			{
				Enqueue(NetCore.KindConnectFailed, System.Text.Encoding.UTF8.GetBytes(e.Message));
				return;
			}
			if (m_closed)
			{
				m_tcp.Dispose();
				return;
			}
			await ReadLoop();
		}

		public async Task ReadLoop()
		{
			byte[] head = new byte[5];
			try
			{
				while (true)
				{
					await m_stream.ReadExactlyAsync(head);
					byte[] payload = new byte[BinaryPrimitives.ReadInt32LittleEndian(head)];
					await m_stream.ReadExactlyAsync(payload);
					Enqueue(head[4], payload);
				}
			}
			catch (Exception)
			{
			}
			Close();
			Enqueue(NetCore.KindLeave, null);
		}

		public bool Send(byte kind, ByteArray data)
		{
			byte[] frame = new byte[5 + data.Count];
			BinaryPrimitives.WriteInt32LittleEndian(frame, data.Count);
			frame[4] = kind;
			Array.Copy(data.m_data, 0, frame, 5, data.Count);
			lock (m_sendLock)
			{
				if (m_closed || m_stream == null)
					return false;
				try
				{
					m_stream.Write(frame);
					return true;
				}
				catch (Exception)
				{
					return false;
				}
			}
		}

		public void Close()
		{
			lock (m_sendLock)
			{
				if (m_closed)
					return;
				m_closed = true;
			}
			try
			{
				if (m_tcp != null && m_tcp.Connected)
					m_tcp.Client.Shutdown(SocketShutdown.Both);
			}
			catch (Exception)
			{
			}
			if (m_tcp != null)
				m_tcp.Dispose();
		}
	}
}
