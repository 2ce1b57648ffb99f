/*
 * Unpacks sixteen kinds of incoming remote calls, wire IDs 3022 through 3037, and passes each one
 * to the handler delegate of the same name. Every ProcessReceivedMessage_ method runs the same
 * fixed sequence. It builds an RmiContext from the received packet, reads the arguments in the
 * sender's order, confirms the read with core.PostCheckReadMessage, and may emit an argument trace
 * and a before-summary. It then times the handler call, warns if the handler returns false, and
 * may report an after-summary with the elapsed milliseconds. The methods share only the stub's
 * flags, core and hook delegates, and keep nothing from one message to the next.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;


namespace BowlingKingC2GS
{
	using Nettention.Proud;
	public partial class Stub : RmiStub
	{  
		/// <summary>
		/// Wire IDs for the messages this stub receives, 3022 through 3037. Each must equal the ID
		/// the sending side writes for the same call, or a message reaches the wrong handler or
		/// none.
		/// </summary>
		const RmiID NotifyFacebookLikeItWithID = (RmiID)3022;
		/// <summary>
		/// Each constant is one above the one before it. The sixteen IDs map one to one onto the
		/// sixteen methods below, so any further message in this range needs a free ID and a method
		/// of its own.
		/// </summary>
		const RmiID NotifyFacebookFeedMsgWithID = (RmiID)3023;
		const RmiID NotifyAchievementWithID = (RmiID)3024;
		/// <summary>
		/// RequestFriendsInfo (3025) is the only ID here whose payload is read through CMyMarshaler
		/// instead of Marshaler.
		/// </summary>
		const RmiID RequestFriendsInfoWithID = (RmiID)3025;
		const RmiID InviteInGameFriendReqWithID = (RmiID)3026;
		const RmiID AcceptInviteInGameFriendReqWithID = (RmiID)3027;
		const RmiID RefuseInviteInGameFriendReqWithID = (RmiID)3028;
		const RmiID BlockFriendReqWithID = (RmiID)3029;
		const RmiID UnBlockFriendReqWithID = (RmiID)3030;
		/// <summary>
		/// JoinFriendBattleReq (3031) has the largest payload in this range, with four fields.
		/// </summary>
		const RmiID JoinFriendBattleReqWithID = (RmiID)3031;
		const RmiID NotifyCancelFriendBattleWithID = (RmiID)3032;
		const RmiID AcceptFriendBattleReqWithID = (RmiID)3033;
		const RmiID RefuseFriendBattleReqWithID = (RmiID)3034;
		const RmiID NotifyTwitterLoginWithID = (RmiID)3035;
		const RmiID NotifyChangeStageWithID = (RmiID)3036;
		/// <summary>
		/// 3037 ends the range. Its message, like 3022, 3023 and 3035, carries no arguments.
		/// </summary>
		const RmiID RequestOnlineFriendStageInfoWithID = (RmiID)3037;

		/// <summary>
		/// Takes no payload arguments. It builds the context, checks the message end, and runs
		/// NotifyFacebookLikeIt with only the remote host and the context.
		/// </summary>
		void ProcessReceivedMessage_NotifyFacebookLikeIt(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, HostID remote)
		{
			// The context gives the handler what the transport recorded for this packet: the
			// sender, whether it was relayed, and the encryption and compression modes used.
			Nettention.Proud.RmiContext ctx = new Nettention.Proud.RmiContext();
			// A new context is filled for each message, so a handler that keeps ctx sees only this
			// packet's sender, relay flag and modes.
			ctx.sentFrom = pa.RemoteHostID;
			ctx.relayed = pa.IsRelayed;
			// The same hostTag object goes into the context and, when profiling is on, into both
			// summaries, so all three refer to what the caller passed in.
			ctx.hostTag = hostTag;
			// The encryption and compression modes are copied as received. This method records
			// them for the handler but makes no decision on them itself.
			ctx.encryptMode=pa.EncryptMode;
			ctx.compressMode=pa.CompressMode;

			// Every handler calls this once all arguments are read (none here), so the read
			// position is final when it is checked.
			this.core.PostCheckReadMessage(__msg, string.Empty);
			// The trace flag is read anew for each message, so switching it takes effect from the
			// next message on.
			if(enableNotifyCallFromStub)
			{
				// Argument trace for the call hook. Each argument is appended as its ToString()
				// plus a comma, so a call with no arguments logs an empty string.
				string strTempForNotifyCallFromStub =string.Empty;
				// The name slot gets string.Empty here too. The hook therefore has only the ID
				// constant to tell this call from the other fifteen.
				NotifyCallFromStub(NotifyFacebookLikeItWithID,string.Empty, strTempForNotifyCallFromStub);
			}

			// Profiling is tested twice, before and after the handler. If the flag changes while
			// the handler runs, only one of the two summaries is sent for this message.
			if (enableStubProfiling)
			{
				// The before-hook fires before the timer starts, so its own cost is left out of
				// elapsedTime.
				BeforeRmiSummary summary = new BeforeRmiSummary();
				// The before-summary never sets elapsedTime. It carries only the ID, the empty
				// name, the host and the tag.
				summary.rmiID = NotifyFacebookLikeItWithID;
				// rmiName stays empty in both summaries; rmiID is what tells calls apart.
				summary.rmiName = string.Empty;
				// hostID is the remote argument passed in by the caller, while ctx.sentFrom comes
				// from pa.RemoteHostID; the handler receives both.
				summary.hostID = remote;
				// hostTag is passed through as an object without inspection, so its meaning
				// belongs to whoever supplied it.
				summary.hostTag = hostTag;
				// Delegate Invoke is synchronous, so everything BeforeRmiInvocation does finishes
				// before the handler sees the message.
				BeforeRmiInvocation.Invoke(summary);
			}
			// This millisecond timestamp is taken even when profiling is off; only the after-hook
			// reads it.
			System.Int64 nStackingCounter = PreciseCurrentTime.GetTimeMs();
			// The handler runs here, after the trace and before-hook and ahead of the after-hook,
			// all before this method returns.
			bool __ret = NotifyFacebookLikeIt.Invoke( remote,ctx );
			
			// A false return from the handler only raises the not-implemented warning. The message
			// is already consumed and is not dispatched again.
			if (!__ret)
				this.core.ShowNotImplementedRmiWarning(string.Empty);
				
			// The after-summary carries the same four fields as the before-summary plus
			// elapsedTime, so a listener can line up the two reports for one call.
			if (enableStubProfiling)
			{
				AfterRmiSummary summary = new AfterRmiSummary();
				summary.rmiID = NotifyFacebookLikeItWithID;
				summary.rmiName = string.Empty;
				summary.hostID = remote;
				summary.hostTag = hostTag;
				// Elapsed milliseconds cover only the handler call. For example, a start at 1000
				// and a read at 1012 give 12.
				summary.elapsedTime = (PreciseCurrentTime.GetTimeMs() - nStackingCounter);
				// This is the last step. The method returns void, and the handler's bool is used
				// only for the warning above.
				AfterRmiInvocation.Invoke(summary);
			}
			
		}
		/// <summary>
		/// Same shape as NotifyFacebookLikeIt: there is no payload, and the handler gets only
		/// remote and the context.
		/// </summary>
		void ProcessReceivedMessage_NotifyFacebookFeedMsg(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, HostID remote)
		{
			Nettention.Proud.RmiContext ctx = new Nettention.Proud.RmiContext();
			ctx.sentFrom = pa.RemoteHostID;
			ctx.relayed = pa.IsRelayed;
			ctx.hostTag = hostTag;
			ctx.encryptMode=pa.EncryptMode;
			ctx.compressMode=pa.CompressMode;

			// With no payload there are no reads between building the context and this check.
			this.core.PostCheckReadMessage(__msg, string.Empty);
			if(enableNotifyCallFromStub)
			{
				string strTempForNotifyCallFromStub =string.Empty;
				NotifyCallFromStub(NotifyFacebookFeedMsgWithID,string.Empty, strTempForNotifyCallFromStub);
			}

			if (enableStubProfiling)
			{
				BeforeRmiSummary summary = new BeforeRmiSummary();
				summary.rmiID = NotifyFacebookFeedMsgWithID;
				summary.rmiName = string.Empty;
				summary.hostID = remote;
				summary.hostTag = hostTag;
				BeforeRmiInvocation.Invoke(summary);
			}
			// The start time is a local, so each message gets its own start time, even if another
			// message is processed inside the handler.
			System.Int64 nStackingCounter = PreciseCurrentTime.GetTimeMs();
			// Every handler here takes remote and ctx as its first two arguments. This one takes
			// nothing else.
			bool __ret = NotifyFacebookFeedMsg.Invoke( remote,ctx );
			
			if (!__ret)
				this.core.ShowNotImplementedRmiWarning(string.Empty);
				
			if (enableStubProfiling)
			{
				AfterRmiSummary summary = new AfterRmiSummary();
				summary.rmiID = NotifyFacebookFeedMsgWithID;
				summary.rmiName = string.Empty;
				summary.hostID = remote;
				summary.hostTag = hostTag;
				summary.elapsedTime = (PreciseCurrentTime.GetTimeMs() - nStackingCounter);
				// The after-hook receives a new summary object, separate from the one given to the
				// before-hook.
				AfterRmiInvocation.Invoke(summary);
			}
			
		}
		/// <summary>
		/// The payload is one byte, type, so its value ranges from 0 to 255.
		/// </summary>
		void ProcessReceivedMessage_NotifyAchievement(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, HostID remote)
		{
			Nettention.Proud.RmiContext ctx = new Nettention.Proud.RmiContext();
			ctx.sentFrom = pa.RemoteHostID;
			ctx.relayed = pa.IsRelayed;
			ctx.hostTag = hostTag;
			ctx.encryptMode=pa.EncryptMode;
			ctx.compressMode=pa.CompressMode;

			// type is assigned only through the out parameter of the read below.
			byte type;
			 // Reads must follow the sender's write order and types exactly. Reading a wider type
			 // here would shift every later field.
			 Marshaler.Read(__msg, out type);
			// Exactly one byte has been taken from the message when this check runs.
			this.core.PostCheckReadMessage(__msg, string.Empty);
			if(enableNotifyCallFromStub)
			{
				string strTempForNotifyCallFromStub =string.Empty;
				// For type 5 the trace is "5,".
				strTempForNotifyCallFromStub+=type.ToString()+ ",";
				NotifyCallFromStub(NotifyAchievementWithID,string.Empty, strTempForNotifyCallFromStub);
			}

			if (enableStubProfiling)
			{
				BeforeRmiSummary summary = new BeforeRmiSummary();
				summary.rmiID = NotifyAchievementWithID;
				summary.rmiName = string.Empty;
				summary.hostID = remote;
				summary.hostTag = hostTag;
				BeforeRmiInvocation.Invoke(summary);
			}
			System.Int64 nStackingCounter = PreciseCurrentTime.GetTimeMs();
			// type is passed on unchanged as the third handler argument, after remote and ctx.
			bool __ret = NotifyAchievement.Invoke( remote,ctx,type );
			
			if (!__ret)
				this.core.ShowNotImplementedRmiWarning(string.Empty);
				
			if (enableStubProfiling)
			{
				AfterRmiSummary summary = new AfterRmiSummary();
				summary.rmiID = NotifyAchievementWithID;
				summary.rmiName = string.Empty;
				summary.hostID = remote;
				summary.hostTag = hostTag;
				summary.elapsedTime = (PreciseCurrentTime.GetTimeMs() - nStackingCounter);
				AfterRmiInvocation.Invoke(summary);
			}
			
		}
		/// <summary>
		/// The payload is one list read by BKNetworkFrameworkCS.CMyMarshaler rather than Marshaler,
		/// so its wire format is whatever that marshaler defines for List&lt;string&gt;.
		/// </summary>
		void ProcessReceivedMessage_RequestFriendsInfo(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, HostID remote)
		{
			Nettention.Proud.RmiContext ctx = new Nettention.Proud.RmiContext();
			ctx.sentFrom = pa.RemoteHostID;
			ctx.relayed = pa.IsRelayed;
			ctx.hostTag = hostTag;
			ctx.encryptMode=pa.EncryptMode;
			ctx.compressMode=pa.CompressMode;

			// The declaration and the read share one line. The list is the only field, so the next
			// call checks the read position CMyMarshaler left behind.
			List<string> facebookIds; BKNetworkFrameworkCS.CMyMarshaler.Read(__msg, out facebookIds);
			this.core.PostCheckReadMessage(__msg, string.Empty);
			if(enableNotifyCallFromStub)
			{
				string strTempForNotifyCallFromStub =string.Empty;
				// List<string>.ToString() returns the type name, not the contents, so the trace
				// reads System.Collections.Generic.List`1[System.String] plus a comma whatever the
				// list holds.
				strTempForNotifyCallFromStub+=facebookIds.ToString()+ ",";
				NotifyCallFromStub(RequestFriendsInfoWithID,string.Empty, strTempForNotifyCallFromStub);
			}

			if (enableStubProfiling)
			{
				BeforeRmiSummary summary = new BeforeRmiSummary();
				summary.rmiID = RequestFriendsInfoWithID;
				summary.rmiName = string.Empty;
				summary.hostID = remote;
				summary.hostTag = hostTag;
				BeforeRmiInvocation.Invoke(summary);
			}
			System.Int64 nStackingCounter = PreciseCurrentTime.GetTimeMs();
			// The handler receives the list instance produced by the read above.
			bool __ret = RequestFriendsInfo.Invoke( remote,ctx,facebookIds );
			
			if (!__ret)
				this.core.ShowNotImplementedRmiWarning(string.Empty);
				
			if (enableStubProfiling)
			{
				AfterRmiSummary summary = new AfterRmiSummary();
				summary.rmiID = RequestFriendsInfoWithID;
				summary.rmiName = string.Empty;
				summary.hostID = remote;
				summary.hostTag = hostTag;
				summary.elapsedTime = (PreciseCurrentTime.GetTimeMs() - nStackingCounter);
				AfterRmiInvocation.Invoke(summary);
			}
			
		}
		/// <summary>
		/// The payload is a single int, _uidx.
		/// </summary>
		void ProcessReceivedMessage_InviteInGameFriendReq(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, HostID remote)
		{
			Nettention.Proud.RmiContext ctx = new Nettention.Proud.RmiContext();
			ctx.sentFrom = pa.RemoteHostID;
			ctx.relayed = pa.IsRelayed;
			ctx.hostTag = hostTag;
			ctx.encryptMode=pa.EncryptMode;
			ctx.compressMode=pa.CompressMode;

			int _uidx;
			 // The Marshaler.Read overload is chosen by the out variable's type, int here.
			 // Changing _uidx's declared type would change how many bytes are read.
			 Marshaler.Read(__msg, out _uidx);
			this.core.PostCheckReadMessage(__msg, string.Empty);
			if(enableNotifyCallFromStub)
			{
				string strTempForNotifyCallFromStub =string.Empty;
				// For _uidx 42 the trace is "42,".
				strTempForNotifyCallFromStub+=_uidx.ToString()+ ",";
				NotifyCallFromStub(InviteInGameFriendReqWithID,string.Empty, strTempForNotifyCallFromStub);
			}

			if (enableStubProfiling)
			{
				BeforeRmiSummary summary = new BeforeRmiSummary();
				summary.rmiID = InviteInGameFriendReqWithID;
				summary.rmiName = string.Empty;
				summary.hostID = remote;
				summary.hostTag = hostTag;
				BeforeRmiInvocation.Invoke(summary);
			}
			System.Int64 nStackingCounter = PreciseCurrentTime.GetTimeMs();
			// _uidx reaches the handler exactly as read, with no range or sign check, so negative
			// values pass through too.
			bool __ret = InviteInGameFriendReq.Invoke( remote,ctx,_uidx );
			
			if (!__ret)
				this.core.ShowNotImplementedRmiWarning(string.Empty);
				
			if (enableStubProfiling)
			{
				AfterRmiSummary summary = new AfterRmiSummary();
				summary.rmiID = InviteInGameFriendReqWithID;
				summary.rmiName = string.Empty;
				summary.hostID = remote;
				summary.hostTag = hostTag;
				summary.elapsedTime = (PreciseCurrentTime.GetTimeMs() - nStackingCounter);
				AfterRmiInvocation.Invoke(summary);
			}
			
		}
		/// <summary>
		/// The payload is facebookId (string) followed by _uidx (int). RefuseInviteInGameFriendReq,
		/// NotifyCancelFriendBattle and AcceptFriendBattleReq use the same layout.
		/// </summary>
		void ProcessReceivedMessage_AcceptInviteInGameFriendReq(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, HostID remote)
		{
			Nettention.Proud.RmiContext ctx = new Nettention.Proud.RmiContext();
			ctx.sentFrom = pa.RemoteHostID;
			ctx.relayed = pa.IsRelayed;
			ctx.hostTag = hostTag;
			ctx.encryptMode=pa.EncryptMode;
			ctx.compressMode=pa.CompressMode;

			// The string is read first. Swapping this read with the int read would misparse both
			// fields.
			string facebookId;
			 Marshaler.Read(__msg, out facebookId);
			int _uidx;
			 Marshaler.Read(__msg, out _uidx);
			this.core.PostCheckReadMessage(__msg, string.Empty);
			if(enableNotifyCallFromStub)
			{
				string strTempForNotifyCallFromStub =string.Empty;
				// For facebookId "abc" and _uidx 7 the trace is "abc,7,".
				strTempForNotifyCallFromStub+=facebookId.ToString()+ ",";
				strTempForNotifyCallFromStub+=_uidx.ToString()+ ",";
				NotifyCallFromStub(AcceptInviteInGameFriendReqWithID,string.Empty, strTempForNotifyCallFromStub);
			}

			if (enableStubProfiling)
			{
				BeforeRmiSummary summary = new BeforeRmiSummary();
				summary.rmiID = AcceptInviteInGameFriendReqWithID;
				summary.rmiName = string.Empty;
				summary.hostID = remote;
				summary.hostTag = hostTag;
				BeforeRmiInvocation.Invoke(summary);
			}
			System.Int64 nStackingCounter = PreciseCurrentTime.GetTimeMs();
			// The handler's arguments follow the read order, facebookId before _uidx.
			bool __ret = AcceptInviteInGameFriendReq.Invoke( remote,ctx,facebookId,_uidx );
			
			if (!__ret)
				this.core.ShowNotImplementedRmiWarning(string.Empty);
				
			if (enableStubProfiling)
			{
				AfterRmiSummary summary = new AfterRmiSummary();
				summary.rmiID = AcceptInviteInGameFriendReqWithID;
				summary.rmiName = string.Empty;
				summary.hostID = remote;
				summary.hostTag = hostTag;
				summary.elapsedTime = (PreciseCurrentTime.GetTimeMs() - nStackingCounter);
				AfterRmiInvocation.Invoke(summary);
			}
			
		}
		/// <summary>
		/// Same two-field layout as AcceptInviteInGameFriendReq: facebookId, then _uidx.
		/// </summary>
		void ProcessReceivedMessage_RefuseInviteInGameFriendReq(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, HostID remote)
		{
			Nettention.Proud.RmiContext ctx = new Nettention.Proud.RmiContext();
			ctx.sentFrom = pa.RemoteHostID;
			ctx.relayed = pa.IsRelayed;
			ctx.hostTag = hostTag;
			ctx.encryptMode=pa.EncryptMode;
			ctx.compressMode=pa.CompressMode;

			string facebookId;
			 // This message and AcceptInviteInGameFriendReq are identical on the wire except for
			 // their IDs, 3028 and 3027. Only the ID decides which handler runs.
			 Marshaler.Read(__msg, out facebookId);
			int _uidx;
			 // After this read the message should be fully consumed, which the next line checks.
			 Marshaler.Read(__msg, out _uidx);
			this.core.PostCheckReadMessage(__msg, string.Empty);
			if(enableNotifyCallFromStub)
			{
				string strTempForNotifyCallFromStub =string.Empty;
				strTempForNotifyCallFromStub+=facebookId.ToString()+ ",";
				strTempForNotifyCallFromStub+=_uidx.ToString()+ ",";
				NotifyCallFromStub(RefuseInviteInGameFriendReqWithID,string.Empty, strTempForNotifyCallFromStub);
			}

			if (enableStubProfiling)
			{
				BeforeRmiSummary summary = new BeforeRmiSummary();
				summary.rmiID = RefuseInviteInGameFriendReqWithID;
				summary.rmiName = string.Empty;
				summary.hostID = remote;
				summary.hostTag = hostTag;
				BeforeRmiInvocation.Invoke(summary);
			}
			System.Int64 nStackingCounter = PreciseCurrentTime.GetTimeMs();
			// The call shape matches the accept handler: remote, ctx, facebookId, _uidx.
			bool __ret = RefuseInviteInGameFriendReq.Invoke( remote,ctx,facebookId,_uidx );
			
			if (!__ret)
				this.core.ShowNotImplementedRmiWarning(string.Empty);
				
			if (enableStubProfiling)
			{
				AfterRmiSummary summary = new AfterRmiSummary();
				summary.rmiID = RefuseInviteInGameFriendReqWithID;
				summary.rmiName = string.Empty;
				summary.hostID = remote;
				summary.hostTag = hostTag;
				summary.elapsedTime = (PreciseCurrentTime.GetTimeMs() - nStackingCounter);
				AfterRmiInvocation.Invoke(summary);
			}
			
		}
		/// <summary>
		/// The payload is a single string, facebookId. UnBlockFriendReq reads the same layout.
		/// </summary>
		void ProcessReceivedMessage_BlockFriendReq(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, HostID remote)
		{
			Nettention.Proud.RmiContext ctx = new Nettention.Proud.RmiContext();
			ctx.sentFrom = pa.RemoteHostID;
			ctx.relayed = pa.IsRelayed;
			ctx.hostTag = hostTag;
			ctx.encryptMode=pa.EncryptMode;
			ctx.compressMode=pa.CompressMode;

			string facebookId;
			 // The string is the only field, so it must take up the whole payload for the
			 // following check to pass.
			 Marshaler.Read(__msg, out facebookId);
			this.core.PostCheckReadMessage(__msg, string.Empty);
			if(enableNotifyCallFromStub)
			{
				string strTempForNotifyCallFromStub =string.Empty;
				strTempForNotifyCallFromStub+=facebookId.ToString()+ ",";
				NotifyCallFromStub(BlockFriendReqWithID,string.Empty, strTempForNotifyCallFromStub);
			}

			if (enableStubProfiling)
			{
				BeforeRmiSummary summary = new BeforeRmiSummary();
				summary.rmiID = BlockFriendReqWithID;
				summary.rmiName = string.Empty;
				summary.hostID = remote;
				summary.hostTag = hostTag;
				BeforeRmiInvocation.Invoke(summary);
			}
			System.Int64 nStackingCounter = PreciseCurrentTime.GetTimeMs();
			// BlockFriendReq and UnBlockFriendReq (3029 and 3030) have the same body apart from
			// the ID and the handler they call.
			bool __ret = BlockFriendReq.Invoke( remote,ctx,facebookId );
			
			if (!__ret)
				this.core.ShowNotImplementedRmiWarning(string.Empty);
				
			if (enableStubProfiling)
			{
				AfterRmiSummary summary = new AfterRmiSummary();
				summary.rmiID = BlockFriendReqWithID;
				summary.rmiName = string.Empty;
				summary.hostID = remote;
				summary.hostTag = hostTag;
				summary.elapsedTime = (PreciseCurrentTime.GetTimeMs() - nStackingCounter);
				AfterRmiInvocation.Invoke(summary);
			}
			
		}
		/// <summary>
		/// Same single-string layout as BlockFriendReq.
		/// </summary>
		void ProcessReceivedMessage_UnBlockFriendReq(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, HostID remote)
		{
			Nettention.Proud.RmiContext ctx = new Nettention.Proud.RmiContext();
			ctx.sentFrom = pa.RemoteHostID;
			ctx.relayed = pa.IsRelayed;
			ctx.hostTag = hostTag;
			ctx.encryptMode=pa.EncryptMode;
			ctx.compressMode=pa.CompressMode;

			string facebookId;
			 // The read is the same as in BlockFriendReq. A change to one payload layout has to be
			 // made in both methods if the sender changes both.
			 Marshaler.Read(__msg, out facebookId);
			this.core.PostCheckReadMessage(__msg, string.Empty);
			if(enableNotifyCallFromStub)
			{
				string strTempForNotifyCallFromStub =string.Empty;
				strTempForNotifyCallFromStub+=facebookId.ToString()+ ",";
				NotifyCallFromStub(UnBlockFriendReqWithID,string.Empty, strTempForNotifyCallFromStub);
			}

			if (enableStubProfiling)
			{
				BeforeRmiSummary summary = new BeforeRmiSummary();
				summary.rmiID = UnBlockFriendReqWithID;
				summary.rmiName = string.Empty;
				summary.hostID = remote;
				summary.hostTag = hostTag;
				BeforeRmiInvocation.Invoke(summary);
			}
			System.Int64 nStackingCounter = PreciseCurrentTime.GetTimeMs();
			// Blocking and unblocking are handled by two separate delegates, so each needs its own
			// handler assigned.
			bool __ret = UnBlockFriendReq.Invoke( remote,ctx,facebookId );
			
			if (!__ret)
				this.core.ShowNotImplementedRmiWarning(string.Empty);
				
			if (enableStubProfiling)
			{
				AfterRmiSummary summary = new AfterRmiSummary();
				summary.rmiID = UnBlockFriendReqWithID;
				summary.rmiName = string.Empty;
				summary.hostID = remote;
				summary.hostTag = hostTag;
				summary.elapsedTime = (PreciseCurrentTime.GetTimeMs() - nStackingCounter);
				AfterRmiInvocation.Invoke(summary);
			}
			
		}
		/// <summary>
		/// The payload has four fields in a fixed order: facebookId, _uidx, mode, arenaBattle. A
		/// field added on the sending side needs its read added here in the same position.
		/// </summary>
		void ProcessReceivedMessage_JoinFriendBattleReq(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, HostID remote)
		{
			Nettention.Proud.RmiContext ctx = new Nettention.Proud.RmiContext();
			ctx.sentFrom = pa.RemoteHostID;
			ctx.relayed = pa.IsRelayed;
			ctx.hostTag = hostTag;
			ctx.encryptMode=pa.EncryptMode;
			ctx.compressMode=pa.CompressMode;

			string facebookId;
			 Marshaler.Read(__msg, out facebookId);
			int _uidx;
			 Marshaler.Read(__msg, out _uidx);
			int mode;
			 // mode is a full int read with no range check here. Any value the sender wrote goes
			 // to the handler.
			 Marshaler.Read(__msg, out mode);
			bool arenaBattle;
			 // The bool comes last. Reading it earlier would take its byte from the middle of
			 // another field.
			 Marshaler.Read(__msg, out arenaBattle);
			this.core.PostCheckReadMessage(__msg, string.Empty);
			if(enableNotifyCallFromStub)
			{
				string strTempForNotifyCallFromStub =string.Empty;
				strTempForNotifyCallFromStub+=facebookId.ToString()+ ",";
				strTempForNotifyCallFromStub+=_uidx.ToString()+ ",";
				strTempForNotifyCallFromStub+=mode.ToString()+ ",";
				// bool.ToString() gives "True" or "False", so a full trace looks like
				// "abc,7,2,True,".
				strTempForNotifyCallFromStub+=arenaBattle.ToString()+ ",";
				NotifyCallFromStub(JoinFriendBattleReqWithID,string.Empty, strTempForNotifyCallFromStub);
			}

			if (enableStubProfiling)
			{
				BeforeRmiSummary summary = new BeforeRmiSummary();
				summary.rmiID = JoinFriendBattleReqWithID;
				summary.rmiName = string.Empty;
				summary.hostID = remote;
				summary.hostTag = hostTag;
				BeforeRmiInvocation.Invoke(summary);
			}
			System.Int64 nStackingCounter = PreciseCurrentTime.GetTimeMs();
			// All six arguments are passed in wire order after remote and ctx. A field added to
			// the payload has to be added to this call and to the trace as well.
			bool __ret = JoinFriendBattleReq.Invoke( remote,ctx,facebookId,_uidx,mode,arenaBattle );
			
			if (!__ret)
				this.core.ShowNotImplementedRmiWarning(string.Empty);
				
			if (enableStubProfiling)
			{
				AfterRmiSummary summary = new AfterRmiSummary();
				summary.rmiID = JoinFriendBattleReqWithID;
				summary.rmiName = string.Empty;
				summary.hostID = remote;
				summary.hostTag = hostTag;
				summary.elapsedTime = (PreciseCurrentTime.GetTimeMs() - nStackingCounter);
				AfterRmiInvocation.Invoke(summary);
			}
			
		}
		/// <summary>
		/// The layout is facebookId then _uidx, as in AcceptInviteInGameFriendReq.
		/// </summary>
		void ProcessReceivedMessage_NotifyCancelFriendBattle(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, HostID remote)
		{
			Nettention.Proud.RmiContext ctx = new Nettention.Proud.RmiContext();
			ctx.sentFrom = pa.RemoteHostID;
			ctx.relayed = pa.IsRelayed;
			ctx.hostTag = hostTag;
			ctx.encryptMode=pa.EncryptMode;
			ctx.compressMode=pa.CompressMode;

			string facebookId;
			 // 3032 uses the same facebookId and _uidx pair as the invite accept and refuse
			 // messages.
			 Marshaler.Read(__msg, out facebookId);
			int _uidx;
			 Marshaler.Read(__msg, out _uidx);
			this.core.PostCheckReadMessage(__msg, string.Empty);
			if(enableNotifyCallFromStub)
			{
				string strTempForNotifyCallFromStub =string.Empty;
				strTempForNotifyCallFromStub+=facebookId.ToString()+ ",";
				strTempForNotifyCallFromStub+=_uidx.ToString()+ ",";
				NotifyCallFromStub(NotifyCancelFriendBattleWithID,string.Empty, strTempForNotifyCallFromStub);
			}

			if (enableStubProfiling)
			{
				BeforeRmiSummary summary = new BeforeRmiSummary();
				summary.rmiID = NotifyCancelFriendBattleWithID;
				summary.rmiName = string.Empty;
				summary.hostID = remote;
				summary.hostTag = hostTag;
				BeforeRmiInvocation.Invoke(summary);
			}
			System.Int64 nStackingCounter = PreciseCurrentTime.GetTimeMs();
			// Only the ID and this delegate set a cancel apart from the other messages with the
			// same layout.
			bool __ret = NotifyCancelFriendBattle.Invoke( remote,ctx,facebookId,_uidx );
			
			if (!__ret)
				this.core.ShowNotImplementedRmiWarning(string.Empty);
				
			if (enableStubProfiling)
			{
				AfterRmiSummary summary = new AfterRmiSummary();
				summary.rmiID = NotifyCancelFriendBattleWithID;
				summary.rmiName = string.Empty;
				summary.hostID = remote;
				summary.hostTag = hostTag;
				summary.elapsedTime = (PreciseCurrentTime.GetTimeMs() - nStackingCounter);
				AfterRmiInvocation.Invoke(summary);
			}
			
		}
		/// <summary>
		/// The layout is facebookId then _uidx, as in AcceptInviteInGameFriendReq.
		/// </summary>
		void ProcessReceivedMessage_AcceptFriendBattleReq(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, HostID remote)
		{
			Nettention.Proud.RmiContext ctx = new Nettention.Proud.RmiContext();
			ctx.sentFrom = pa.RemoteHostID;
			ctx.relayed = pa.IsRelayed;
			ctx.hostTag = hostTag;
			ctx.encryptMode=pa.EncryptMode;
			ctx.compressMode=pa.CompressMode;

			string facebookId;
			 // The read sequence is identical to that of NotifyCancelFriendBattle, one ID below.
			 Marshaler.Read(__msg, out facebookId);
			int _uidx;
			 Marshaler.Read(__msg, out _uidx);
			this.core.PostCheckReadMessage(__msg, string.Empty);
			if(enableNotifyCallFromStub)
			{
				string strTempForNotifyCallFromStub =string.Empty;
				strTempForNotifyCallFromStub+=facebookId.ToString()+ ",";
				strTempForNotifyCallFromStub+=_uidx.ToString()+ ",";
				NotifyCallFromStub(AcceptFriendBattleReqWithID,string.Empty, strTempForNotifyCallFromStub);
			}

			if (enableStubProfiling)
			{
				BeforeRmiSummary summary = new BeforeRmiSummary();
				summary.rmiID = AcceptFriendBattleReqWithID;
				summary.rmiName = string.Empty;
				summary.hostID = remote;
				summary.hostTag = hostTag;
				BeforeRmiInvocation.Invoke(summary);
			}
			System.Int64 nStackingCounter = PreciseCurrentTime.GetTimeMs();
			// This handler and RefuseFriendBattleReq's share their first four arguments. The
			// refuse handler adds result.
			bool __ret = AcceptFriendBattleReq.Invoke( remote,ctx,facebookId,_uidx );
			
			if (!__ret)
				this.core.ShowNotImplementedRmiWarning(string.Empty);
				
			if (enableStubProfiling)
			{
				AfterRmiSummary summary = new AfterRmiSummary();
				summary.rmiID = AcceptFriendBattleReqWithID;
				summary.rmiName = string.Empty;
				summary.hostID = remote;
				summary.hostTag = hostTag;
				summary.elapsedTime = (PreciseCurrentTime.GetTimeMs() - nStackingCounter);
				AfterRmiInvocation.Invoke(summary);
			}
			
		}
		/// <summary>
		/// Three fields in order: facebookId, _uidx, and then the int result, which is read last.
		/// </summary>
		void ProcessReceivedMessage_RefuseFriendBattleReq(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, HostID remote)
		{
			Nettention.Proud.RmiContext ctx = new Nettention.Proud.RmiContext();
			ctx.sentFrom = pa.RemoteHostID;
			ctx.relayed = pa.IsRelayed;
			ctx.hostTag = hostTag;
			ctx.encryptMode=pa.EncryptMode;
			ctx.compressMode=pa.CompressMode;

			string facebookId;
			 Marshaler.Read(__msg, out facebookId);
			int _uidx;
			 Marshaler.Read(__msg, out _uidx);
			int result;
			 // result is a third field read after _uidx. A sender writing only two fields would
			 // leave it without data and fail the check that follows.
			 Marshaler.Read(__msg, out result);
			this.core.PostCheckReadMessage(__msg, string.Empty);
			if(enableNotifyCallFromStub)
			{
				string strTempForNotifyCallFromStub =string.Empty;
				strTempForNotifyCallFromStub+=facebookId.ToString()+ ",";
				strTempForNotifyCallFromStub+=_uidx.ToString()+ ",";
				// For result 0 following "abc" and 7, the trace is "abc,7,0,".
				strTempForNotifyCallFromStub+=result.ToString()+ ",";
				NotifyCallFromStub(RefuseFriendBattleReqWithID,string.Empty, strTempForNotifyCallFromStub);
			}

			if (enableStubProfiling)
			{
				BeforeRmiSummary summary = new BeforeRmiSummary();
				summary.rmiID = RefuseFriendBattleReqWithID;
				summary.rmiName = string.Empty;
				summary.hostID = remote;
				summary.hostTag = hostTag;
				BeforeRmiInvocation.Invoke(summary);
			}
			System.Int64 nStackingCounter = PreciseCurrentTime.GetTimeMs();
			// result is the fifth and last handler argument, passed without interpretation.
			bool __ret = RefuseFriendBattleReq.Invoke( remote,ctx,facebookId,_uidx,result );
			
			if (!__ret)
				this.core.ShowNotImplementedRmiWarning(string.Empty);
				
			if (enableStubProfiling)
			{
				AfterRmiSummary summary = new AfterRmiSummary();
				summary.rmiID = RefuseFriendBattleReqWithID;
				summary.rmiName = string.Empty;
				summary.hostID = remote;
				summary.hostTag = hostTag;
				summary.elapsedTime = (PreciseCurrentTime.GetTimeMs() - nStackingCounter);
				AfterRmiInvocation.Invoke(summary);
			}
			
		}
		/// <summary>
		/// There is no payload; the handler gets only remote and the context.
		/// </summary>
		void ProcessReceivedMessage_NotifyTwitterLogin(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, HostID remote)
		{
			Nettention.Proud.RmiContext ctx = new Nettention.Proud.RmiContext();
			ctx.sentFrom = pa.RemoteHostID;
			ctx.relayed = pa.IsRelayed;
			ctx.hostTag = hostTag;
			ctx.encryptMode=pa.EncryptMode;
			ctx.compressMode=pa.CompressMode;

			// No payload, so the only read step is this end-of-message check.
			this.core.PostCheckReadMessage(__msg, string.Empty);
			if(enableNotifyCallFromStub)
			{
				string strTempForNotifyCallFromStub =string.Empty;
				NotifyCallFromStub(NotifyTwitterLoginWithID,string.Empty, strTempForNotifyCallFromStub);
			}

			if (enableStubProfiling)
			{
				BeforeRmiSummary summary = new BeforeRmiSummary();
				summary.rmiID = NotifyTwitterLoginWithID;
				summary.rmiName = string.Empty;
				summary.hostID = remote;
				summary.hostTag = hostTag;
				BeforeRmiInvocation.Invoke(summary);
			}
			System.Int64 nStackingCounter = PreciseCurrentTime.GetTimeMs();
			// Like 3022, 3023 and 3037, this handler gets only remote and ctx.
			bool __ret = NotifyTwitterLogin.Invoke( remote,ctx );
			
			if (!__ret)
				this.core.ShowNotImplementedRmiWarning(string.Empty);
				
			if (enableStubProfiling)
			{
				AfterRmiSummary summary = new AfterRmiSummary();
				summary.rmiID = NotifyTwitterLoginWithID;
				summary.rmiName = string.Empty;
				summary.hostID = remote;
				summary.hostTag = hostTag;
				summary.elapsedTime = (PreciseCurrentTime.GetTimeMs() - nStackingCounter);
				AfterRmiInvocation.Invoke(summary);
			}
			
		}
		/// <summary>
		/// The payload is one System.Byte, stage, with a range of 0 to 255. It has the same width
		/// as the byte read in NotifyAchievement.
		/// </summary>
		void ProcessReceivedMessage_NotifyChangeStage(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, HostID remote)
		{
			Nettention.Proud.RmiContext ctx = new Nettention.Proud.RmiContext();
			ctx.sentFrom = pa.RemoteHostID;
			ctx.relayed = pa.IsRelayed;
			ctx.hostTag = hostTag;
			ctx.encryptMode=pa.EncryptMode;
			ctx.compressMode=pa.CompressMode;

			System.Byte stage;
			 // System.Byte and byte are the same type, so this uses the same Marshaler.Read
			 // overload as NotifyAchievement.
			 Marshaler.Read(__msg, out stage);
			this.core.PostCheckReadMessage(__msg, string.Empty);
			if(enableNotifyCallFromStub)
			{
				string strTempForNotifyCallFromStub =string.Empty;
				// For stage 255, the largest value, the trace is "255,".
				strTempForNotifyCallFromStub+=stage.ToString()+ ",";
				NotifyCallFromStub(NotifyChangeStageWithID,string.Empty, strTempForNotifyCallFromStub);
			}

			if (enableStubProfiling)
			{
				BeforeRmiSummary summary = new BeforeRmiSummary();
				summary.rmiID = NotifyChangeStageWithID;
				summary.rmiName = string.Empty;
				summary.hostID = remote;
				summary.hostTag = hostTag;
				BeforeRmiInvocation.Invoke(summary);
			}
			System.Int64 nStackingCounter = PreciseCurrentTime.GetTimeMs();
			// stage is passed unchanged as the third argument, in the same position type has in
			// NotifyAchievement.
			bool __ret = NotifyChangeStage.Invoke( remote,ctx,stage );
			
			if (!__ret)
				this.core.ShowNotImplementedRmiWarning(string.Empty);
				
			if (enableStubProfiling)
			{
				AfterRmiSummary summary = new AfterRmiSummary();
				summary.rmiID = NotifyChangeStageWithID;
				summary.rmiName = string.Empty;
				summary.hostID = remote;
				summary.hostTag = hostTag;
				summary.elapsedTime = (PreciseCurrentTime.GetTimeMs() - nStackingCounter);
				AfterRmiInvocation.Invoke(summary);
			}
			
		}
		/// <summary>
		/// There is no payload; the handler receives only remote and the context.
		/// </summary>
		void ProcessReceivedMessage_RequestOnlineFriendStageInfo(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, HostID remote)
		{
			Nettention.Proud.RmiContext ctx = new Nettention.Proud.RmiContext();
			ctx.sentFrom = pa.RemoteHostID;
			ctx.relayed = pa.IsRelayed;
			ctx.hostTag = hostTag;
			ctx.encryptMode=pa.EncryptMode;
			ctx.compressMode=pa.CompressMode;

			// The message must hold no bytes past its header for this check to pass, since nothing
			// is read before it.
			this.core.PostCheckReadMessage(__msg, string.Empty);
			if(enableNotifyCallFromStub)
			{
				string strTempForNotifyCallFromStub =string.Empty;
				NotifyCallFromStub(RequestOnlineFriendStageInfoWithID,string.Empty, strTempForNotifyCallFromStub);
			}

			if (enableStubProfiling)
			{
				BeforeRmiSummary summary = new BeforeRmiSummary();
				summary.rmiID = RequestOnlineFriendStageInfoWithID;
				summary.rmiName = string.Empty;
				summary.hostID = remote;
				summary.hostTag = hostTag;
				BeforeRmiInvocation.Invoke(summary);
			}
			System.Int64 nStackingCounter = PreciseCurrentTime.GetTimeMs();
			// The handler gets no stage or friend data from the message itself, only the remote
			// host and the context.
			bool __ret = RequestOnlineFriendStageInfo.Invoke( remote,ctx );
			
			if (!__ret)
				this.core.ShowNotImplementedRmiWarning(string.Empty);
				
			if (enableStubProfiling)
			{
				AfterRmiSummary summary = new AfterRmiSummary();
				summary.rmiID = RequestOnlineFriendStageInfoWithID;
				summary.rmiName = string.Empty;
				summary.hostID = remote;
				summary.hostTag = hostTag;
				summary.elapsedTime = (PreciseCurrentTime.GetTimeMs() - nStackingCounter);
				// This after-summary closes the last method in the range. Each method sends its
				// own summaries and relies on no shared counter.
				AfterRmiInvocation.Invoke(summary);
			}
			
		}
		}
}
