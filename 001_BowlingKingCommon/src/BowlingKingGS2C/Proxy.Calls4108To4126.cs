/*
 * Builds ProudNet messages for the server-to-client calls in this group and sends them through the
 * RmiProxy base: tournament results and match flow, trick shots, bowling rush replies, jackpot
 * king rankings, reward and server-change notices, and challenge saga sync. Every method follows
 * the same steps: create a Message, copy the core's simple-packet setting onto it, write the RMI
 * ID, write each argument in parameter order, then call RmiSend with the recipients and the same
 * ID. Most calls come in pairs. One overload takes a single HostID and wraps it in a one-element
 * array; the other passes an array straight through, so both produce the same bytes. The only
 * shared state read is base.core, which must be set before any call. The receiving stub must read
 * the fields in the same order and with the same types.
 */
namespace BowlingKingGS2C
{
	public partial class Proxy: Nettention.Proud.RmiProxy
	{
		/// <summary>
		/// Sends RMI 4108 to one host with five fields: win type, champion entry, champion prize,
		/// runner-up entry and runner-up prize. The enum and the entry objects go through
		/// CMyMarshaler, and the int prizes go through ProudNet's Marshaler. Each argument's static
		/// type picks the Write overload, and the receiver decodes purely by position, so these
		/// five writes must keep this order.
		/// </summary>
		public bool NotifyResultTournament(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext ,BKNetworkFrameworkCS.EWIN_TYPE eWinType , BKNetworkFrameworkCS.CTournamentBaseEntry cChampionBaseEntry , int i32ChampionPrize , BKNetworkFrameworkCS.CTournamentBaseEntry cRunnerUpBaseEntry , int i32RunnerUpPrize)
		{
			// Each call builds a new local Message, so two sends never share a buffer and nothing
			// carries over from the previous call.
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			// Takes the packet mode from the connection core at send time rather than fixing it
			// here, so the message is built in whatever mode the core is running in.
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();

			// The ID is written first so the receiver can pick the handler before it reads any
			// argument. This value must equal both the ID passed to RmiSend below and the ID the
			// client stub expects for this call.
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)4108;
			__msg.Write(__rmiID);
			// The win type enum goes through CMyMarshaler, so its width on the wire is whatever
			// that overload writes, not necessarily the enum's underlying type.
			BKNetworkFrameworkCS.CMyMarshaler.Write(__msg, eWinType);
			BKNetworkFrameworkCS.CMyMarshaler.Write(__msg, cChampionBaseEntry);
			// The champion prize sits between the two entry objects. For example, a champion prize
			// of 500 and a runner-up prize of 200 arrive in exactly that order, after their
			// matching entries.
			Nettention.Proud.Marshaler.Write(__msg, i32ChampionPrize);
			BKNetworkFrameworkCS.CMyMarshaler.Write(__msg, cRunnerUpBaseEntry);
			Nettention.Proud.Marshaler.Write(__msg, i32RunnerUpPrize);
			// RmiSend takes a recipient array, so the single target is wrapped into an array of
			// length one. The result is the same send the array overload would make for { remote
			// }.
			Nettention.Proud.HostID[] __remotes = new Nettention.Proud.HostID[1];
			__remotes[ 0 ] = remote;
			// Returns RmiSend's bool as is. The RMI ID is passed again here even though it is
			// already written at the start of the message.
			return RmiSend(__remotes, rmiContext, __msg,"",(Nettention.Proud.RmiID)4108);
		}

		/// <summary>
		/// Array form of 4108. It writes the same five fields in the same order and hands the whole
		/// remotes array to a single RmiSend call, so every listed host is given one identical
		/// payload.
		/// </summary>
		public bool NotifyResultTournament(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext ,BKNetworkFrameworkCS.EWIN_TYPE eWinType , BKNetworkFrameworkCS.CTournamentBaseEntry cChampionBaseEntry , int i32ChampionPrize , BKNetworkFrameworkCS.CTournamentBaseEntry cRunnerUpBaseEntry , int i32RunnerUpPrize)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();

			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)4108;
			__msg.Write(__rmiID);
			BKNetworkFrameworkCS.CMyMarshaler.Write(__msg, eWinType);
			BKNetworkFrameworkCS.CMyMarshaler.Write(__msg, cChampionBaseEntry);
			Nettention.Proud.Marshaler.Write(__msg, i32ChampionPrize);
			BKNetworkFrameworkCS.CMyMarshaler.Write(__msg, cRunnerUpBaseEntry);
			Nettention.Proud.Marshaler.Write(__msg, i32RunnerUpPrize);
			// No wrapping happens here. The caller's array goes to RmiSend as given, including its
			// length and order.
			return RmiSend(remotes, rmiContext, __msg,"",(Nettention.Proud.RmiID)4108);
		}

		/// <summary>
		/// RMI 4109 carries no arguments. The message holds only the ID, so receiving the call is
		/// itself the notice.
		/// </summary>
		public bool NotifyEndTournament(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext )
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();

			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)4109;
			__msg.Write(__rmiID);
			Nettention.Proud.HostID[] __remotes = new Nettention.Proud.HostID[1];
			__remotes[ 0 ] = remote;
			// Because there is no payload, the ID alone distinguishes this message from every
			// other call in this group.
			return RmiSend(__remotes, rmiContext, __msg,"",(Nettention.Proud.RmiID)4109);
		}

		/// <summary>
		/// Array form of 4109. The message is again just the ID.
		/// </summary>
		public bool NotifyEndTournament(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext )
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();

			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)4109;
			__msg.Write(__rmiID);
			return RmiSend(remotes, rmiContext, __msg,"",(Nettention.Proud.RmiID)4109);
		}

		/// <summary>
		/// RMI 4110 carries one int, i32RemainStartSec, written by ProudNet's Marshaler. No range
		/// check is made, so a zero or negative value reaches the client exactly as passed.
		/// </summary>
		public bool NotifyReadyToStartTournamentMatch(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext ,int i32RemainStartSec)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();

			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)4110;
			__msg.Write(__rmiID);
			// The only payload field. A receiver reading anything other than a 32-bit int here
			// would fall out of step with the message.
			Nettention.Proud.Marshaler.Write(__msg, i32RemainStartSec);
			Nettention.Proud.HostID[] __remotes = new Nettention.Proud.HostID[1];
			__remotes[ 0 ] = remote;
			return RmiSend(__remotes, rmiContext, __msg,"",(Nettention.Proud.RmiID)4110);
		}

		/// <summary>
		/// Array form of 4110, with the same single int after the ID.
		/// </summary>
		public bool NotifyReadyToStartTournamentMatch(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext ,int i32RemainStartSec)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();

			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)4110;
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__msg, i32RemainStartSec);
			return RmiSend(remotes, rmiContext, __msg,"",(Nettention.Proud.RmiID)4110);
		}

		/// <summary>
		/// RMI 4111 writes the actor id as an int, the timeline as a short, then the ball path
		/// through CMyMarshaler. The short is written as a 16-bit value, so changing its type on
		/// one side only would shift where the path starts.
		/// </summary>
		public bool NotifyThrowBallPathForTournament(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext ,int i32PlayerActorID , short i16TimeLine , BKNetworkFrameworkCS.CNewBowlingVector cBallPath)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();

			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)4111;
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__msg, i32PlayerActorID);
			Nettention.Proud.Marshaler.Write(__msg, i16TimeLine);
			// The ball path is the last field. Its encoding, including any element count, is left
			// to CMyMarshaler's overload for CNewBowlingVector.
			BKNetworkFrameworkCS.CMyMarshaler.Write(__msg, cBallPath);
			Nettention.Proud.HostID[] __remotes = new Nettention.Proud.HostID[1];
			__remotes[ 0 ] = remote;
			return RmiSend(__remotes, rmiContext, __msg,"",(Nettention.Proud.RmiID)4111);
		}

		/// <summary>
		/// Array form of 4111, with the same three fields in the same order.
		/// </summary>
		public bool NotifyThrowBallPathForTournament(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext ,int i32PlayerActorID , short i16TimeLine , BKNetworkFrameworkCS.CNewBowlingVector cBallPath)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();

			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)4111;
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__msg, i32PlayerActorID);
			Nettention.Proud.Marshaler.Write(__msg, i16TimeLine);
			BKNetworkFrameworkCS.CMyMarshaler.Write(__msg, cBallPath);
			return RmiSend(remotes, rmiContext, __msg,"",(Nettention.Proud.RmiID)4111);
		}

		/// <summary>
		/// RMI 4112 writes the actor id, a short path index, and then the whole pin path list, so
		/// the client reads both scalars before any list data.
		/// </summary>
		public bool NotifyFallPinPathForTournament(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext ,int i32PlayerActorID , short i16PathIndex , System.Collections.Generic.List<BKNetworkFrameworkCS.CBowlingVector> listPinPath)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();

			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)4112;
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__msg, i32PlayerActorID);
			Nettention.Proud.Marshaler.Write(__msg, i16PathIndex);
			// The whole list is handed to CMyMarshaler in one call. How its length and its
			// CBowlingVector elements are framed is decided by that overload, not here.
			BKNetworkFrameworkCS.CMyMarshaler.Write(__msg, listPinPath);
			Nettention.Proud.HostID[] __remotes = new Nettention.Proud.HostID[1];
			__remotes[ 0 ] = remote;
			return RmiSend(__remotes, rmiContext, __msg,"",(Nettention.Proud.RmiID)4112);
		}

		/// <summary>
		/// Array form of 4112. The list is marshaled once into the message that every listed host
		/// is sent.
		/// </summary>
		public bool NotifyFallPinPathForTournament(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext ,int i32PlayerActorID , short i16PathIndex , System.Collections.Generic.List<BKNetworkFrameworkCS.CBowlingVector> listPinPath)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();

			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)4112;
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__msg, i32PlayerActorID);
			Nettention.Proud.Marshaler.Write(__msg, i16PathIndex);
			BKNetworkFrameworkCS.CMyMarshaler.Write(__msg, listPinPath);
			return RmiSend(remotes, rmiContext, __msg,"",(Nettention.Proud.RmiID)4112);
		}

		/// <summary>
		/// RMI 4113 carries a single match history object, encoded entirely by CMyMarshaler.
		/// </summary>
		public bool NotifyTournamentMatchHistory(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext ,BKNetworkFrameworkCS.CTournamentMatchHistory cMatchHistory)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();

			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)4113;
			__msg.Write(__rmiID);
			BKNetworkFrameworkCS.CMyMarshaler.Write(__msg, cMatchHistory);
			Nettention.Proud.HostID[] __remotes = new Nettention.Proud.HostID[1];
			__remotes[ 0 ] = remote;
			return RmiSend(__remotes, rmiContext, __msg,"",(Nettention.Proud.RmiID)4113);
		}

		/// <summary>
		/// Array form of 4113, with the same single object.
		/// </summary>
		public bool NotifyTournamentMatchHistory(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext ,BKNetworkFrameworkCS.CTournamentMatchHistory cMatchHistory)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();

			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)4113;
			__msg.Write(__rmiID);
			BKNetworkFrameworkCS.CMyMarshaler.Write(__msg, cMatchHistory);
			return RmiSend(remotes, rmiContext, __msg,"",(Nettention.Proud.RmiID)4113);
		}

		/// <summary>
		/// RMI 4114 sends one error code under the name i23ErrorCode. Its C# type is int, so it
		/// goes out as a 32-bit value whatever the name suggests.
		/// </summary>
		public bool JoinTournamentAck(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext ,int i23ErrorCode)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();

			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)4114;
			__msg.Write(__rmiID);
			// The error code is passed through without any mapping, so the client sees the exact
			// value the caller chose.
			Nettention.Proud.Marshaler.Write(__msg, i23ErrorCode);
			Nettention.Proud.HostID[] __remotes = new Nettention.Proud.HostID[1];
			__remotes[ 0 ] = remote;
			return RmiSend(__remotes, rmiContext, __msg,"",(Nettention.Proud.RmiID)4114);
		}

		/// <summary>
		/// Array form of 4114, which sends the same code to each host in remotes.
		/// </summary>
		public bool JoinTournamentAck(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext ,int i23ErrorCode)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();

			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)4114;
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__msg, i23ErrorCode);
			return RmiSend(remotes, rmiContext, __msg,"",(Nettention.Proud.RmiID)4114);
		}

		/// <summary>
		/// RMI 4115 writes the tournament id and then the list of match histories. The id comes
		/// first so the client has it before it decodes the list.
		/// </summary>
		public bool NotifyCompleteJoinTournament(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext ,int i32TournamentID , System.Collections.Generic.List<BKNetworkFrameworkCS.CTournamentMatchHistory> listMatches)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();

			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)4115;
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__msg, i32TournamentID);
			// The list element type here is CTournamentMatchHistory, the same type sent alone by
			// 4113, but this write uses CMyMarshaler's list overload.
			BKNetworkFrameworkCS.CMyMarshaler.Write(__msg, listMatches);
			Nettention.Proud.HostID[] __remotes = new Nettention.Proud.HostID[1];
			__remotes[ 0 ] = remote;
			return RmiSend(__remotes, rmiContext, __msg,"",(Nettention.Proud.RmiID)4115);
		}

		/// <summary>
		/// Array form of 4115.
		/// </summary>
		public bool NotifyCompleteJoinTournament(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext ,int i32TournamentID , System.Collections.Generic.List<BKNetworkFrameworkCS.CTournamentMatchHistory> listMatches)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();

			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)4115;
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__msg, i32TournamentID);
			BKNetworkFrameworkCS.CMyMarshaler.Write(__msg, listMatches);
			return RmiSend(remotes, rmiContext, __msg,"",(Nettention.Proud.RmiID)4115);
		}

		/// <summary>
		/// RMI 4116 sends the stage id and then the remaining ticket count. Both are ints, so
		/// swapping the two arguments still compiles, but the client would read each value as the
		/// other.
		/// </summary>
		public bool NotifyChangeTournament2RoundTicket(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext ,int i32TournamentStageID , int i32RemainTicketCnt)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();

			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)4116;
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__msg, i32TournamentStageID);
			// The ticket count is written second. For a stage id of 3 and 2 tickets left, the
			// payload after the ID is 3 then 2.
			Nettention.Proud.Marshaler.Write(__msg, i32RemainTicketCnt);
			Nettention.Proud.HostID[] __remotes = new Nettention.Proud.HostID[1];
			__remotes[ 0 ] = remote;
			return RmiSend(__remotes, rmiContext, __msg,"",(Nettention.Proud.RmiID)4116);
		}

		/// <summary>
		/// Array form of 4116, with the same two ints in the same order.
		/// </summary>
		public bool NotifyChangeTournament2RoundTicket(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext ,int i32TournamentStageID , int i32RemainTicketCnt)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();

			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)4116;
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__msg, i32TournamentStageID);
			Nettention.Proud.Marshaler.Write(__msg, i32RemainTicketCnt);
			return RmiSend(remotes, rmiContext, __msg,"",(Nettention.Proud.RmiID)4116);
		}

		/// <summary>
		/// RMI 4117 writes the target id, timeline, position vector, animation time as a float, and
		/// then the collision obstacle. The call alternates between the two marshalers field by
		/// field, each choice following the argument's type.
		/// </summary>
		public bool NotifyNewBallPathForTrickShot(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext ,int i32TargetPID , short i16TimeLine , BKNetworkFrameworkCS.CNewBowlingVector vectorPosition , float fAniTime , BKNetworkFrameworkCS.CCollisionObstacle cCollisionObstacle)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();

			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)4117;
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__msg, i32TargetPID);
			Nettention.Proud.Marshaler.Write(__msg, i16TimeLine);
			// The position uses the CNewBowlingVector overload, the same one 4111 uses for its
			// ball path.
			BKNetworkFrameworkCS.CMyMarshaler.Write(__msg, vectorPosition);
			// The animation time is written as a 32-bit float through ProudNet's Marshaler.
			// Changing it to double on one side only would misalign the obstacle that follows.
			Nettention.Proud.Marshaler.Write(__msg, fAniTime);
			BKNetworkFrameworkCS.CMyMarshaler.Write(__msg, cCollisionObstacle);
			Nettention.Proud.HostID[] __remotes = new Nettention.Proud.HostID[1];
			__remotes[ 0 ] = remote;
			return RmiSend(__remotes, rmiContext, __msg,"",(Nettention.Proud.RmiID)4117);
		}

		/// <summary>
		/// Array form of 4117, with the same five fields in the same order.
		/// </summary>
		public bool NotifyNewBallPathForTrickShot(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext ,int i32TargetPID , short i16TimeLine , BKNetworkFrameworkCS.CNewBowlingVector vectorPosition , float fAniTime , BKNetworkFrameworkCS.CCollisionObstacle cCollisionObstacle)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();

			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)4117;
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__msg, i32TargetPID);
			Nettention.Proud.Marshaler.Write(__msg, i16TimeLine);
			BKNetworkFrameworkCS.CMyMarshaler.Write(__msg, vectorPosition);
			Nettention.Proud.Marshaler.Write(__msg, fAniTime);
			BKNetworkFrameworkCS.CMyMarshaler.Write(__msg, cCollisionObstacle);
			return RmiSend(remotes, rmiContext, __msg,"",(Nettention.Proud.RmiID)4117);
		}

		/// <summary>
		/// RMI 4118 sends a result flag, the refresh time, the remaining play count and the
		/// remaining view-AD count. The two counts are both shorts, so only their order separates
		/// them on the wire.
		/// </summary>
		public bool RequestBowlingRushGameInfoAck(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext ,bool bResult , System.DateTime dtRefreshPlayTime , short i16RemainPlayCnt , short i16RemainViewADCnt)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();

			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)4118;
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__msg, bResult);
			// The DateTime goes through CMyMarshaler rather than ProudNet's Marshaler, so its wire
			// format is whatever that overload defines.
			BKNetworkFrameworkCS.CMyMarshaler.Write(__msg, dtRefreshPlayTime);
			Nettention.Proud.Marshaler.Write(__msg, i16RemainPlayCnt);
			Nettention.Proud.Marshaler.Write(__msg, i16RemainViewADCnt);
			Nettention.Proud.HostID[] __remotes = new Nettention.Proud.HostID[1];
			__remotes[ 0 ] = remote;
			return RmiSend(__remotes, rmiContext, __msg,"",(Nettention.Proud.RmiID)4118);
		}

		/// <summary>
		/// Array form of 4118.
		/// </summary>
		public bool RequestBowlingRushGameInfoAck(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext ,bool bResult , System.DateTime dtRefreshPlayTime , short i16RemainPlayCnt , short i16RemainViewADCnt)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();

			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)4118;
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__msg, bResult);
			BKNetworkFrameworkCS.CMyMarshaler.Write(__msg, dtRefreshPlayTime);
			Nettention.Proud.Marshaler.Write(__msg, i16RemainPlayCnt);
			Nettention.Proud.Marshaler.Write(__msg, i16RemainViewADCnt);
			return RmiSend(remotes, rmiContext, __msg,"",(Nettention.Proud.RmiID)4118);
		}

		/// <summary>
		/// RMI 4119 carries a single int error code.
		/// </summary>
		public bool ContinueBowlingRushGameAck(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext ,int i32ErrorCode)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();

			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)4119;
			__msg.Write(__rmiID);
			// The code is sent exactly as given. Any meaning it has is decided by the caller and
			// the client, not here.
			Nettention.Proud.Marshaler.Write(__msg, i32ErrorCode);
			Nettention.Proud.HostID[] __remotes = new Nettention.Proud.HostID[1];
			__remotes[ 0 ] = remote;
			return RmiSend(__remotes, rmiContext, __msg,"",(Nettention.Proud.RmiID)4119);
		}

		/// <summary>
		/// Array form of 4119.
		/// </summary>
		public bool ContinueBowlingRushGameAck(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext ,int i32ErrorCode)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();

			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)4119;
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__msg, i32ErrorCode);
			return RmiSend(remotes, rmiContext, __msg,"",(Nettention.Proud.RmiID)4119);
		}

		/// <summary>
		/// RMI 4120 has the same one-int shape as 4119, so only the ID tells the client which reply
		/// it has received.
		/// </summary>
		public bool JoinBowlingRushGameAck(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext ,int i32ErrorCode)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();

			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)4120;
			__msg.Write(__rmiID);
			// The payload matches 4119 and 4114 byte for byte for the same code. The different ID
			// is the only thing that separates them.
			Nettention.Proud.Marshaler.Write(__msg, i32ErrorCode);
			Nettention.Proud.HostID[] __remotes = new Nettention.Proud.HostID[1];
			__remotes[ 0 ] = remote;
			return RmiSend(__remotes, rmiContext, __msg,"",(Nettention.Proud.RmiID)4120);
		}

		/// <summary>
		/// Array form of 4120.
		/// </summary>
		public bool JoinBowlingRushGameAck(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext ,int i32ErrorCode)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();

			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)4120;
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__msg, i32ErrorCode);
			return RmiSend(remotes, rmiContext, __msg,"",(Nettention.Proud.RmiID)4120);
		}

		/// <summary>
		/// RMI 4121 writes three ints in a row: error code, total score and total chip. The order
		/// is the only thing separating them; for example, 0, 180, 40 is read back as code 0, score
		/// 180, chip 40.
		/// </summary>
		public bool EndBowlingRushGameAck(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext ,int i32ErrorCode , int i32TotalScore , int i32TotalChip)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();

			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)4121;
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__msg, i32ErrorCode);
			// Score is the second of the three ints. Moving this line would silently swap score
			// and code on the client.
			Nettention.Proud.Marshaler.Write(__msg, i32TotalScore);
			Nettention.Proud.Marshaler.Write(__msg, i32TotalChip);
			Nettention.Proud.HostID[] __remotes = new Nettention.Proud.HostID[1];
			__remotes[ 0 ] = remote;
			return RmiSend(__remotes, rmiContext, __msg,"",(Nettention.Proud.RmiID)4121);
		}

		/// <summary>
		/// Array form of 4121.
		/// </summary>
		public bool EndBowlingRushGameAck(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext ,int i32ErrorCode , int i32TotalScore , int i32TotalChip)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();

			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)4121;
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__msg, i32ErrorCode);
			Nettention.Proud.Marshaler.Write(__msg, i32TotalScore);
			Nettention.Proud.Marshaler.Write(__msg, i32TotalChip);
			return RmiSend(remotes, rmiContext, __msg,"",(Nettention.Proud.RmiID)4121);
		}

		/// <summary>
		/// RMI 4122 writes seven fields, the most of any call here: start date, end date, total
		/// prize as a 64-bit long, the top-rank dictionary keyed by byte, the season history, best
		/// score and play count.
		/// </summary>
		public bool RequestJackpotKingSeasonInfoAckVer2(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext ,System.DateTime dtStartDate , System.DateTime dtEndDate , long i64TotalPrize , System.Collections.Generic.Dictionary<byte, BKNetworkFrameworkCS.CJackpotKingTopRankInfoVer2> DicTopRankInfo , BKNetworkFrameworkCS.CJackpotKingSeasonHistoryVer2 cSeasonHistoryVer2 , short i16BestScore , short i16PlayCnt)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();

			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)4122;
			__msg.Write(__rmiID);
			BKNetworkFrameworkCS.CMyMarshaler.Write(__msg, dtStartDate);
			BKNetworkFrameworkCS.CMyMarshaler.Write(__msg, dtEndDate);
			// The total prize is a long, so it takes 64 bits on the wire, unlike the int prizes in
			// 4108.
			Nettention.Proud.Marshaler.Write(__msg, i64TotalPrize);
			// The dictionary goes through CMyMarshaler. Its byte keys allow at most 256 distinct
			// entries.
			BKNetworkFrameworkCS.CMyMarshaler.Write(__msg, DicTopRankInfo);
			BKNetworkFrameworkCS.CMyMarshaler.Write(__msg, cSeasonHistoryVer2);
			// Best score and play count are both shorts and are written last, best score first.
			Nettention.Proud.Marshaler.Write(__msg, i16BestScore);
			Nettention.Proud.Marshaler.Write(__msg, i16PlayCnt);
			Nettention.Proud.HostID[] __remotes = new Nettention.Proud.HostID[1];
			__remotes[ 0 ] = remote;
			return RmiSend(__remotes, rmiContext, __msg,"",(Nettention.Proud.RmiID)4122);
		}

		/// <summary>
		/// Array form of 4122, with the same seven fields in the same order.
		/// </summary>
		public bool RequestJackpotKingSeasonInfoAckVer2(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext ,System.DateTime dtStartDate , System.DateTime dtEndDate , long i64TotalPrize , System.Collections.Generic.Dictionary<byte, BKNetworkFrameworkCS.CJackpotKingTopRankInfoVer2> DicTopRankInfo , BKNetworkFrameworkCS.CJackpotKingSeasonHistoryVer2 cSeasonHistoryVer2 , short i16BestScore , short i16PlayCnt)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();

			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)4122;
			__msg.Write(__rmiID);
			BKNetworkFrameworkCS.CMyMarshaler.Write(__msg, dtStartDate);
			BKNetworkFrameworkCS.CMyMarshaler.Write(__msg, dtEndDate);
			Nettention.Proud.Marshaler.Write(__msg, i64TotalPrize);
			BKNetworkFrameworkCS.CMyMarshaler.Write(__msg, DicTopRankInfo);
			BKNetworkFrameworkCS.CMyMarshaler.Write(__msg, cSeasonHistoryVer2);
			Nettention.Proud.Marshaler.Write(__msg, i16BestScore);
			Nettention.Proud.Marshaler.Write(__msg, i16PlayCnt);
			return RmiSend(remotes, rmiContext, __msg,"",(Nettention.Proud.RmiID)4122);
		}

		/// <summary>
		/// RMI 4123 repeats two fields from 4122, total prize and then the top-rank dictionary, in
		/// the same relative order and with the same marshalers.
		/// </summary>
		public bool RequestJackpotKingTopRankingAckVer2(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext ,long i64TotalPrize , System.Collections.Generic.Dictionary<byte, BKNetworkFrameworkCS.CJackpotKingTopRankInfoVer2> DicTopRankInfo)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();

			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)4123;
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__msg, i64TotalPrize);
			BKNetworkFrameworkCS.CMyMarshaler.Write(__msg, DicTopRankInfo);
			Nettention.Proud.HostID[] __remotes = new Nettention.Proud.HostID[1];
			__remotes[ 0 ] = remote;
			return RmiSend(__remotes, rmiContext, __msg,"",(Nettention.Proud.RmiID)4123);
		}

		/// <summary>
		/// Array form of 4123.
		/// </summary>
		public bool RequestJackpotKingTopRankingAckVer2(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext ,long i64TotalPrize , System.Collections.Generic.Dictionary<byte, BKNetworkFrameworkCS.CJackpotKingTopRankInfoVer2> DicTopRankInfo)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();

			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)4123;
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__msg, i64TotalPrize);
			// The dictionary is marshaled once here and sent to all the hosts in remotes.
			BKNetworkFrameworkCS.CMyMarshaler.Write(__msg, DicTopRankInfo);
			return RmiSend(remotes, rmiContext, __msg,"",(Nettention.Proud.RmiID)4123);
		}

		/// <summary>
		/// RMI 4124 sends a single bool result.
		/// </summary>
		public bool RewardFyberAck(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext ,bool bResult)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();

			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)4124;
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__msg, bResult);
			Nettention.Proud.HostID[] __remotes = new Nettention.Proud.HostID[1];
			__remotes[ 0 ] = remote;
			return RmiSend(__remotes, rmiContext, __msg,"",(Nettention.Proud.RmiID)4124);
		}

		/// <summary>
		/// Array form of 4124.
		/// </summary>
		public bool RewardFyberAck(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext ,bool bResult)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();

			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)4124;
			__msg.Write(__rmiID);
			// The bool is the whole payload after the ID.
			Nettention.Proud.Marshaler.Write(__msg, bResult);
			return RmiSend(remotes, rmiContext, __msg,"",(Nettention.Proud.RmiID)4124);
		}

		/// <summary>
		/// RMI 4125 writes the change type enum, the server IP string, and then the port as an int.
		/// Both values pass through unchecked, so a malformed address or an out-of-range port
		/// reaches the client exactly as given.
		/// </summary>
		public bool ChangeGameServerReq(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext ,BKNetworkFrameworkCS.ECHANGE_SERVER_TYPE eChangeServerType , string strServerIP , int i32ServerPort)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();

			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)4125;
			__msg.Write(__rmiID);
			BKNetworkFrameworkCS.CMyMarshaler.Write(__msg, eChangeServerType);
			// The string is written by ProudNet's Marshaler, so its length prefix and character
			// encoding are whatever that library's string overload produces.
			Nettention.Proud.Marshaler.Write(__msg, strServerIP);
			Nettention.Proud.Marshaler.Write(__msg, i32ServerPort);
			Nettention.Proud.HostID[] __remotes = new Nettention.Proud.HostID[1];
			__remotes[ 0 ] = remote;
			return RmiSend(__remotes, rmiContext, __msg,"",(Nettention.Proud.RmiID)4125);
		}

		/// <summary>
		/// Array form of 4125, which sends the same server address to each listed host.
		/// </summary>
		public bool ChangeGameServerReq(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext ,BKNetworkFrameworkCS.ECHANGE_SERVER_TYPE eChangeServerType , string strServerIP , int i32ServerPort)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();

			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)4125;
			__msg.Write(__rmiID);
			BKNetworkFrameworkCS.CMyMarshaler.Write(__msg, eChangeServerType);
			Nettention.Proud.Marshaler.Write(__msg, strServerIP);
			Nettention.Proud.Marshaler.Write(__msg, i32ServerPort);
			return RmiSend(remotes, rmiContext, __msg,"",(Nettention.Proud.RmiID)4125);
		}

		/// <summary>
		/// RMI 4126 writes an error code and then the total star count, both ints in that order, to
		/// one host wrapped in a one-element array.
		/// </summary>
		public bool ChallengeSagaSynchronizationAck(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext ,int i32ErrorCode , int i32TotalStarCnt)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();

			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)4126;
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__msg, i32ErrorCode);
			// The star count is the last field. For a code of 0 and 12 stars, the payload after
			// the ID is 0 then 12.
			Nettention.Proud.Marshaler.Write(__msg, i32TotalStarCnt);
			Nettention.Proud.HostID[] __remotes = new Nettention.Proud.HostID[1];
			__remotes[ 0 ] = remote;
			return RmiSend(__remotes, rmiContext, __msg,"",(Nettention.Proud.RmiID)4126);
		}

	}
}
