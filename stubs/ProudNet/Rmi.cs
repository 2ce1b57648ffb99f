// Replacement for ProudNet's RMI layer (Nettention.Proud RmiProxy, RmiStub, RmiContext, ids, error info): what the generated proxies and stubs call.
using System;
using System.Diagnostics;

namespace Nettention.Proud
{
	public enum HostID
	{
		HostID_None = 0,
		HostID_Server = 1,
	}

	public enum RmiID { }

	public enum EncryptMode
	{
		EM_None,
		EM_Fast,
	}

	public enum CompressMode
	{
		CM_None,
		CM_Fast,
	}

	public enum ErrorType
	{
		ErrorType_Ok,
		ErrorType_Unexpected,
		ErrorType_DisconnectFromRemote,
		ErrorType_ExceptionFromUserFunction,
		ErrorType_TCPConnectFailure,
	}

	public class ErrorInfo
	{
		public ErrorType errorType = ErrorType.ErrorType_Ok;
		public ErrorType detailType = ErrorType.ErrorType_Ok;
		public string comment = "";
		public HostID remote = HostID.HostID_None;

		public override string ToString()
		{
			return string.Format("{0} ({1}) remote {2}: {3}", errorType, detailType, remote, comment);
		}
	}

	public class RmiContext
	{
		public static RmiContext SecureReliableSend = new RmiContext();

		public HostID sentFrom = HostID.HostID_None;
		public bool relayed;
		public object hostTag;
		public EncryptMode encryptMode = EncryptMode.EM_None;
		public CompressMode compressMode = CompressMode.CM_None;
	}

	public class ReceivedMessage
	{
		public HostID RemoteHostID;
		public bool IsRelayed;
		public EncryptMode EncryptMode;
		public CompressMode CompressMode;
		/// <summary>The RMI as it came: its RmiID, then the arguments.</summary>
		public Message ReadOnlyMessage;
	}

	public class BeforeRmiSummary
	{
		public RmiID rmiID;
		public string rmiName;
		public HostID hostID;
		public object hostTag;
	}

	public class AfterRmiSummary
	{
		public RmiID rmiID;
		public string rmiName;
		public HostID hostID;
		public object hostTag;
		public long elapsedTime;
	}

	public static class PreciseCurrentTime
	{
		static readonly Stopwatch s_watch = Stopwatch.StartNew();

		public static long GetTimeMs() { return s_watch.ElapsedMilliseconds; }
	}

	public class RmiProxy
	{
		/// <summary>The NetClient or NetServer this proxy is attached to.</summary>
		public NetCore core;
		public bool enableNotifySendByProxy = true;

		public virtual RmiID[] GetRmiIDList() { return new RmiID[0]; }

		/// <summary>msg already holds the RmiID followed by the arguments; it goes out as it is.</summary>
		public virtual bool RmiSend(HostID[] remotes, RmiContext rmiContext, Message msg, string rmiName, RmiID rmiID)
		{
			if (core == null)
				return false;
			return core.Send(remotes, NetCore.KindRmi, msg.Data);
		}
	}

	public class RmiStub
	{
		public delegate void BeforeRmiInvocationDelegate(BeforeRmiSummary summary);
		public delegate void AfterRmiInvocationDelegate(AfterRmiSummary summary);

		/// <summary>The NetClient or NetServer this stub is attached to.</summary>
		public NetCore core;
		public bool enableStubProfiling;
		public bool enableNotifyCallFromStub;
		public BeforeRmiInvocationDelegate BeforeRmiInvocation = delegate { };
		public AfterRmiInvocationDelegate AfterRmiInvocation = delegate { };

		public virtual RmiID[] GetRmiIDList { get { return new RmiID[0]; } }

		/// <summary>
		/// Generated stubs override this: read the RmiID from pa.ReadOnlyMessage and run its handler.
		/// False means the RMI is not one of theirs.
		/// </summary>
		public virtual bool ProcessReceivedMessage(ReceivedMessage pa, object hostTag)
		{
			return false;
		}

		public virtual void NotifyCallFromStub(RmiID rmiID, string rmiName, string paramText)
		{
		}
	}
}
