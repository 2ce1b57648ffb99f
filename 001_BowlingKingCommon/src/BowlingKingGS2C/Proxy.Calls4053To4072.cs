/*
 * Builds and sends server-to-client remote calls over Nettention.Proud: each method serializes its
 * arguments into a fresh Message and hands it to RmiSend from the RmiProxy base. Every method
 * follows the same path: create the message, copy the core's simple-packet setting, write the
 * message ID from S2CRmi, write the arguments in a fixed order, then send. Primitive values go
 * through Marshaler and game types, lists, enums and dictionaries through CMyMarshaler. Most
 * messages come as a pair, one for a single HostID that wraps it into a one-element array and one
 * for a HostID array, so both routes reach the same send. The order of the Write calls is the wire
 * layout, and the reading side must use the same order.
 */
using System.Collections.Generic;
using BKNetworkFrameworkCS;
 
namespace BowlingKingGS2C
{
	using Nettention.Proud;
	public partial class Proxy : RmiProxy
	{
		/// <summary>
		/// Message IDs for this part of the partial proxy, running without gaps from 4053 to 4072,
		/// one per message. Each ID is the first value written into its message, so the receiving
		/// side has to map the same number to the same message. Renumbering or reusing a value
		/// would make it decode the wrong argument list.
		/// </summary>
		private static class S2CRmi
		{
			/// <summary>
			/// 4053 starts the range here, and 4072 is the last value in this class. A new ID that
			/// overlaps an existing one would be ambiguous on the wire.
			/// </summary>
			public const RmiID NotifyPayPeriodicReward = (RmiID)4053;
			public const RmiID NotifyNewBallPath = (RmiID)4054;
			public const RmiID NotifyNewPinPath = (RmiID)4055;
			public const RmiID NotifyBinaryRoundPath = (RmiID)4056;
			public const RmiID NotifyMoveGameServer = (RmiID)4057;
			public const RmiID NotifyRoulette = (RmiID)4058;
			public const RmiID NotifySingleStagePlayInfo = (RmiID)4059;
			public const RmiID BuyInGameEquipBallAck = (RmiID)4060;
			public const RmiID NotifyChangeConsumeItem = (RmiID)4061;
			public const RmiID NotifySystemPopUp = (RmiID)4062;
			public const RmiID NotifySearchPlayer = (RmiID)4063;
			public const RmiID UserPingAck = (RmiID)4064;
			public const RmiID RollBackFrameAck = (RmiID)4065;
			public const RmiID ChangeInGameEquipPinAck = (RmiID)4066;
			public const RmiID BuyInGameEquipPinAck = (RmiID)4067;
			public const RmiID NotifyMissionProgress = (RmiID)4068;
			public const RmiID ChangeInGameEquipLaneAck = (RmiID)4069;
			public const RmiID BuyInGameEquipLaneAck = (RmiID)4070;
			public const RmiID RewardPinPieceAck = (RmiID)4071;
			public const RmiID RewardLanePieceAck = (RmiID)4072;
		}

		/// <summary>
		/// Sends the periodic reward outcome to a set of hosts as eight values in this order: bool,
		/// int, byte, byte, int, int, byte, int. The byte fields take one byte each, so reward
		/// type, cost type and sequence are limited to 0..255.
		/// </summary>
		public bool NotifyPayPeriodicReward( HostID[] remotes, RmiContext rmiContext ,
			bool bResult, int nErrorCode, byte btRewardType, byte btRewardCostType, int nItemID, int nCount, byte btRewardSeq, int nRemainTime)
		{
			Message msg = new Message();
			// The packet mode is copied from the core before anything is written, so each message
			// uses the mode the core reports when the call is made.
			msg.SimplePacketMode = base.core.IsSimplePacketMode(); 
			RmiID rmiId = S2CRmi.NotifyPayPeriodicReward;
			// The ID goes in before any argument, because the receiver reads it first to choose
			// how to read the rest.
			msg.Write( rmiId );
			Marshaler.Write(msg, bResult);
			Marshaler.Write(msg, nErrorCode);
			Marshaler.Write(msg, btRewardType);
			Marshaler.Write(msg, btRewardCostType);
			Marshaler.Write(msg, nItemID);
			Marshaler.Write(msg, nCount);
			Marshaler.Write(msg, btRewardSeq);
			Marshaler.Write(msg, nRemainTime);

			// The empty string goes in the name slot of RmiSend, and rmiId is passed again
			// alongside the body that already holds it. The method returns whatever RmiSend
			// reports.
			return RmiSend(remotes, rmiContext, msg, string.Empty, rmiId);
		}

		/// <summary>
		/// Single-host form of the ball path message: target PID (int), a 16-bit timeline value,
		/// then the position. It produces the same body as the array overload below.
		/// </summary>
		public bool NotifyNewBallPath( HostID remote, RmiContext rmiContext , int nTargetPID, short i16TimeLine, CNewBowlingVector vectorPosition)
		{
			Message msg = new Message();
			msg.SimplePacketMode = base.core.IsSimplePacketMode(); 
			RmiID rmiId = S2CRmi.NotifyNewBallPath;
			msg.Write( rmiId );
			Marshaler.Write(msg, nTargetPID);
			Marshaler.Write(msg, i16TimeLine);
			// CNewBowlingVector is not a primitive, so CMyMarshaler decides its encoding. The
			// receiver must read it with the matching reader.
			CMyMarshaler.Write(msg, vectorPosition);

			// Wrapping the one host in a one-element array lets the single-host form use the same
			// RmiSend call as the multi-host form.
			HostID[] remotes = new HostID[1];
			remotes[0] = remote;
			return RmiSend(remotes, rmiContext, msg, string.Empty, rmiId);
		}

		/// <summary>
		/// Multi-host form; its field order must stay identical to the single-host overload above,
		/// or one of them would no longer match the reader.
		/// </summary>
		public bool NotifyNewBallPath( HostID[] remotes, RmiContext rmiContext , int nTargetPID, short i16TimeLine, CNewBowlingVector vectorPosition)
		{
			Message msg = new Message();
			msg.SimplePacketMode = base.core.IsSimplePacketMode(); 
			RmiID rmiId = S2CRmi.NotifyNewBallPath;
			msg.Write( rmiId );
			Marshaler.Write(msg, nTargetPID);
			Marshaler.Write(msg, i16TimeLine);
			CMyMarshaler.Write(msg, vectorPosition);

			return RmiSend(remotes, rmiContext, msg, string.Empty, rmiId);
		}

		/// <summary>
		/// Sends a pin path for a target PID and timeline as a list of CBowlingVector. The list
		/// goes through CMyMarshaler, which decides how its length and elements are laid out.
		/// </summary>
		public bool NotifyNewPinPath( HostID remote, RmiContext rmiContext , int nTargetPID, short i16TimeLine, List<CBowlingVector> listPinPath)
		{
			Message msg = new Message();
			msg.SimplePacketMode = base.core.IsSimplePacketMode(); 
			RmiID rmiId = S2CRmi.NotifyNewPinPath;
			msg.Write( rmiId );
			Marshaler.Write(msg, nTargetPID);
			Marshaler.Write(msg, i16TimeLine);
			CMyMarshaler.Write(msg, listPinPath);

			HostID[] remotes = new HostID[1];
			remotes[0] = remote;
			return RmiSend(remotes, rmiContext, msg, string.Empty, rmiId);
		}

		/// <summary>
		/// Array form of the pin path message; it writes the same three fields in the same order as
		/// the single-host version.
		/// </summary>
		public bool NotifyNewPinPath( HostID[] remotes, RmiContext rmiContext , int nTargetPID, short i16TimeLine, List<CBowlingVector> listPinPath)
		{
			Message msg = new Message();
			msg.SimplePacketMode = base.core.IsSimplePacketMode(); 
			RmiID rmiId = S2CRmi.NotifyNewPinPath;
			msg.Write( rmiId );
			Marshaler.Write(msg, nTargetPID);
			Marshaler.Write(msg, i16TimeLine);
			CMyMarshaler.Write(msg, listPinPath);

			return RmiSend(remotes, rmiContext, msg, string.Empty, rmiId);
		}

		/// <summary>
		/// Sends whole ball and pin paths as two strings, preceded by an int id and a bool flag.
		/// Both strings are written after the flag, ball path first, so swapping them changes what
		/// the receiver reads as which.
		/// </summary>
		public bool NotifyBinaryRoundPath( HostID remote, RmiContext rmiContext , int nAIPID, bool bIsClassic, string strBallPath, string strPinPath)
		{
			Message msg = new Message();
			msg.SimplePacketMode = base.core.IsSimplePacketMode(); 
			RmiID rmiId = S2CRmi.NotifyBinaryRoundPath;
			msg.Write( rmiId );
			Marshaler.Write(msg, nAIPID);
			Marshaler.Write(msg, bIsClassic);
			Marshaler.Write(msg, strBallPath);
			Marshaler.Write(msg, strPinPath);

			HostID[] remotes = new HostID[1];
			remotes[0] = remote;
			return RmiSend(remotes, rmiContext, msg, string.Empty, rmiId);
		}

		/// <summary>
		/// Array form of the binary round path message, with the same four-field layout.
		/// </summary>
		public bool NotifyBinaryRoundPath( HostID[] remotes, RmiContext rmiContext , int nAIPID, bool bIsClassic, string strBallPath, string strPinPath)
		{
			Message msg = new Message();
			msg.SimplePacketMode = base.core.IsSimplePacketMode(); 
			RmiID rmiId = S2CRmi.NotifyBinaryRoundPath;
			msg.Write( rmiId );
			Marshaler.Write(msg, nAIPID);
			Marshaler.Write(msg, bIsClassic);
			Marshaler.Write(msg, strBallPath);
			Marshaler.Write(msg, strPinPath);

			return RmiSend(remotes, rmiContext, msg, string.Empty, rmiId);
		}

		/// <summary>
		/// Tells a host which game server to move to: the address as a string, then the port as an
		/// int. The receiver reads them in that order.
		/// </summary>
		public bool NotifyMoveGameServer( HostID remote, RmiContext rmiContext , string strMoveIP, int nMovePort)
		{
			Message msg = new Message();
			msg.SimplePacketMode = base.core.IsSimplePacketMode(); 
			RmiID rmiId = S2CRmi.NotifyMoveGameServer;
			msg.Write( rmiId );
			Marshaler.Write(msg, strMoveIP);
			Marshaler.Write(msg, nMovePort);

			HostID[] remotes = new HostID[1];
			remotes[0] = remote;
			return RmiSend(remotes, rmiContext, msg, string.Empty, rmiId);
		}

		/// <summary>
		/// Array form that sends the same move target to several hosts at once.
		/// </summary>
		public bool NotifyMoveGameServer( HostID[] remotes, RmiContext rmiContext , string strMoveIP, int nMovePort)
		{
			Message msg = new Message();
			msg.SimplePacketMode = base.core.IsSimplePacketMode(); 
			RmiID rmiId = S2CRmi.NotifyMoveGameServer;
			msg.Write( rmiId );
			Marshaler.Write(msg, strMoveIP);
			Marshaler.Write(msg, nMovePort);

			return RmiSend(remotes, rmiContext, msg, string.Empty, rmiId);
		}

		/// <summary>
		/// The enum result type and the reward list both go through CMyMarshaler rather than
		/// Marshaler. Their encoding therefore follows CMyMarshaler's rules for RouletteResultType
		/// and List&lt;CReward&gt;.
		/// </summary>
		public bool NotifyRoulette( HostID remote, RmiContext rmiContext ,
			RouletteResultType resultType, List<CReward> listRewardInfo)
		{
			Message msg = new Message();
			msg.SimplePacketMode = base.core.IsSimplePacketMode(); 
			RmiID rmiId = S2CRmi.NotifyRoulette;
			msg.Write( rmiId );
			CMyMarshaler.Write(msg, resultType);
			CMyMarshaler.Write(msg, listRewardInfo);

			HostID[] remotes = new HostID[1];
			remotes[0] = remote;
			return RmiSend(remotes, rmiContext, msg, string.Empty, rmiId);
		}

		/// <summary>
		/// Array form of the roulette result, written with the same enum-then-list order.
		/// </summary>
		public bool NotifyRoulette( HostID[] remotes, RmiContext rmiContext ,
			RouletteResultType resultType, List<CReward> listRewardInfo)
		{
			Message msg = new Message();
			msg.SimplePacketMode = base.core.IsSimplePacketMode(); 
			RmiID rmiId = S2CRmi.NotifyRoulette;
			msg.Write( rmiId );
			CMyMarshaler.Write(msg, resultType);
			CMyMarshaler.Write(msg, listRewardInfo);

			return RmiSend(remotes, rmiContext, msg, string.Empty, rmiId);
		}

		/// <summary>
		/// Three ints in order: stage ID, season ID, play count. Reordering them would swap their
		/// values on the receiving side without any error, since all three share a type.
		/// </summary>
		public bool NotifySingleStagePlayInfo( HostID remote, RmiContext rmiContext , int i32StageID, int i32SeasonID, int i32PlayCnt)
		{
			Message msg = new Message();
			msg.SimplePacketMode = base.core.IsSimplePacketMode(); 
			RmiID rmiId = S2CRmi.NotifySingleStagePlayInfo;
			msg.Write( rmiId );
			Marshaler.Write(msg, i32StageID);
			Marshaler.Write(msg, i32SeasonID);
			Marshaler.Write(msg, i32PlayCnt);

			HostID[] remotes = new HostID[1];
			remotes[0] = remote;
			return RmiSend(remotes, rmiContext, msg, string.Empty, rmiId);
		}

		/// <summary>
		/// Array form of the single-stage play info message.
		/// </summary>
		public bool NotifySingleStagePlayInfo( HostID[] remotes, RmiContext rmiContext , int i32StageID, int i32SeasonID, int i32PlayCnt)
		{
			Message msg = new Message();
			msg.SimplePacketMode = base.core.IsSimplePacketMode(); 
			RmiID rmiId = S2CRmi.NotifySingleStagePlayInfo;
			msg.Write( rmiId );
			Marshaler.Write(msg, i32StageID);
			Marshaler.Write(msg, i32SeasonID);
			Marshaler.Write(msg, i32PlayCnt);

			return RmiSend(remotes, rmiContext, msg, string.Empty, rmiId);
		}

		/// <summary>
		/// Purchase acknowledgement laid out as result flag, error code, then ball ID. The buy acks
		/// for pin and lane below use the same three-field shape but different IDs.
		/// </summary>
		public bool BuyInGameEquipBallAck( HostID remote, RmiContext rmiContext , bool bResult, int ErrorCode, int i32BallID)
		{
			Message msg = new Message();
			msg.SimplePacketMode = base.core.IsSimplePacketMode(); 
			RmiID rmiId = S2CRmi.BuyInGameEquipBallAck;
			msg.Write( rmiId );
			Marshaler.Write(msg, bResult);
			Marshaler.Write(msg, ErrorCode);
			Marshaler.Write(msg, i32BallID);

			HostID[] remotes = new HostID[1];
			remotes[0] = remote;
			return RmiSend(remotes, rmiContext, msg, string.Empty, rmiId);
		}

		public bool BuyInGameEquipBallAck( HostID[] remotes, RmiContext rmiContext , bool bResult, int ErrorCode, int i32BallID)
		{
			Message msg = new Message();
			msg.SimplePacketMode = base.core.IsSimplePacketMode(); 
			RmiID rmiId = S2CRmi.BuyInGameEquipBallAck;
			msg.Write( rmiId );
			Marshaler.Write(msg, bResult);
			Marshaler.Write(msg, ErrorCode);
			Marshaler.Write(msg, i32BallID);

			return RmiSend(remotes, rmiContext, msg, string.Empty, rmiId);
		}	

		/// <summary>
		/// The count is a short, so it holds only -32768..32767. A caller with an int count of
		/// 40000 would have to cast it, and the cast would arrive as -25536.
		/// </summary>
		public bool NotifyChangeConsumeItem( HostID remote, RmiContext rmiContext , int i32ItemID, short i16Count)
		{
			Message msg = new Message();
			msg.SimplePacketMode = base.core.IsSimplePacketMode(); 
			RmiID rmiId = S2CRmi.NotifyChangeConsumeItem;
			msg.Write( rmiId );
			Marshaler.Write(msg, i32ItemID);
			Marshaler.Write(msg, i16Count);

			HostID[] remotes = new HostID[1];
			remotes[0] = remote;
			return RmiSend(remotes, rmiContext, msg, string.Empty, rmiId);
		}

		/// <summary>
		/// Array form; it writes the item ID as a 32-bit int and the count as 16 bits, as the
		/// single-host form does.
		/// </summary>
		public bool NotifyChangeConsumeItem( HostID[] remotes, RmiContext rmiContext , int i32ItemID, short i16Count)
		{
			Message msg = new Message();
			msg.SimplePacketMode = base.core.IsSimplePacketMode(); 
			RmiID rmiId = S2CRmi.NotifyChangeConsumeItem;
			msg.Write( rmiId );
			Marshaler.Write(msg, i32ItemID);
			Marshaler.Write(msg, i16Count);

			return RmiSend(remotes, rmiContext, msg, string.Empty, rmiId);
		}

		/// <summary>
		/// Sends a popup with strCation first and strMessage second. Both are plain strings written
		/// through Marshaler.
		/// </summary>
		public bool NotifySystemPopUp( HostID remote, RmiContext rmiContext, string strCation, string strMessage)
		{
			Message msg = new Message();
			msg.SimplePacketMode = base.core.IsSimplePacketMode(); 
			RmiID rmiId = S2CRmi.NotifySystemPopUp;
			msg.Write( rmiId );
			Marshaler.Write(msg, strCation);
			Marshaler.Write(msg, strMessage);

			HostID[] remotes = new HostID[1];
			remotes[0] = remote;
			return RmiSend(remotes, rmiContext, msg, string.Empty, rmiId);
		}

		public bool NotifySystemPopUp( HostID[] remotes, RmiContext rmiContext , string strCation, string strMessage)
		{
			Message msg = new Message();
			msg.SimplePacketMode = base.core.IsSimplePacketMode(); 
			RmiID rmiId = S2CRmi.NotifySystemPopUp;
			msg.Write( rmiId );
			Marshaler.Write(msg, strCation);
			Marshaler.Write(msg, strMessage);

			return RmiSend(remotes, rmiContext, msg, string.Empty, rmiId);
		}

		/// <summary>
		/// The whole search result goes out as one List&lt;CSearchPlayerInfo&gt; encoded by
		/// CMyMarshaler. An empty list is still written and sent.
		/// </summary>
		public bool NotifySearchPlayer( HostID remote, RmiContext rmiContext , List<CSearchPlayerInfo> searchPlayers)
		{
			Message msg = new Message();
			msg.SimplePacketMode = base.core.IsSimplePacketMode(); 
			RmiID rmiId = S2CRmi.NotifySearchPlayer;
			msg.Write( rmiId );
			CMyMarshaler.Write(msg, searchPlayers);

			HostID[] remotes = new HostID[1];
			remotes[0] = remote;
			return RmiSend(remotes, rmiContext, msg, string.Empty, rmiId);
		}

		public bool NotifySearchPlayer( HostID[] remotes, RmiContext rmiContext , List<CSearchPlayerInfo> searchPlayers)
		{
			Message msg = new Message();
			msg.SimplePacketMode = base.core.IsSimplePacketMode(); 
			RmiID rmiId = S2CRmi.NotifySearchPlayer;
			msg.Write( rmiId );
			CMyMarshaler.Write(msg, searchPlayers);

			return RmiSend(remotes, rmiContext, msg, string.Empty, rmiId);
		}

		/// <summary>
		/// Ping values go out as a Dictionary&lt;int, int&gt; through CMyMarshaler. The order in
		/// which entries are written is whatever CMyMarshaler takes from the dictionary.
		/// </summary>
		public bool UserPingAck( HostID remote, RmiContext rmiContext , Dictionary<int, int> dicUserPing)
		{
			Message msg = new Message();
			msg.SimplePacketMode = base.core.IsSimplePacketMode(); 
			RmiID rmiId = S2CRmi.UserPingAck;
			msg.Write( rmiId );
			CMyMarshaler.Write(msg, dicUserPing);

			HostID[] remotes = new HostID[1];
			remotes[0] = remote;
			return RmiSend(remotes, rmiContext, msg, string.Empty, rmiId);
		}

		public bool UserPingAck( HostID[] remotes, RmiContext rmiContext , Dictionary<int, int> dicUserPing)
		{
			Message msg = new Message();
			msg.SimplePacketMode = base.core.IsSimplePacketMode(); 
			RmiID rmiId = S2CRmi.UserPingAck;
			msg.Write( rmiId );
			CMyMarshaler.Write(msg, dicUserPing);

			return RmiSend(remotes, rmiContext, msg, string.Empty, rmiId);
		}

		/// <summary>
		/// Roll-back reply: the result flag, then the frame index the receiver starts from.
		/// </summary>
		public bool RollBackFrameAck( HostID remote, RmiContext rmiContext , bool bResult, int nStartFrameIdx)
		{
			Message msg = new Message();
			msg.SimplePacketMode = base.core.IsSimplePacketMode(); 
			RmiID rmiId = S2CRmi.RollBackFrameAck;
			msg.Write( rmiId );
			Marshaler.Write(msg, bResult);
			Marshaler.Write(msg, nStartFrameIdx);

			HostID[] remotes = new HostID[1];
			remotes[0] = remote;
			return RmiSend(remotes, rmiContext, msg, string.Empty, rmiId);
		}

		public bool RollBackFrameAck( HostID[] remotes, RmiContext rmiContext , bool bResult, int nStartFrameIdx)
		{
			Message msg = new Message();
			msg.SimplePacketMode = base.core.IsSimplePacketMode(); 
			RmiID rmiId = S2CRmi.RollBackFrameAck;
			msg.Write( rmiId );
			Marshaler.Write(msg, bResult);
			Marshaler.Write(msg, nStartFrameIdx);

			return RmiSend(remotes, rmiContext, msg, string.Empty, rmiId);
		}

		/// <summary>
		/// Unlike the buy acks, this message writes the PID first and the result flag second,
		/// followed by the error code and pin ID. Code copied between similar acks must keep each
		/// message's own order.
		/// </summary>
		public bool ChangeInGameEquipPinAck( HostID remote, RmiContext rmiContext , int nPID, bool bResult, int nErrorCode, int nPinID)
		{
			Message msg = new Message();
			msg.SimplePacketMode = base.core.IsSimplePacketMode(); 
			RmiID rmiId = S2CRmi.ChangeInGameEquipPinAck;
			msg.Write( rmiId );
			Marshaler.Write(msg, nPID);
			Marshaler.Write(msg, bResult);
			Marshaler.Write(msg, nErrorCode);
			Marshaler.Write(msg, nPinID);

			HostID[] remotes = new HostID[1];
			remotes[0] = remote;
			return RmiSend(remotes, rmiContext, msg, string.Empty, rmiId);
		}

		/// <summary>
		/// Array form of the pin change ack, with the same PID, result, error code, pin ID order.
		/// </summary>
		public bool ChangeInGameEquipPinAck( HostID[] remotes, RmiContext rmiContext , int nPID, bool bResult, int nErrorCode, int nPinID)
		{
			Message msg = new Message();
			msg.SimplePacketMode = base.core.IsSimplePacketMode(); 
			RmiID rmiId = S2CRmi.ChangeInGameEquipPinAck;
			msg.Write( rmiId );
			Marshaler.Write(msg, nPID);
			Marshaler.Write(msg, bResult);
			Marshaler.Write(msg, nErrorCode);
			Marshaler.Write(msg, nPinID);
			return RmiSend(remotes, rmiContext, msg, string.Empty, rmiId);
		}


		/// <summary>
		/// Same three-field shape as BuyInGameEquipBallAck: result, error code, then pin ID. Only
		/// the message ID tells the receiver which item kind was bought.
		/// </summary>
		public bool BuyInGameEquipPinAck( HostID remote, RmiContext rmiContext , bool bResult, int ErrorCode, int i32PinID)
		{
			Message msg = new Message();
			msg.SimplePacketMode = base.core.IsSimplePacketMode(); 
			RmiID rmiId = S2CRmi.BuyInGameEquipPinAck;
			msg.Write( rmiId );
			Marshaler.Write(msg, bResult);
			Marshaler.Write(msg, ErrorCode);
			Marshaler.Write(msg, i32PinID);

			HostID[] remotes = new HostID[1];
			remotes[0] = remote;
			return RmiSend(remotes, rmiContext, msg, string.Empty, rmiId);
		}

		/// <summary>
		/// Array form of the pin purchase ack.
		/// </summary>
		public bool BuyInGameEquipPinAck( HostID[] remotes, RmiContext rmiContext , bool bResult, int ErrorCode, int i32PinID)
		{
			Message msg = new Message();
			msg.SimplePacketMode = base.core.IsSimplePacketMode(); 
			RmiID rmiId = S2CRmi.BuyInGameEquipPinAck;
			msg.Write( rmiId );
			Marshaler.Write(msg, bResult);
			Marshaler.Write(msg, ErrorCode);
			Marshaler.Write(msg, i32PinID);

			return RmiSend(remotes, rmiContext, msg, string.Empty, rmiId);
		}

		/// <summary>
		/// Mission update written as mission ID, progress value, then completion flag.
		/// </summary>
		public bool NotifyMissionProgress( HostID remote, RmiContext rmiContext , int nMissionID, int nProgress, bool bComplete)
		{
			Message msg = new Message();
			msg.SimplePacketMode = base.core.IsSimplePacketMode(); 
			RmiID rmiId = S2CRmi.NotifyMissionProgress;
			msg.Write( rmiId );
			Marshaler.Write(msg, nMissionID);
			Marshaler.Write(msg, nProgress);
			Marshaler.Write(msg, bComplete);

			HostID[] remotes = new HostID[1];
			remotes[0] = remote;
			return RmiSend(remotes, rmiContext, msg, string.Empty, rmiId);
		}

		/// <summary>
		/// Array form of the mission progress message.
		/// </summary>
		public bool NotifyMissionProgress( HostID[] remotes, RmiContext rmiContext , int nMissionID, int nProgress, bool bComplete)
		{
			Message msg = new Message();
			msg.SimplePacketMode = base.core.IsSimplePacketMode(); 
			RmiID rmiId = S2CRmi.NotifyMissionProgress;
			msg.Write( rmiId );
			Marshaler.Write(msg, nMissionID);
			Marshaler.Write(msg, nProgress);
			Marshaler.Write(msg, bComplete);

			return RmiSend(remotes, rmiContext, msg, string.Empty, rmiId);
		}


		/// <summary>
		/// Lane change ack, with the same four-field layout as ChangeInGameEquipPinAck: PID,
		/// result, error code, lane ID.
		/// </summary>
		public bool ChangeInGameEquipLaneAck( HostID remote, RmiContext rmiContext , int nPID, bool bResult, int nErrorCode, int nLaneID)
		{
			Message msg = new Message();
			msg.SimplePacketMode = base.core.IsSimplePacketMode(); 
			RmiID rmiId = S2CRmi.ChangeInGameEquipLaneAck;
			msg.Write( rmiId );
			Marshaler.Write(msg, nPID);
			Marshaler.Write(msg, bResult);
			Marshaler.Write(msg, nErrorCode);
			Marshaler.Write(msg, nLaneID);

			HostID[] remotes = new HostID[1];
			remotes[0] = remote;
			return RmiSend(remotes, rmiContext, msg, string.Empty, rmiId);
		}

		/// <summary>
		/// Array form of the lane change ack.
		/// </summary>
		public bool ChangeInGameEquipLaneAck( HostID[] remotes, RmiContext rmiContext , int nPID, bool bResult, int nErrorCode, int nLaneID)
		{
			Message msg = new Message();
			msg.SimplePacketMode = base.core.IsSimplePacketMode(); 
			RmiID rmiId = S2CRmi.ChangeInGameEquipLaneAck;
			msg.Write( rmiId );
			Marshaler.Write(msg, nPID);
			Marshaler.Write(msg, bResult);
			Marshaler.Write(msg, nErrorCode);
			Marshaler.Write(msg, nLaneID);
			return RmiSend(remotes, rmiContext, msg, string.Empty, rmiId);
		}
		
		/// <summary>
		/// Lane purchase ack with the result, error code and lane ID order shared by the other buy
		/// acks.
		/// </summary>
		public bool BuyInGameEquipLaneAck( HostID remote, RmiContext rmiContext , bool bResult, int ErrorCode, int i32LaneID)
		{
			Message msg = new Message();
			msg.SimplePacketMode = base.core.IsSimplePacketMode(); 
			RmiID rmiId = S2CRmi.BuyInGameEquipLaneAck;
			msg.Write( rmiId );
			Marshaler.Write(msg, bResult);
			Marshaler.Write(msg, ErrorCode);
			Marshaler.Write(msg, i32LaneID);

			HostID[] remotes = new HostID[1];
			remotes[0] = remote;
			return RmiSend(remotes, rmiContext, msg, string.Empty, rmiId);
		}		
		
		/// <summary>
		/// Array form of the lane purchase ack.
		/// </summary>
		public bool BuyInGameEquipLaneAck( HostID[] remotes, RmiContext rmiContext , bool bResult, int ErrorCode, int i32LaneID)
		{
			Message msg = new Message();
			msg.SimplePacketMode = base.core.IsSimplePacketMode(); 
			RmiID rmiId = S2CRmi.BuyInGameEquipLaneAck;
			msg.Write( rmiId );
			Marshaler.Write(msg, bResult);
			Marshaler.Write(msg, ErrorCode);
			Marshaler.Write(msg, i32LaneID);

			return RmiSend(remotes, rmiContext, msg, string.Empty, rmiId);
		}	

		
		/// <summary>
		/// Five fields in order: result, error code, an int named i32LaneID, the collection string
		/// and a one-byte slot value. The byte limits the slot to 0..255.
		/// </summary>
		public bool RewardPinPieceAck( HostID remote, RmiContext rmiContext , bool bResult, int ErrorCode, int i32LaneID, string strCollection, byte btGainSlot)
		{
			Message msg = new Message();
			msg.SimplePacketMode = base.core.IsSimplePacketMode(); 
			RmiID rmiId = S2CRmi.RewardPinPieceAck;
			msg.Write( rmiId );
			Marshaler.Write(msg, bResult);
			Marshaler.Write(msg, ErrorCode);
			Marshaler.Write(msg, i32LaneID);
			Marshaler.Write(msg, strCollection);
			Marshaler.Write(msg, btGainSlot);

			HostID[] remotes = new HostID[1];
			remotes[0] = remote;
			return RmiSend(remotes, rmiContext, msg, string.Empty, rmiId);
		}
	
		/// <summary>
		/// Array form, writing the same five fields in the same order as the single-host
		/// RewardPinPieceAck.
		/// </summary>
		public bool RewardPinPieceAck( HostID[] remotes, RmiContext rmiContext, bool bResult, int ErrorCode, int i32LaneID, string strCollection, byte btGainSlot )
		{
			Message msg = new Message();
			msg.SimplePacketMode = base.core.IsSimplePacketMode(); 
			RmiID rmiId = S2CRmi.RewardPinPieceAck;
			msg.Write( rmiId );
			Marshaler.Write(msg, bResult);
			Marshaler.Write(msg, ErrorCode);
			Marshaler.Write(msg, i32LaneID);
			Marshaler.Write(msg, strCollection);
			Marshaler.Write(msg, btGainSlot);

			return RmiSend(remotes, rmiContext, msg, string.Empty, rmiId);
		}


		/// <summary>
		/// Same field list and order as RewardPinPieceAck. Only the message ID, 4072 instead of
		/// 4071, tells the receiver which reward this is.
		/// </summary>
		public bool RewardLanePieceAck( HostID remote, RmiContext rmiContext , bool bResult, int ErrorCode, int i32LaneID, string strCollection, byte btGainSlot)
		{
			Message msg = new Message();
			msg.SimplePacketMode = base.core.IsSimplePacketMode(); 
			RmiID rmiId = S2CRmi.RewardLanePieceAck;
			msg.Write( rmiId );
			Marshaler.Write(msg, bResult);
			Marshaler.Write(msg, ErrorCode);
			Marshaler.Write(msg, i32LaneID);
			Marshaler.Write(msg, strCollection);
			Marshaler.Write(msg, btGainSlot);

			HostID[] remotes = new HostID[1];
			remotes[0] = remote;
			return RmiSend(remotes, rmiContext, msg, string.Empty, rmiId);
		}
	}
}
