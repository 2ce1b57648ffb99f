/*
 * Builds and sends server-to-client remote calls about friends, friend battles, equipped balls,
 * rankings and periodic rewards. Each call is a ProudNet message stamped with a fixed RmiID from
 * 4033 to 4053. Every method creates a fresh Message and copies the packet mode from core. It then
 * writes the RmiID and each argument in parameter order, using the library Marshaler for primitive
 * values or CMyMarshaler for framework types, and hands the message to RmiSend. Most calls come in
 * pairs: one overload takes one HostID and wraps it in a one-element array, the other passes a
 * host array straight through. The receiver reads fields in the written order, so reordering,
 * adding or removing a Write changes the wire format for that ID.
 */
using System;
using Nettention.Proud;

namespace BowlingKingGS2C
{
	public partial class Proxy : Nettention.Proud.RmiProxy
	{
		// SendFriendInfo
		public bool SendFriendsInfo(HostID[] remotes, RmiContext rmiContext, System.Collections.Generic.List<BKNetworkFrameworkCS.CFriendInfo> listFriendsInfo, System.Collections.Generic.Dictionary<string, BKNetworkFrameworkCS.CFriendInfo_BattleData> dicFriendsBattleData)
		{ 
		    // Sends a friend list plus battle data keyed by string under ID 4033. This call has
		    // only an array overload, so a single recipient must be passed as a one-element array.
		    // Each call builds its own message, so nothing is shared between sends.
		    Nettention.Proud.Message __msg = new Nettention.Proud.Message(); 
		    // The mode is read from core before anything is written, so the ID and every argument
		    // are encoded under the same packet mode.
		    __msg.SimplePacketMode = core.IsSimplePacketMode(); 
		    RmiID id = (RmiID)4033; 
		    // The RmiID goes first in the payload, and the same number is passed again to RmiSend
		    // below. When changing an ID, change both places together.
		    __msg.Write(id); 
		    // The list is written before the dictionary. Both go through CMyMarshaler, and the
		    // reader must take them back in this same order.
		    BKNetworkFrameworkCS.CMyMarshaler.Write(__msg, listFriendsInfo); 
		    BKNetworkFrameworkCS.CMyMarshaler.Write(__msg, dicFriendsBattleData); 
		    // The bool result is RmiSend's return value, passed straight back. An empty string is
		    // given as the call name, so the numeric ID is what labels the call.
		    return this.RmiSend(remotes,rmiContext, __msg, string.Empty,(RmiID)4033); 
		}
		// NotifyOnlineFriends
		public bool NotifyOnlineFriends(HostID remote, RmiContext rmiContext, System.Collections.Generic.Dictionary<string, int> dicOnlieFriends)
		{ 
		    // Single-host form of ID 4034. The one HostID is wrapped into a one-element array only
		    // at the send, so this overload and the array overload build byte-for-byte the same
		    // payload.
		    Nettention.Proud.Message __msg = new Nettention.Proud.Message(); 
		    __msg.SimplePacketMode = core.IsSimplePacketMode(); 
		    RmiID id = (RmiID)4034; 
		    __msg.Write(id); 
		    // The string-to-int dictionary is the only argument. It is serialized as a whole by
		    // CMyMarshaler, not by the library marshaler.
		    BKNetworkFrameworkCS.CMyMarshaler.Write(__msg, dicOnlieFriends); 
		    return this.RmiSend(new HostID[1]{remote},rmiContext, __msg, string.Empty,(RmiID)4034); 
		}
		/// <summary>
		/// Multi-host form of ID 4034. The caller's array is handed to RmiSend unchanged, so one
		/// message is built and addressed to every listed host.
		/// </summary>
		public bool NotifyOnlineFriends(HostID[] remotes, RmiContext rmiContext, System.Collections.Generic.Dictionary<string, int> dicOnlieFriends)
		{ 
		    Nettention.Proud.Message __msg = new Nettention.Proud.Message(); 
		    __msg.SimplePacketMode = core.IsSimplePacketMode(); 
		    RmiID id = (RmiID)4034; 
		    __msg.Write(id); 
		    BKNetworkFrameworkCS.CMyMarshaler.Write(__msg, dicOnlieFriends); 
		    return this.RmiSend(remotes,rmiContext, __msg, string.Empty,(RmiID)4034); 
		}
		// NotifyChangeFriendOnlineState
		public bool NotifyChangeFriendOnlineState(HostID remote, RmiContext rmiContext, System.String strFriendUID, System.Byte btType, System.Int32 i32Level, System.Int64 i64Chip, System.Boolean bIsOnLineOnOff)
		{ 
		    // Reports one friend's state change under ID 4035. Five fields are written in order:
		    // UID string, type byte, 32-bit level, 64-bit chip count and the on/off flag.
		    Nettention.Proud.Message __msg = new Nettention.Proud.Message(); 
		    __msg.SimplePacketMode = core.IsSimplePacketMode(); 
		    RmiID id = (RmiID)4035; 
		    __msg.Write(id); 
		    Nettention.Proud.Marshaler.Write(__msg,strFriendUID);
		    Nettention.Proud.Marshaler.Write(__msg,btType);
		    Nettention.Proud.Marshaler.Write(__msg,i32Level);
		    // i64Chip is written as a 64-bit value. The reader must take an Int64 here, not an
		    // Int32, or the boolean after it is read from the wrong position.
		    Nettention.Proud.Marshaler.Write(__msg,i64Chip);
		    Nettention.Proud.Marshaler.Write(__msg,bIsOnLineOnOff);
		    return this.RmiSend(new HostID[1]{remote},rmiContext, __msg, string.Empty,(RmiID)4035); 
		}
		/// <summary>
		/// Array form of ID 4035, with the same five-field payload as the single-host overload
		/// above.
		/// </summary>
		public bool NotifyChangeFriendOnlineState(HostID[] remotes, RmiContext rmiContext, System.String strFriendUID, System.Byte btType, System.Int32 i32Level, System.Int64 i64Chip, System.Boolean bIsOnLineOnOff)
		{ 
		    Nettention.Proud.Message __msg = new Nettention.Proud.Message(); 
		    __msg.SimplePacketMode = core.IsSimplePacketMode(); 
		    RmiID id = (RmiID)4035; 
		    __msg.Write(id); 
		    Nettention.Proud.Marshaler.Write(__msg,strFriendUID);
		    Nettention.Proud.Marshaler.Write(__msg,btType);
		    Nettention.Proud.Marshaler.Write(__msg,i32Level);
		    Nettention.Proud.Marshaler.Write(__msg,i64Chip);
		    Nettention.Proud.Marshaler.Write(__msg,bIsOnLineOnOff);
		    return this.RmiSend(remotes,rmiContext, __msg, string.Empty,(RmiID)4035); 
		}
		// InviteInGameFriendAck
		public bool InviteInGameFriendAck(HostID remote, RmiContext rmiContext, System.Int32 nFriendPID, System.Boolean bResult, System.Int32 nErrorCode)
		{ 
		    // Answers an in-game invite under ID 4036. Here the friend is identified by an integer
		    // PID, whereas the accept and refuse answers that follow use a string UID.
		    Nettention.Proud.Message __msg = new Nettention.Proud.Message(); 
		    __msg.SimplePacketMode = core.IsSimplePacketMode(); 
		    RmiID id = (RmiID)4036; 
		    __msg.Write(id); 
		    // The layout is int, bool, int. For example, PID 7, result false and error 3 are
		    // written as the ID followed by 7, false, 3.
		    Nettention.Proud.Marshaler.Write(__msg,nFriendPID);
		    Nettention.Proud.Marshaler.Write(__msg,bResult);
		    Nettention.Proud.Marshaler.Write(__msg,nErrorCode);
		    return this.RmiSend(new HostID[1]{remote},rmiContext, __msg, string.Empty,(RmiID)4036); 
		}
		/// <summary>
		/// Array form of ID 4036, with the PID, result and error code written in the same order as
		/// the single-host overload.
		/// </summary>
		public bool InviteInGameFriendAck(HostID[] remotes, RmiContext rmiContext, System.Int32 nFriendPID, System.Boolean bResult, System.Int32 nErrorCode)
		{ 
		    Nettention.Proud.Message __msg = new Nettention.Proud.Message(); 
		    __msg.SimplePacketMode = core.IsSimplePacketMode(); 
		    RmiID id = (RmiID)4036; 
		    __msg.Write(id); 
		    Nettention.Proud.Marshaler.Write(__msg,nFriendPID);
		    Nettention.Proud.Marshaler.Write(__msg,bResult);
		    Nettention.Proud.Marshaler.Write(__msg,nErrorCode);
		    return this.RmiSend(remotes,rmiContext, __msg, string.Empty,(RmiID)4036); 
		}
		// AcceptInviteInGameFriendAck
		public bool AcceptInviteInGameFriendAck(HostID remote, RmiContext rmiContext, System.String strFriendUID, System.Boolean bResult, System.Int32 nErrorCode)
		{ 
		    // IDs 4037 to 4040 share one layout: UID string, result flag, error code. Only the
		    // RmiID differs, so a receiver must go by the ID to tell accept, refuse, block and
		    // unblock apart.
		    Nettention.Proud.Message __msg = new Nettention.Proud.Message(); 
		    __msg.SimplePacketMode = core.IsSimplePacketMode(); 
		    RmiID id = (RmiID)4037; 
		    __msg.Write(id); 
		    // The UID string comes first, ahead of the two primitive values.
		    Nettention.Proud.Marshaler.Write(__msg,strFriendUID);
		    Nettention.Proud.Marshaler.Write(__msg,bResult);
		    Nettention.Proud.Marshaler.Write(__msg,nErrorCode);
		    return this.RmiSend(new HostID[1]{remote},rmiContext, __msg, string.Empty,(RmiID)4037); 
		}
		/// <summary>
		/// Array form of ID 4037, with the same UID, result and error code order.
		/// </summary>
		public bool AcceptInviteInGameFriendAck(HostID[] remotes, RmiContext rmiContext, System.String strFriendUID, System.Boolean bResult, System.Int32 nErrorCode)
		{ 
		    Nettention.Proud.Message __msg = new Nettention.Proud.Message(); 
		    __msg.SimplePacketMode = core.IsSimplePacketMode(); 
		    RmiID id = (RmiID)4037; 
		    __msg.Write(id); 
		    Nettention.Proud.Marshaler.Write(__msg,strFriendUID);
		    Nettention.Proud.Marshaler.Write(__msg,bResult);
		    Nettention.Proud.Marshaler.Write(__msg,nErrorCode);
		    return this.RmiSend(remotes,rmiContext, __msg, string.Empty,(RmiID)4037); 
		}
		// RefuseInviteInGameFriendAck
		public bool RefuseInviteInGameFriendAck(HostID remote, RmiContext rmiContext, System.String strFriendUID, System.Boolean bResult, System.Int32 nErrorCode)
		{ 
		    // Refusal answer under ID 4038. The payload is identical in shape to ID 4037, so only
		    // the ID separates the two on the wire.
		    Nettention.Proud.Message __msg = new Nettention.Proud.Message(); 
		    __msg.SimplePacketMode = core.IsSimplePacketMode(); 
		    RmiID id = (RmiID)4038; 
		    __msg.Write(id); 
		    Nettention.Proud.Marshaler.Write(__msg,strFriendUID);
		    Nettention.Proud.Marshaler.Write(__msg,bResult);
		    Nettention.Proud.Marshaler.Write(__msg,nErrorCode);
		    return this.RmiSend(new HostID[1]{remote},rmiContext, __msg, string.Empty,(RmiID)4038); 
		}
		/// <summary>
		/// Array form of ID 4038. The caller's host array is passed through unchanged.
		/// </summary>
		public bool RefuseInviteInGameFriendAck(HostID[] remotes, RmiContext rmiContext, System.String strFriendUID, System.Boolean bResult, System.Int32 nErrorCode)
		{ 
		    Nettention.Proud.Message __msg = new Nettention.Proud.Message(); 
		    __msg.SimplePacketMode = core.IsSimplePacketMode(); 
		    RmiID id = (RmiID)4038; 
		    __msg.Write(id); 
		    Nettention.Proud.Marshaler.Write(__msg,strFriendUID);
		    Nettention.Proud.Marshaler.Write(__msg,bResult);
		    Nettention.Proud.Marshaler.Write(__msg,nErrorCode);
		    return this.RmiSend(remotes,rmiContext, __msg, string.Empty,(RmiID)4038); 
		}
		// BlockFriendAck
		public bool BlockFriendAck(HostID remote, RmiContext rmiContext, System.String strFriendUID, System.Boolean bResult, System.Int32 nErrorCode)
		{ 
		    // Block answer under ID 4039, using the same string-bool-int layout as IDs 4037, 4038
		    // and 4040.
		    Nettention.Proud.Message __msg = new Nettention.Proud.Message(); 
		    __msg.SimplePacketMode = core.IsSimplePacketMode(); 
		    RmiID id = (RmiID)4039; 
		    __msg.Write(id); 
		    Nettention.Proud.Marshaler.Write(__msg,strFriendUID);
		    Nettention.Proud.Marshaler.Write(__msg,bResult);
		    Nettention.Proud.Marshaler.Write(__msg,nErrorCode);
		    return this.RmiSend(new HostID[1]{remote},rmiContext, __msg, string.Empty,(RmiID)4039); 
		}
		/// <summary>
		/// Array form of ID 4039, with the same field order as the single-host overload.
		/// </summary>
		public bool BlockFriendAck(HostID[] remotes, RmiContext rmiContext, System.String strFriendUID, System.Boolean bResult, System.Int32 nErrorCode)
		{ 
		    Nettention.Proud.Message __msg = new Nettention.Proud.Message(); 
		    __msg.SimplePacketMode = core.IsSimplePacketMode(); 
		    RmiID id = (RmiID)4039; 
		    __msg.Write(id); 
		    Nettention.Proud.Marshaler.Write(__msg,strFriendUID);
		    Nettention.Proud.Marshaler.Write(__msg,bResult);
		    Nettention.Proud.Marshaler.Write(__msg,nErrorCode);
		    return this.RmiSend(remotes,rmiContext, __msg, string.Empty,(RmiID)4039); 
		}
		// UnBlockFriendAck
		public bool UnBlockFriendAck(HostID remote, RmiContext rmiContext, System.String strFriendUID, System.Boolean bResult, System.Int32 nErrorCode)
		{ 
		    // Unblock answer under ID 4040, the last of the four calls that share the UID, result
		    // and error code layout.
		    Nettention.Proud.Message __msg = new Nettention.Proud.Message(); 
		    __msg.SimplePacketMode = core.IsSimplePacketMode(); 
		    RmiID id = (RmiID)4040; 
		    __msg.Write(id); 
		    Nettention.Proud.Marshaler.Write(__msg,strFriendUID);
		    Nettention.Proud.Marshaler.Write(__msg,bResult);
		    Nettention.Proud.Marshaler.Write(__msg,nErrorCode);
		    return this.RmiSend(new HostID[1]{remote},rmiContext, __msg, string.Empty,(RmiID)4040); 
		}
		/// <summary>
		/// Array form of ID 4040. The host array goes straight to RmiSend.
		/// </summary>
		public bool UnBlockFriendAck(HostID[] remotes, RmiContext rmiContext, System.String strFriendUID, System.Boolean bResult, System.Int32 nErrorCode)
		{ 
		    Nettention.Proud.Message __msg = new Nettention.Proud.Message(); 
		    __msg.SimplePacketMode = core.IsSimplePacketMode(); 
		    RmiID id = (RmiID)4040; 
		    __msg.Write(id); 
		    Nettention.Proud.Marshaler.Write(__msg,strFriendUID);
		    Nettention.Proud.Marshaler.Write(__msg,bResult);
		    Nettention.Proud.Marshaler.Write(__msg,nErrorCode);
		    return this.RmiSend(remotes,rmiContext, __msg, string.Empty,(RmiID)4040); 
		}
		// JoinFriendBattleAck
		public bool JoinFriendBattleAck(HostID remote, RmiContext rmiContext, System.Boolean bResult, System.Int32 nErrorCode)
		{ 
		    // Join answer under ID 4041. Like IDs 4043 and 4044, it carries only a result flag and
		    // an error code, with no friend identifier.
		    Nettention.Proud.Message __msg = new Nettention.Proud.Message(); 
		    __msg.SimplePacketMode = core.IsSimplePacketMode(); 
		    RmiID id = (RmiID)4041; 
		    __msg.Write(id); 
		    // The flag is written before the error code. The reader must keep that order even when
		    // the result is true and the code carries no meaning for it.
		    Nettention.Proud.Marshaler.Write(__msg,bResult);
		    Nettention.Proud.Marshaler.Write(__msg,nErrorCode);
		    return this.RmiSend(new HostID[1]{remote},rmiContext, __msg, string.Empty,(RmiID)4041); 
		}
		/// <summary>
		/// Array form of ID 4041, with the same two-field payload.
		/// </summary>
		public bool JoinFriendBattleAck(HostID[] remotes, RmiContext rmiContext, System.Boolean bResult, System.Int32 nErrorCode)
		{ 
		    Nettention.Proud.Message __msg = new Nettention.Proud.Message(); 
		    __msg.SimplePacketMode = core.IsSimplePacketMode(); 
		    RmiID id = (RmiID)4041; 
		    __msg.Write(id); 
		    Nettention.Proud.Marshaler.Write(__msg,bResult);
		    Nettention.Proud.Marshaler.Write(__msg,nErrorCode);
		    return this.RmiSend(remotes,rmiContext, __msg, string.Empty,(RmiID)4041); 
		}
		// NotifyReceiveFriendBattle
		public bool NotifyReceiveFriendBattle(HostID remote, RmiContext rmiContext, BKNetworkFrameworkCS.CUserMatchingInfo info)
		{ 
		    // Sends the incoming battle request under ID 4042. The whole matching info object is
		    // serialized by CMyMarshaler as one argument.
		    Nettention.Proud.Message __msg = new Nettention.Proud.Message(); 
		    __msg.SimplePacketMode = core.IsSimplePacketMode(); 
		    RmiID id = (RmiID)4042; 
		    __msg.Write(id); 
		    BKNetworkFrameworkCS.CMyMarshaler.Write(__msg, info); 
		    return this.RmiSend(new HostID[1]{remote},rmiContext, __msg, string.Empty,(RmiID)4042); 
		}
		/// <summary>
		/// Array form of ID 4042. The same matching info object is written once and the message is
		/// addressed to every host in the array.
		/// </summary>
		public bool NotifyReceiveFriendBattle(HostID[] remotes, RmiContext rmiContext, BKNetworkFrameworkCS.CUserMatchingInfo info)
		{ 
		    Nettention.Proud.Message __msg = new Nettention.Proud.Message(); 
		    __msg.SimplePacketMode = core.IsSimplePacketMode(); 
		    RmiID id = (RmiID)4042; 
		    __msg.Write(id); 
		    BKNetworkFrameworkCS.CMyMarshaler.Write(__msg, info); 
		    return this.RmiSend(remotes,rmiContext, __msg, string.Empty,(RmiID)4042); 
		}
		// AcceptFriendBattleAck
		public bool AcceptFriendBattleAck(HostID remote, RmiContext rmiContext, System.Boolean bResult, System.Int32 nErrorCode)
		{ 
		    // Accept answer under ID 4043, with the same flag-then-code layout as ID 4041.
		    Nettention.Proud.Message __msg = new Nettention.Proud.Message(); 
		    __msg.SimplePacketMode = core.IsSimplePacketMode(); 
		    RmiID id = (RmiID)4043; 
		    __msg.Write(id); 
		    Nettention.Proud.Marshaler.Write(__msg,bResult);
		    Nettention.Proud.Marshaler.Write(__msg,nErrorCode);
		    return this.RmiSend(new HostID[1]{remote},rmiContext, __msg, string.Empty,(RmiID)4043); 
		}
		/// <summary>
		/// Array form of ID 4043.
		/// </summary>
		public bool AcceptFriendBattleAck(HostID[] remotes, RmiContext rmiContext, System.Boolean bResult, System.Int32 nErrorCode)
		{ 
		    Nettention.Proud.Message __msg = new Nettention.Proud.Message(); 
		    __msg.SimplePacketMode = core.IsSimplePacketMode(); 
		    RmiID id = (RmiID)4043; 
		    __msg.Write(id); 
		    Nettention.Proud.Marshaler.Write(__msg,bResult);
		    Nettention.Proud.Marshaler.Write(__msg,nErrorCode);
		    return this.RmiSend(remotes,rmiContext, __msg, string.Empty,(RmiID)4043); 
		}
		// RefuseFriendBattleAck
		public bool RefuseFriendBattleAck(HostID remote, RmiContext rmiContext, System.Boolean bResult, System.Int32 nErrorCode)
		{ 
		    // Refusal answer under ID 4044. It has the same two fields as IDs 4041 and 4043, so
		    // only the ID tells the three apart.
		    Nettention.Proud.Message __msg = new Nettention.Proud.Message(); 
		    __msg.SimplePacketMode = core.IsSimplePacketMode(); 
		    RmiID id = (RmiID)4044; 
		    __msg.Write(id); 
		    Nettention.Proud.Marshaler.Write(__msg,bResult);
		    Nettention.Proud.Marshaler.Write(__msg,nErrorCode);
		    return this.RmiSend(new HostID[1]{remote},rmiContext, __msg, string.Empty,(RmiID)4044); 
		}
		/// <summary>
		/// Array form of ID 4044.
		/// </summary>
		public bool RefuseFriendBattleAck(HostID[] remotes, RmiContext rmiContext, System.Boolean bResult, System.Int32 nErrorCode)
		{ 
		    Nettention.Proud.Message __msg = new Nettention.Proud.Message(); 
		    __msg.SimplePacketMode = core.IsSimplePacketMode(); 
		    RmiID id = (RmiID)4044; 
		    __msg.Write(id); 
		    Nettention.Proud.Marshaler.Write(__msg,bResult);
		    Nettention.Proud.Marshaler.Write(__msg,nErrorCode);
		    return this.RmiSend(remotes,rmiContext, __msg, string.Empty,(RmiID)4044); 
		}
		// NotifyRefuseFriendBattle
		public bool NotifyRefuseFriendBattle(HostID remote, RmiContext rmiContext)
		{ 
		    // ID 4045 has no arguments: the payload is the RmiID alone, so the notice is carried
		    // entirely by which ID arrives.
		    Nettention.Proud.Message __msg = new Nettention.Proud.Message(); 
		    __msg.SimplePacketMode = core.IsSimplePacketMode(); 
		    RmiID id = (RmiID)4045; 
		    __msg.Write(id); 
		    // With no fields after the ID, the reader has nothing further to take from the message
		    // for this call.
		    return this.RmiSend(new HostID[1]{remote},rmiContext, __msg, string.Empty,(RmiID)4045); 
		}
		/// <summary>
		/// Array form of ID 4045, also an ID-only payload.
		/// </summary>
		public bool NotifyRefuseFriendBattle(HostID[] remotes, RmiContext rmiContext)
		{ 
		    Nettention.Proud.Message __msg = new Nettention.Proud.Message(); 
		    __msg.SimplePacketMode = core.IsSimplePacketMode(); 
		    RmiID id = (RmiID)4045; 
		    __msg.Write(id); 
		    return this.RmiSend(remotes,rmiContext, __msg, string.Empty,(RmiID)4045); 
		}
		// NotifyExpiredFriendBattleWaittingTime
		public bool NotifyExpiredFriendBattleWaittingTime(HostID remote, RmiContext rmiContext, System.String strFriendUID)
		{ 
		    // Notice under ID 4046 whose payload is a single UID string after the RmiID.
		    Nettention.Proud.Message __msg = new Nettention.Proud.Message(); 
		    __msg.SimplePacketMode = core.IsSimplePacketMode(); 
		    RmiID id = (RmiID)4046; 
		    __msg.Write(id); 
		    Nettention.Proud.Marshaler.Write(__msg,strFriendUID);
		    return this.RmiSend(new HostID[1]{remote},rmiContext, __msg, string.Empty,(RmiID)4046); 
		}
		/// <summary>
		/// Array form of ID 4046, with the same single-string payload.
		/// </summary>
		public bool NotifyExpiredFriendBattleWaittingTime(HostID[] remotes, RmiContext rmiContext, System.String strFriendUID)
		{ 
		    Nettention.Proud.Message __msg = new Nettention.Proud.Message(); 
		    __msg.SimplePacketMode = core.IsSimplePacketMode(); 
		    RmiID id = (RmiID)4046; 
		    __msg.Write(id); 
		    Nettention.Proud.Marshaler.Write(__msg,strFriendUID);
		    return this.RmiSend(remotes,rmiContext, __msg, string.Empty,(RmiID)4046); 
		}
		// NotifyCancelFriendBattleByRequester
		public bool NotifyCancelFriendBattleByRequester(HostID remote, RmiContext rmiContext, System.String strFriendUID)
		{ 
		    // Notice under ID 4047, laid out exactly like ID 4046 with one UID string. The two
		    // differ only by their RmiID.
		    Nettention.Proud.Message __msg = new Nettention.Proud.Message(); 
		    __msg.SimplePacketMode = core.IsSimplePacketMode(); 
		    RmiID id = (RmiID)4047; 
		    __msg.Write(id); 
		    Nettention.Proud.Marshaler.Write(__msg,strFriendUID);
		    return this.RmiSend(new HostID[1]{remote},rmiContext, __msg, string.Empty,(RmiID)4047); 
		}
		/// <summary>
		/// Array form of ID 4047.
		/// </summary>
		public bool NotifyCancelFriendBattleByRequester(HostID[] remotes, RmiContext rmiContext, System.String strFriendUID)
		{ 
		    Nettention.Proud.Message __msg = new Nettention.Proud.Message(); 
		    __msg.SimplePacketMode = core.IsSimplePacketMode(); 
		    RmiID id = (RmiID)4047; 
		    __msg.Write(id); 
		    Nettention.Proud.Marshaler.Write(__msg,strFriendUID);
		    return this.RmiSend(remotes,rmiContext, __msg, string.Empty,(RmiID)4047); 
		}
		// ChangeInGameEquipBallAck
		public bool ChangeInGameEquipBallAck(HostID remote, RmiContext rmiContext, System.Int32 nPID, System.Boolean bResult, System.Int32 nErrorCode, BKNetworkFrameworkCS.CEquipBallInfo BallInfo)
		{ 
		    // Ball-change answer under ID 4048. PID, result and error code come first through the
		    // library marshaler, then the ball info through CMyMarshaler.
		    Nettention.Proud.Message __msg = new Nettention.Proud.Message(); 
		    __msg.SimplePacketMode = core.IsSimplePacketMode(); 
		    RmiID id = (RmiID)4048; 
		    __msg.Write(id); 
		    Nettention.Proud.Marshaler.Write(__msg,nPID);
		    Nettention.Proud.Marshaler.Write(__msg,bResult);
		    Nettention.Proud.Marshaler.Write(__msg,nErrorCode);
		    // The ball info object is written after the three primitive values. The reader must
		    // use the same split between the two marshalers and the same order.
		    BKNetworkFrameworkCS.CMyMarshaler.Write(__msg, BallInfo); 
		    return this.RmiSend(new HostID[1]{remote},rmiContext, __msg, string.Empty,(RmiID)4048); 
		}
		/// <summary>
		/// Array form of ID 4048, with the four fields in the same order as the single-host
		/// overload.
		/// </summary>
		public bool ChangeInGameEquipBallAck(HostID[] remotes, RmiContext rmiContext, System.Int32 nPID, System.Boolean bResult, System.Int32 nErrorCode, BKNetworkFrameworkCS.CEquipBallInfo BallInfo)
		{ 
		    Nettention.Proud.Message __msg = new Nettention.Proud.Message(); 
		    __msg.SimplePacketMode = core.IsSimplePacketMode(); 
		    RmiID id = (RmiID)4048; 
		    __msg.Write(id); 
		    Nettention.Proud.Marshaler.Write(__msg,nPID);
		    Nettention.Proud.Marshaler.Write(__msg,bResult);
		    Nettention.Proud.Marshaler.Write(__msg,nErrorCode);
		    BKNetworkFrameworkCS.CMyMarshaler.Write(__msg, BallInfo); 
		    return this.RmiSend(remotes,rmiContext, __msg, string.Empty,(RmiID)4048); 
		}
		// NotifyRankingSeasonInfoAck
		public bool NotifyRankingSeasonInfoAck(HostID remote, RmiContext rmiContext, BKNetworkFrameworkCS.RankingSeasonInfo seasonInfo)
		{ 
		    // Season info under ID 4049 is the single argument and is serialized whole by
		    // CMyMarshaler.
		    Nettention.Proud.Message __msg = new Nettention.Proud.Message(); 
		    __msg.SimplePacketMode = core.IsSimplePacketMode(); 
		    RmiID id = (RmiID)4049; 
		    __msg.Write(id); 
		    BKNetworkFrameworkCS.CMyMarshaler.Write(__msg, seasonInfo); 
		    return this.RmiSend(new HostID[1]{remote},rmiContext, __msg, string.Empty,(RmiID)4049); 
		}
		/// <summary>
		/// Array form of ID 4049.
		/// </summary>
		public bool NotifyRankingSeasonInfoAck(HostID[] remotes, RmiContext rmiContext, BKNetworkFrameworkCS.RankingSeasonInfo seasonInfo)
		{ 
		    Nettention.Proud.Message __msg = new Nettention.Proud.Message(); 
		    __msg.SimplePacketMode = core.IsSimplePacketMode(); 
		    RmiID id = (RmiID)4049; 
		    __msg.Write(id); 
		    BKNetworkFrameworkCS.CMyMarshaler.Write(__msg, seasonInfo); 
		    return this.RmiSend(remotes,rmiContext, __msg, string.Empty,(RmiID)4049); 
		}
		// NotifyPlayerRankingInfoAck
		public bool NotifyPlayerRankingInfoAck(HostID remote, RmiContext rmiContext, BKNetworkFrameworkCS.CRankingInfo rankingInfo, System.Byte btScoreType)
		{ 
		    // ID 4050 writes a ranking info object followed by a score-type byte.
		    Nettention.Proud.Message __msg = new Nettention.Proud.Message(); 
		    __msg.SimplePacketMode = core.IsSimplePacketMode(); 
		    RmiID id = (RmiID)4050; 
		    __msg.Write(id); 
		    BKNetworkFrameworkCS.CMyMarshaler.Write(__msg, rankingInfo); 
		    // The byte goes last through the library marshaler, after the object written by
		    // CMyMarshaler.
		    Nettention.Proud.Marshaler.Write(__msg,btScoreType);
		    return this.RmiSend(new HostID[1]{remote},rmiContext, __msg, string.Empty,(RmiID)4050); 
		}
		/// <summary>
		/// Array form of ID 4050, with the object and byte in the same order.
		/// </summary>
		public bool NotifyPlayerRankingInfoAck(HostID[] remotes, RmiContext rmiContext, BKNetworkFrameworkCS.CRankingInfo rankingInfo, System.Byte btScoreType)
		{ 
		    Nettention.Proud.Message __msg = new Nettention.Proud.Message(); 
		    __msg.SimplePacketMode = core.IsSimplePacketMode(); 
		    RmiID id = (RmiID)4050; 
		    __msg.Write(id); 
		    BKNetworkFrameworkCS.CMyMarshaler.Write(__msg, rankingInfo); 
		    Nettention.Proud.Marshaler.Write(__msg,btScoreType);
		    return this.RmiSend(remotes,rmiContext, __msg, string.Empty,(RmiID)4050); 
		}
		/// <summary>
		/// Ranking list under ID 4051, with four fields: two enum values, the user list and a
		/// score-type byte.
		/// </summary>
		public bool NotifyRankingList(HostID remote, RmiContext rmiContext, BKNetworkFrameworkCS.RankingType rankingType, BKNetworkFrameworkCS.RankingListResultType resultType, System.Collections.Generic.List<BKNetworkFrameworkCS.CRankingUserData> rankingList, System.Byte btScoreType)
		{ 
		    Nettention.Proud.Message __msg = new Nettention.Proud.Message(); 
		    __msg.SimplePacketMode = core.IsSimplePacketMode(); 
		    RmiID id = (RmiID)4051; 
		    __msg.Write(id); 
		    // Both enum values go through CMyMarshaler rather than being written as raw integers.
		    // The rankingType enum comes first, then resultType.
		    BKNetworkFrameworkCS.CMyMarshaler.Write(__msg, rankingType); 
		    BKNetworkFrameworkCS.CMyMarshaler.Write(__msg, resultType); 
		    BKNetworkFrameworkCS.CMyMarshaler.Write(__msg, rankingList); 
		    // The score-type byte is written after the whole list, so the reader only reaches it
		    // once the list has been read.
		    Nettention.Proud.Marshaler.Write(__msg,btScoreType);
		    return this.RmiSend(new HostID[1]{remote},rmiContext, __msg, string.Empty,(RmiID)4051); 
		}
		/// <summary>
		/// Array form of ID 4051, with the same four-field order.
		/// </summary>
		public bool NotifyRankingList(HostID[] remotes, RmiContext rmiContext, BKNetworkFrameworkCS.RankingType rankingType, BKNetworkFrameworkCS.RankingListResultType resultType, System.Collections.Generic.List<BKNetworkFrameworkCS.CRankingUserData> rankingList, System.Byte btScoreType)
		{ 
		    Nettention.Proud.Message __msg = new Nettention.Proud.Message(); 
		    __msg.SimplePacketMode = core.IsSimplePacketMode(); 
		    RmiID id = (RmiID)4051; 
		    __msg.Write(id); 
		    BKNetworkFrameworkCS.CMyMarshaler.Write(__msg, rankingType); 
		    BKNetworkFrameworkCS.CMyMarshaler.Write(__msg, resultType); 
		    BKNetworkFrameworkCS.CMyMarshaler.Write(__msg, rankingList); 
		    Nettention.Proud.Marshaler.Write(__msg,btScoreType);
		    return this.RmiSend(remotes,rmiContext, __msg, string.Empty,(RmiID)4051); 
		}
		// NotifyPlayerRankingHistoryAck
		public bool NotifyPlayerRankingHistoryAck(HostID remote, RmiContext rmiContext, BKNetworkFrameworkCS.CRankingUserHistory rankingHistory, System.Collections.Generic.List<BKNetworkFrameworkCS.CRankingUserHistory> listTopUserRankingHistory)
		{ 
		    // ID 4052 writes the player's own history object first, then a list of top users'
		    // histories of the same type.
		    Nettention.Proud.Message __msg = new Nettention.Proud.Message(); 
		    __msg.SimplePacketMode = core.IsSimplePacketMode(); 
		    RmiID id = (RmiID)4052; 
		    __msg.Write(id); 
		    BKNetworkFrameworkCS.CMyMarshaler.Write(__msg, rankingHistory); 
		    // The list follows the single object, and both go through CMyMarshaler.
		    BKNetworkFrameworkCS.CMyMarshaler.Write(__msg, listTopUserRankingHistory); 
		    return this.RmiSend(new HostID[1]{remote},rmiContext, __msg, string.Empty,(RmiID)4052); 
		}
		/// <summary>
		/// Array form of ID 4052.
		/// </summary>
		public bool NotifyPlayerRankingHistoryAck(HostID[] remotes, RmiContext rmiContext, BKNetworkFrameworkCS.CRankingUserHistory rankingHistory, System.Collections.Generic.List<BKNetworkFrameworkCS.CRankingUserHistory> listTopUserRankingHistory)
		{ 
		    Nettention.Proud.Message __msg = new Nettention.Proud.Message(); 
		    __msg.SimplePacketMode = core.IsSimplePacketMode(); 
		    RmiID id = (RmiID)4052; 
		    __msg.Write(id); 
		    BKNetworkFrameworkCS.CMyMarshaler.Write(__msg, rankingHistory); 
		    BKNetworkFrameworkCS.CMyMarshaler.Write(__msg, listTopUserRankingHistory); 
		    return this.RmiSend(remotes,rmiContext, __msg, string.Empty,(RmiID)4052); 
		}
		// NotifyPayPeriodicReward
		public bool NotifyPayPeriodicReward(HostID remote, RmiContext rmiContext, System.Boolean bResult, System.Int32 nErrorCode, System.Byte btRewardType, System.Byte btRewardCostType, System.Int32 nItemID, System.Int32 nCount, System.Byte btRewardSeq, System.Int32 nRemainTime)
		{ 
		    // ID 4053 has only a single-host overload, so sending to several hosts means calling
		    // it once per host, each call building its own message.
		    Nettention.Proud.Message __msg = new Nettention.Proud.Message(); 
		    __msg.SimplePacketMode = core.IsSimplePacketMode(); 
		    RmiID id = (RmiID)4053; 
		    __msg.Write(id); 
		    // Eight fields in fixed order: result flag, error code, two type bytes, item ID,
		    // count, sequence byte and remaining time.
		    Nettention.Proud.Marshaler.Write(__msg,bResult);
		    Nettention.Proud.Marshaler.Write(__msg,nErrorCode);
		    // The two reward type fields are bytes, not ints. Widening either one would move every
		    // field written after it.
		    Nettention.Proud.Marshaler.Write(__msg,btRewardType);
		    Nettention.Proud.Marshaler.Write(__msg,btRewardCostType);
		    Nettention.Proud.Marshaler.Write(__msg,nItemID);
		    Nettention.Proud.Marshaler.Write(__msg,nCount);
		    Nettention.Proud.Marshaler.Write(__msg,btRewardSeq);
		    // nRemainTime is written last. A new field is best appended after it, and must be read
		    // at the same place on the receiving side.
		    Nettention.Proud.Marshaler.Write(__msg,nRemainTime);
		    return this.RmiSend(new HostID[1]{remote},rmiContext, __msg, string.Empty,(RmiID)4053); 
		}
	}
}
