/*
 * Decodes fifteen incoming remote calls, numbered 3038 through 3052, on a ProudNet RmiStub and
 * passes each to the overridable method of the same name. Every private handler follows the same
 * fixed order: it builds an RmiContext from the received packet, reads the arguments off the
 * message in wire order, calls PostCheckReadMessage, and optionally reports the call text through
 * NotifyCallFromStub. It then optionally reports BeforeRmiInvocation, times and invokes the user
 * method, and optionally reports AfterRmiInvocation with the elapsed milliseconds. The handlers
 * share only the enableNotifyCallFromStub and enableStubProfiling flags and base.core, and a false
 * return from the user method leads to ShowNotImplementedRmiWarning.
 */
namespace BowlingKingC2GS
{
	/// <summary>
	/// 이 클래스는 프로그램이 자동으로 생성합니다. 먼저 genny를 설치하십시오. 설치했음에도 불구하고 동작하지 않는다면 다음을 확인하십시오: https://github.com/Nettention/ProudNet/wiki/genny-build-trouble
	/// </summary>
	public partial class Stub : Nettention.Proud.RmiStub
	{
		/// <summary>
		/// Handles call 3038 by reading two ints, selIndex then prevIndex, and passing them to
		/// ChangeInGameEquipBallReq. Both values are int, so if the two Read calls were swapped, or
		/// the sender wrote them in the other order, the values would arrive exchanged with no
		/// error.
		/// </summary>
		private void ProcessReceivedMessage_ChangeInGameEquipBallReq(Nettention.Proud.Message 		__msg,	Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
		{
			// The context gives the user method the packet's sender host ID, whether it was
			// relayed, its encryption and compression modes, and the caller's hostTag, so a
			// handler can check how the call reached it and not only the remote ID.
			Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			int selIndex;
			// Each Read consumes the next value from the message's current position, so the order
			// of these reads is the wire format.
			Nettention.Proud.Marshaler.Read(__msg, out selIndex );
			int prevIndex;
			Nettention.Proud.Marshaler.Read(__msg, out prevIndex );
			// Runs after the last argument has been read and before any callback, so the core sees
			// the message once every argument has been consumed; the name passed here is empty.
			base.core.PostCheckReadMessage(__msg, "");

			// enable_notify_call_from_stub가 켜진 경우 이 함수를 호출한다. 
			if(enableNotifyCallFromStub)
			{
				string strTempP;
				// The report text is every argument followed by a comma; for example, selIndex 3
				// and prevIndex 1 give "3,1,", with a trailing comma after the last value.
				strTempP = "";
				strTempP += selIndex.ToString() + ",";
				strTempP += prevIndex.ToString() + ",";

				// The numeric RMI ID 3038 is cast to RmiID here and must match the ID used in both
				// profiling summaries below; the call name is passed empty.
				NotifyCallFromStub((Nettention.Proud.RmiID)3038, "", strTempP);
			}

			// The summary object is created even when profiling is off; it is filled and handed to
			// BeforeRmiInvocation only when the flag is set.
			Nettention.Proud.BeforeRmiSummary rmiSummary = new Nettention.Proud.BeforeRmiSummary();
			if(enableStubProfiling)
			{

				rmiSummary.rmiID = (Nettention.Proud.RmiID)3038;
				rmiSummary.rmiName = "";
				rmiSummary.hostID = remote;
				rmiSummary.hostTag = hostTag;
				BeforeRmiInvocation(rmiSummary);
			}


			// The start time is taken whether or not profiling is on. It is taken after the notify
			// and before-profiling callbacks, so their cost is not part of the measured time.
			long beginTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
			// The user method returns true when it handled the call. A false return does not retry
			// or re-dispatch the message; it only triggers the not-implemented warning below.
			bool __ret = ChangeInGameEquipBallReq(	remote, rmiContext,	 selIndex, prevIndex );
			if (!__ret)
			{
				base.core.ShowNotImplementedRmiWarning("");
			}

			// The profiling flag is read a second time here, so BeforeRmiInvocation and
			// AfterRmiInvocation come in pairs only if the flag stays unchanged while the user
			// method runs.
			if(enableStubProfiling)
			{
				Nettention.Proud.AfterRmiSummary afterRmiSumm = new Nettention.Proud.AfterRmiSummary();
				afterRmiSumm.rmiID = (Nettention.Proud.RmiID)3038;
				afterRmiSumm.rmiName = "";
				afterRmiSumm.hostID = remote;
				afterRmiSumm.hostTag = hostTag;
				// The elapsed time is taken after the user method and after any not-implemented
				// warning, in whole milliseconds; a start of 1000 and an end of 1012 give 12.
				afterRmiSumm.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - beginTime;
				AfterRmiInvocation(afterRmiSumm);
			}
		}
		/// <summary>
		/// Handles call 3039, whose message carries one int, bonusPercentage, passed unchanged to
		/// NotifyADReward. This handler applies no range check, so negative or very large values
		/// reach the user method as sent.
		/// </summary>
		private void ProcessReceivedMessage_NotifyADReward(Nettention.Proud.Message 		__msg,	Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
		{
			Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			int bonusPercentage;
			Nettention.Proud.Marshaler.Read(__msg, out bonusPercentage );
			base.core.PostCheckReadMessage(__msg, "");

			// enable_notify_call_from_stub가 켜진 경우 이 함수를 호출한다. 
			if(enableNotifyCallFromStub)
			{
				string strTempP;
				strTempP = "";
				// A bonusPercentage of 50 gives the report text "50,".
				strTempP += bonusPercentage.ToString() + ",";

				// The ID 3039 here has to agree with the two profiling summaries in this handler.
				NotifyCallFromStub((Nettention.Proud.RmiID)3039, "", strTempP);
			}

			Nettention.Proud.BeforeRmiSummary rmiSummary = new Nettention.Proud.BeforeRmiSummary();
			if(enableStubProfiling)
			{

				rmiSummary.rmiID = (Nettention.Proud.RmiID)3039;
				rmiSummary.rmiName = "";
				rmiSummary.hostID = remote;
				rmiSummary.hostTag = hostTag;
				BeforeRmiInvocation(rmiSummary);
			}


			long beginTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
			bool __ret = NotifyADReward(	remote, rmiContext,	 bonusPercentage );
			if (!__ret)
			{
				base.core.ShowNotImplementedRmiWarning("");
			}

			if(enableStubProfiling)
			{
				Nettention.Proud.AfterRmiSummary afterRmiSumm = new Nettention.Proud.AfterRmiSummary();
				afterRmiSumm.rmiID = (Nettention.Proud.RmiID)3039;
				afterRmiSumm.rmiName = "";
				afterRmiSumm.hostID = remote;
				afterRmiSumm.hostTag = hostTag;
				afterRmiSumm.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - beginTime;
				AfterRmiInvocation(afterRmiSumm);
			}
		}
		/// <summary>
		/// Handles call 3040 with three arguments read in the order kind, grade, loadCount. The
		/// first is read with the project's CMyMarshaler and the two ints with ProudNet's
		/// Marshaler, so one message mixes both marshalers, and the sender must write the values in
		/// the same order and with matching encodings.
		/// </summary>
		private void ProcessReceivedMessage_RequestRankingList(Nettention.Proud.Message 		__msg,	Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
		{
			Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			BKNetworkFrameworkCS.RankingType kind;
			// RankingType is read with CMyMarshaler, not the library Marshaler, so its wire
			// encoding is whatever that overload writes and reads.
			BKNetworkFrameworkCS.CMyMarshaler.Read(__msg, out kind );
			int grade;
			Nettention.Proud.Marshaler.Read(__msg, out grade );
			int loadCount;
			Nettention.Proud.Marshaler.Read(__msg, out loadCount );
			base.core.PostCheckReadMessage(__msg, "");

			// enable_notify_call_from_stub가 켜진 경우 이 함수를 호출한다. 
			if(enableNotifyCallFromStub)
			{
				string strTempP;
				strTempP = "";
				// The report text for kind uses whatever RankingType's ToString returns, followed
				// by grade and loadCount, each with a trailing comma.
				strTempP += kind.ToString() + ",";
				strTempP += grade.ToString() + ",";
				strTempP += loadCount.ToString() + ",";

				NotifyCallFromStub((Nettention.Proud.RmiID)3040, "", strTempP);
			}

			Nettention.Proud.BeforeRmiSummary rmiSummary = new Nettention.Proud.BeforeRmiSummary();
			if(enableStubProfiling)
			{

				rmiSummary.rmiID = (Nettention.Proud.RmiID)3040;
				rmiSummary.rmiName = "";
				rmiSummary.hostID = remote;
				rmiSummary.hostTag = hostTag;
				BeforeRmiInvocation(rmiSummary);
			}


			long beginTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
			// All three decoded values go to RequestRankingList together with the sending host and
			// the context.
			bool __ret = RequestRankingList(	remote, rmiContext,	 kind, grade, loadCount );
			if (!__ret)
			{
				base.core.ShowNotImplementedRmiWarning("");
			}

			if(enableStubProfiling)
			{
				Nettention.Proud.AfterRmiSummary afterRmiSumm = new Nettention.Proud.AfterRmiSummary();
				afterRmiSumm.rmiID = (Nettention.Proud.RmiID)3040;
				afterRmiSumm.rmiName = "";
				afterRmiSumm.hostID = remote;
				afterRmiSumm.hostTag = hostTag;
				afterRmiSumm.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - beginTime;
				AfterRmiInvocation(afterRmiSumm);
			}
		}
		/// <summary>
		/// Handles call 3041, whose message carries one byte, result, passed to
		/// NotifyTwitterFeedMsg as a byte, so it can hold only 0 through 255.
		/// </summary>
		private void ProcessReceivedMessage_NotifyTwitterFeedMsg(Nettention.Proud.Message 		__msg,	Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
		{
			Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			byte result;
			Nettention.Proud.Marshaler.Read(__msg, out result );
			base.core.PostCheckReadMessage(__msg, "");

			// enable_notify_call_from_stub가 켜진 경우 이 함수를 호출한다. 
			if(enableNotifyCallFromStub)
			{
				string strTempP;
				strTempP = "";
				// A byte result of 1 is reported as "1,".
				strTempP += result.ToString() + ",";

				NotifyCallFromStub((Nettention.Proud.RmiID)3041, "", strTempP);
			}

			Nettention.Proud.BeforeRmiSummary rmiSummary = new Nettention.Proud.BeforeRmiSummary();
			if(enableStubProfiling)
			{

				rmiSummary.rmiID = (Nettention.Proud.RmiID)3041;
				rmiSummary.rmiName = "";
				rmiSummary.hostID = remote;
				rmiSummary.hostTag = hostTag;
				BeforeRmiInvocation(rmiSummary);
			}


			long beginTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
			bool __ret = NotifyTwitterFeedMsg(	remote, rmiContext,	 result );
			if (!__ret)
			{
				base.core.ShowNotImplementedRmiWarning("");
			}

			if(enableStubProfiling)
			{
				Nettention.Proud.AfterRmiSummary afterRmiSumm = new Nettention.Proud.AfterRmiSummary();
				afterRmiSumm.rmiID = (Nettention.Proud.RmiID)3041;
				afterRmiSumm.rmiName = "";
				afterRmiSumm.hostID = remote;
				afterRmiSumm.hostTag = hostTag;
				afterRmiSumm.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - beginTime;
				AfterRmiInvocation(afterRmiSumm);
			}
		}
		/// <summary>
		/// Handles call 3042, which carries no arguments, so PostCheckReadMessage follows directly
		/// after the context is built and nothing is read from the message body.
		/// </summary>
		private void ProcessReceivedMessage_RequestRankingReward(Nettention.Proud.Message 		__msg,	Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
		{
			Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			base.core.PostCheckReadMessage(__msg, "");

			// enable_notify_call_from_stub가 켜진 경우 이 함수를 호출한다. 
			if(enableNotifyCallFromStub)
			{
				string strTempP;
				// With no arguments the report text stays the empty string.
				strTempP = "";

				NotifyCallFromStub((Nettention.Proud.RmiID)3042, "", strTempP);
			}

			Nettention.Proud.BeforeRmiSummary rmiSummary = new Nettention.Proud.BeforeRmiSummary();
			if(enableStubProfiling)
			{

				rmiSummary.rmiID = (Nettention.Proud.RmiID)3042;
				rmiSummary.rmiName = "";
				rmiSummary.hostID = remote;
				rmiSummary.hostTag = hostTag;
				BeforeRmiInvocation(rmiSummary);
			}


			long beginTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
			// RequestRankingReward gets only the sending host and the context.
			bool __ret = RequestRankingReward(	remote, rmiContext );
			if (!__ret)
			{
				base.core.ShowNotImplementedRmiWarning("");
			}

			if(enableStubProfiling)
			{
				Nettention.Proud.AfterRmiSummary afterRmiSumm = new Nettention.Proud.AfterRmiSummary();
				afterRmiSumm.rmiID = (Nettention.Proud.RmiID)3042;
				afterRmiSumm.rmiName = "";
				afterRmiSumm.hostID = remote;
				afterRmiSumm.hostTag = hostTag;
				afterRmiSumm.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - beginTime;
				AfterRmiInvocation(afterRmiSumm);
			}
		}
		/// <summary>
		/// Handles call 3043 with an int frame, a 16-bit short cluster and a CNewBowlingVector,
		/// read in that order. The vector uses CMyMarshaler while the two numbers use ProudNet's
		/// Marshaler.
		/// </summary>
		private void ProcessReceivedMessage_NewSendBallPath(Nettention.Proud.Message 		__msg,	Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
		{
			Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			int frame;
			Nettention.Proud.Marshaler.Read(__msg, out frame );
			short cluster;
			// cluster is a short, so the sender must write a 16-bit value here; writing an int
			// would shift every later read in the message.
			Nettention.Proud.Marshaler.Read(__msg, out cluster );
			BKNetworkFrameworkCS.CNewBowlingVector vec;
			BKNetworkFrameworkCS.CMyMarshaler.Read(__msg, out vec );
			base.core.PostCheckReadMessage(__msg, "");

			// enable_notify_call_from_stub가 켜진 경우 이 함수를 호출한다. 
			if(enableNotifyCallFromStub)
			{
				string strTempP;
				strTempP = "";
				strTempP += frame.ToString() + ",";
				strTempP += cluster.ToString() + ",";
				// The text for vec is whatever CNewBowlingVector's ToString returns.
				strTempP += vec.ToString() + ",";

				NotifyCallFromStub((Nettention.Proud.RmiID)3043, "", strTempP);
			}

			Nettention.Proud.BeforeRmiSummary rmiSummary = new Nettention.Proud.BeforeRmiSummary();
			if(enableStubProfiling)
			{

				rmiSummary.rmiID = (Nettention.Proud.RmiID)3043;
				rmiSummary.rmiName = "";
				rmiSummary.hostID = remote;
				rmiSummary.hostTag = hostTag;
				BeforeRmiInvocation(rmiSummary);
			}


			long beginTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
			// NewSendBallPath receives frame, cluster and vec in the same order they were read.
			bool __ret = NewSendBallPath(	remote, rmiContext,	 frame, cluster, vec );
			if (!__ret)
			{
				base.core.ShowNotImplementedRmiWarning("");
			}

			if(enableStubProfiling)
			{
				Nettention.Proud.AfterRmiSummary afterRmiSumm = new Nettention.Proud.AfterRmiSummary();
				afterRmiSumm.rmiID = (Nettention.Proud.RmiID)3043;
				afterRmiSumm.rmiName = "";
				afterRmiSumm.hostID = remote;
				afterRmiSumm.hostTag = hostTag;
				afterRmiSumm.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - beginTime;
				AfterRmiInvocation(afterRmiSumm);
			}
		}
		/// <summary>
		/// Handles call 3044 with an int frame, a short index and a list of CBowlingVector. The
		/// list is read with CMyMarshaler, which decides how its length and elements appear on the
		/// wire.
		/// </summary>
		private void ProcessReceivedMessage_NewSendPinPath(Nettention.Proud.Message 		__msg,	Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
		{
			Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			int frame;
			Nettention.Proud.Marshaler.Read(__msg, out frame );
			short index;
			Nettention.Proud.Marshaler.Read(__msg, out index );
			System.Collections.Generic. List<BKNetworkFrameworkCS.CBowlingVector> vec;
			BKNetworkFrameworkCS.CMyMarshaler.Read(__msg, out vec );
			base.core.PostCheckReadMessage(__msg, "");

			// enable_notify_call_from_stub가 켜진 경우 이 함수를 호출한다. 
			if(enableNotifyCallFromStub)
			{
				string strTempP;
				strTempP = "";
				strTempP += frame.ToString() + ",";
				strTempP += index.ToString() + ",";
				// List<T> does not override ToString, so this part of the report text is the
				// list's type name and not its elements or count.
				strTempP += vec.ToString() + ",";

				NotifyCallFromStub((Nettention.Proud.RmiID)3044, "", strTempP);
			}

			Nettention.Proud.BeforeRmiSummary rmiSummary = new Nettention.Proud.BeforeRmiSummary();
			if(enableStubProfiling)
			{

				rmiSummary.rmiID = (Nettention.Proud.RmiID)3044;
				rmiSummary.rmiName = "";
				rmiSummary.hostID = remote;
				rmiSummary.hostTag = hostTag;
				BeforeRmiInvocation(rmiSummary);
			}


			long beginTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
			// NewSendPinPath receives the decoded list as one object; this handler does not copy
			// or check it.
			bool __ret = NewSendPinPath(	remote, rmiContext,	 frame, index, vec );
			if (!__ret)
			{
				base.core.ShowNotImplementedRmiWarning("");
			}

			if(enableStubProfiling)
			{
				Nettention.Proud.AfterRmiSummary afterRmiSumm = new Nettention.Proud.AfterRmiSummary();
				afterRmiSumm.rmiID = (Nettention.Proud.RmiID)3044;
				afterRmiSumm.rmiName = "";
				afterRmiSumm.hostID = remote;
				afterRmiSumm.hostTag = hostTag;
				afterRmiSumm.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - beginTime;
				AfterRmiInvocation(afterRmiSumm);
			}
		}
		/// <summary>
		/// Handles call 3045 with two ints, finalFrame then randomValue, passed unchanged to
		/// ReqeuestRouletteStart. randomValue is taken as sent and nothing new is generated here.
		/// </summary>
		private void ProcessReceivedMessage_ReqeuestRouletteStart(Nettention.Proud.Message 		__msg,	Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
		{
			Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			int finalFrame;
			Nettention.Proud.Marshaler.Read(__msg, out finalFrame );
			int randomValue;
			Nettention.Proud.Marshaler.Read(__msg, out randomValue );
			base.core.PostCheckReadMessage(__msg, "");

			// enable_notify_call_from_stub가 켜진 경우 이 함수를 호출한다. 
			if(enableNotifyCallFromStub)
			{
				string strTempP;
				strTempP = "";
				strTempP += finalFrame.ToString() + ",";
				// For example, finalFrame 10 and randomValue 42 give the report text "10,42,".
				strTempP += randomValue.ToString() + ",";

				NotifyCallFromStub((Nettention.Proud.RmiID)3045, "", strTempP);
			}

			Nettention.Proud.BeforeRmiSummary rmiSummary = new Nettention.Proud.BeforeRmiSummary();
			if(enableStubProfiling)
			{

				rmiSummary.rmiID = (Nettention.Proud.RmiID)3045;
				rmiSummary.rmiName = "";
				rmiSummary.hostID = remote;
				rmiSummary.hostTag = hostTag;
				BeforeRmiInvocation(rmiSummary);
			}


			long beginTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
			bool __ret = ReqeuestRouletteStart(	remote, rmiContext,	 finalFrame, randomValue );
			if (!__ret)
			{
				base.core.ShowNotImplementedRmiWarning("");
			}

			if(enableStubProfiling)
			{
				Nettention.Proud.AfterRmiSummary afterRmiSumm = new Nettention.Proud.AfterRmiSummary();
				afterRmiSumm.rmiID = (Nettention.Proud.RmiID)3045;
				afterRmiSumm.rmiName = "";
				afterRmiSumm.hostID = remote;
				afterRmiSumm.hostTag = hostTag;
				afterRmiSumm.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - beginTime;
				AfterRmiInvocation(afterRmiSumm);
			}
		}
		/// <summary>
		/// Handles call 3046 with an int coin followed by a byte bSuccess. The byte is not
		/// converted to bool, so the user method sees the raw value, and any nonzero value other
		/// than 1 reaches it as is.
		/// </summary>
		private void ProcessReceivedMessage_BuyInGameEquipBallReq(Nettention.Proud.Message 		__msg,	Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
		{
			Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			int coin;
			Nettention.Proud.Marshaler.Read(__msg, out coin );
			byte bSuccess;
			Nettention.Proud.Marshaler.Read(__msg, out bSuccess );
			base.core.PostCheckReadMessage(__msg, "");

			// enable_notify_call_from_stub가 켜진 경우 이 함수를 호출한다. 
			if(enableNotifyCallFromStub)
			{
				string strTempP;
				strTempP = "";
				strTempP += coin.ToString() + ",";
				// A coin of 500 with bSuccess 1 gives the report text "500,1,".
				strTempP += bSuccess.ToString() + ",";

				NotifyCallFromStub((Nettention.Proud.RmiID)3046, "", strTempP);
			}

			Nettention.Proud.BeforeRmiSummary rmiSummary = new Nettention.Proud.BeforeRmiSummary();
			if(enableStubProfiling)
			{

				rmiSummary.rmiID = (Nettention.Proud.RmiID)3046;
				rmiSummary.rmiName = "";
				rmiSummary.hostID = remote;
				rmiSummary.hostTag = hostTag;
				BeforeRmiInvocation(rmiSummary);
			}


			long beginTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
			// BuyInGameEquipBallReq receives coin and bSuccess in read order.
			bool __ret = BuyInGameEquipBallReq(	remote, rmiContext,	 coin, bSuccess );
			if (!__ret)
			{
				base.core.ShowNotImplementedRmiWarning("");
			}

			if(enableStubProfiling)
			{
				Nettention.Proud.AfterRmiSummary afterRmiSumm = new Nettention.Proud.AfterRmiSummary();
				afterRmiSumm.rmiID = (Nettention.Proud.RmiID)3046;
				afterRmiSumm.rmiName = "";
				afterRmiSumm.hostID = remote;
				afterRmiSumm.hostTag = hostTag;
				afterRmiSumm.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - beginTime;
				AfterRmiInvocation(afterRmiSumm);
			}
		}
		/// <summary>
		/// Handles call 3047, whose message carries one int, attendCount, passed to
		/// NotifyPickupQuestionBox without any check.
		/// </summary>
		private void ProcessReceivedMessage_NotifyPickupQuestionBox(Nettention.Proud.Message 		__msg,	Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
		{
			Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			int attendCount;
			Nettention.Proud.Marshaler.Read(__msg, out attendCount );
			base.core.PostCheckReadMessage(__msg, "");

			// enable_notify_call_from_stub가 켜진 경우 이 함수를 호출한다. 
			if(enableNotifyCallFromStub)
			{
				string strTempP;
				strTempP = "";
				strTempP += attendCount.ToString() + ",";

				// The ID 3047 must match the two profiling summaries in this handler.
				NotifyCallFromStub((Nettention.Proud.RmiID)3047, "", strTempP);
			}

			Nettention.Proud.BeforeRmiSummary rmiSummary = new Nettention.Proud.BeforeRmiSummary();
			if(enableStubProfiling)
			{

				rmiSummary.rmiID = (Nettention.Proud.RmiID)3047;
				rmiSummary.rmiName = "";
				rmiSummary.hostID = remote;
				rmiSummary.hostTag = hostTag;
				BeforeRmiInvocation(rmiSummary);
			}


			long beginTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
			bool __ret = NotifyPickupQuestionBox(	remote, rmiContext,	 attendCount );
			if (!__ret)
			{
				base.core.ShowNotImplementedRmiWarning("");
			}

			if(enableStubProfiling)
			{
				Nettention.Proud.AfterRmiSummary afterRmiSumm = new Nettention.Proud.AfterRmiSummary();
				afterRmiSumm.rmiID = (Nettention.Proud.RmiID)3047;
				afterRmiSumm.rmiName = "";
				afterRmiSumm.hostID = remote;
				afterRmiSumm.hostTag = hostTag;
				afterRmiSumm.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - beginTime;
				AfterRmiInvocation(afterRmiSumm);
			}
		}
		/// <summary>
		/// Handles call 3048, which has no arguments; as with 3042, only the context and remote
		/// host reach StartRound, and the report text is empty.
		/// </summary>
		private void ProcessReceivedMessage_StartRound(Nettention.Proud.Message 		__msg,	Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
		{
			Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			base.core.PostCheckReadMessage(__msg, "");

			// enable_notify_call_from_stub가 켜진 경우 이 함수를 호출한다. 
			if(enableNotifyCallFromStub)
			{
				string strTempP;
				strTempP = "";

				NotifyCallFromStub((Nettention.Proud.RmiID)3048, "", strTempP);
			}

			Nettention.Proud.BeforeRmiSummary rmiSummary = new Nettention.Proud.BeforeRmiSummary();
			if(enableStubProfiling)
			{

				rmiSummary.rmiID = (Nettention.Proud.RmiID)3048;
				rmiSummary.rmiName = "";
				rmiSummary.hostID = remote;
				rmiSummary.hostTag = hostTag;
				BeforeRmiInvocation(rmiSummary);
			}


			long beginTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
			// StartRound is timed like every other handler, even though no arguments were decoded.
			bool __ret = StartRound(	remote, rmiContext );
			if (!__ret)
			{
				base.core.ShowNotImplementedRmiWarning("");
			}

			if(enableStubProfiling)
			{
				Nettention.Proud.AfterRmiSummary afterRmiSumm = new Nettention.Proud.AfterRmiSummary();
				afterRmiSumm.rmiID = (Nettention.Proud.RmiID)3048;
				afterRmiSumm.rmiName = "";
				afterRmiSumm.hostID = remote;
				afterRmiSumm.hostTag = hostTag;
				afterRmiSumm.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - beginTime;
				AfterRmiInvocation(afterRmiSumm);
			}
		}
		/// <summary>
		/// Handles call 3049 with one string, nickName, read with ProudNet's Marshaler and passed
		/// to ReqeuestSearchPlayer.
		/// </summary>
		private void ProcessReceivedMessage_ReqeuestSearchPlayer(Nettention.Proud.Message 		__msg,	Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
		{
			Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			string nickName;
			Nettention.Proud.Marshaler.Read(__msg, out nickName );
			base.core.PostCheckReadMessage(__msg, "");

			// enable_notify_call_from_stub가 켜진 경우 이 함수를 호출한다. 
			if(enableNotifyCallFromStub)
			{
				string strTempP;
				strTempP = "";
				// A nickname containing a comma makes the report text ambiguous: "a,b" is reported
				// as "a,b," and cannot be told apart from two arguments.
				strTempP += nickName.ToString() + ",";

				NotifyCallFromStub((Nettention.Proud.RmiID)3049, "", strTempP);
			}

			Nettention.Proud.BeforeRmiSummary rmiSummary = new Nettention.Proud.BeforeRmiSummary();
			if(enableStubProfiling)
			{

				rmiSummary.rmiID = (Nettention.Proud.RmiID)3049;
				rmiSummary.rmiName = "";
				rmiSummary.hostID = remote;
				rmiSummary.hostTag = hostTag;
				BeforeRmiInvocation(rmiSummary);
			}


			long beginTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
			bool __ret = ReqeuestSearchPlayer(	remote, rmiContext,	 nickName );
			if (!__ret)
			{
				base.core.ShowNotImplementedRmiWarning("");
			}

			if(enableStubProfiling)
			{
				Nettention.Proud.AfterRmiSummary afterRmiSumm = new Nettention.Proud.AfterRmiSummary();
				afterRmiSumm.rmiID = (Nettention.Proud.RmiID)3049;
				afterRmiSumm.rmiName = "";
				afterRmiSumm.hostID = remote;
				afterRmiSumm.hostTag = hostTag;
				afterRmiSumm.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - beginTime;
				AfterRmiInvocation(afterRmiSumm);
			}
		}
		/// <summary>
		/// Handles call 3050 with a list of ints, pingList, read with CMyMarshaler and handed to
		/// UserPingReq as one object.
		/// </summary>
		private void ProcessReceivedMessage_UserPingReq(Nettention.Proud.Message 		__msg,	Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
		{
			Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			System.Collections.Generic. List<int> pingList;
			BKNetworkFrameworkCS.CMyMarshaler.Read(__msg, out pingList );
			base.core.PostCheckReadMessage(__msg, "");

			// enable_notify_call_from_stub가 켜진 경우 이 함수를 호출한다. 
			if(enableNotifyCallFromStub)
			{
				string strTempP;
				strTempP = "";
				// As with the pin path list, List<int>.ToString gives the type name, so the report
				// text does not show the ping values.
				strTempP += pingList.ToString() + ",";

				NotifyCallFromStub((Nettention.Proud.RmiID)3050, "", strTempP);
			}

			Nettention.Proud.BeforeRmiSummary rmiSummary = new Nettention.Proud.BeforeRmiSummary();
			if(enableStubProfiling)
			{

				rmiSummary.rmiID = (Nettention.Proud.RmiID)3050;
				rmiSummary.rmiName = "";
				rmiSummary.hostID = remote;
				rmiSummary.hostTag = hostTag;
				BeforeRmiInvocation(rmiSummary);
			}


			long beginTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
			bool __ret = UserPingReq(	remote, rmiContext,	 pingList );
			if (!__ret)
			{
				base.core.ShowNotImplementedRmiWarning("");
			}

			if(enableStubProfiling)
			{
				Nettention.Proud.AfterRmiSummary afterRmiSumm = new Nettention.Proud.AfterRmiSummary();
				afterRmiSumm.rmiID = (Nettention.Proud.RmiID)3050;
				afterRmiSumm.rmiName = "";
				afterRmiSumm.hostID = remote;
				afterRmiSumm.hostTag = hostTag;
				afterRmiSumm.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - beginTime;
				AfterRmiInvocation(afterRmiSumm);
			}
		}
		/// <summary>
		/// Handles call 3051, which has no arguments; RollBackFrameReq gets only the remote host
		/// and the context.
		/// </summary>
		private void ProcessReceivedMessage_RollBackFrameReq(Nettention.Proud.Message 		__msg,	Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
		{
			Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			base.core.PostCheckReadMessage(__msg, "");

			// enable_notify_call_from_stub가 켜진 경우 이 함수를 호출한다. 
			if(enableNotifyCallFromStub)
			{
				string strTempP;
				strTempP = "";

				NotifyCallFromStub((Nettention.Proud.RmiID)3051, "", strTempP);
			}

			Nettention.Proud.BeforeRmiSummary rmiSummary = new Nettention.Proud.BeforeRmiSummary();
			if(enableStubProfiling)
			{

				rmiSummary.rmiID = (Nettention.Proud.RmiID)3051;
				rmiSummary.rmiName = "";
				rmiSummary.hostID = remote;
				rmiSummary.hostTag = hostTag;
				BeforeRmiInvocation(rmiSummary);
			}


			long beginTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
			// The false-return rule is the same here: a false result only raises the
			// not-implemented warning.
			bool __ret = RollBackFrameReq(	remote, rmiContext );
			if (!__ret)
			{
				base.core.ShowNotImplementedRmiWarning("");
			}

			if(enableStubProfiling)
			{
				Nettention.Proud.AfterRmiSummary afterRmiSumm = new Nettention.Proud.AfterRmiSummary();
				afterRmiSumm.rmiID = (Nettention.Proud.RmiID)3051;
				afterRmiSumm.rmiName = "";
				afterRmiSumm.hostID = remote;
				afterRmiSumm.hostTag = hostTag;
				afterRmiSumm.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - beginTime;
				AfterRmiInvocation(afterRmiSumm);
			}
		}
		/// <summary>
		/// Handles call 3052 with the same two-int layout as 3038, selIndex then prevIndex, but
		/// dispatches to ChangeInGameEquipPinReq. A change to this handler's ID must update the
		/// notify call and both profiling summaries, the four places 3052 appears.
		/// </summary>
		private void ProcessReceivedMessage_ChangeInGameEquipPinReq(Nettention.Proud.Message 		__msg,	Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
		{
			Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			int selIndex;
			Nettention.Proud.Marshaler.Read(__msg, out selIndex );
			int prevIndex;
			Nettention.Proud.Marshaler.Read(__msg, out prevIndex );
			base.core.PostCheckReadMessage(__msg, "");

			// enable_notify_call_from_stub가 켜진 경우 이 함수를 호출한다. 
			if(enableNotifyCallFromStub)
			{
				string strTempP;
				strTempP = "";
				strTempP += selIndex.ToString() + ",";
				// For example, selIndex 2 and prevIndex 0 give the report text "2,0,".
				strTempP += prevIndex.ToString() + ",";

				NotifyCallFromStub((Nettention.Proud.RmiID)3052, "", strTempP);
			}

			Nettention.Proud.BeforeRmiSummary rmiSummary = new Nettention.Proud.BeforeRmiSummary();
			if(enableStubProfiling)
			{

				rmiSummary.rmiID = (Nettention.Proud.RmiID)3052;
				rmiSummary.rmiName = "";
				rmiSummary.hostID = remote;
				rmiSummary.hostTag = hostTag;
				BeforeRmiInvocation(rmiSummary);
			}


			long beginTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
			// The pin variant receives its arguments in the same order as the ball variant of call
			// 3038.
			bool __ret = ChangeInGameEquipPinReq(	remote, rmiContext,	 selIndex, prevIndex );
			if (!__ret)
			{
				base.core.ShowNotImplementedRmiWarning("");
			}

			if(enableStubProfiling)
			{
				Nettention.Proud.AfterRmiSummary afterRmiSumm = new Nettention.Proud.AfterRmiSummary();
				afterRmiSumm.rmiID = (Nettention.Proud.RmiID)3052;
				afterRmiSumm.rmiName = "";
				afterRmiSumm.hostID = remote;
				afterRmiSumm.hostTag = hostTag;
				// The elapsed time covers the user method and any warning, measured in
				// milliseconds from beginTime.
				afterRmiSumm.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - beginTime;
				AfterRmiInvocation(afterRmiSumm);
			}
		}
	}
}
