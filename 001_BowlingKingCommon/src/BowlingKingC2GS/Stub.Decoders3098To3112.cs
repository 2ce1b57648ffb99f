/*
 * Decodes incoming remote calls for a fixed set of RMI IDs and hands each one to a handler method
 * of the same name on this stub. Every private method follows the same steps in the same order. It
 * builds an RmiContext from the received-message record, reads the arguments from the message in
 * wire order, and lets the core check the message. It then optionally reports the call as text and
 * opens a profiling summary. Next it times the handler call, warns through the core when the
 * handler returns false, and closes the profiling summary. The shared state is the base class's
 * core and the two flags enableNotifyCallFromStub and enableStubProfiling, which each decoder
 * reads on every call.
 */
namespace BowlingKingC2GS
{
	public partial class Stub : Nettention.Proud.RmiStub
	{	
		/// <summary>
		/// Delegate type with the same shape as the handler calls made below: the remote host and
		/// call context come first, then the call's own arguments (here a string and an int), and a
		/// bool result that reports whether the call was handled.
		/// </summary>
		public delegate bool AcceptFriendBattleReqDelegate(
			Nettention.Proud.HostID remote,
			Nettention.Proud.RmiContext rmiContext , string strFriendUID, int nStageID);
		/// <summary>
		/// Its parameter types match the delegate above, but C# treats the two as distinct types,
		/// so an instance of one cannot be assigned to a variable of the other without wrapping it
		/// in a new delegate.
		/// </summary>
		public delegate bool AcceptInviteInGameFriendReqDelegate(
			Nettention.Proud.HostID remote,
			Nettention.Proud.RmiContext rmiContext , string strFriendUID, int nFriendPID);

		/// <summary>
		/// Decodes a RestoreReceiptReq call whose arguments arrive as an int, a byte and two
		/// strings, in that order, then passes them to the RestoreReceiptReq handler.
		/// </summary>
		private void ProcessReceivedMessage_RestoreReceiptReq(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa , object hostTag,Nettention.Proud.HostID remote)
		{
				// The context is filled from pa, so the handler sees the sender as pa.RemoteHostID
				// together with the relay, encryption and compression modes of this message; the
				// separate remote parameter is what the handler and the profiling summaries
				// receive as the host.
				Nettention.Proud.RmiContext __rmiContext = new Nettention.Proud.RmiContext();
				__rmiContext.sentFrom = pa.RemoteHostID;
				__rmiContext.relayed = pa.IsRelayed;
				__rmiContext.hostTag = hostTag;
				__rmiContext.encryptMode = pa.EncryptMode;
				__rmiContext.compressMode = pa.CompressMode;
			 
			// All reads take from the same message one after another, so the types and order here
			// must match what the sender wrote; reading a byte where an int was written would
			// shift every later field.
			int a0;
			Nettention.Proud.Marshaler.Read(__msg, out a0);
			byte a1;
			Nettention.Proud.Marshaler.Read(__msg, out a1);
			System.String a2;
			Nettention.Proud.Marshaler.Read(__msg, out a2);
			System.String a3;
			Nettention.Proud.Marshaler.Read(__msg, out a3);
			
			// This runs only after the last argument has been read, so the core sees the message
			// with its read position past every field of this call.
			base.core.PostCheckReadMessage(__msg,string.Empty);
				
		// With notification on, each argument becomes text followed by a comma, and the text is
		// passed with the RMI ID. For example, a0=5, a1=2, a2="x" and a3="y" give "5,2,x,y,".
		if(enableNotifyCallFromStub)
			{
				System.String strDebug=string.Empty;
				strDebug += a0.ToString() + ",";
				strDebug += a1.ToString() + ",";
				// Casting a string to object before ToString still returns the string's own text,
				// because string overrides ToString.
				strDebug += ((object)a2).ToString() + ",";
				strDebug += ((object)a3).ToString() + ",";
				NotifyCallFromStub(Common.RmiID_RestoreReceiptReq, string.Empty, strDebug);
			}
	if(enableStubProfiling)
			{
				// The before-summary carries only the RMI ID, an empty name, the remote host and
				// the host tag, so a profiling hook can tell calls apart only by rmiID.
				Nettention.Proud.BeforeRmiSummary summary = new Nettention.Proud.BeforeRmiSummary();
				summary.rmiID = Common.RmiID_RestoreReceiptReq;
				summary.rmiName = string.Empty;
				summary.hostID = remote;
				summary.hostTag = hostTag;
				this.BeforeRmiInvocation(summary);
			}
				// The start time is taken even when profiling is off and only after
				// BeforeRmiInvocation has returned. The measured interval therefore excludes the
				// before hook and covers the handler call plus the warning call when the handler
				// returns false.
				long beforeProcessTime_=Nettention.Proud.PreciseCurrentTime.GetTimeMs();
			// The handler receives the remote host, the context and then the four arguments in the
			// order they were read.
			bool ret=this.RestoreReceiptReq(
					remote, 
					__rmiContext
						, a0
						, a1
						, a2
						, a3);
			
			// A false result only produces a warning through the core; nothing is retried or
			// undone, and the after-summary below is still sent.
			if(ret==false)
			{
				// there is no implemented function. which means error
				base.core.ShowNotImplementedRmiWarning(string.Empty );
			}
			if(enableStubProfiling)
			{
				// elapsedTime is the difference of two millisecond readings; for example, a start
				// of 1000 and an end of 1012 give 12.
				Nettention.Proud.AfterRmiSummary summary = new Nettention.Proud.AfterRmiSummary();
				summary.rmiID = Common.RmiID_RestoreReceiptReq;
				summary.rmiName = string.Empty;
				summary.hostID = remote;
				summary.hostTag = hostTag;
				summary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs()-beforeProcessTime_;
				this.AfterRmiInvocation(summary);
			}
		}

		/// <summary>
		/// Decodes a JoinJackpotKingGameReqVer3 call that carries a single bool and forwards it to
		/// the handler of that name.
		/// </summary>
		private void ProcessReceivedMessage_JoinJackpotKingGameReqVer3(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa , object hostTag,Nettention.Proud.HostID remote)
		{
				Nettention.Proud.RmiContext __rmiContext = new Nettention.Proud.RmiContext();
				__rmiContext.sentFrom = pa.RemoteHostID;
				__rmiContext.relayed = pa.IsRelayed;
				__rmiContext.hostTag = hostTag;
				__rmiContext.encryptMode = pa.EncryptMode;
				__rmiContext.compressMode = pa.CompressMode;
			 
			bool a0;
			Nettention.Proud.Marshaler.Read(__msg, out a0);
			
			base.core.PostCheckReadMessage(__msg,string.Empty);
				
		if(enableNotifyCallFromStub)
			{
				System.String strDebug=string.Empty;
				// bool.ToString yields "True" or "False", so the notification text here is either
				// "True," or "False,".
				strDebug += a0.ToString() + ",";
				NotifyCallFromStub(Common.RmiID_JoinJackpotKingGameReqVer3, string.Empty, strDebug);
			}
	if(enableStubProfiling)
			{
				Nettention.Proud.BeforeRmiSummary summary = new Nettention.Proud.BeforeRmiSummary();
				summary.rmiID = Common.RmiID_JoinJackpotKingGameReqVer3;
				summary.rmiName = string.Empty;
				summary.hostID = remote;
				summary.hostTag = hostTag;
				this.BeforeRmiInvocation(summary);
			}
				long beforeProcessTime_=Nettention.Proud.PreciseCurrentTime.GetTimeMs();
			// Besides remote and the context, the handler gets only the decoded bool; the steps
			// before and after this call are the same as in the other decoders.
			bool ret=this.JoinJackpotKingGameReqVer3(
					remote, 
					__rmiContext
						, a0);
			
			if(ret==false)
			{
				// there is no implemented function. which means error
				base.core.ShowNotImplementedRmiWarning(string.Empty );
			}
			if(enableStubProfiling)
			{
				Nettention.Proud.AfterRmiSummary summary = new Nettention.Proud.AfterRmiSummary();
				summary.rmiID = Common.RmiID_JoinJackpotKingGameReqVer3;
				summary.rmiName = string.Empty;
				summary.hostID = remote;
				summary.hostTag = hostTag;
				summary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs()-beforeProcessTime_;
				this.AfterRmiInvocation(summary);
			}
		}

		/// <summary>
		/// Decodes a BuyEquipGroupReq call holding one int; an argument of 3 gives the notification
		/// text "3,".
		/// </summary>
		private void ProcessReceivedMessage_BuyEquipGroupReq(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa , object hostTag,Nettention.Proud.HostID remote)
		{
				Nettention.Proud.RmiContext __rmiContext = new Nettention.Proud.RmiContext();
				__rmiContext.sentFrom = pa.RemoteHostID;
				__rmiContext.relayed = pa.IsRelayed;
				__rmiContext.hostTag = hostTag;
				__rmiContext.encryptMode = pa.EncryptMode;
				__rmiContext.compressMode = pa.CompressMode;
			 
			int a0;
			Nettention.Proud.Marshaler.Read(__msg, out a0);
			
			// The post-read check comes before both the notification and the profiling hooks, so
			// those hooks only run once the message has been checked.
			base.core.PostCheckReadMessage(__msg,string.Empty);
				
		if(enableNotifyCallFromStub)
			{
				System.String strDebug=string.Empty;
				strDebug += a0.ToString() + ",";
				NotifyCallFromStub(Common.RmiID_BuyEquipGroupReq, string.Empty, strDebug);
			}
	if(enableStubProfiling)
			{
				Nettention.Proud.BeforeRmiSummary summary = new Nettention.Proud.BeforeRmiSummary();
				summary.rmiID = Common.RmiID_BuyEquipGroupReq;
				summary.rmiName = string.Empty;
				summary.hostID = remote;
				summary.hostTag = hostTag;
				this.BeforeRmiInvocation(summary);
			}
				long beforeProcessTime_=Nettention.Proud.PreciseCurrentTime.GetTimeMs();
			// The handler's bool result decides whether the not-implemented warning below is
			// raised.
			bool ret=this.BuyEquipGroupReq(
					remote, 
					__rmiContext
						, a0);
			
			if(ret==false)
			{
				// there is no implemented function. which means error
				base.core.ShowNotImplementedRmiWarning(string.Empty );
			}
			if(enableStubProfiling)
			{
				Nettention.Proud.AfterRmiSummary summary = new Nettention.Proud.AfterRmiSummary();
				summary.rmiID = Common.RmiID_BuyEquipGroupReq;
				summary.rmiName = string.Empty;
				summary.hostID = remote;
				summary.hostTag = hostTag;
				summary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs()-beforeProcessTime_;
				this.AfterRmiInvocation(summary);
			}
		}

		/// <summary>
		/// Decodes a ChangeEquipGroupReq call with the same wire layout as BuyEquipGroupReq, a
		/// single int. Only the RMI ID passed to the hooks and the handler that is called differ,
		/// so an ID copied by mistake would report this call's notifications and timings under the
		/// other call.
		/// </summary>
		private void ProcessReceivedMessage_ChangeEquipGroupReq(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa , object hostTag,Nettention.Proud.HostID remote)
		{
				Nettention.Proud.RmiContext __rmiContext = new Nettention.Proud.RmiContext();
				__rmiContext.sentFrom = pa.RemoteHostID;
				__rmiContext.relayed = pa.IsRelayed;
				__rmiContext.hostTag = hostTag;
				__rmiContext.encryptMode = pa.EncryptMode;
				__rmiContext.compressMode = pa.CompressMode;
			 
			int a0;
			Nettention.Proud.Marshaler.Read(__msg, out a0);
			
			base.core.PostCheckReadMessage(__msg,string.Empty);
				
		if(enableNotifyCallFromStub)
			{
				System.String strDebug=string.Empty;
				strDebug += a0.ToString() + ",";
				NotifyCallFromStub(Common.RmiID_ChangeEquipGroupReq, string.Empty, strDebug);
			}
	if(enableStubProfiling)
			{
				Nettention.Proud.BeforeRmiSummary summary = new Nettention.Proud.BeforeRmiSummary();
				summary.rmiID = Common.RmiID_ChangeEquipGroupReq;
				summary.rmiName = string.Empty;
				summary.hostID = remote;
				summary.hostTag = hostTag;
				this.BeforeRmiInvocation(summary);
			}
				long beforeProcessTime_=Nettention.Proud.PreciseCurrentTime.GetTimeMs();
			// The decoded int is passed on unchanged; any range checks on it are left to the
			// handler.
			bool ret=this.ChangeEquipGroupReq(
					remote, 
					__rmiContext
						, a0);
			
			if(ret==false)
			{
				// there is no implemented function. which means error
				base.core.ShowNotImplementedRmiWarning(string.Empty );
			}
			if(enableStubProfiling)
			{
				Nettention.Proud.AfterRmiSummary summary = new Nettention.Proud.AfterRmiSummary();
				summary.rmiID = Common.RmiID_ChangeEquipGroupReq;
				summary.rmiName = string.Empty;
				summary.hostID = remote;
				summary.hostTag = hostTag;
				summary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs()-beforeProcessTime_;
				this.AfterRmiInvocation(summary);
			}
		}

		/// <summary>
		/// Decodes a ChangeEquipInteriorReq call made of an int followed by a bool; for example, 7
		/// and true give the notification text "7,True,".
		/// </summary>
		private void ProcessReceivedMessage_ChangeEquipInteriorReq(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa , object hostTag,Nettention.Proud.HostID remote)
		{
				Nettention.Proud.RmiContext __rmiContext = new Nettention.Proud.RmiContext();
				__rmiContext.sentFrom = pa.RemoteHostID;
				__rmiContext.relayed = pa.IsRelayed;
				__rmiContext.hostTag = hostTag;
				__rmiContext.encryptMode = pa.EncryptMode;
				__rmiContext.compressMode = pa.CompressMode;
			 
			int a0;
			Nettention.Proud.Marshaler.Read(__msg, out a0);
			// The bool is read after the int; swapping the two reads would misinterpret the int's
			// bytes.
			bool a1;
			Nettention.Proud.Marshaler.Read(__msg, out a1);
			
			base.core.PostCheckReadMessage(__msg,string.Empty);
				
		if(enableNotifyCallFromStub)
			{
				System.String strDebug=string.Empty;
				strDebug += a0.ToString() + ",";
				strDebug += a1.ToString() + ",";
				NotifyCallFromStub(Common.RmiID_ChangeEquipInteriorReq, string.Empty, strDebug);
			}
	if(enableStubProfiling)
			{
				Nettention.Proud.BeforeRmiSummary summary = new Nettention.Proud.BeforeRmiSummary();
				summary.rmiID = Common.RmiID_ChangeEquipInteriorReq;
				summary.rmiName = string.Empty;
				summary.hostID = remote;
				summary.hostTag = hostTag;
				this.BeforeRmiInvocation(summary);
			}
				long beforeProcessTime_=Nettention.Proud.PreciseCurrentTime.GetTimeMs();
			// Arguments reach the handler in read order: the int first, then the bool.
			bool ret=this.ChangeEquipInteriorReq(
					remote, 
					__rmiContext
						, a0
						, a1);
			
			if(ret==false)
			{
				// there is no implemented function. which means error
				base.core.ShowNotImplementedRmiWarning(string.Empty );
			}
			if(enableStubProfiling)
			{
				Nettention.Proud.AfterRmiSummary summary = new Nettention.Proud.AfterRmiSummary();
				summary.rmiID = Common.RmiID_ChangeEquipInteriorReq;
				summary.rmiName = string.Empty;
				summary.hostID = remote;
				summary.hostTag = hostTag;
				summary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs()-beforeProcessTime_;
				this.AfterRmiInvocation(summary);
			}
		}

		/// <summary>
		/// Decodes a NotifyDetectAbusingApplication call made of a byte, a list of strings and a
		/// bool. The list is read through CMyMarshaler while the byte and the bool use
		/// Proud.Marshaler, and all three reads advance through the same message.
		/// </summary>
		private void ProcessReceivedMessage_NotifyDetectAbusingApplication(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa , object hostTag,Nettention.Proud.HostID remote)
		{
				Nettention.Proud.RmiContext __rmiContext = new Nettention.Proud.RmiContext();
				__rmiContext.sentFrom = pa.RemoteHostID;
				__rmiContext.relayed = pa.IsRelayed;
				__rmiContext.hostTag = hostTag;
				__rmiContext.encryptMode = pa.EncryptMode;
				__rmiContext.compressMode = pa.CompressMode;
			 
			byte a0;
			Nettention.Proud.Marshaler.Read(__msg, out a0);
			System.Collections.Generic.List<System.String> a1;
			// The bool that follows is only decoded correctly if this list read consumes exactly
			// the bytes the sender wrote for the list.
			BKNetworkFrameworkCS.CMyMarshaler.Read(__msg, out a1);
			bool a2;
			Nettention.Proud.Marshaler.Read(__msg, out a2);
			
			base.core.PostCheckReadMessage(__msg,string.Empty);
				
		if(enableNotifyCallFromStub)
			{
				System.String strDebug=string.Empty;
				strDebug += a0.ToString() + ",";
				// List<T> does not override ToString, so the notification shows the type name, for
				// example "System.Collections.Generic.List`1[System.String]", rather than the
				// list's entries.
				strDebug += ((object)a1).ToString() + ",";
				strDebug += a2.ToString() + ",";
				NotifyCallFromStub(Common.RmiID_NotifyDetectAbusingApplication, string.Empty, strDebug);
			}
	if(enableStubProfiling)
			{
				Nettention.Proud.BeforeRmiSummary summary = new Nettention.Proud.BeforeRmiSummary();
				summary.rmiID = Common.RmiID_NotifyDetectAbusingApplication;
				summary.rmiName = string.Empty;
				summary.hostID = remote;
				summary.hostTag = hostTag;
				this.BeforeRmiInvocation(summary);
			}
				long beforeProcessTime_=Nettention.Proud.PreciseCurrentTime.GetTimeMs();
			// The handler gets the byte, the list and the bool, in read order, after the remote
			// host and context.
			bool ret=this.NotifyDetectAbusingApplication(
					remote, 
					__rmiContext
						, a0
						, a1
						, a2);
			
			if(ret==false)
			{
				// there is no implemented function. which means error
				base.core.ShowNotImplementedRmiWarning(string.Empty );
			}
			if(enableStubProfiling)
			{
				Nettention.Proud.AfterRmiSummary summary = new Nettention.Proud.AfterRmiSummary();
				summary.rmiID = Common.RmiID_NotifyDetectAbusingApplication;
				summary.rmiName = string.Empty;
				summary.hostID = remote;
				summary.hostTag = hostTag;
				summary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs()-beforeProcessTime_;
				this.AfterRmiInvocation(summary);
			}
		}

		/// <summary>
		/// Decodes a PayNonExpendableItemReq call whose only argument is a list of strings, read
		/// through CMyMarshaler.
		/// </summary>
		private void ProcessReceivedMessage_PayNonExpendableItemReq(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa , object hostTag,Nettention.Proud.HostID remote)
		{
				Nettention.Proud.RmiContext __rmiContext = new Nettention.Proud.RmiContext();
				__rmiContext.sentFrom = pa.RemoteHostID;
				__rmiContext.relayed = pa.IsRelayed;
				__rmiContext.hostTag = hostTag;
				__rmiContext.encryptMode = pa.EncryptMode;
				__rmiContext.compressMode = pa.CompressMode;
			 
			System.Collections.Generic.List<System.String> a0;
			BKNetworkFrameworkCS.CMyMarshaler.Read(__msg, out a0);
			
			base.core.PostCheckReadMessage(__msg,string.Empty);
				
		if(enableNotifyCallFromStub)
			{
				System.String strDebug=string.Empty;
				// As with other lists, the notification text is the list's type name followed by a
				// comma and carries neither the entries nor their count.
				strDebug += ((object)a0).ToString() + ",";
				NotifyCallFromStub(Common.RmiID_PayNonExpendableItemReq, string.Empty, strDebug);
			}
	if(enableStubProfiling)
			{
				Nettention.Proud.BeforeRmiSummary summary = new Nettention.Proud.BeforeRmiSummary();
				summary.rmiID = Common.RmiID_PayNonExpendableItemReq;
				summary.rmiName = string.Empty;
				summary.hostID = remote;
				summary.hostTag = hostTag;
				this.BeforeRmiInvocation(summary);
			}
				long beforeProcessTime_=Nettention.Proud.PreciseCurrentTime.GetTimeMs();
			// The decoded list object itself is passed to the handler.
			bool ret=this.PayNonExpendableItemReq(
					remote, 
					__rmiContext
						, a0);
			
			if(ret==false)
			{
				// there is no implemented function. which means error
				base.core.ShowNotImplementedRmiWarning(string.Empty );
			}
			if(enableStubProfiling)
			{
				Nettention.Proud.AfterRmiSummary summary = new Nettention.Proud.AfterRmiSummary();
				summary.rmiID = Common.RmiID_PayNonExpendableItemReq;
				summary.rmiName = string.Empty;
				summary.hostID = remote;
				summary.hostTag = hostTag;
				summary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs()-beforeProcessTime_;
				this.AfterRmiInvocation(summary);
			}
		}

		/// <summary>
		/// Decodes a NotifyOfferwallClick call holding one byte; a byte of 4 gives the notification
		/// text "4,".
		/// </summary>
		private void ProcessReceivedMessage_NotifyOfferwallClick(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa , object hostTag,Nettention.Proud.HostID remote)
		{
				Nettention.Proud.RmiContext __rmiContext = new Nettention.Proud.RmiContext();
				__rmiContext.sentFrom = pa.RemoteHostID;
				__rmiContext.relayed = pa.IsRelayed;
				__rmiContext.hostTag = hostTag;
				__rmiContext.encryptMode = pa.EncryptMode;
				__rmiContext.compressMode = pa.CompressMode;
			 
			byte a0;
			Nettention.Proud.Marshaler.Read(__msg, out a0);
			
			base.core.PostCheckReadMessage(__msg,string.Empty);
				
		if(enableNotifyCallFromStub)
			{
				System.String strDebug=string.Empty;
				strDebug += a0.ToString() + ",";
				NotifyCallFromStub(Common.RmiID_NotifyOfferwallClick, string.Empty, strDebug);
			}
	if(enableStubProfiling)
			{
				Nettention.Proud.BeforeRmiSummary summary = new Nettention.Proud.BeforeRmiSummary();
				summary.rmiID = Common.RmiID_NotifyOfferwallClick;
				summary.rmiName = string.Empty;
				summary.hostID = remote;
				summary.hostTag = hostTag;
				this.BeforeRmiInvocation(summary);
			}
				long beforeProcessTime_=Nettention.Proud.PreciseCurrentTime.GetTimeMs();
			// Only the single byte follows the remote host and context in this handler call.
			bool ret=this.NotifyOfferwallClick(
					remote, 
					__rmiContext
						, a0);
			
			if(ret==false)
			{
				// there is no implemented function. which means error
				base.core.ShowNotImplementedRmiWarning(string.Empty );
			}
			if(enableStubProfiling)
			{
				Nettention.Proud.AfterRmiSummary summary = new Nettention.Proud.AfterRmiSummary();
				summary.rmiID = Common.RmiID_NotifyOfferwallClick;
				summary.rmiName = string.Empty;
				summary.hostID = remote;
				summary.hostTag = hostTag;
				summary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs()-beforeProcessTime_;
				this.AfterRmiInvocation(summary);
			}
		}

		/// <summary>
		/// Decodes a NotifyLibraGroup call whose only argument is a dictionary from int keys to
		/// ELIBRA_GROUP_TYPE values, read through CMyMarshaler.
		/// </summary>
		private void ProcessReceivedMessage_NotifyLibraGroup(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa , object hostTag,Nettention.Proud.HostID remote)
		{
				Nettention.Proud.RmiContext __rmiContext = new Nettention.Proud.RmiContext();
				__rmiContext.sentFrom = pa.RemoteHostID;
				__rmiContext.relayed = pa.IsRelayed;
				__rmiContext.hostTag = hostTag;
				__rmiContext.encryptMode = pa.EncryptMode;
				__rmiContext.compressMode = pa.CompressMode;
			 
			System.Collections.Generic.Dictionary<System.Int32,BKNetworkFrameworkCS.ELIBRA_GROUP_TYPE> a0;
			BKNetworkFrameworkCS.CMyMarshaler.Read(__msg, out a0);
			
			base.core.PostCheckReadMessage(__msg,string.Empty);
				
		if(enableNotifyCallFromStub)
			{
				System.String strDebug=string.Empty;
				// Dictionary does not override ToString either, so the notification holds only the
				// dictionary's type name and none of its entries.
				strDebug += ((object)a0).ToString() + ",";
				NotifyCallFromStub(Common.RmiID_NotifyLibraGroup, string.Empty, strDebug);
			}
	if(enableStubProfiling)
			{
				Nettention.Proud.BeforeRmiSummary summary = new Nettention.Proud.BeforeRmiSummary();
				summary.rmiID = Common.RmiID_NotifyLibraGroup;
				summary.rmiName = string.Empty;
				summary.hostID = remote;
				summary.hostTag = hostTag;
				this.BeforeRmiInvocation(summary);
			}
				long beforeProcessTime_=Nettention.Proud.PreciseCurrentTime.GetTimeMs();
			// The handler receives the decoded dictionary object as its only argument after the
			// remote host and context.
			bool ret=this.NotifyLibraGroup(
					remote, 
					__rmiContext
						, a0);
			
			if(ret==false)
			{
				// there is no implemented function. which means error
				base.core.ShowNotImplementedRmiWarning(string.Empty );
			}
			if(enableStubProfiling)
			{
				Nettention.Proud.AfterRmiSummary summary = new Nettention.Proud.AfterRmiSummary();
				summary.rmiID = Common.RmiID_NotifyLibraGroup;
				summary.rmiName = string.Empty;
				summary.hostID = remote;
				summary.hostTag = hostTag;
				summary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs()-beforeProcessTime_;
				this.AfterRmiInvocation(summary);
			}
		}

		/// <summary>
		/// Decodes a RequestLoginVer2 call made of a string, an int and a bool, the same wire
		/// layout BuyCashStepCheckReqVer2 uses further down.
		/// </summary>
		private void ProcessReceivedMessage_RequestLoginVer2(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa , object hostTag,Nettention.Proud.HostID remote)
		{
				Nettention.Proud.RmiContext __rmiContext = new Nettention.Proud.RmiContext();
				__rmiContext.sentFrom = pa.RemoteHostID;
				__rmiContext.relayed = pa.IsRelayed;
				__rmiContext.hostTag = hostTag;
				__rmiContext.encryptMode = pa.EncryptMode;
				__rmiContext.compressMode = pa.CompressMode;
			 
			System.String a0;
			Nettention.Proud.Marshaler.Read(__msg, out a0);
			int a1;
			Nettention.Proud.Marshaler.Read(__msg, out a1);
			bool a2;
			Nettention.Proud.Marshaler.Read(__msg, out a2);
			
			base.core.PostCheckReadMessage(__msg,string.Empty);
				
		if(enableNotifyCallFromStub)
			{
				System.String strDebug=string.Empty;
				// For "abc", 10 and false, the notification text is "abc,10,False,".
				strDebug += ((object)a0).ToString() + ",";
				strDebug += a1.ToString() + ",";
				strDebug += a2.ToString() + ",";
				NotifyCallFromStub(Common.RmiID_RequestLoginVer2, string.Empty, strDebug);
			}
	if(enableStubProfiling)
			{
				Nettention.Proud.BeforeRmiSummary summary = new Nettention.Proud.BeforeRmiSummary();
				summary.rmiID = Common.RmiID_RequestLoginVer2;
				summary.rmiName = string.Empty;
				summary.hostID = remote;
				summary.hostTag = hostTag;
				this.BeforeRmiInvocation(summary);
			}
				long beforeProcessTime_=Nettention.Proud.PreciseCurrentTime.GetTimeMs();
			// The three decoded values are passed in read order: the string, the int, then the
			// bool.
			bool ret=this.RequestLoginVer2(
					remote, 
					__rmiContext
						, a0
						, a1
						, a2);
			
			if(ret==false)
			{
				// there is no implemented function. which means error
				base.core.ShowNotImplementedRmiWarning(string.Empty );
			}
			if(enableStubProfiling)
			{
				Nettention.Proud.AfterRmiSummary summary = new Nettention.Proud.AfterRmiSummary();
				summary.rmiID = Common.RmiID_RequestLoginVer2;
				summary.rmiName = string.Empty;
				summary.hostID = remote;
				summary.hostTag = hostTag;
				summary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs()-beforeProcessTime_;
				this.AfterRmiInvocation(summary);
			}
		}

		/// <summary>
		/// Decodes a SendFrameInfo_PinExpansion call holding one string, passed on to the handler
		/// unchanged.
		/// </summary>
		private void ProcessReceivedMessage_SendFrameInfo_PinExpansion(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa , object hostTag,Nettention.Proud.HostID remote)
		{
				Nettention.Proud.RmiContext __rmiContext = new Nettention.Proud.RmiContext();
				__rmiContext.sentFrom = pa.RemoteHostID;
				__rmiContext.relayed = pa.IsRelayed;
				__rmiContext.hostTag = hostTag;
				__rmiContext.encryptMode = pa.EncryptMode;
				__rmiContext.compressMode = pa.CompressMode;
			 
			System.String a0;
			Nettention.Proud.Marshaler.Read(__msg, out a0);
			
			base.core.PostCheckReadMessage(__msg,string.Empty);
				
		if(enableNotifyCallFromStub)
			{
				System.String strDebug=string.Empty;
				// Because the argument is a string, the notification shows its text directly, for
				// example "frame1,".
				strDebug += ((object)a0).ToString() + ",";
				NotifyCallFromStub(Common.RmiID_SendFrameInfo_PinExpansion, string.Empty, strDebug);
			}
	if(enableStubProfiling)
			{
				Nettention.Proud.BeforeRmiSummary summary = new Nettention.Proud.BeforeRmiSummary();
				summary.rmiID = Common.RmiID_SendFrameInfo_PinExpansion;
				summary.rmiName = string.Empty;
				summary.hostID = remote;
				summary.hostTag = hostTag;
				this.BeforeRmiInvocation(summary);
			}
				long beforeProcessTime_=Nettention.Proud.PreciseCurrentTime.GetTimeMs();
			bool ret=this.SendFrameInfo_PinExpansion(
					remote, 
					__rmiContext
						, a0);
			
			if(ret==false)
			{
				// there is no implemented function. which means error
				base.core.ShowNotImplementedRmiWarning(string.Empty );
			}
			if(enableStubProfiling)
			{
				Nettention.Proud.AfterRmiSummary summary = new Nettention.Proud.AfterRmiSummary();
				summary.rmiID = Common.RmiID_SendFrameInfo_PinExpansion;
				summary.rmiName = string.Empty;
				summary.hostID = remote;
				summary.hostTag = hostTag;
				summary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs()-beforeProcessTime_;
				this.AfterRmiInvocation(summary);
			}
		}

		/// <summary>
		/// Decodes a SendScore_PinExpansion call with six arguments: an int, three bytes, a list of
		/// bytes and a bool, read in that order.
		/// </summary>
		private void ProcessReceivedMessage_SendScore_PinExpansion(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa , object hostTag,Nettention.Proud.HostID remote)
		{
				Nettention.Proud.RmiContext __rmiContext = new Nettention.Proud.RmiContext();
				__rmiContext.sentFrom = pa.RemoteHostID;
				__rmiContext.relayed = pa.IsRelayed;
				__rmiContext.hostTag = hostTag;
				__rmiContext.encryptMode = pa.EncryptMode;
				__rmiContext.compressMode = pa.CompressMode;
			 
			int a0;
			Nettention.Proud.Marshaler.Read(__msg, out a0);
			byte a1;
			Nettention.Proud.Marshaler.Read(__msg, out a1);
			byte a2;
			Nettention.Proud.Marshaler.Read(__msg, out a2);
			byte a3;
			Nettention.Proud.Marshaler.Read(__msg, out a3);
			// The byte list is read through CMyMarshaler between Proud.Marshaler reads, so the
			// final bool lands correctly only if this read stops exactly where the sender's list
			// ended.
			System.Collections.Generic.List<System.Byte> a4;
			BKNetworkFrameworkCS.CMyMarshaler.Read(__msg, out a4);
			bool a5;
			Nettention.Proud.Marshaler.Read(__msg, out a5);
			
			base.core.PostCheckReadMessage(__msg,string.Empty);
				
		if(enableNotifyCallFromStub)
			{
				System.String strDebug=string.Empty;
				strDebug += a0.ToString() + ",";
				strDebug += a1.ToString() + ",";
				strDebug += a2.ToString() + ",";
				strDebug += a3.ToString() + ",";
				// The byte list appears in the notification as its type name, so the individual
				// values of the list are not visible there.
				strDebug += ((object)a4).ToString() + ",";
				strDebug += a5.ToString() + ",";
				NotifyCallFromStub(Common.RmiID_SendScore_PinExpansion, string.Empty, strDebug);
			}
	if(enableStubProfiling)
			{
				Nettention.Proud.BeforeRmiSummary summary = new Nettention.Proud.BeforeRmiSummary();
				summary.rmiID = Common.RmiID_SendScore_PinExpansion;
				summary.rmiName = string.Empty;
				summary.hostID = remote;
				summary.hostTag = hostTag;
				this.BeforeRmiInvocation(summary);
			}
				long beforeProcessTime_=Nettention.Proud.PreciseCurrentTime.GetTimeMs();
			// All six decoded values go to the handler in read order after the remote host and
			// context.
			bool ret=this.SendScore_PinExpansion(
					remote, 
					__rmiContext
						, a0
						, a1
						, a2
						, a3
						, a4
						, a5);
			
			if(ret==false)
			{
				// there is no implemented function. which means error
				base.core.ShowNotImplementedRmiWarning(string.Empty );
			}
			if(enableStubProfiling)
			{
				Nettention.Proud.AfterRmiSummary summary = new Nettention.Proud.AfterRmiSummary();
				summary.rmiID = Common.RmiID_SendScore_PinExpansion;
				summary.rmiName = string.Empty;
				summary.hostID = remote;
				summary.hostTag = hostTag;
				summary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs()-beforeProcessTime_;
				this.AfterRmiInvocation(summary);
			}
		}

		/// <summary>
		/// Decodes a SendScore_QuickFire call made of an int, a byte, a list of bytes and a bool.
		/// This is the SendScore_PinExpansion layout without its second and third byte.
		/// </summary>
		private void ProcessReceivedMessage_SendScore_QuickFire(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa , object hostTag,Nettention.Proud.HostID remote)
		{
				Nettention.Proud.RmiContext __rmiContext = new Nettention.Proud.RmiContext();
				__rmiContext.sentFrom = pa.RemoteHostID;
				__rmiContext.relayed = pa.IsRelayed;
				__rmiContext.hostTag = hostTag;
				__rmiContext.encryptMode = pa.EncryptMode;
				__rmiContext.compressMode = pa.CompressMode;
			 
			int a0;
			Nettention.Proud.Marshaler.Read(__msg, out a0);
			byte a1;
			Nettention.Proud.Marshaler.Read(__msg, out a1);
			System.Collections.Generic.List<System.Byte> a2;
			// As in the other decoders, the list read shares the message position with the reads
			// around it, so the bool after it depends on this read ending in the right place.
			BKNetworkFrameworkCS.CMyMarshaler.Read(__msg, out a2);
			bool a3;
			Nettention.Proud.Marshaler.Read(__msg, out a3);
			
			base.core.PostCheckReadMessage(__msg,string.Empty);
				
		if(enableNotifyCallFromStub)
			{
				System.String strDebug=string.Empty;
				strDebug += a0.ToString() + ",";
				strDebug += a1.ToString() + ",";
				strDebug += ((object)a2).ToString() + ",";
				strDebug += a3.ToString() + ",";
				NotifyCallFromStub(Common.RmiID_SendScore_QuickFire, string.Empty, strDebug);
			}
	if(enableStubProfiling)
			{
				Nettention.Proud.BeforeRmiSummary summary = new Nettention.Proud.BeforeRmiSummary();
				summary.rmiID = Common.RmiID_SendScore_QuickFire;
				summary.rmiName = string.Empty;
				summary.hostID = remote;
				summary.hostTag = hostTag;
				this.BeforeRmiInvocation(summary);
			}
				long beforeProcessTime_=Nettention.Proud.PreciseCurrentTime.GetTimeMs();
			// The handler receives the four decoded values in read order.
			bool ret=this.SendScore_QuickFire(
					remote, 
					__rmiContext
						, a0
						, a1
						, a2
						, a3);
			
			if(ret==false)
			{
				// there is no implemented function. which means error
				base.core.ShowNotImplementedRmiWarning(string.Empty );
			}
			if(enableStubProfiling)
			{
				Nettention.Proud.AfterRmiSummary summary = new Nettention.Proud.AfterRmiSummary();
				summary.rmiID = Common.RmiID_SendScore_QuickFire;
				summary.rmiName = string.Empty;
				summary.hostID = remote;
				summary.hostTag = hostTag;
				summary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs()-beforeProcessTime_;
				this.AfterRmiInvocation(summary);
			}
		}

		/// <summary>
		/// Decodes a NotifyFirstPurchase call, which carries no arguments: nothing is read before
		/// the post-read check.
		/// </summary>
		private void ProcessReceivedMessage_NotifyFirstPurchase(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa , object hostTag,Nettention.Proud.HostID remote)
		{
				Nettention.Proud.RmiContext __rmiContext = new Nettention.Proud.RmiContext();
				__rmiContext.sentFrom = pa.RemoteHostID;
				__rmiContext.relayed = pa.IsRelayed;
				__rmiContext.hostTag = hostTag;
				__rmiContext.encryptMode = pa.EncryptMode;
				__rmiContext.compressMode = pa.CompressMode;
			 
			// The check still runs, so the core sees this message with no fields consumed.
			base.core.PostCheckReadMessage(__msg,string.Empty);
				
		if(enableNotifyCallFromStub)
			{
				System.String strDebug=string.Empty;
				// With no arguments the notification text stays empty, and only the RMI ID
				// identifies the call.
				NotifyCallFromStub(Common.RmiID_NotifyFirstPurchase, string.Empty, strDebug);
			}
	if(enableStubProfiling)
			{
				Nettention.Proud.BeforeRmiSummary summary = new Nettention.Proud.BeforeRmiSummary();
				summary.rmiID = Common.RmiID_NotifyFirstPurchase;
				summary.rmiName = string.Empty;
				summary.hostID = remote;
				summary.hostTag = hostTag;
				this.BeforeRmiInvocation(summary);
			}
				long beforeProcessTime_=Nettention.Proud.PreciseCurrentTime.GetTimeMs();
			// Only the remote host and the context are passed to this handler.
			bool ret=this.NotifyFirstPurchase(
					remote, 
					__rmiContext
						);
			
			if(ret==false)
			{
				// there is no implemented function. which means error
				base.core.ShowNotImplementedRmiWarning(string.Empty );
			}
			if(enableStubProfiling)
			{
				Nettention.Proud.AfterRmiSummary summary = new Nettention.Proud.AfterRmiSummary();
				summary.rmiID = Common.RmiID_NotifyFirstPurchase;
				summary.rmiName = string.Empty;
				summary.hostID = remote;
				summary.hostTag = hostTag;
				summary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs()-beforeProcessTime_;
				this.AfterRmiInvocation(summary);
			}
		}

		/// <summary>
		/// Decodes a BuyCashStepCheckReqVer2 call of a string, an int and a bool, the same layout
		/// as RequestLoginVer2. Only the RMI ID and the handler differ between the two.
		/// </summary>
		private void ProcessReceivedMessage_BuyCashStepCheckReqVer2(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa , object hostTag,Nettention.Proud.HostID remote)
		{
				Nettention.Proud.RmiContext __rmiContext = new Nettention.Proud.RmiContext();
				__rmiContext.sentFrom = pa.RemoteHostID;
				__rmiContext.relayed = pa.IsRelayed;
				__rmiContext.hostTag = hostTag;
				__rmiContext.encryptMode = pa.EncryptMode;
				__rmiContext.compressMode = pa.CompressMode;
			 
			System.String a0;
			Nettention.Proud.Marshaler.Read(__msg, out a0);
			int a1;
			Nettention.Proud.Marshaler.Read(__msg, out a1);
			bool a2;
			Nettention.Proud.Marshaler.Read(__msg, out a2);
			
			base.core.PostCheckReadMessage(__msg,string.Empty);
				
		if(enableNotifyCallFromStub)
			{
				System.String strDebug=string.Empty;
				strDebug += ((object)a0).ToString() + ",";
				strDebug += a1.ToString() + ",";
				strDebug += a2.ToString() + ",";
				NotifyCallFromStub(Common.RmiID_BuyCashStepCheckReqVer2, string.Empty, strDebug);
			}
	if(enableStubProfiling)
			{
				Nettention.Proud.BeforeRmiSummary summary = new Nettention.Proud.BeforeRmiSummary();
				summary.rmiID = Common.RmiID_BuyCashStepCheckReqVer2;
				summary.rmiName = string.Empty;
				summary.hostID = remote;
				summary.hostTag = hostTag;
				this.BeforeRmiInvocation(summary);
			}
				long beforeProcessTime_=Nettention.Proud.PreciseCurrentTime.GetTimeMs();
			// The string, the int and the bool are passed to the handler in read order.
			bool ret=this.BuyCashStepCheckReqVer2(
					remote, 
					__rmiContext
						, a0
						, a1
						, a2);
			
			if(ret==false)
			{
				// there is no implemented function. which means error
				base.core.ShowNotImplementedRmiWarning(string.Empty );
			}
			if(enableStubProfiling)
			{
				Nettention.Proud.AfterRmiSummary summary = new Nettention.Proud.AfterRmiSummary();
				summary.rmiID = Common.RmiID_BuyCashStepCheckReqVer2;
				summary.rmiName = string.Empty;
				summary.hostID = remote;
				summary.hostTag = hostTag;
				summary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs()-beforeProcessTime_;
				this.AfterRmiInvocation(summary);
			}
		}

		/// <summary>
		/// Gives the base class the list of RMI IDs this stub answers by returning
		/// Common.RmiIDList; the ID constants used by the decoders above come from that same Common
		/// class.
		/// </summary>
		public override Nettention.Proud.RmiID[] GetRmiIDList { get { return Common.RmiIDList; } }
	}
}
