/*
 * Serializes server-to-client notifications and acknowledgements for the bowling game into
 * Nettention.Proud messages and hands each one to the inherited RmiSend. Every method takes the
 * same path: it creates a new Message, copies the packet mode from core, writes the RmiID constant
 * from Common, writes each argument in parameter order, and then calls RmiSend with the target
 * hosts and the same RmiID. Most messages come as a pair of overloads. One takes a single HostID
 * and wraps it in a one-element array; the other takes a HostID array and passes it through
 * unchanged. NotifyBallPath has only the array form here, and SendFriendsInfo only the single-host
 * form. Each call builds its own Message, and no method stores anything between calls.
 */
namespace BowlingKingGS2C { 

public partial class Proxy : Nettention.Proud.RmiProxy
{
	/// <summary>
	/// Sends the target PID, a short index and one CBowlingVector to every host in remotes. The
	/// wire order is PID, then index, then vector, and the receiving handler must read them back in
	/// that same order. Only the array overload exists for this message, so a caller holding one
	/// HostID has to build the array itself.
	/// </summary>
	public bool NotifyBallPath(
		Nettention.Proud.HostID[] remotes,
		Nettention.Proud.RmiContext rmiContext,
		int nTargetPID,
		short i16Index,
		BKNetworkFrameworkCS.CBowlingVector vectorPosition)
	{
		// A fresh Message per call means nothing written by an earlier call can end up in this
		// payload.
		Nettention.Proud.Message __msg = new Nettention.Proud.Message();
		// The mode is set before the first Write, so it is already in place while the payload is
		// built.
		__msg.SimplePacketMode = core.IsSimplePacketMode();
		Nettention.Proud.RmiID __rmiID = Common.NotifyBallPath;
		// The RmiID is written before any argument so the receiver can pick the handler before
		// decoding the rest. The same constant is passed to RmiSend again below, so both places
		// must name the same message.
		__msg.Write(__rmiID);
		// Built-in values such as the int PID and the short index go through
		// Nettention.Proud.Marshaler.
		Nettention.Proud.Marshaler.Write(__msg, nTargetPID);
		Nettention.Proud.Marshaler.Write(__msg, i16Index);
		// CBowlingVector is a project type, so it is written by CMyMarshaler, which decides its
		// layout. Changing that layout changes this message's wire format.
		BKNetworkFrameworkCS.CMyMarshaler.Write(__msg, vectorPosition);

		// The result is whatever RmiSend reports; this method adds no check or retry of its own.
		return
			RmiSend(remotes, rmiContext, __msg, string.Empty, Common.NotifyBallPath);
	}

	/// <summary>
	/// Single-host form of NotifyPinPath. It writes the target PID, the index and the whole
	/// pin-path list, then routes the send through a one-element HostID array so that it uses the
	/// same RmiSend call as the array overload.
	/// </summary>
	public bool NotifyPinPath(
		Nettention.Proud.HostID remote,
		Nettention.Proud.RmiContext rmiContext,
		int nTargetPID,
		short i16Index,
		System.Collections.Generic.List<BKNetworkFrameworkCS.CBowlingVector> listPinPath)
	{
		Nettention.Proud.Message __msg = new Nettention.Proud.Message();
		__msg.SimplePacketMode = core.IsSimplePacketMode();
		Nettention.Proud.RmiID __rmiID = Common.NotifyPinPath;
		__msg.Write(__rmiID);
		Nettention.Proud.Marshaler.Write(__msg, nTargetPID);
		Nettention.Proud.Marshaler.Write(__msg, i16Index);
		// The whole list is handed to CMyMarshaler in one call, so how its count and elements are
		// encoded is decided there, not here.
		BKNetworkFrameworkCS.CMyMarshaler.Write(__msg, listPinPath);

		// For a remote h the array becomes [h], so RmiSend receives exactly one target.
		Nettention.Proud.HostID[] __remotes = new Nettention.Proud.HostID[1];
		__remotes[0] = remote;
		return
			RmiSend(__remotes, rmiContext, __msg, string.Empty, Common.NotifyPinPath);
	}

	/// <summary>
	/// Array form of NotifyPinPath. Its Writes must stay in the same order as the single-host
	/// overload, because both send under the same RmiID and a receiver decodes them the same way.
	/// </summary>
	public bool NotifyPinPath(
		Nettention.Proud.HostID[] remotes,
		Nettention.Proud.RmiContext rmiContext,
		int nTargetPID,
		short i16Index,
		System.Collections.Generic.List<BKNetworkFrameworkCS.CBowlingVector> listPinPath)
	{
		Nettention.Proud.Message __msg = new Nettention.Proud.Message();
		__msg.SimplePacketMode = core.IsSimplePacketMode();
		Nettention.Proud.RmiID __rmiID = Common.NotifyPinPath;
		__msg.Write(__rmiID);
		Nettention.Proud.Marshaler.Write(__msg, nTargetPID);
		Nettention.Proud.Marshaler.Write(__msg, i16Index);
		BKNetworkFrameworkCS.CMyMarshaler.Write(__msg, listPinPath);

		return
			RmiSend(remotes, rmiContext, __msg, string.Empty, Common.NotifyPinPath);
	}

	/// <summary>
	/// Writes six values in a fixed order: target PID, turn type, score, pin-fall count, pin-state
	/// list and gutter flag. Score, turn type and pin-fall count are bytes, so the parameter types
	/// already limit them to 0 through 255.
	/// </summary>
	public bool NotifyPlayResult(
		Nettention.Proud.HostID remote,
		Nettention.Proud.RmiContext rmiContext,
		int nTargetPID,
		byte btTurnType,
		byte btScore,
		byte btPinFallCount,
		System.Collections.Generic.List<bool> listPinState,
		bool nIsGutter)
	{
		Nettention.Proud.Message __msg = new Nettention.Proud.Message();
		__msg.SimplePacketMode = core.IsSimplePacketMode();
		Nettention.Proud.RmiID __rmiID = Common.NotifyPlayResult;
		__msg.Write(__rmiID);
		Nettention.Proud.Marshaler.Write(__msg, nTargetPID);
		Nettention.Proud.Marshaler.Write(__msg, btTurnType);
		Nettention.Proud.Marshaler.Write(__msg, btScore);
		Nettention.Proud.Marshaler.Write(__msg, btPinFallCount);
		// The bool list goes through CMyMarshaler while the single bool after it goes through
		// Proud's Marshaler. Reordering either Write shifts every field the receiver reads after
		// it.
		BKNetworkFrameworkCS.CMyMarshaler.Write(__msg, listPinState);
		Nettention.Proud.Marshaler.Write(__msg, nIsGutter);

		// Wraps the single remote so this overload shares the array-based RmiSend call with its
		// twin below.
		Nettention.Proud.HostID[] __remotes = new Nettention.Proud.HostID[1];
		__remotes[0] = remote;
		return
			RmiSend(__remotes, rmiContext, __msg, string.Empty, Common.NotifyPlayResult);
	}

	/// <summary>
	/// Array form of NotifyPlayResult, with the same six Writes in the same order as the
	/// single-host overload.
	/// </summary>
	public bool NotifyPlayResult(
		Nettention.Proud.HostID[] remotes,
		Nettention.Proud.RmiContext rmiContext,
		int nTargetPID,
		byte btTurnType,
		byte btScore,
		byte btPinFallCount,
		System.Collections.Generic.List<bool> listPinState,
		bool nIsGutter)
	{
		Nettention.Proud.Message __msg = new Nettention.Proud.Message();
		__msg.SimplePacketMode = core.IsSimplePacketMode();
		Nettention.Proud.RmiID __rmiID = Common.NotifyPlayResult;
		__msg.Write(__rmiID);
		Nettention.Proud.Marshaler.Write(__msg, nTargetPID);
		Nettention.Proud.Marshaler.Write(__msg, btTurnType);
		Nettention.Proud.Marshaler.Write(__msg, btScore);
		Nettention.Proud.Marshaler.Write(__msg, btPinFallCount);
		BKNetworkFrameworkCS.CMyMarshaler.Write(__msg, listPinState);
		Nettention.Proud.Marshaler.Write(__msg, nIsGutter);

		return
			RmiSend(remotes, rmiContext, __msg, string.Empty, Common.NotifyPlayResult);
	}

	/// <summary>
	/// The smallest payload in this group: after the RmiID only the target PID is written.
	/// </summary>
	public bool NotifyNextPlayer(
		Nettention.Proud.HostID remote,
		Nettention.Proud.RmiContext rmiContext,
		int nTargetPID)
	{
		Nettention.Proud.Message __msg = new Nettention.Proud.Message();
		__msg.SimplePacketMode = core.IsSimplePacketMode();
		Nettention.Proud.RmiID __rmiID = Common.NotifyNextPlayer;
		__msg.Write(__rmiID);
		Nettention.Proud.Marshaler.Write(__msg, nTargetPID);

		// Same one-element wrapping as the other single-host overloads, so one HostID becomes a
		// one-entry target list.
		Nettention.Proud.HostID[] __remotes = new Nettention.Proud.HostID[1];
		__remotes[0] = remote;
		return
			RmiSend(__remotes, rmiContext, __msg, string.Empty, Common.NotifyNextPlayer);
	}

	/// <summary>
	/// Array form of NotifyNextPlayer, which sends the same single-int payload to every host in
	/// remotes.
	/// </summary>
	public bool NotifyNextPlayer(
		Nettention.Proud.HostID[] remotes,
		Nettention.Proud.RmiContext rmiContext,
		int nTargetPID)
	{
		Nettention.Proud.Message __msg = new Nettention.Proud.Message();
		__msg.SimplePacketMode = core.IsSimplePacketMode();
		Nettention.Proud.RmiID __rmiID = Common.NotifyNextPlayer;
		__msg.Write(__rmiID);
		Nettention.Proud.Marshaler.Write(__msg, nTargetPID);

		return
			RmiSend(remotes, rmiContext, __msg, string.Empty, Common.NotifyNextPlayer);
	}

	/// <summary>
	/// Carries the end type, the winner PID, a long fee and the game mode, then three statistics
	/// objects in weekly-challenge, friend-battle and normal-battle order. All three objects are
	/// written on every call whatever btGameMode holds, so the receiver always reads all three.
	/// </summary>
	public bool NotifyGameResult(
		Nettention.Proud.HostID remote,
		Nettention.Proud.RmiContext rmiContext,
		byte btEndType,
		int nWinnerPID,
		long i64NextReBattleEntryFee,
		byte btGameMode,
		BKNetworkFrameworkCS.CPCWeeklyChallengeStatistics_CS WCStatistics,
		BKNetworkFrameworkCS.CPCFriendBattleStatistics_CS FBStatistics,
		BKNetworkFrameworkCS.CPCNormalBattleStatistics_CS NBStatistics)
	{
		Nettention.Proud.Message __msg = new Nettention.Proud.Message();
		__msg.SimplePacketMode = core.IsSimplePacketMode();
		Nettention.Proud.RmiID __rmiID = Common.NotifyGameResult;
		__msg.Write(__rmiID);
		Nettention.Proud.Marshaler.Write(__msg, btEndType);
		Nettention.Proud.Marshaler.Write(__msg, nWinnerPID);
		// Uses the long overload, unlike the int and byte fields written next to it.
		Nettention.Proud.Marshaler.Write(__msg, i64NextReBattleEntryFee);
		Nettention.Proud.Marshaler.Write(__msg, btGameMode);
		// The three statistics objects are project types and all go through CMyMarshaler. Their
		// order here is part of the message layout.
		BKNetworkFrameworkCS.CMyMarshaler.Write(__msg, WCStatistics);
		BKNetworkFrameworkCS.CMyMarshaler.Write(__msg, FBStatistics);
		BKNetworkFrameworkCS.CMyMarshaler.Write(__msg, NBStatistics);

		Nettention.Proud.HostID[] __remotes = new Nettention.Proud.HostID[1];
		__remotes[0] = remote;
		return
			RmiSend(__remotes, rmiContext, __msg, string.Empty, Common.NotifyGameResult);
	}

	/// <summary>
	/// Array form of NotifyGameResult. It must keep the same seven Writes, in order, as the
	/// single-host overload.
	/// </summary>
	public bool NotifyGameResult(
		Nettention.Proud.HostID[] remotes,
		Nettention.Proud.RmiContext rmiContext,
		byte btEndType,
		int nWinnerPID,
		long i64NextReBattleEntryFee,
		byte btGameMode,
		BKNetworkFrameworkCS.CPCWeeklyChallengeStatistics_CS WCStatistics,
		BKNetworkFrameworkCS.CPCFriendBattleStatistics_CS FBStatistics,
		BKNetworkFrameworkCS.CPCNormalBattleStatistics_CS NBStatistics)
	{
		Nettention.Proud.Message __msg = new Nettention.Proud.Message();
		__msg.SimplePacketMode = core.IsSimplePacketMode();
		Nettention.Proud.RmiID __rmiID = Common.NotifyGameResult;
		__msg.Write(__rmiID);
		Nettention.Proud.Marshaler.Write(__msg, btEndType);
		Nettention.Proud.Marshaler.Write(__msg, nWinnerPID);
		Nettention.Proud.Marshaler.Write(__msg, i64NextReBattleEntryFee);
		Nettention.Proud.Marshaler.Write(__msg, btGameMode);
		BKNetworkFrameworkCS.CMyMarshaler.Write(__msg, WCStatistics);
		BKNetworkFrameworkCS.CMyMarshaler.Write(__msg, FBStatistics);
		BKNetworkFrameworkCS.CMyMarshaler.Write(__msg, NBStatistics);

		return
			RmiSend(remotes, rmiContext, __msg, string.Empty, Common.NotifyGameResult);
	}

	/// <summary>
	/// The only argument after the RmiID is one long value, written with Proud's long overload.
	/// </summary>
	public bool NotifyChangeChip(
		Nettention.Proud.HostID remote,
		Nettention.Proud.RmiContext rmiContext,
		long i64RemainChip)
	{
		Nettention.Proud.Message __msg = new Nettention.Proud.Message();
		__msg.SimplePacketMode = core.IsSimplePacketMode();
		Nettention.Proud.RmiID __rmiID = Common.NotifyChangeChip;
		__msg.Write(__rmiID);
		Nettention.Proud.Marshaler.Write(__msg, i64RemainChip);

		Nettention.Proud.HostID[] __remotes = new Nettention.Proud.HostID[1];
		__remotes[0] = remote;
		return
			RmiSend(__remotes, rmiContext, __msg, string.Empty, Common.NotifyChangeChip);
	}

	/// <summary>
	/// Array form of NotifyChangeChip, with the same single-long payload.
	/// </summary>
	public bool NotifyChangeChip(
		Nettention.Proud.HostID[] remotes,
		Nettention.Proud.RmiContext rmiContext,
		long i64RemainChip)
	{
		Nettention.Proud.Message __msg = new Nettention.Proud.Message();
		__msg.SimplePacketMode = core.IsSimplePacketMode();
		Nettention.Proud.RmiID __rmiID = Common.NotifyChangeChip;
		__msg.Write(__rmiID);
		Nettention.Proud.Marshaler.Write(__msg, i64RemainChip);

		return
			RmiSend(remotes, rmiContext, __msg, string.Empty, Common.NotifyChangeChip);
	}

	/// <summary>
	/// Same shape as NotifyChangeChip, one long argument, but sent under its own RmiID so the
	/// receiver dispatches it separately.
	/// </summary>
	public bool NotifyChangeGold(
		Nettention.Proud.HostID remote,
		Nettention.Proud.RmiContext rmiContext,
		long i64RemainGold)
	{
		Nettention.Proud.Message __msg = new Nettention.Proud.Message();
		__msg.SimplePacketMode = core.IsSimplePacketMode();
		Nettention.Proud.RmiID __rmiID = Common.NotifyChangeGold;
		__msg.Write(__rmiID);
		Nettention.Proud.Marshaler.Write(__msg, i64RemainGold);

		Nettention.Proud.HostID[] __remotes = new Nettention.Proud.HostID[1];
		__remotes[0] = remote;
		return
			RmiSend(__remotes, rmiContext, __msg, string.Empty, Common.NotifyChangeGold);
	}

	/// <summary>
	/// Array form of NotifyChangeGold.
	/// </summary>
	public bool NotifyChangeGold(
		Nettention.Proud.HostID[] remotes,
		Nettention.Proud.RmiContext rmiContext,
		long i64RemainGold)
	{
		Nettention.Proud.Message __msg = new Nettention.Proud.Message();
		__msg.SimplePacketMode = core.IsSimplePacketMode();
		Nettention.Proud.RmiID __rmiID = Common.NotifyChangeGold;
		__msg.Write(__rmiID);
		Nettention.Proud.Marshaler.Write(__msg, i64RemainGold);

		return
			RmiSend(remotes, rmiContext, __msg, string.Empty, Common.NotifyChangeGold);
	}

	/// <summary>
	/// Writes two ints, current first and level maximum second. For example, 350 of 1000 goes out
	/// as 350 then 1000. If the two Writes were swapped, a receiver reading in declared order would
	/// get 1000 as current and 350 as maximum.
	/// </summary>
	public bool NotifyChangeExp(
		Nettention.Proud.HostID remote,
		Nettention.Proud.RmiContext rmiContext,
		int i32CurExp,
		int i32CurLevelMaxExp)
	{
		Nettention.Proud.Message __msg = new Nettention.Proud.Message();
		__msg.SimplePacketMode = core.IsSimplePacketMode();
		Nettention.Proud.RmiID __rmiID = Common.NotifyChangeExp;
		__msg.Write(__rmiID);
		Nettention.Proud.Marshaler.Write(__msg, i32CurExp);
		Nettention.Proud.Marshaler.Write(__msg, i32CurLevelMaxExp);

		Nettention.Proud.HostID[] __remotes = new Nettention.Proud.HostID[1];
		__remotes[0] = remote;
		return
			RmiSend(__remotes, rmiContext, __msg, string.Empty, Common.NotifyChangeExp);
	}

	/// <summary>
	/// Array form of NotifyChangeExp, which must keep the current-then-maximum order.
	/// </summary>
	public bool NotifyChangeExp(
		Nettention.Proud.HostID[] remotes,
		Nettention.Proud.RmiContext rmiContext,
		int i32CurExp,
		int i32CurLevelMaxExp)
	{
		Nettention.Proud.Message __msg = new Nettention.Proud.Message();
		__msg.SimplePacketMode = core.IsSimplePacketMode();
		Nettention.Proud.RmiID __rmiID = Common.NotifyChangeExp;
		__msg.Write(__rmiID);
		Nettention.Proud.Marshaler.Write(__msg, i32CurExp);
		Nettention.Proud.Marshaler.Write(__msg, i32CurLevelMaxExp);

		return
			RmiSend(remotes, rmiContext, __msg, string.Empty, Common.NotifyChangeExp);
	}

	/// <summary>
	/// One int payload. The value written is exactly the i32CurLevel the caller passes; nothing
	/// here checks or changes it.
	/// </summary>
	public bool NotifyLevelUp(
		Nettention.Proud.HostID remote,
		Nettention.Proud.RmiContext rmiContext,
		int i32CurLevel)
	{
		Nettention.Proud.Message __msg = new Nettention.Proud.Message();
		__msg.SimplePacketMode = core.IsSimplePacketMode();
		Nettention.Proud.RmiID __rmiID = Common.NotifyLevelUp;
		__msg.Write(__rmiID);
		Nettention.Proud.Marshaler.Write(__msg, i32CurLevel);

		Nettention.Proud.HostID[] __remotes = new Nettention.Proud.HostID[1];
		__remotes[0] = remote;
		return
			RmiSend(__remotes, rmiContext, __msg, string.Empty, Common.NotifyLevelUp);
	}

	/// <summary>
	/// Array form of NotifyLevelUp.
	/// </summary>
	public bool NotifyLevelUp(
		Nettention.Proud.HostID[] remotes,
		Nettention.Proud.RmiContext rmiContext,
		int i32CurLevel)
	{
		Nettention.Proud.Message __msg = new Nettention.Proud.Message();
		__msg.SimplePacketMode = core.IsSimplePacketMode();
		Nettention.Proud.RmiID __rmiID = Common.NotifyLevelUp;
		__msg.Write(__rmiID);
		Nettention.Proud.Marshaler.Write(__msg, i32CurLevel);

		return
			RmiSend(remotes, rmiContext, __msg, string.Empty, Common.NotifyLevelUp);
	}

	/// <summary>
	/// One int payload written with Proud's int overload. No range check is made here, so negative
	/// values are sent as given.
	/// </summary>
	public bool NotifyChangeTicket(
		Nettention.Proud.HostID remote,
		Nettention.Proud.RmiContext rmiContext,
		int i32RemainTicket)
	{
		Nettention.Proud.Message __msg = new Nettention.Proud.Message();
		__msg.SimplePacketMode = core.IsSimplePacketMode();
		Nettention.Proud.RmiID __rmiID = Common.NotifyChangeTicket;
		__msg.Write(__rmiID);
		Nettention.Proud.Marshaler.Write(__msg, i32RemainTicket);

		Nettention.Proud.HostID[] __remotes = new Nettention.Proud.HostID[1];
		__remotes[0] = remote;
		return
			RmiSend(__remotes, rmiContext, __msg, string.Empty, Common.NotifyChangeTicket);
	}

	/// <summary>
	/// Array form of NotifyChangeTicket.
	/// </summary>
	public bool NotifyChangeTicket(
		Nettention.Proud.HostID[] remotes,
		Nettention.Proud.RmiContext rmiContext,
		int i32RemainTicket)
	{
		Nettention.Proud.Message __msg = new Nettention.Proud.Message();
		__msg.SimplePacketMode = core.IsSimplePacketMode();
		Nettention.Proud.RmiID __rmiID = Common.NotifyChangeTicket;
		__msg.Write(__rmiID);
		Nettention.Proud.Marshaler.Write(__msg, i32RemainTicket);

		return
			RmiSend(remotes, rmiContext, __msg, string.Empty, Common.NotifyChangeTicket);
	}

	/// <summary>
	/// One int payload under the ladder-point RmiID; the value is sent as given without adjustment.
	/// </summary>
	public bool NotifyChangeLadderPoint(
		Nettention.Proud.HostID remote,
		Nettention.Proud.RmiContext rmiContext,
		int i32CurLadderPoint)
	{
		Nettention.Proud.Message __msg = new Nettention.Proud.Message();
		__msg.SimplePacketMode = core.IsSimplePacketMode();
		Nettention.Proud.RmiID __rmiID = Common.NotifyChangeLadderPoint;
		__msg.Write(__rmiID);
		Nettention.Proud.Marshaler.Write(__msg, i32CurLadderPoint);

		Nettention.Proud.HostID[] __remotes = new Nettention.Proud.HostID[1];
		__remotes[0] = remote;
		return
			RmiSend(__remotes, rmiContext, __msg, string.Empty, Common.NotifyChangeLadderPoint);
	}

	/// <summary>
	/// Array form of NotifyChangeLadderPoint.
	/// </summary>
	public bool NotifyChangeLadderPoint(
		Nettention.Proud.HostID[] remotes,
		Nettention.Proud.RmiContext rmiContext,
		int i32CurLadderPoint)
	{
		Nettention.Proud.Message __msg = new Nettention.Proud.Message();
		__msg.SimplePacketMode = core.IsSimplePacketMode();
		Nettention.Proud.RmiID __rmiID = Common.NotifyChangeLadderPoint;
		__msg.Write(__rmiID);
		Nettention.Proud.Marshaler.Write(__msg, i32CurLadderPoint);

		return
			RmiSend(remotes, rmiContext, __msg, string.Empty, Common.NotifyChangeLadderPoint);
	}

	/// <summary>
	/// The grade travels as a single byte, so the parameter type limits it to 0 through 255.
	/// </summary>
	public bool NotifyChangeGrade(
		Nettention.Proud.HostID remote,
		Nettention.Proud.RmiContext rmiContext,
		byte btCurGrade)
	{
		Nettention.Proud.Message __msg = new Nettention.Proud.Message();
		__msg.SimplePacketMode = core.IsSimplePacketMode();
		Nettention.Proud.RmiID __rmiID = Common.NotifyChangeGrade;
		__msg.Write(__rmiID);
		Nettention.Proud.Marshaler.Write(__msg, btCurGrade);

		Nettention.Proud.HostID[] __remotes = new Nettention.Proud.HostID[1];
		__remotes[0] = remote;
		return
			RmiSend(__remotes, rmiContext, __msg, string.Empty, Common.NotifyChangeGrade);
	}

	/// <summary>
	/// Array form of NotifyChangeGrade.
	/// </summary>
	public bool NotifyChangeGrade(
		Nettention.Proud.HostID[] remotes,
		Nettention.Proud.RmiContext rmiContext,
		byte btCurGrade)
	{
		Nettention.Proud.Message __msg = new Nettention.Proud.Message();
		__msg.SimplePacketMode = core.IsSimplePacketMode();
		Nettention.Proud.RmiID __rmiID = Common.NotifyChangeGrade;
		__msg.Write(__rmiID);
		Nettention.Proud.Marshaler.Write(__msg, btCurGrade);

		return
			RmiSend(remotes, rmiContext, __msg, string.Empty, Common.NotifyChangeGrade);
	}

	/// <summary>
	/// Hands the whole Dictionary&lt;int, int&gt; to CMyMarshaler in one call. Nothing here checks
	/// its size, so the message is built and sent whatever the dictionary holds.
	/// </summary>
	public bool StageUserCntAck(
		Nettention.Proud.HostID remote,
		Nettention.Proud.RmiContext rmiContext,
		System.Collections.Generic.Dictionary<int, int> dicStageUser)
	{
		Nettention.Proud.Message __msg = new Nettention.Proud.Message();
		__msg.SimplePacketMode = core.IsSimplePacketMode();
		Nettention.Proud.RmiID __rmiID = Common.StageUserCntAck;
		__msg.Write(__rmiID);
		BKNetworkFrameworkCS.CMyMarshaler.Write(__msg, dicStageUser);

		Nettention.Proud.HostID[] __remotes = new Nettention.Proud.HostID[1];
		__remotes[0] = remote;
		return
			RmiSend(__remotes, rmiContext, __msg, string.Empty, Common.StageUserCntAck);
	}

	/// <summary>
	/// Array form of StageUserCntAck, which sends the same dictionary payload to every listed host.
	/// </summary>
	public bool StageUserCntAck(
		Nettention.Proud.HostID[] remotes,
		Nettention.Proud.RmiContext rmiContext,
		System.Collections.Generic.Dictionary<int, int> dicStageUser)
	{
		Nettention.Proud.Message __msg = new Nettention.Proud.Message();
		__msg.SimplePacketMode = core.IsSimplePacketMode();
		Nettention.Proud.RmiID __rmiID = Common.StageUserCntAck;
		__msg.Write(__rmiID);
		BKNetworkFrameworkCS.CMyMarshaler.Write(__msg, dicStageUser);

		return
			RmiSend(remotes, rmiContext, __msg, string.Empty, Common.StageUserCntAck);
	}

	/// <summary>
	/// Sends the path as a string through Proud's own Marshaler, where NotifyBallPath sends a
	/// CBowlingVector through CMyMarshaler. The string is written as given, and its contents are
	/// not examined here.
	/// </summary>
	public bool NotifyBinaryBallPath(
		Nettention.Proud.HostID remote,
		Nettention.Proud.RmiContext rmiContext,
		int nTargetPID,
		string strBallPath)
	{
		Nettention.Proud.Message __msg = new Nettention.Proud.Message();
		__msg.SimplePacketMode = core.IsSimplePacketMode();
		Nettention.Proud.RmiID __rmiID = Common.NotifyBinaryBallPath;
		__msg.Write(__rmiID);
		Nettention.Proud.Marshaler.Write(__msg, nTargetPID);
		Nettention.Proud.Marshaler.Write(__msg, strBallPath);

		Nettention.Proud.HostID[] __remotes = new Nettention.Proud.HostID[1];
		__remotes[0] = remote;
		return
			RmiSend(__remotes, rmiContext, __msg, string.Empty, Common.NotifyBinaryBallPath);
	}

	/// <summary>
	/// Array form of NotifyBinaryBallPath, with the PID first and the string second.
	/// </summary>
	public bool NotifyBinaryBallPath(
		Nettention.Proud.HostID[] remotes,
		Nettention.Proud.RmiContext rmiContext,
		int nTargetPID,
		string strBallPath)
	{
		Nettention.Proud.Message __msg = new Nettention.Proud.Message();
		__msg.SimplePacketMode = core.IsSimplePacketMode();
		Nettention.Proud.RmiID __rmiID = Common.NotifyBinaryBallPath;
		__msg.Write(__rmiID);
		Nettention.Proud.Marshaler.Write(__msg, nTargetPID);
		Nettention.Proud.Marshaler.Write(__msg, strBallPath);

		return
			RmiSend(remotes, rmiContext, __msg, string.Empty, Common.NotifyBinaryBallPath);
	}

	/// <summary>
	/// String counterpart of NotifyPinPath. It writes the target PID and then the path string, with
	/// no index field between them.
	/// </summary>
	public bool NotifyBinaryPinPath(
		Nettention.Proud.HostID remote,
		Nettention.Proud.RmiContext rmiContext,
		int nTargetPID,
		string strPinPath)
	{
		Nettention.Proud.Message __msg = new Nettention.Proud.Message();
		__msg.SimplePacketMode = core.IsSimplePacketMode();
		Nettention.Proud.RmiID __rmiID = Common.NotifyBinaryPinPath;
		__msg.Write(__rmiID);
		Nettention.Proud.Marshaler.Write(__msg, nTargetPID);
		Nettention.Proud.Marshaler.Write(__msg, strPinPath);

		Nettention.Proud.HostID[] __remotes = new Nettention.Proud.HostID[1];
		__remotes[0] = remote;
		return
			RmiSend(__remotes, rmiContext, __msg, string.Empty, Common.NotifyBinaryPinPath);
	}

	/// <summary>
	/// Array form of NotifyBinaryPinPath.
	/// </summary>
	public bool NotifyBinaryPinPath(
		Nettention.Proud.HostID[] remotes,
		Nettention.Proud.RmiContext rmiContext,
		int nTargetPID,
		string strPinPath)
	{
		Nettention.Proud.Message __msg = new Nettention.Proud.Message();
		__msg.SimplePacketMode = core.IsSimplePacketMode();
		Nettention.Proud.RmiID __rmiID = Common.NotifyBinaryPinPath;
		__msg.Write(__rmiID);
		Nettention.Proud.Marshaler.Write(__msg, nTargetPID);
		Nettention.Proud.Marshaler.Write(__msg, strPinPath);

		return
			RmiSend(remotes, rmiContext, __msg, string.Empty, Common.NotifyBinaryPinPath);
	}

	/// <summary>
	/// Payload is a single bool written with Proud's Marshaler.
	/// </summary>
	public bool RefreshActorDataAck(
		Nettention.Proud.HostID remote,
		Nettention.Proud.RmiContext rmiContext,
		bool bResult)
	{
		Nettention.Proud.Message __msg = new Nettention.Proud.Message();
		__msg.SimplePacketMode = core.IsSimplePacketMode();
		Nettention.Proud.RmiID __rmiID = Common.RefreshActorDataAck;
		__msg.Write(__rmiID);
		Nettention.Proud.Marshaler.Write(__msg, bResult);

		Nettention.Proud.HostID[] __remotes = new Nettention.Proud.HostID[1];
		__remotes[0] = remote;
		return
			RmiSend(__remotes, rmiContext, __msg, string.Empty, Common.RefreshActorDataAck);
	}

	/// <summary>
	/// Array form of RefreshActorDataAck.
	/// </summary>
	public bool RefreshActorDataAck(
		Nettention.Proud.HostID[] remotes,
		Nettention.Proud.RmiContext rmiContext,
		bool bResult)
	{
		Nettention.Proud.Message __msg = new Nettention.Proud.Message();
		__msg.SimplePacketMode = core.IsSimplePacketMode();
		Nettention.Proud.RmiID __rmiID = Common.RefreshActorDataAck;
		__msg.Write(__rmiID);
		Nettention.Proud.Marshaler.Write(__msg, bResult);

		return
			RmiSend(remotes, rmiContext, __msg, string.Empty, Common.RefreshActorDataAck);
	}

	/// <summary>
	/// Writes seven values: result flag, error code, ticket type, probability ID, base prize, extra
	/// multiple and next free time. Every field is written on every call, including when bResult is
	/// false, so the receiver always decodes the full set.
	/// </summary>
	public bool PlaySlotMachineAck(
		Nettention.Proud.HostID remote,
		Nettention.Proud.RmiContext rmiContext,
		bool bResult,
		int nErrorCode,
		byte btTicketType,
		int nProbabilityID,
		int nBasePrize,
		byte btExtraMultiple,
		System.DateTime dtNextFreeSlotMachineTime)
	{
		Nettention.Proud.Message __msg = new Nettention.Proud.Message();
		__msg.SimplePacketMode = core.IsSimplePacketMode();
		Nettention.Proud.RmiID __rmiID = Common.PlaySlotMachineAck;
		__msg.Write(__rmiID);
		Nettention.Proud.Marshaler.Write(__msg, bResult);
		Nettention.Proud.Marshaler.Write(__msg, nErrorCode);
		Nettention.Proud.Marshaler.Write(__msg, btTicketType);
		Nettention.Proud.Marshaler.Write(__msg, nProbabilityID);
		Nettention.Proud.Marshaler.Write(__msg, nBasePrize);
		Nettention.Proud.Marshaler.Write(__msg, btExtraMultiple);
		// The DateTime goes through CMyMarshaler, not Proud's Marshaler, so its encoding is set
		// there. It is the last field, so it is read after all six earlier values.
		BKNetworkFrameworkCS.CMyMarshaler.Write(__msg, dtNextFreeSlotMachineTime);

		Nettention.Proud.HostID[] __remotes = new Nettention.Proud.HostID[1];
		__remotes[0] = remote;
		return
			RmiSend(__remotes, rmiContext, __msg, string.Empty, Common.PlaySlotMachineAck);
	}

	/// <summary>
	/// Array form of PlaySlotMachineAck. Its Write order must match the single-host overload field
	/// for field.
	/// </summary>
	public bool PlaySlotMachineAck(
		Nettention.Proud.HostID[] remotes,
		Nettention.Proud.RmiContext rmiContext,
		bool bResult,
		int nErrorCode,
		byte btTicketType,
		int nProbabilityID,
		int nBasePrize,
		byte btExtraMultiple,
		System.DateTime dtNextFreeSlotMachineTime)
	{
		Nettention.Proud.Message __msg = new Nettention.Proud.Message();
		__msg.SimplePacketMode = core.IsSimplePacketMode();
		Nettention.Proud.RmiID __rmiID = Common.PlaySlotMachineAck;
		__msg.Write(__rmiID);
		Nettention.Proud.Marshaler.Write(__msg, bResult);
		Nettention.Proud.Marshaler.Write(__msg, nErrorCode);
		Nettention.Proud.Marshaler.Write(__msg, btTicketType);
		Nettention.Proud.Marshaler.Write(__msg, nProbabilityID);
		Nettention.Proud.Marshaler.Write(__msg, nBasePrize);
		Nettention.Proud.Marshaler.Write(__msg, btExtraMultiple);
		BKNetworkFrameworkCS.CMyMarshaler.Write(__msg, dtNextFreeSlotMachineTime);

		return
			RmiSend(remotes, rmiContext, __msg, string.Empty, Common.PlaySlotMachineAck);
	}

	/// <summary>
	/// Writes the result flag and then the int error code, both written whatever their values.
	/// </summary>
	public bool CollectChipAck(
		Nettention.Proud.HostID remote,
		Nettention.Proud.RmiContext rmiContext,
		bool bResult,
		int nErrorCode)
	{
		Nettention.Proud.Message __msg = new Nettention.Proud.Message();
		__msg.SimplePacketMode = core.IsSimplePacketMode();
		Nettention.Proud.RmiID __rmiID = Common.CollectChipAck;
		__msg.Write(__rmiID);
		Nettention.Proud.Marshaler.Write(__msg, bResult);
		Nettention.Proud.Marshaler.Write(__msg, nErrorCode);

		Nettention.Proud.HostID[] __remotes = new Nettention.Proud.HostID[1];
		__remotes[0] = remote;
		return
			RmiSend(__remotes, rmiContext, __msg, string.Empty, Common.CollectChipAck);
	}

	/// <summary>
	/// Array form of CollectChipAck.
	/// </summary>
	public bool CollectChipAck(
		Nettention.Proud.HostID[] remotes,
		Nettention.Proud.RmiContext rmiContext,
		bool bResult,
		int nErrorCode)
	{
		Nettention.Proud.Message __msg = new Nettention.Proud.Message();
		__msg.SimplePacketMode = core.IsSimplePacketMode();
		Nettention.Proud.RmiID __rmiID = Common.CollectChipAck;
		__msg.Write(__rmiID);
		Nettention.Proud.Marshaler.Write(__msg, bResult);
		Nettention.Proud.Marshaler.Write(__msg, nErrorCode);

		return
			RmiSend(remotes, rmiContext, __msg, string.Empty, Common.CollectChipAck);
	}

	/// <summary>
	/// Writes the result flag, error code, two byte type fields, item ID and count, in that order.
	/// All six are written whatever bResult holds.
	/// </summary>
	public bool NotifyPayReward(
		Nettention.Proud.HostID remote,
		Nettention.Proud.RmiContext rmiContext,
		bool bResult,
		int nErrorCode,
		byte btRewardType,
		byte btRewardCostType,
		int nItemID,
		int nCount)
	{
		Nettention.Proud.Message __msg = new Nettention.Proud.Message();
		__msg.SimplePacketMode = core.IsSimplePacketMode();
		Nettention.Proud.RmiID __rmiID = Common.NotifyPayReward;
		__msg.Write(__rmiID);
		Nettention.Proud.Marshaler.Write(__msg, bResult);
		Nettention.Proud.Marshaler.Write(__msg, nErrorCode);
		Nettention.Proud.Marshaler.Write(__msg, btRewardType);
		Nettention.Proud.Marshaler.Write(__msg, btRewardCostType);
		Nettention.Proud.Marshaler.Write(__msg, nItemID);
		Nettention.Proud.Marshaler.Write(__msg, nCount);

		Nettention.Proud.HostID[] __remotes = new Nettention.Proud.HostID[1];
		__remotes[0] = remote;
		return
			RmiSend(__remotes, rmiContext, __msg, string.Empty, Common.NotifyPayReward);
	}

	/// <summary>
	/// Array form of NotifyPayReward, with the six Writes kept in the same order.
	/// </summary>
	public bool NotifyPayReward(
		Nettention.Proud.HostID[] remotes,
		Nettention.Proud.RmiContext rmiContext,
		bool bResult,
		int nErrorCode,
		byte btRewardType,
		byte btRewardCostType,
		int nItemID,
		int nCount)
	{
		Nettention.Proud.Message __msg = new Nettention.Proud.Message();
		__msg.SimplePacketMode = core.IsSimplePacketMode();
		Nettention.Proud.RmiID __rmiID = Common.NotifyPayReward;
		__msg.Write(__rmiID);
		Nettention.Proud.Marshaler.Write(__msg, bResult);
		Nettention.Proud.Marshaler.Write(__msg, nErrorCode);
		Nettention.Proud.Marshaler.Write(__msg, btRewardType);
		Nettention.Proud.Marshaler.Write(__msg, btRewardCostType);
		Nettention.Proud.Marshaler.Write(__msg, nItemID);
		Nettention.Proud.Marshaler.Write(__msg, nCount);

		return
			RmiSend(remotes, rmiContext, __msg, string.Empty, Common.NotifyPayReward);
	}

	/// <summary>
	/// One int payload under the achievement RmiID.
	/// </summary>
	public bool NotifyAchievementComplete(
		Nettention.Proud.HostID remote,
		Nettention.Proud.RmiContext rmiContext,
		int nAchievementID)
	{
		Nettention.Proud.Message __msg = new Nettention.Proud.Message();
		__msg.SimplePacketMode = core.IsSimplePacketMode();
		Nettention.Proud.RmiID __rmiID = Common.NotifyAchievementComplete;
		__msg.Write(__rmiID);
		Nettention.Proud.Marshaler.Write(__msg, nAchievementID);

		Nettention.Proud.HostID[] __remotes = new Nettention.Proud.HostID[1];
		__remotes[0] = remote;
		return
			RmiSend(__remotes, rmiContext, __msg, string.Empty, Common.NotifyAchievementComplete);
	}

	/// <summary>
	/// Array form of NotifyAchievementComplete.
	/// </summary>
	public bool NotifyAchievementComplete(
		Nettention.Proud.HostID[] remotes,
		Nettention.Proud.RmiContext rmiContext,
		int nAchievementID)
	{
		Nettention.Proud.Message __msg = new Nettention.Proud.Message();
		__msg.SimplePacketMode = core.IsSimplePacketMode();
		Nettention.Proud.RmiID __rmiID = Common.NotifyAchievementComplete;
		__msg.Write(__rmiID);
		Nettention.Proud.Marshaler.Write(__msg, nAchievementID);

		return
			RmiSend(remotes, rmiContext, __msg, string.Empty, Common.NotifyAchievementComplete);
	}

	/// <summary>
	/// Writes the friend list first and then the string-keyed battle-data dictionary, both through
	/// CMyMarshaler. The receiver must read them in that order.
	/// </summary>
	public bool SendFriendsInfo(
		Nettention.Proud.HostID remote,
		Nettention.Proud.RmiContext rmiContext,
		System.Collections.Generic.List<BKNetworkFrameworkCS.CFriendInfo> listFriendsInfo,
		System.Collections.Generic.Dictionary<string,
		BKNetworkFrameworkCS.CFriendInfo_BattleData> dicFriendsBattleData)
	{
		Nettention.Proud.Message __msg = new Nettention.Proud.Message();
		__msg.SimplePacketMode = core.IsSimplePacketMode();
		Nettention.Proud.RmiID __rmiID = Common.SendFriendsInfo;
		__msg.Write(__rmiID);
		BKNetworkFrameworkCS.CMyMarshaler.Write(__msg, listFriendsInfo);
		BKNetworkFrameworkCS.CMyMarshaler.Write(__msg, dicFriendsBattleData);

		// Wraps the one remote for the shared array-based RmiSend call.
		Nettention.Proud.HostID[] __remotes = new Nettention.Proud.HostID[1];
		__remotes[0] = remote;
		return
			RmiSend(__remotes, rmiContext, __msg, string.Empty, Common.SendFriendsInfo);
	}
}
}
