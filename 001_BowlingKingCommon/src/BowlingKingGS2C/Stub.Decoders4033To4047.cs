/*
 * Decodes fifteen incoming friend and friend-battle messages for the partial Stub class. Each
 * decoder turns a raw Message into typed arguments and passes them to a matching handler method
 * that returns bool. Every ProcessReceivedMessage_ method here follows the same order: build an
 * RmiContext from the ReceivedMessage, read the arguments in wire order, call
 * core.PostCheckReadMessage, optionally report the call as text, optionally record a
 * before-summary, run the handler under a timer, warn when it returns false, and optionally record
 * an after-summary. The core object and the enableNotifyCallFromStub and enableStubProfiling flags
 * are members that all fifteen decoders share.
 */
using System;
using System.Collections.Generic;
using Nettention.Proud;

namespace BowlingKingGS2C
{
	/// <summary>This class is a interface class between game clients and server-based worker objects.</summary>
	public partial class Stub : RmiStub
	{
		/// <summary>
		/// Every decoder here passes this same constant wherever a name is asked for: to
		/// PostCheckReadMessage, NotifyCallFromStub, both profiling summaries and
		/// ShowNotImplementedRmiWarning. Only the RmiID passed alongside it differs between
		/// messages.
		/// </summary>
		const string rmiName = "";

		/// <summary>
		/// IDs 4033 through 4047 are consecutive and there is one per decoder below, in the same
		/// order as the decoders. Each decoder uses only its own ID for the text notification and
		/// both profiling summaries, so renumbering one changes what those hooks report for that
		/// message.
		/// </summary>
		const RmiID RpcSendFriendsInfo = (RmiID)4033;
		const RmiID RpcNotifyOnlineFriends = (RmiID)4034;
		const RmiID RpcNotifyChangeFriendOnlineState = (RmiID)4035;
		const RmiID RpcInviteInGameFriendAck = (RmiID)4036;
		const RmiID RpcAcceptInviteInGameFriendAck = (RmiID)4037;
		const RmiID RpcRefuseInviteInGameFriendAck = (RmiID)4038;
		const RmiID RpcBlockFriendAck = (RmiID)4039;
		const RmiID RpcUnBlockFriendAck = (RmiID)4040;
		const RmiID RpcJoinFriendBattleAck = (RmiID)4041;
		const RmiID RpcNotifyReceiveFriendBattle = (RmiID)4042;
		const RmiID RpcAcceptFriendBattleAck = (RmiID)4043;
		const RmiID RpcRefuseFriendBattleAck = (RmiID)4044;
		const RmiID RpcNotifyRefuseFriendBattle = (RmiID)4045;
		const RmiID RpcNotifyExpiredFriendBattleWaittingTime = (RmiID)4046;
		const RmiID RpcNotifyCancelFriendBattleByRequester = (RmiID)4047;

		/// <summary>
		/// Decodes the friend list. It reads a list of CFriendInfo, then a dictionary from string
		/// keys to CFriendInfo_BattleData, both through CMyMarshaler rather than the Proud
		/// Marshaler, and hands both to SendFriendsInfo.
		/// </summary>
		void ProcessReceivedMessage_SendFriendsInfo(Message __msg, ReceivedMessage pa, object hostTag ,HostID remote)
		{
			// The context gives the handler the details of this delivery: the sending host,
			// whether the message was relayed, the host tag, and the encryption and compression
			// modes it arrived with.
			RmiContext __ctx = new RmiContext();
			__ctx.sentFrom = pa.RemoteHostID;
			__ctx.relayed = pa.IsRelayed;
			__ctx.hostTag = hostTag;
			__ctx.encryptMode = pa.EncryptMode;
			__ctx.compressMode = pa.CompressMode;

			System.Collections.Generic.List<BKNetworkFrameworkCS.CFriendInfo> friendsInfo;
			// Arguments must be read in the order the sender wrote them, because each Read takes
			// the next value from the same message. Swapping these two reads would hand the list's
			// bytes to the dictionary reader.
			BKNetworkFrameworkCS.CMyMarshaler.Read(__msg,out friendsInfo);
			System.Collections.Generic.Dictionary<System.String,BKNetworkFrameworkCS.CFriendInfo_BattleData> inGameFriendsId;
			BKNetworkFrameworkCS.CMyMarshaler.Read(__msg,out inGameFriendsId);
			
			// This runs once every argument has been read and before any notification or handler
			// call, so it sees the message positioned after the last field.
			core.PostCheckReadMessage(__msg,rmiName);

			// notify to manager that stub gets this RMI message. 
			if(enableNotifyCallFromStub)
			{
				System.String __text=System.String.Empty;
				// Each argument becomes its ToString text followed by a comma, so the text for
				// this message has two entries and ends in a comma.
				__text = __text + friendsInfo.ToString() + ",";
				__text = __text + inGameFriendsId.ToString() + ",";
				NotifyCallFromStub(RpcSendFriendsInfo,rmiName, __text);
			}

			if(enableStubProfiling)
			{
				BeforeRmiSummary before = new BeforeRmiSummary();
				before.rmiID = RpcSendFriendsInfo;
				before.rmiName = rmiName;
				before.hostID = remote;
				before.hostTag = hostTag;
				BeforeRmiInvocation(before);
			}

			// The clock is read whether or not profiling is on. The span is in milliseconds and
			// covers both the handler and the not-implemented warning; for example, a start of
			// 5000 and an end of 5003 gives an elapsedTime of 3.
			Int64 ___beginTime = PreciseCurrentTime.GetTimeMs();
			bool ret = SendFriendsInfo(remote ,__ctx ,friendsInfo ,inGameFriendsId );
			// A false return is taken to mean the handler has no implementation. The warning is
			// its only effect, and the after-summary below is still recorded.
			if ( ret == false )
			{
				core.ShowNotImplementedRmiWarning(rmiName); // RMI function's return value is false, which means this function was not implemented yet by developer. 
			}

			if(enableStubProfiling)
			{
				// hostID is taken from the remote parameter here, while the context built above
				// takes sentFrom from pa.RemoteHostID.
				AfterRmiSummary after = new AfterRmiSummary();
				after.rmiID = RpcSendFriendsInfo;
				after.rmiName = rmiName;
				after.hostID = remote;
				after.hostTag = hostTag;
				after.elapsedTime = PreciseCurrentTime.GetTimeMs() - ___beginTime;
				AfterRmiInvocation(after);
			}
		}
                    

		/// <summary>
		/// Decodes the online-friends message: a single dictionary from string keys to Int32
		/// values, read with CMyMarshaler and passed unchanged to NotifyOnlineFriends.
		/// </summary>
		void ProcessReceivedMessage_NotifyOnlineFriends(Message __msg, ReceivedMessage pa, object hostTag ,HostID remote)
		{
			RmiContext __ctx = new RmiContext();
			__ctx.sentFrom = pa.RemoteHostID;
			__ctx.relayed = pa.IsRelayed;
			__ctx.hostTag = hostTag;
			__ctx.encryptMode = pa.EncryptMode;
			__ctx.compressMode = pa.CompressMode;

			System.Collections.Generic.Dictionary<System.String,System.Int32> onlineFriends;
			BKNetworkFrameworkCS.CMyMarshaler.Read(__msg,out onlineFriends);
			
			// The dictionary is the only field, so nothing of this message should remain to be
			// read when this check runs.
			core.PostCheckReadMessage(__msg,rmiName);

			// notify to manager that stub gets this RMI message. 
			if(enableNotifyCallFromStub)
			{
				System.String __text=System.String.Empty;
				__text = __text + onlineFriends.ToString() + ",";
				NotifyCallFromStub(RpcNotifyOnlineFriends,rmiName, __text);
			}

			if(enableStubProfiling)
			{
				BeforeRmiSummary before = new BeforeRmiSummary();
				before.rmiID = RpcNotifyOnlineFriends;
				before.rmiName = rmiName;
				before.hostID = remote;
				before.hostTag = hostTag;
				BeforeRmiInvocation(before);
			}

			Int64 ___beginTime = PreciseCurrentTime.GetTimeMs();
			// The handler gets the remote host, the context and the dictionary. Its bool result
			// alone decides whether the warning fires.
			bool ret = NotifyOnlineFriends(remote ,__ctx ,onlineFriends );
			if ( ret == false )
			{
				core.ShowNotImplementedRmiWarning(rmiName); // RMI function's return value is false, which means this function was not implemented yet by developer. 
			}

			if(enableStubProfiling)
			{
				AfterRmiSummary after = new AfterRmiSummary();
				after.rmiID = RpcNotifyOnlineFriends;
				after.rmiName = rmiName;
				after.hostID = remote;
				after.hostTag = hostTag;
				after.elapsedTime = PreciseCurrentTime.GetTimeMs() - ___beginTime;
				AfterRmiInvocation(after);
			}
		}
                    

		/// <summary>
		/// Decodes a friend state change as five primitive fields, read with the Proud Marshaler in
		/// a fixed order: a String, a Byte, an Int32, an Int64 and a Boolean. The old state is one
		/// byte wide and the new state four, so the sender must write exactly those widths or every
		/// later field shifts.
		/// </summary>
		void ProcessReceivedMessage_NotifyChangeFriendOnlineState(Message __msg, ReceivedMessage pa, object hostTag ,HostID remote)
		{
			RmiContext __ctx = new RmiContext();
			__ctx.sentFrom = pa.RemoteHostID;
			__ctx.relayed = pa.IsRelayed;
			__ctx.hostTag = hostTag;
			__ctx.encryptMode = pa.EncryptMode;
			__ctx.compressMode = pa.CompressMode;

			System.String userID;
			Nettention.Proud.Marshaler.Read(__msg,out userID);
			System.Byte oldState;
			Nettention.Proud.Marshaler.Read(__msg,out oldState);
			System.Int32 newState;
			Nettention.Proud.Marshaler.Read(__msg,out newState);
			System.Int64 gameID;
			Nettention.Proud.Marshaler.Read(__msg,out gameID);
			System.Boolean isOnOut;
			Nettention.Proud.Marshaler.Read(__msg,out isOnOut);
			
			core.PostCheckReadMessage(__msg,rmiName);

			// notify to manager that stub gets this RMI message. 
			if(enableNotifyCallFromStub)
			{
				System.String __text=System.String.Empty;
				// Worked example: with oldState 1, newState 2, gameID 7 and isOnOut false, the
				// entries after the userID are 1, 2, 7 and False, giving a text ending in
				// "1,2,7,False,".
				__text = __text + userID.ToString() + ",";
				__text = __text + oldState.ToString() + ",";
				__text = __text + newState.ToString() + ",";
				__text = __text + gameID.ToString() + ",";
				__text = __text + isOnOut.ToString() + ",";
				NotifyCallFromStub(RpcNotifyChangeFriendOnlineState,rmiName, __text);
			}

			if(enableStubProfiling)
			{
				BeforeRmiSummary before = new BeforeRmiSummary();
				before.rmiID = RpcNotifyChangeFriendOnlineState;
				before.rmiName = rmiName;
				before.hostID = remote;
				before.hostTag = hostTag;
				BeforeRmiInvocation(before);
			}

			Int64 ___beginTime = PreciseCurrentTime.GetTimeMs();
			// The five values reach the handler in the same order they were read, after remote and
			// the context.
			bool ret = NotifyChangeFriendOnlineState(remote ,__ctx ,userID ,oldState ,newState ,gameID ,isOnOut );
			if ( ret == false )
			{
				core.ShowNotImplementedRmiWarning(rmiName); // RMI function's return value is false, which means this function was not implemented yet by developer. 
			}

			if(enableStubProfiling)
			{
				AfterRmiSummary after = new AfterRmiSummary();
				after.rmiID = RpcNotifyChangeFriendOnlineState;
				after.rmiName = rmiName;
				after.hostID = remote;
				after.hostTag = hostTag;
				after.elapsedTime = PreciseCurrentTime.GetTimeMs() - ___beginTime;
				AfterRmiInvocation(after);
			}
		}
                    

		/// <summary>
		/// Decodes the invite acknowledgement: an Int32 result, a Boolean and an Int32, read in
		/// that order, then calls InviteInGameFriendAck. The accept, refuse, block and unblock
		/// decoders below all start with a String; this one starts with a number.
		/// </summary>
		void ProcessReceivedMessage_InviteInGameFriendAck(Message __msg, ReceivedMessage pa, object hostTag ,HostID remote)
		{
			RmiContext __ctx = new RmiContext();
			__ctx.sentFrom = pa.RemoteHostID;
			__ctx.relayed = pa.IsRelayed;
			__ctx.hostTag = hostTag;
			__ctx.encryptMode = pa.EncryptMode;
			__ctx.compressMode = pa.CompressMode;

			System.Int32 result;
			Nettention.Proud.Marshaler.Read(__msg,out result);
			System.Boolean isAllow;
			Nettention.Proud.Marshaler.Read(__msg,out isAllow);
			System.Int32 alreadyUse;
			Nettention.Proud.Marshaler.Read(__msg,out alreadyUse);
			
			core.PostCheckReadMessage(__msg,rmiName);

			// notify to manager that stub gets this RMI message. 
			if(enableNotifyCallFromStub)
			{
				System.String __text=System.String.Empty;
				// result, isAllow and alreadyUse produce three comma-terminated entries, e.g.
				// "0,True,1," for 0, true and 1.
				__text = __text + result.ToString() + ",";
				__text = __text + isAllow.ToString() + ",";
				__text = __text + alreadyUse.ToString() + ",";
				NotifyCallFromStub(RpcInviteInGameFriendAck,rmiName, __text);
			}

			if(enableStubProfiling)
			{
				BeforeRmiSummary before = new BeforeRmiSummary();
				before.rmiID = RpcInviteInGameFriendAck;
				before.rmiName = rmiName;
				before.hostID = remote;
				before.hostTag = hostTag;
				BeforeRmiInvocation(before);
			}

			Int64 ___beginTime = PreciseCurrentTime.GetTimeMs();
			bool ret = InviteInGameFriendAck(remote ,__ctx ,result ,isAllow ,alreadyUse );
			if ( ret == false )
			{
				core.ShowNotImplementedRmiWarning(rmiName); // RMI function's return value is false, which means this function was not implemented yet by developer. 
			}

			if(enableStubProfiling)
			{
				AfterRmiSummary after = new AfterRmiSummary();
				after.rmiID = RpcInviteInGameFriendAck;
				after.rmiName = rmiName;
				after.hostID = remote;
				after.hostTag = hostTag;
				after.elapsedTime = PreciseCurrentTime.GetTimeMs() - ___beginTime;
				AfterRmiInvocation(after);
			}
		}
                    

		/// <summary>
		/// Decodes the reply to accepting an in-game friend invite: a String userID, a Boolean
		/// isMakeFriend and an Int32, then calls AcceptInviteInGameFriendAck.
		/// </summary>
		void ProcessReceivedMessage_AcceptInviteInGameFriendAck(Message __msg, ReceivedMessage pa, object hostTag ,HostID remote)
		{
			RmiContext __ctx = new RmiContext();
			__ctx.sentFrom = pa.RemoteHostID;
			__ctx.relayed = pa.IsRelayed;
			__ctx.hostTag = hostTag;
			__ctx.encryptMode = pa.EncryptMode;
			__ctx.compressMode = pa.CompressMode;

			System.String userID;
			Nettention.Proud.Marshaler.Read(__msg,out userID);
			System.Boolean isMakeFriend;
			Nettention.Proud.Marshaler.Read(__msg,out isMakeFriend);
			System.Int32 alreadyUse;
			Nettention.Proud.Marshaler.Read(__msg,out alreadyUse);
			
			core.PostCheckReadMessage(__msg,rmiName);

			// notify to manager that stub gets this RMI message. 
			if(enableNotifyCallFromStub)
			{
				System.String __text=System.String.Empty;
				__text = __text + userID.ToString() + ",";
				__text = __text + isMakeFriend.ToString() + ",";
				__text = __text + alreadyUse.ToString() + ",";
				NotifyCallFromStub(RpcAcceptInviteInGameFriendAck,rmiName, __text);
			}

			if(enableStubProfiling)
			{
				BeforeRmiSummary before = new BeforeRmiSummary();
				before.rmiID = RpcAcceptInviteInGameFriendAck;
				before.rmiName = rmiName;
				before.hostID = remote;
				before.hostTag = hostTag;
				BeforeRmiInvocation(before);
			}

			Int64 ___beginTime = PreciseCurrentTime.GetTimeMs();
			// The context is passed even though none of its fields are read here, so the handler
			// can inspect how the message arrived.
			bool ret = AcceptInviteInGameFriendAck(remote ,__ctx ,userID ,isMakeFriend ,alreadyUse );
			if ( ret == false )
			{
				core.ShowNotImplementedRmiWarning(rmiName); // RMI function's return value is false, which means this function was not implemented yet by developer. 
			}

			if(enableStubProfiling)
			{
				AfterRmiSummary after = new AfterRmiSummary();
				after.rmiID = RpcAcceptInviteInGameFriendAck;
				after.rmiName = rmiName;
				after.hostID = remote;
				after.hostTag = hostTag;
				after.elapsedTime = PreciseCurrentTime.GetTimeMs() - ___beginTime;
				AfterRmiInvocation(after);
			}
		}
                    

		/// <summary>
		/// Decodes the refusal reply. The wire layout is String, Boolean, Int32, identical to the
		/// block and unblock decoders; only the ID and handler differ. A change to one of these
		/// layouts does not carry over to the others.
		/// </summary>
		void ProcessReceivedMessage_RefuseInviteInGameFriendAck(Message __msg, ReceivedMessage pa, object hostTag ,HostID remote)
		{
			RmiContext __ctx = new RmiContext();
			__ctx.sentFrom = pa.RemoteHostID;
			__ctx.relayed = pa.IsRelayed;
			__ctx.hostTag = hostTag;
			__ctx.encryptMode = pa.EncryptMode;
			__ctx.compressMode = pa.CompressMode;

			System.String userID;
			Nettention.Proud.Marshaler.Read(__msg,out userID);
			System.Boolean isAllow;
			Nettention.Proud.Marshaler.Read(__msg,out isAllow);
			System.Int32 alreadyUse;
			Nettention.Proud.Marshaler.Read(__msg,out alreadyUse);
			
			// If the refusal's sender wrote fewer or more fields than the three read above, this
			// is the first point where the message is checked after reading.
			core.PostCheckReadMessage(__msg,rmiName);

			// notify to manager that stub gets this RMI message. 
			if(enableNotifyCallFromStub)
			{
				System.String __text=System.String.Empty;
				__text = __text + userID.ToString() + ",";
				__text = __text + isAllow.ToString() + ",";
				__text = __text + alreadyUse.ToString() + ",";
				NotifyCallFromStub(RpcRefuseInviteInGameFriendAck,rmiName, __text);
			}

			if(enableStubProfiling)
			{
				BeforeRmiSummary before = new BeforeRmiSummary();
				before.rmiID = RpcRefuseInviteInGameFriendAck;
				before.rmiName = rmiName;
				before.hostID = remote;
				before.hostTag = hostTag;
				BeforeRmiInvocation(before);
			}

			Int64 ___beginTime = PreciseCurrentTime.GetTimeMs();
			bool ret = RefuseInviteInGameFriendAck(remote ,__ctx ,userID ,isAllow ,alreadyUse );
			if ( ret == false )
			{
				core.ShowNotImplementedRmiWarning(rmiName); // RMI function's return value is false, which means this function was not implemented yet by developer. 
			}

			if(enableStubProfiling)
			{
				AfterRmiSummary after = new AfterRmiSummary();
				after.rmiID = RpcRefuseInviteInGameFriendAck;
				after.rmiName = rmiName;
				after.hostID = remote;
				after.hostTag = hostTag;
				after.elapsedTime = PreciseCurrentTime.GetTimeMs() - ___beginTime;
				AfterRmiInvocation(after);
			}
		}
                    

		/// <summary>
		/// Decodes the block reply as a String userID, a Boolean isAllow and an Int32 alreadyUse,
		/// then passes them to BlockFriendAck.
		/// </summary>
		void ProcessReceivedMessage_BlockFriendAck(Message __msg, ReceivedMessage pa, object hostTag ,HostID remote)
		{
			RmiContext __ctx = new RmiContext();
			__ctx.sentFrom = pa.RemoteHostID;
			__ctx.relayed = pa.IsRelayed;
			__ctx.hostTag = hostTag;
			__ctx.encryptMode = pa.EncryptMode;
			__ctx.compressMode = pa.CompressMode;

			System.String userID;
			Nettention.Proud.Marshaler.Read(__msg,out userID);
			System.Boolean isAllow;
			Nettention.Proud.Marshaler.Read(__msg,out isAllow);
			System.Int32 alreadyUse;
			Nettention.Proud.Marshaler.Read(__msg,out alreadyUse);
			
			core.PostCheckReadMessage(__msg,rmiName);

			// notify to manager that stub gets this RMI message. 
			if(enableNotifyCallFromStub)
			{
				System.String __text=System.String.Empty;
				__text = __text + userID.ToString() + ",";
				__text = __text + isAllow.ToString() + ",";
				__text = __text + alreadyUse.ToString() + ",";
				NotifyCallFromStub(RpcBlockFriendAck,rmiName, __text);
			}

			if(enableStubProfiling)
			{
				BeforeRmiSummary before = new BeforeRmiSummary();
				before.rmiID = RpcBlockFriendAck;
				before.rmiName = rmiName;
				before.hostID = remote;
				before.hostTag = hostTag;
				BeforeRmiInvocation(before);
			}

			Int64 ___beginTime = PreciseCurrentTime.GetTimeMs();
			// Profiling, when enabled, wraps this call. The before-summary is recorded ahead of
			// the clock read, so its own cost is not included in elapsedTime.
			bool ret = BlockFriendAck(remote ,__ctx ,userID ,isAllow ,alreadyUse );
			if ( ret == false )
			{
				core.ShowNotImplementedRmiWarning(rmiName); // RMI function's return value is false, which means this function was not implemented yet by developer. 
			}

			if(enableStubProfiling)
			{
				AfterRmiSummary after = new AfterRmiSummary();
				after.rmiID = RpcBlockFriendAck;
				after.rmiName = rmiName;
				after.hostID = remote;
				after.hostTag = hostTag;
				after.elapsedTime = PreciseCurrentTime.GetTimeMs() - ___beginTime;
				AfterRmiInvocation(after);
			}
		}
                    

		/// <summary>
		/// Decodes the unblock reply with the same three-field layout as the block reply and hands
		/// it to UnBlockFriendAck.
		/// </summary>
		void ProcessReceivedMessage_UnBlockFriendAck(Message __msg, ReceivedMessage pa, object hostTag ,HostID remote)
		{
			RmiContext __ctx = new RmiContext();
			__ctx.sentFrom = pa.RemoteHostID;
			__ctx.relayed = pa.IsRelayed;
			__ctx.hostTag = hostTag;
			__ctx.encryptMode = pa.EncryptMode;
			__ctx.compressMode = pa.CompressMode;

			System.String userID;
			Nettention.Proud.Marshaler.Read(__msg,out userID);
			System.Boolean isAllow;
			Nettention.Proud.Marshaler.Read(__msg,out isAllow);
			System.Int32 alreadyUse;
			Nettention.Proud.Marshaler.Read(__msg,out alreadyUse);
			
			core.PostCheckReadMessage(__msg,rmiName);

			// notify to manager that stub gets this RMI message. 
			if(enableNotifyCallFromStub)
			{
				System.String __text=System.String.Empty;
				__text = __text + userID.ToString() + ",";
				__text = __text + isAllow.ToString() + ",";
				__text = __text + alreadyUse.ToString() + ",";
				// The text carries the unblock ID so a listener can tell it apart from the block
				// reply, whose text has the same shape.
				NotifyCallFromStub(RpcUnBlockFriendAck,rmiName, __text);
			}

			if(enableStubProfiling)
			{
				BeforeRmiSummary before = new BeforeRmiSummary();
				before.rmiID = RpcUnBlockFriendAck;
				before.rmiName = rmiName;
				before.hostID = remote;
				before.hostTag = hostTag;
				BeforeRmiInvocation(before);
			}

			Int64 ___beginTime = PreciseCurrentTime.GetTimeMs();
			bool ret = UnBlockFriendAck(remote ,__ctx ,userID ,isAllow ,alreadyUse );
			if ( ret == false )
			{
				core.ShowNotImplementedRmiWarning(rmiName); // RMI function's return value is false, which means this function was not implemented yet by developer. 
			}

			if(enableStubProfiling)
			{
				AfterRmiSummary after = new AfterRmiSummary();
				after.rmiID = RpcUnBlockFriendAck;
				after.rmiName = rmiName;
				after.hostID = remote;
				after.hostTag = hostTag;
				after.elapsedTime = PreciseCurrentTime.GetTimeMs() - ___beginTime;
				AfterRmiInvocation(after);
			}
		}
                    

		/// <summary>
		/// Decodes the join reply for a friend battle. There is no user field: only a Boolean
		/// followed by an Int32, the same layout used by the accept and refuse battle replies
		/// further down.
		/// </summary>
		void ProcessReceivedMessage_JoinFriendBattleAck(Message __msg, ReceivedMessage pa, object hostTag ,HostID remote)
		{
			RmiContext __ctx = new RmiContext();
			__ctx.sentFrom = pa.RemoteHostID;
			__ctx.relayed = pa.IsRelayed;
			__ctx.hostTag = hostTag;
			__ctx.encryptMode = pa.EncryptMode;
			__ctx.compressMode = pa.CompressMode;

			System.Boolean isAllow;
			Nettention.Proud.Marshaler.Read(__msg,out isAllow);
			System.Int32 alreadyUse;
			Nettention.Proud.Marshaler.Read(__msg,out alreadyUse);
			
			core.PostCheckReadMessage(__msg,rmiName);

			// notify to manager that stub gets this RMI message. 
			if(enableNotifyCallFromStub)
			{
				System.String __text=System.String.Empty;
				// With isAllow false and alreadyUse 0 the text is "False,0,".
				__text = __text + isAllow.ToString() + ",";
				__text = __text + alreadyUse.ToString() + ",";
				NotifyCallFromStub(RpcJoinFriendBattleAck,rmiName, __text);
			}

			if(enableStubProfiling)
			{
				BeforeRmiSummary before = new BeforeRmiSummary();
				before.rmiID = RpcJoinFriendBattleAck;
				before.rmiName = rmiName;
				before.hostID = remote;
				before.hostTag = hostTag;
				BeforeRmiInvocation(before);
			}

			Int64 ___beginTime = PreciseCurrentTime.GetTimeMs();
			bool ret = JoinFriendBattleAck(remote ,__ctx ,isAllow ,alreadyUse );
			if ( ret == false )
			{
				core.ShowNotImplementedRmiWarning(rmiName); // RMI function's return value is false, which means this function was not implemented yet by developer. 
			}

			if(enableStubProfiling)
			{
				AfterRmiSummary after = new AfterRmiSummary();
				after.rmiID = RpcJoinFriendBattleAck;
				after.rmiName = rmiName;
				after.hostID = remote;
				after.hostTag = hostTag;
				after.elapsedTime = PreciseCurrentTime.GetTimeMs() - ___beginTime;
				AfterRmiInvocation(after);
			}
		}
                    

		/// <summary>
		/// Decodes an incoming friend battle request: one CUserMatchingInfo read with CMyMarshaler
		/// and passed to NotifyReceiveFriendBattle.
		/// </summary>
		void ProcessReceivedMessage_NotifyReceiveFriendBattle(Message __msg, ReceivedMessage pa, object hostTag ,HostID remote)
		{
			RmiContext __ctx = new RmiContext();
			__ctx.sentFrom = pa.RemoteHostID;
			__ctx.relayed = pa.IsRelayed;
			__ctx.hostTag = hostTag;
			__ctx.encryptMode = pa.EncryptMode;
			__ctx.compressMode = pa.CompressMode;

			BKNetworkFrameworkCS.CUserMatchingInfo requestMatchInfo;
			BKNetworkFrameworkCS.CMyMarshaler.Read(__msg,out requestMatchInfo);
			
			core.PostCheckReadMessage(__msg,rmiName);

			// notify to manager that stub gets this RMI message. 
			if(enableNotifyCallFromStub)
			{
				System.String __text=System.String.Empty;
				// The matching info is reported through its own ToString.
				__text = __text + requestMatchInfo.ToString() + ",";
				NotifyCallFromStub(RpcNotifyReceiveFriendBattle,rmiName, __text);
			}

			if(enableStubProfiling)
			{
				BeforeRmiSummary before = new BeforeRmiSummary();
				before.rmiID = RpcNotifyReceiveFriendBattle;
				before.rmiName = rmiName;
				before.hostID = remote;
				before.hostTag = hostTag;
				BeforeRmiInvocation(before);
			}

			Int64 ___beginTime = PreciseCurrentTime.GetTimeMs();
			bool ret = NotifyReceiveFriendBattle(remote ,__ctx ,requestMatchInfo );
			if ( ret == false )
			{
				core.ShowNotImplementedRmiWarning(rmiName); // RMI function's return value is false, which means this function was not implemented yet by developer. 
			}

			if(enableStubProfiling)
			{
				AfterRmiSummary after = new AfterRmiSummary();
				after.rmiID = RpcNotifyReceiveFriendBattle;
				after.rmiName = rmiName;
				after.hostID = remote;
				after.hostTag = hostTag;
				after.elapsedTime = PreciseCurrentTime.GetTimeMs() - ___beginTime;
				AfterRmiInvocation(after);
			}
		}
                    

		/// <summary>
		/// Decodes the accept reply for a friend battle: a Boolean then an Int32, handed to
		/// AcceptFriendBattleAck.
		/// </summary>
		void ProcessReceivedMessage_AcceptFriendBattleAck(Message __msg, ReceivedMessage pa, object hostTag ,HostID remote)
		{
			RmiContext __ctx = new RmiContext();
			__ctx.sentFrom = pa.RemoteHostID;
			__ctx.relayed = pa.IsRelayed;
			__ctx.hostTag = hostTag;
			__ctx.encryptMode = pa.EncryptMode;
			__ctx.compressMode = pa.CompressMode;

			System.Boolean isAllow;
			Nettention.Proud.Marshaler.Read(__msg,out isAllow);
			System.Int32 alreadyUse;
			Nettention.Proud.Marshaler.Read(__msg,out alreadyUse);
			
			core.PostCheckReadMessage(__msg,rmiName);

			// notify to manager that stub gets this RMI message. 
			if(enableNotifyCallFromStub)
			{
				System.String __text=System.String.Empty;
				__text = __text + isAllow.ToString() + ",";
				__text = __text + alreadyUse.ToString() + ",";
				NotifyCallFromStub(RpcAcceptFriendBattleAck,rmiName, __text);
			}

			if(enableStubProfiling)
			{
				BeforeRmiSummary before = new BeforeRmiSummary();
				before.rmiID = RpcAcceptFriendBattleAck;
				before.rmiName = rmiName;
				before.hostID = remote;
				before.hostTag = hostTag;
				BeforeRmiInvocation(before);
			}

			Int64 ___beginTime = PreciseCurrentTime.GetTimeMs();
			// Both read values reach the handler in wire order. The warning fires only on a false
			// return, not on any value of isAllow.
			bool ret = AcceptFriendBattleAck(remote ,__ctx ,isAllow ,alreadyUse );
			if ( ret == false )
			{
				core.ShowNotImplementedRmiWarning(rmiName); // RMI function's return value is false, which means this function was not implemented yet by developer. 
			}

			if(enableStubProfiling)
			{
				AfterRmiSummary after = new AfterRmiSummary();
				after.rmiID = RpcAcceptFriendBattleAck;
				after.rmiName = rmiName;
				after.hostID = remote;
				after.hostTag = hostTag;
				after.elapsedTime = PreciseCurrentTime.GetTimeMs() - ___beginTime;
				AfterRmiInvocation(after);
			}
		}
                    

		/// <summary>
		/// Decodes the refuse reply for a friend battle, with the same Boolean-then-Int32 layout as
		/// the join and accept replies, and calls RefuseFriendBattleAck.
		/// </summary>
		void ProcessReceivedMessage_RefuseFriendBattleAck(Message __msg, ReceivedMessage pa, object hostTag ,HostID remote)
		{
			RmiContext __ctx = new RmiContext();
			__ctx.sentFrom = pa.RemoteHostID;
			__ctx.relayed = pa.IsRelayed;
			__ctx.hostTag = hostTag;
			__ctx.encryptMode = pa.EncryptMode;
			__ctx.compressMode = pa.CompressMode;

			System.Boolean isAllow;
			Nettention.Proud.Marshaler.Read(__msg,out isAllow);
			System.Int32 alreadyUse;
			Nettention.Proud.Marshaler.Read(__msg,out alreadyUse);
			
			core.PostCheckReadMessage(__msg,rmiName);

			// notify to manager that stub gets this RMI message. 
			if(enableNotifyCallFromStub)
			{
				System.String __text=System.String.Empty;
				__text = __text + isAllow.ToString() + ",";
				__text = __text + alreadyUse.ToString() + ",";
				NotifyCallFromStub(RpcRefuseFriendBattleAck,rmiName, __text);
			}

			if(enableStubProfiling)
			{
				BeforeRmiSummary before = new BeforeRmiSummary();
				before.rmiID = RpcRefuseFriendBattleAck;
				before.rmiName = rmiName;
				before.hostID = remote;
				before.hostTag = hostTag;
				BeforeRmiInvocation(before);
			}

			Int64 ___beginTime = PreciseCurrentTime.GetTimeMs();
			// As in every decoder here, the elapsed time is computed after any warning, so a slow
			// warning path shows up in the after-summary.
			bool ret = RefuseFriendBattleAck(remote ,__ctx ,isAllow ,alreadyUse );
			if ( ret == false )
			{
				core.ShowNotImplementedRmiWarning(rmiName); // RMI function's return value is false, which means this function was not implemented yet by developer. 
			}

			if(enableStubProfiling)
			{
				AfterRmiSummary after = new AfterRmiSummary();
				after.rmiID = RpcRefuseFriendBattleAck;
				after.rmiName = rmiName;
				after.hostID = remote;
				after.hostTag = hostTag;
				after.elapsedTime = PreciseCurrentTime.GetTimeMs() - ___beginTime;
				AfterRmiInvocation(after);
			}
		}
                    

		/// <summary>
		/// Handles a refused friend battle that carries no arguments. PostCheckReadMessage still
		/// runs on a message from which nothing was read, and the handler receives only the remote
		/// host and the context.
		/// </summary>
		void ProcessReceivedMessage_NotifyRefuseFriendBattle(Message __msg, ReceivedMessage pa, object hostTag ,HostID remote)
		{
			RmiContext __ctx = new RmiContext();
			__ctx.sentFrom = pa.RemoteHostID;
			__ctx.relayed = pa.IsRelayed;
			__ctx.hostTag = hostTag;
			__ctx.encryptMode = pa.EncryptMode;
			__ctx.compressMode = pa.CompressMode;

			
			core.PostCheckReadMessage(__msg,rmiName);

			// notify to manager that stub gets this RMI message. 
			if(enableNotifyCallFromStub)
			{
				// No fields are appended, so the notification carries only the ID and name.
				System.String __text=System.String.Empty;
				NotifyCallFromStub(RpcNotifyRefuseFriendBattle,rmiName, __text);
			}

			if(enableStubProfiling)
			{
				BeforeRmiSummary before = new BeforeRmiSummary();
				before.rmiID = RpcNotifyRefuseFriendBattle;
				before.rmiName = rmiName;
				before.hostID = remote;
				before.hostTag = hostTag;
				BeforeRmiInvocation(before);
			}

			Int64 ___beginTime = PreciseCurrentTime.GetTimeMs();
			// Only remote and the context are passed, since the message has no payload.
			bool ret = NotifyRefuseFriendBattle(remote ,__ctx  );
			if ( ret == false )
			{
				core.ShowNotImplementedRmiWarning(rmiName); // RMI function's return value is false, which means this function was not implemented yet by developer. 
			}

			if(enableStubProfiling)
			{
				AfterRmiSummary after = new AfterRmiSummary();
				after.rmiID = RpcNotifyRefuseFriendBattle;
				after.rmiName = rmiName;
				after.hostID = remote;
				after.hostTag = hostTag;
				after.elapsedTime = PreciseCurrentTime.GetTimeMs() - ___beginTime;
				AfterRmiInvocation(after);
			}
		}
                    

		/// <summary>
		/// Decodes the expiry notice for a friend battle wait: a single String cancelFriendID read
		/// with the Proud Marshaler and passed to NotifyExpiredFriendBattleWaittingTime.
		/// </summary>
		void ProcessReceivedMessage_NotifyExpiredFriendBattleWaittingTime(Message __msg, ReceivedMessage pa, object hostTag ,HostID remote)
		{
			RmiContext __ctx = new RmiContext();
			__ctx.sentFrom = pa.RemoteHostID;
			__ctx.relayed = pa.IsRelayed;
			__ctx.hostTag = hostTag;
			__ctx.encryptMode = pa.EncryptMode;
			__ctx.compressMode = pa.CompressMode;

			System.String cancelFriendID;
			Nettention.Proud.Marshaler.Read(__msg,out cancelFriendID);
			
			core.PostCheckReadMessage(__msg,rmiName);

			// notify to manager that stub gets this RMI message. 
			if(enableNotifyCallFromStub)
			{
				System.String __text=System.String.Empty;
				// The one entry is the cancelled friend's ID followed by a comma.
				__text = __text + cancelFriendID.ToString() + ",";
				NotifyCallFromStub(RpcNotifyExpiredFriendBattleWaittingTime,rmiName, __text);
			}

			if(enableStubProfiling)
			{
				BeforeRmiSummary before = new BeforeRmiSummary();
				before.rmiID = RpcNotifyExpiredFriendBattleWaittingTime;
				before.rmiName = rmiName;
				before.hostID = remote;
				before.hostTag = hostTag;
				BeforeRmiInvocation(before);
			}

			Int64 ___beginTime = PreciseCurrentTime.GetTimeMs();
			// The handler name and its ID constant keep the spelling used above; renaming one
			// without the other, or without renaming the implementing method, breaks this call.
			bool ret = NotifyExpiredFriendBattleWaittingTime(remote ,__ctx ,cancelFriendID );
			if ( ret == false )
			{
				core.ShowNotImplementedRmiWarning(rmiName); // RMI function's return value is false, which means this function was not implemented yet by developer. 
			}

			if(enableStubProfiling)
			{
				AfterRmiSummary after = new AfterRmiSummary();
				after.rmiID = RpcNotifyExpiredFriendBattleWaittingTime;
				after.rmiName = rmiName;
				after.hostID = remote;
				after.hostTag = hostTag;
				after.elapsedTime = PreciseCurrentTime.GetTimeMs() - ___beginTime;
				AfterRmiInvocation(after);
			}
		}
                    

		/// <summary>
		/// Decodes a friend battle cancelled by the requester. The layout is a single String
		/// cancelFriendID, the same as the expiry notice, but it goes to
		/// NotifyCancelFriendBattleByRequester under ID 4047.
		/// </summary>
		void ProcessReceivedMessage_NotifyCancelFriendBattleByRequester(Message __msg, ReceivedMessage pa, object hostTag ,HostID remote)
		{
			RmiContext __ctx = new RmiContext();
			__ctx.sentFrom = pa.RemoteHostID;
			__ctx.relayed = pa.IsRelayed;
			__ctx.hostTag = hostTag;
			__ctx.encryptMode = pa.EncryptMode;
			__ctx.compressMode = pa.CompressMode;

			System.String cancelFriendID;
			Nettention.Proud.Marshaler.Read(__msg,out cancelFriendID);
			
			core.PostCheckReadMessage(__msg,rmiName);

			// notify to manager that stub gets this RMI message. 
			if(enableNotifyCallFromStub)
			{
				System.String __text=System.String.Empty;
				__text = __text + cancelFriendID.ToString() + ",";
				NotifyCallFromStub(RpcNotifyCancelFriendBattleByRequester,rmiName, __text);
			}

			if(enableStubProfiling)
			{
				BeforeRmiSummary before = new BeforeRmiSummary();
				before.rmiID = RpcNotifyCancelFriendBattleByRequester;
				before.rmiName = rmiName;
				before.hostID = remote;
				before.hostTag = hostTag;
				BeforeRmiInvocation(before);
			}

			Int64 ___beginTime = PreciseCurrentTime.GetTimeMs();
			// Because the expiry and cancel messages share a layout, only the ID used to route the
			// message decides which of the two handlers receives the string.
			bool ret = NotifyCancelFriendBattleByRequester(remote ,__ctx ,cancelFriendID );
			if ( ret == false )
			{
				core.ShowNotImplementedRmiWarning(rmiName); // RMI function's return value is false, which means this function was not implemented yet by developer. 
			}

			if(enableStubProfiling)
			{
				AfterRmiSummary after = new AfterRmiSummary();
				after.rmiID = RpcNotifyCancelFriendBattleByRequester;
				after.rmiName = rmiName;
				after.hostID = remote;
				after.hostTag = hostTag;
				after.elapsedTime = PreciseCurrentTime.GetTimeMs() - ___beginTime;
				AfterRmiInvocation(after);
			}
		}
                    
	}

}
