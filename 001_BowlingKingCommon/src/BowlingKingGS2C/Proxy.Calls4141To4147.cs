/*
 * Builds and sends outgoing remote calls with IDs 4141 to 4147 through the ProudNet RMI layer.
 * Each method creates a fresh Message and copies the simple-packet setting from core. It then
 * writes the numeric RMI ID, writes every argument in parameter order, and hands the message to
 * RmiSend with the same ID. Calls 4142 to 4147 come in pairs: one overload takes a single HostID
 * and wraps it in a one-element array, and the other takes an array of hosts, so both write the
 * same payload. NotifyAbsentMessageFriend has only the array form, and no state is kept between
 * calls apart from what core and the base class hold.
 */
using System;
using System.Collections.Generic;

namespace BowlingKingGS2C
{
	using Nettention.Proud;
	public partial class Proxy : RmiProxy
	{
        /// <summary>
        /// Sends RMI 4141 to every host in remotes. The payload order is friend UID, stage ID,
        /// request time, chip count, then level. The receiving side reads fields in the order they
        /// were written, so reordering or inserting a write here changes the wire format for both
        /// ends.
        /// </summary>
        public bool NotifyAbsentMessageFriend(HostID[] remotes, RmiContext rmiContext, String strFriendUID, int i32AbsentReqStageID, DateTime dtAbsentReqTime, long i64Chip, int i32Level)
        {
            // A new Message is created on every call, so no bytes from an earlier send end up in
            // this payload.
            Message cellOfMessage = new Message();
            // The mode is read from core on each call, before any write, so the message follows
            // whatever the core reports at send time.
            cellOfMessage.SimplePacketMode = core.IsSimplePacketMode();
            RmiID rmiIDOfMessage = (RmiID)(4141);
            // The ID is written ahead of the arguments so it leads the byte stream. It must equal
            // the ID passed to RmiSend at the end of the method.
            cellOfMessage.Write(rmiIDOfMessage);
            Marshaler.Write(cellOfMessage, strFriendUID);
	Marshaler.Write(cellOfMessage, i32AbsentReqStageID);
	// DateTime fields are written with CMyMarshaler rather than Marshaler, so the reading side
	// needs the matching CMyMarshaler reader for this field.
	BKNetworkFrameworkCS.CMyMarshaler.Write(cellOfMessage, dtAbsentReqTime);
	Marshaler.Write(cellOfMessage, i64Chip);
	Marshaler.Write(cellOfMessage, i32Level);

            // Whatever RmiSend returns is passed straight back to the caller; this method adds no
            // checks of its own.
            return RmiSend(remotes,rmiContext, cellOfMessage, "", (RmiID)(4141));
        }

        /// <summary>
        /// Single-host form of RMI 4142. It writes the same sequence as the array overload below
        /// and differs only in how the target list is built.
        /// </summary>
        public bool NotifyPlayPinExpansionResult(HostID remote, RmiContext rmiContext, int nTargetPID, byte btTurnType, byte btScore, byte btPinFallCount, List<byte> listPinState, bool nIsGutter)
        {
            Message cellOfMessage = new Message();
            cellOfMessage.SimplePacketMode = core.IsSimplePacketMode();
            RmiID rmiIDOfMessage = (RmiID)(4142);
            cellOfMessage.Write(rmiIDOfMessage);
            Marshaler.Write(cellOfMessage, nTargetPID);
	Marshaler.Write(cellOfMessage, btTurnType);
	Marshaler.Write(cellOfMessage, btScore);
	Marshaler.Write(cellOfMessage, btPinFallCount);
	// The pin-state list is handed to CMyMarshaler without any null or length check here, so that
	// writer alone decides how the list is laid out.
	BKNetworkFrameworkCS.CMyMarshaler.Write(cellOfMessage, listPinState);
	Marshaler.Write(cellOfMessage, nIsGutter);

            // new HostID[1]{remote} turns the single target into the array that RmiSend takes, so
            // both overloads share one send path.
            return RmiSend(new HostID[1]{remote},rmiContext, cellOfMessage, "", (RmiID)(4142));
        }

        /// <summary>
        /// Array form of 4142. Its write sequence has to stay identical to the single-host
        /// overload, or the two would produce different messages under the same ID.
        /// </summary>
        public bool NotifyPlayPinExpansionResult(HostID[] remotes, RmiContext rmiContext, int nTargetPID, byte btTurnType, byte btScore, byte btPinFallCount, List<byte> listPinState, bool nIsGutter)
        {
            Message cellOfMessage = new Message();
            cellOfMessage.SimplePacketMode = core.IsSimplePacketMode();
            RmiID rmiIDOfMessage = (RmiID)(4142);
            cellOfMessage.Write(rmiIDOfMessage);
            Marshaler.Write(cellOfMessage, nTargetPID);
	Marshaler.Write(cellOfMessage, btTurnType);
	Marshaler.Write(cellOfMessage, btScore);
	Marshaler.Write(cellOfMessage, btPinFallCount);
	BKNetworkFrameworkCS.CMyMarshaler.Write(cellOfMessage, listPinState);
	Marshaler.Write(cellOfMessage, nIsGutter);

            return RmiSend(remotes,rmiContext, cellOfMessage, "", (RmiID)(4142));
        }

        /// <summary>
        /// RMI 4143 carries lane number, entry fee, winning prize and two timestamps.
        /// </summary>
        public bool NotifyStartQuickFireGame(HostID remote, RmiContext rmiContext, ulong ulLaneNumber, long i64EntryFee, long i64WinningPrize, DateTime dtStartTime, DateTime dtServerTime)
        {
            Message cellOfMessage = new Message();
            cellOfMessage.SimplePacketMode = core.IsSimplePacketMode();
            RmiID rmiIDOfMessage = (RmiID)(4143);
            cellOfMessage.Write(rmiIDOfMessage);
            Marshaler.Write(cellOfMessage, ulLaneNumber);
	Marshaler.Write(cellOfMessage, i64EntryFee);
	Marshaler.Write(cellOfMessage, i64WinningPrize);
	// The start time is written before the server time. Both are DateTime, so swapping them at a
	// call site would compile and would only show up as wrong values on the receiver.
	BKNetworkFrameworkCS.CMyMarshaler.Write(cellOfMessage, dtStartTime);
	BKNetworkFrameworkCS.CMyMarshaler.Write(cellOfMessage, dtServerTime);

            return RmiSend(new HostID[1]{remote},rmiContext, cellOfMessage, "", (RmiID)(4143));
        }

        /// <summary>
        /// Array form of 4143, with the same five writes in the same order as the single-host
        /// overload.
        /// </summary>
        public bool NotifyStartQuickFireGame(HostID[] remotes, RmiContext rmiContext, ulong ulLaneNumber, long i64EntryFee, long i64WinningPrize, DateTime dtStartTime, DateTime dtServerTime)
        {
            Message cellOfMessage = new Message();
            cellOfMessage.SimplePacketMode = core.IsSimplePacketMode();
            RmiID rmiIDOfMessage = (RmiID)(4143);
            cellOfMessage.Write(rmiIDOfMessage);
            Marshaler.Write(cellOfMessage, ulLaneNumber);
	Marshaler.Write(cellOfMessage, i64EntryFee);
	Marshaler.Write(cellOfMessage, i64WinningPrize);
	BKNetworkFrameworkCS.CMyMarshaler.Write(cellOfMessage, dtStartTime);
	BKNetworkFrameworkCS.CMyMarshaler.Write(cellOfMessage, dtServerTime);

            return RmiSend(remotes,rmiContext, cellOfMessage, "", (RmiID)(4143));
        }

        /// <summary>
        /// RMI 4144 sends a PID, the pin-fall count as one byte, the gutter flag and the total
        /// score, in that order.
        /// </summary>
        public bool NotifyPlayQuickFireResult(HostID remote, RmiContext rmiContext, int nPID, byte btPinFallCount, bool bIsGutter, int i32TotalScore)
        {
            Message cellOfMessage = new Message();
            cellOfMessage.SimplePacketMode = core.IsSimplePacketMode();
            RmiID rmiIDOfMessage = (RmiID)(4144);
            cellOfMessage.Write(rmiIDOfMessage);
            Marshaler.Write(cellOfMessage, nPID);
	Marshaler.Write(cellOfMessage, btPinFallCount);
	Marshaler.Write(cellOfMessage, bIsGutter);
	Marshaler.Write(cellOfMessage, i32TotalScore);

            return RmiSend(new HostID[1]{remote},rmiContext, cellOfMessage, "", (RmiID)(4144));
        }

        /// <summary>
        /// Array form of 4144, matching the single-host overload field for field.
        /// </summary>
        public bool NotifyPlayQuickFireResult(HostID[] remotes, RmiContext rmiContext, int nPID, byte btPinFallCount, bool bIsGutter, int i32TotalScore)
        {
            Message cellOfMessage = new Message();
            cellOfMessage.SimplePacketMode = core.IsSimplePacketMode();
            RmiID rmiIDOfMessage = (RmiID)(4144);
            cellOfMessage.Write(rmiIDOfMessage);
            Marshaler.Write(cellOfMessage, nPID);
	Marshaler.Write(cellOfMessage, btPinFallCount);
	Marshaler.Write(cellOfMessage, bIsGutter);
	Marshaler.Write(cellOfMessage, i32TotalScore);

            return RmiSend(remotes,rmiContext, cellOfMessage, "", (RmiID)(4144));
        }

        /// <summary>
        /// RMI 4145 writes three ints back to back. Because all three share one type, the compiler
        /// cannot catch arguments passed in the wrong order.
        /// </summary>
        public bool NotifyOpponentPlayQuickFireResult(HostID remote, RmiContext rmiContext, int nPID, int i32OpponentPID, int i32OpponentTotalScore)
        {
            Message cellOfMessage = new Message();
            cellOfMessage.SimplePacketMode = core.IsSimplePacketMode();
            RmiID rmiIDOfMessage = (RmiID)(4145);
            cellOfMessage.Write(rmiIDOfMessage);
            Marshaler.Write(cellOfMessage, nPID);
	Marshaler.Write(cellOfMessage, i32OpponentPID);
	Marshaler.Write(cellOfMessage, i32OpponentTotalScore);

            return RmiSend(new HostID[1]{remote},rmiContext, cellOfMessage, "", (RmiID)(4145));
        }

        /// <summary>
        /// Array form of 4145, with the same three int writes.
        /// </summary>
        public bool NotifyOpponentPlayQuickFireResult(HostID[] remotes, RmiContext rmiContext, int nPID, int i32OpponentPID, int i32OpponentTotalScore)
        {
            Message cellOfMessage = new Message();
            cellOfMessage.SimplePacketMode = core.IsSimplePacketMode();
            RmiID rmiIDOfMessage = (RmiID)(4145);
            cellOfMessage.Write(rmiIDOfMessage);
            Marshaler.Write(cellOfMessage, nPID);
	Marshaler.Write(cellOfMessage, i32OpponentPID);
	Marshaler.Write(cellOfMessage, i32OpponentTotalScore);

            return RmiSend(remotes,rmiContext, cellOfMessage, "", (RmiID)(4145));
        }

        /// <summary>
        /// RMI 4146 writes the end type byte, the winner PID and score, and the loser PID and
        /// score. It then writes the next rematch entry fee as a long, the only 64-bit field in
        /// this message.
        /// </summary>
        public bool NotifyQuickFireGameResult(HostID remote, RmiContext rmiContext, byte btEndType, int i32WinnerPID, int i32WinnerScore, int i32LoserPID, int i32LoserScore, long i64NextReBattleEntryFee)
        {
            Message cellOfMessage = new Message();
            cellOfMessage.SimplePacketMode = core.IsSimplePacketMode();
            RmiID rmiIDOfMessage = (RmiID)(4146);
            cellOfMessage.Write(rmiIDOfMessage);
            Marshaler.Write(cellOfMessage, btEndType);
	Marshaler.Write(cellOfMessage, i32WinnerPID);
	Marshaler.Write(cellOfMessage, i32WinnerScore);
	Marshaler.Write(cellOfMessage, i32LoserPID);
	Marshaler.Write(cellOfMessage, i32LoserScore);
	Marshaler.Write(cellOfMessage, i64NextReBattleEntryFee);

            return RmiSend(new HostID[1]{remote},rmiContext, cellOfMessage, "", (RmiID)(4146));
        }

        /// <summary>
        /// Array form of 4146; the six writes must keep the order used by the single-host overload.
        /// </summary>
        public bool NotifyQuickFireGameResult(HostID[] remotes, RmiContext rmiContext, byte btEndType, int i32WinnerPID, int i32WinnerScore, int i32LoserPID, int i32LoserScore, long i64NextReBattleEntryFee)
        {
            Message cellOfMessage = new Message();
            cellOfMessage.SimplePacketMode = core.IsSimplePacketMode();
            RmiID rmiIDOfMessage = (RmiID)(4146);
            cellOfMessage.Write(rmiIDOfMessage);
            Marshaler.Write(cellOfMessage, btEndType);
	Marshaler.Write(cellOfMessage, i32WinnerPID);
	Marshaler.Write(cellOfMessage, i32WinnerScore);
	Marshaler.Write(cellOfMessage, i32LoserPID);
	Marshaler.Write(cellOfMessage, i32LoserScore);
	Marshaler.Write(cellOfMessage, i64NextReBattleEntryFee);

            return RmiSend(remotes,rmiContext, cellOfMessage, "", (RmiID)(4146));
        }

        /// <summary>
        /// RMI 4147 has the smallest payload here: one byte after the ID.
        /// </summary>
        public bool NotifyFirstPurchaseState(HostID remote, RmiContext rmiContext, byte firstPurchaseState)
        {
            Message cellOfMessage = new Message();
            cellOfMessage.SimplePacketMode = core.IsSimplePacketMode();
            RmiID rmiIDOfMessage = (RmiID)(4147);
            cellOfMessage.Write(rmiIDOfMessage);
            Marshaler.Write(cellOfMessage, firstPurchaseState);

            return RmiSend(new HostID[1]{remote},rmiContext, cellOfMessage, "", (RmiID)(4147));
        }

        /// <summary>
        /// Array form of 4147, writing the same single byte.
        /// </summary>
        public bool NotifyFirstPurchaseState(HostID[] remotes, RmiContext rmiContext, byte firstPurchaseState)
        {
            Message cellOfMessage = new Message();
            cellOfMessage.SimplePacketMode = core.IsSimplePacketMode();
            RmiID rmiIDOfMessage = (RmiID)(4147);
            cellOfMessage.Write(rmiIDOfMessage);
            Marshaler.Write(cellOfMessage, firstPurchaseState);

            return RmiSend(remotes,rmiContext, cellOfMessage, "", (RmiID)(4147));
        }

        /// <summary>
        /// Overrides the RmiProxy member by returning Common.RmiIDList directly, so the ID list
        /// comes from that shared table rather than being built in this class.
        /// </summary>
        public override RmiID[] GetRmiIDList()
        {
            return Common.RmiIDList;
        }
    }
}
