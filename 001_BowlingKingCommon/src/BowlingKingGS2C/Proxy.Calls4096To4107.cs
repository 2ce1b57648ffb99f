/*
 * Builds and sends the tournament and Jackpot King server-to-client RMI messages. Each method
 * creates a fresh Message, copies the core's simple-packet mode into it, writes the RmiID, writes
 * each argument in a fixed order, and hands the result to RmiSend with the same id. The tournament
 * senders come in two overloads: one takes a single host and wraps it in a one-element array, the
 * other takes an array; both write identical bytes. The receiving Stub reads the RmiID first and
 * then the fields in the same order, so the order and types of the arguments here are the wire
 * format.
 */
namespace BowlingKingGS2C
{
	/// <summary>
	/// The senders the other pieces of this class lack: the tournament's turn, death match and
	/// match results (4105 to 4107) and Jackpot King's join, next play and end (4096 to 4098).
	/// </summary>
	public partial class Proxy: Nettention.Proud.RmiProxy
	{
		/// <summary>
		/// One throw of a tournament match: who threw, the pins it knocked down, the pins left
		/// standing (true = standing), the gutter flag, and who throws next (0 for nobody).
		/// </summary>
		public bool NotifyResultTurnForTournament(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext ,int i32PlayerActorID , byte btFallPinCnt , System.Collections.Generic.List<bool> listPinState , bool bIsGutter , int i32NextActorPID)
		{
			// Each call builds its own Message, so no buffer is shared between calls or between
			// the two overloads.
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			// The mode is read from the core on every call, so a change to the core's setting
			// takes effect on the next message built.
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();

			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)4105;
			// The id must come first: Stub.ProcessReceivedMessage reads an RmiID before any field
			// and switches on it to choose the decoder.
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__msg, i32PlayerActorID);
			// One byte on the wire, so the count can only be 0 to 255.
			Nettention.Proud.Marshaler.Write(__msg, btFallPinCnt);
			// The List goes through CMyMarshaler instead of Nettention's Marshaler, so the reading
			// side must use the matching CMyMarshaler read for this field.
			BKNetworkFrameworkCS.CMyMarshaler.Write(__msg, listPinState);
			Nettention.Proud.Marshaler.Write(__msg, bIsGutter);
			Nettention.Proud.Marshaler.Write(__msg, i32NextActorPID);
			// Wrapping the single host in an array lets this overload use the same array form of
			// RmiSend as the overload that takes many hosts.
			Nettention.Proud.HostID[] __remotes = new Nettention.Proud.HostID[1];
			__remotes[ 0 ] = remote;
			// The id passed to RmiSend is the same literal written at the head of the message. If
			// one is changed, the other must change with it.
			return RmiSend(__remotes, rmiContext, __msg,"",(Nettention.Proud.RmiID)4105);
		}

		public bool NotifyResultTurnForTournament(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext ,int i32PlayerActorID , byte btFallPinCnt , System.Collections.Generic.List<bool> listPinState , bool bIsGutter , int i32NextActorPID)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();

			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)4105;
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__msg, i32PlayerActorID);
			Nettention.Proud.Marshaler.Write(__msg, btFallPinCnt);
			BKNetworkFrameworkCS.CMyMarshaler.Write(__msg, listPinState);
			Nettention.Proud.Marshaler.Write(__msg, bIsGutter);
			Nettention.Proud.Marshaler.Write(__msg, i32NextActorPID);
			// The array is passed through unchanged, so every host in it receives the same bytes.
			return RmiSend(remotes, rmiContext, __msg,"",(Nettention.Proud.RmiID)4105);
		}

		/// <summary>
		/// A tied match goes on to a death match: who throws first and how many extra rounds.
		/// </summary>
		public bool NotifyStartDeathMatchForTournament(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext ,int i32PlayerActorID , byte btDeathMatchTurnCnt)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();

			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)4106;
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__msg, i32PlayerActorID);
			// The death match round count is one byte, so at most 255.
			Nettention.Proud.Marshaler.Write(__msg, btDeathMatchTurnCnt);
			Nettention.Proud.HostID[] __remotes = new Nettention.Proud.HostID[1];
			__remotes[ 0 ] = remote;
			return RmiSend(__remotes, rmiContext, __msg,"",(Nettention.Proud.RmiID)4106);
		}

		public bool NotifyStartDeathMatchForTournament(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext ,int i32PlayerActorID , byte btDeathMatchTurnCnt)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();

			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)4106;
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__msg, i32PlayerActorID);
			Nettention.Proud.Marshaler.Write(__msg, btDeathMatchTurnCnt);
			return RmiSend(remotes, rmiContext, __msg,"",(Nettention.Proud.RmiID)4106);
		}

		/// <summary>
		/// The end of one tournament match: the match, how it was won and by whom.
		/// </summary>
		public bool NotifyResultMatchForTournament(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext ,int i32MatchID , BKNetworkFrameworkCS.EWIN_TYPE eWinType , int i32WinnerActorID , BKNetworkFrameworkCS.COmniataTournament cOmniata)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();

			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)4107;
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__msg, i32MatchID);
			// The enum is written through CMyMarshaler, so the reader must decode it with the same
			// marshaler and enum type.
			BKNetworkFrameworkCS.CMyMarshaler.Write(__msg, eWinType);
			Nettention.Proud.Marshaler.Write(__msg, i32WinnerActorID);
			// The analytics object is written last; the reader takes it after the winner id.
			BKNetworkFrameworkCS.CMyMarshaler.Write(__msg, cOmniata);
			Nettention.Proud.HostID[] __remotes = new Nettention.Proud.HostID[1];
			__remotes[ 0 ] = remote;
			return RmiSend(__remotes, rmiContext, __msg,"",(Nettention.Proud.RmiID)4107);
		}

		public bool NotifyResultMatchForTournament(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext ,int i32MatchID , BKNetworkFrameworkCS.EWIN_TYPE eWinType , int i32WinnerActorID , BKNetworkFrameworkCS.COmniataTournament cOmniata)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();

			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)4107;
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__msg, i32MatchID);
			BKNetworkFrameworkCS.CMyMarshaler.Write(__msg, eWinType);
			Nettention.Proud.Marshaler.Write(__msg, i32WinnerActorID);
			BKNetworkFrameworkCS.CMyMarshaler.Write(__msg, cOmniata);
			return RmiSend(remotes, rmiContext, __msg,"",(Nettention.Proud.RmiID)4107);
		}

		/// <summary>
		/// Error code (1 is success), stage, trick shot preset ID by frame, refresh time; read by
		/// the stub as RMI 4096.
		/// </summary>
		public bool JoinJackpotKingGameAck(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext ,int i32ErrorCode , int i32StageID , System.Collections.Generic.Dictionary<byte, int> DicTrickShotPresetID , System.DateTime dtRefreshPlayTime)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();

			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)4096;
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__msg, i32ErrorCode);
			Nettention.Proud.Marshaler.Write(__msg, i32StageID);
			// The dictionary is keyed by byte, so it can hold at most 256 distinct frame keys.
			BKNetworkFrameworkCS.CMyMarshaler.Write(__msg, DicTrickShotPresetID);
			// The DateTime is marshalled by CMyMarshaler, not by the base Marshaler.
			BKNetworkFrameworkCS.CMyMarshaler.Write(__msg, dtRefreshPlayTime);
			Nettention.Proud.HostID[] __remotes = new Nettention.Proud.HostID[1];
			__remotes[ 0 ] = remote;
			return RmiSend(__remotes, rmiContext, __msg,"",(Nettention.Proud.RmiID)4096);
		}

		/// <summary>
		/// Error code, then the next frame and turn type, one byte each (RMI 4097).
		/// </summary>
		public bool NotifyNextPlayJackpotKingGame(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext ,int i32ErrorCode , byte btNextFrame , byte btTurnType)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();

			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)4097;
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__msg, i32ErrorCode);
			// The frame and the turn type follow the error code as two single bytes, in this
			// order.
			Nettention.Proud.Marshaler.Write(__msg, btNextFrame);
			Nettention.Proud.Marshaler.Write(__msg, btTurnType);
			Nettention.Proud.HostID[] __remotes = new Nettention.Proud.HostID[1];
			__remotes[ 0 ] = remote;
			return RmiSend(__remotes, rmiContext, __msg,"",(Nettention.Proud.RmiID)4097);
		}

		/// <summary>
		/// Error code, the Int16 score, the reward chips, then the analytics object (RMI 4098).
		/// </summary>
		public bool NotifyEndJackpotKingGame(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext ,int i32ErrorCode , short i16Score , int i32RewardChip , BKNetworkFrameworkCS.COmniataJackpotKing cOmniata)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();

			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)4098;
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__msg, i32ErrorCode);
			// The score is an Int16, range -32768 to 32767. A caller holding an int needs an
			// explicit cast, and in an unchecked context out-of-range values wrap: (short)40000
			// becomes -25536.
			Nettention.Proud.Marshaler.Write(__msg, i16Score);
			Nettention.Proud.Marshaler.Write(__msg, i32RewardChip);
			BKNetworkFrameworkCS.CMyMarshaler.Write(__msg, cOmniata);
			Nettention.Proud.HostID[] __remotes = new Nettention.Proud.HostID[1];
			__remotes[ 0 ] = remote;
			return RmiSend(__remotes, rmiContext, __msg,"",(Nettention.Proud.RmiID)4098);
		}
	}
}
