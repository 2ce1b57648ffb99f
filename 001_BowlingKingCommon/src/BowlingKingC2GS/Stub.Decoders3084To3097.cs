/*
 * Decodes fourteen incoming remote calls, with IDs 3084 through 3097, and hands each one's
 * arguments to a handler of the same name. Each decoder follows the same path. It builds an
 * RmiContext from the received packet and reads the arguments from the message in a fixed order.
 * It then calls core.PostCheckReadMessage and, if enabled, reports the call as text. Around the
 * handler call it runs the before/after profiling hooks and warns through core when the handler
 * returns false. The enableNotifyCallFromStub and enableStubProfiling fields are the only shared
 * state the decoders consult, and each flag is read anew at every check.
 */
using System;

namespace BowlingKingC2GS {

public partial class Stub : Nettention.Proud.RmiStub
{
		/// <summary>
		/// Decoder for RMI 3084, which carries five arguments. The message is read in this order:
		/// int player ID, short stage ID, a CNewBowlingVector path, a float power and a
		/// CCollisionObstacle. The sender must write exactly these types in exactly this order,
		/// because each Read continues from where the previous one stopped.
		/// </summary>
		private void ProcessReceivedMessage_NewSendBallPathForTrickShot(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
		{
			// Copies sender host, relay flag, encryption and compression mode from the received
			// packet, plus the caller's hostTag, so the handler can see how the call arrived
			// without access to pa itself.
			Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;


			// Primitive fields go through Nettention.Proud.Marshaler, whose overload is chosen by
			// the out variable's type. Changing int to short here would change how many bytes are
			// consumed and shift every following field.
			int _PlayerID;
			Nettention.Proud.Marshaler.Read(__msg,out _PlayerID);
			short _StageID;
			Nettention.Proud.Marshaler.Read(__msg,out _StageID);
			// Project-defined types are read through CMyMarshaler instead of the library
			// marshaler. Both marshalers advance the same message cursor, so they can be mixed
			// freely.
			BKNetworkFrameworkCS.CNewBowlingVector _path;
			BKNetworkFrameworkCS.CMyMarshaler.Read(__msg,out _path);
			float _fPower;
			Nettention.Proud.Marshaler.Read(__msg,out _fPower);
			BKNetworkFrameworkCS.CCollisionObstacle _CollisionObstacle;
			BKNetworkFrameworkCS.CMyMarshaler.Read(__msg,out _CollisionObstacle);
			// Runs only after every argument has been read, so any check of the message's read
			// state covers the whole parameter list. The name argument is empty, as it is for
			// every rmiName in this class.
			core.PostCheckReadMessage(__msg, string.Empty);

			// Notification text is built only when the flag is on, so the string concatenation
			// costs nothing in normal operation.
			if (enableNotifyCallFromStub)
			{
				string paramText = string.Empty;
				// Every value is followed by a comma, trailing one included. For example, player
				// 7, stage 2 and power 0.5 start the text as "7,2," and end it with the obstacle
				// text followed by ",".
				paramText += _PlayerID.ToString() + ",";
				paramText += _StageID.ToString() + ",";
				paramText += _path.ToString() + ",";
				paramText += _fPower.ToString() + ",";
				paramText += _CollisionObstacle.ToString() + ",";
				// The RmiID passed here must match the ID used in both profiling summaries, so
				// that notifications and timings for one call can be correlated.
				NotifyCallFromStub((Nettention.Proud.RmiID)3084, string.Empty, paramText);
			}
			// BeforeRmiInvocation runs before originTime is taken, so its own cost is not counted
			// in elapsedTime.
			if (enableStubProfiling)
			{
				Nettention.Proud.BeforeRmiSummary summary = new Nettention.Proud.BeforeRmiSummary();
				summary.rmiID = (Nettention.Proud.RmiID)3084;
				summary.rmiName = string.Empty;
				summary.hostID = remote;
				summary.hostTag = hostTag;
				BeforeRmiInvocation(summary);
			}
			// Millisecond timestamp taken immediately before the handler call. Decoding and
			// notification time are therefore excluded from the measurement.
			System.Int64 originTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
			// The handler receives remote and the context first, then the decoded values in the
			// same order they were read.
			bool processed = NewSendBallPathForTrickShot(remote, rmiContext, _PlayerID,_StageID,_path,_fPower,_CollisionObstacle);
			// A false result means the handler did not process the call. It is reported through
			// core and is not thrown, so the remaining profiling step still runs.
			if (!processed)
			{
				core.ShowNotImplementedRmiWarning(string.Empty);
			}
			// The flag is tested again rather than reusing the earlier result. If it changes while
			// the handler runs, only one of the two hooks fires for this call.
			if (enableStubProfiling)
			{
				Nettention.Proud.AfterRmiSummary summary = new Nettention.Proud.AfterRmiSummary();
				summary.rmiID = (Nettention.Proud.RmiID)3084;
				summary.rmiName = string.Empty;
				summary.hostID = remote;
				summary.hostTag = hostTag;
				// Whole-millisecond difference, so a fast handler can show 0. For example,
				// originTime 1000 and an end time of 1012 give an elapsedTime of 12, which
				// includes the not-implemented warning when it fires.
				summary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - originTime;
				AfterRmiInvocation(summary);
			}

		}
		/// <summary>
		/// Decoder for RMI 3085, which has no arguments. Nothing is read from the message, but the
		/// context, checks, notification and profiling steps are the same as in the other decoders.
		/// </summary>
		private void ProcessReceivedMessage_RequestBowlingRushGameInfoReq(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
		{
			Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;


			// Still called with zero reads, so any data left in the message is examined at this
			// point just as it is for calls with arguments.
			core.PostCheckReadMessage(__msg, string.Empty);

			// With no parameters paramText stays empty, and an empty string is what gets reported.
			if (enableNotifyCallFromStub)
			{
				string paramText = string.Empty;
				NotifyCallFromStub((Nettention.Proud.RmiID)3085, string.Empty, paramText);
			}
			if (enableStubProfiling)
			{
				Nettention.Proud.BeforeRmiSummary summary = new Nettention.Proud.BeforeRmiSummary();
				summary.rmiID = (Nettention.Proud.RmiID)3085;
				summary.rmiName = string.Empty;
				summary.hostID = remote;
				summary.hostTag = hostTag;
				BeforeRmiInvocation(summary);
			}
			System.Int64 originTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
			// Only remote and the context reach the handler, because the message carries no
			// values.
			bool processed = RequestBowlingRushGameInfoReq(remote, rmiContext);
			if (!processed)
			{
				core.ShowNotImplementedRmiWarning(string.Empty);
			}
			if (enableStubProfiling)
			{
				Nettention.Proud.AfterRmiSummary summary = new Nettention.Proud.AfterRmiSummary();
				summary.rmiID = (Nettention.Proud.RmiID)3085;
				summary.rmiName = string.Empty;
				summary.hostID = remote;
				summary.hostTag = hostTag;
				summary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - originTime;
				AfterRmiInvocation(summary);
			}

		}
		/// <summary>
		/// Decoder for RMI 3086, also argument-free and built the same way as the 3085 decoder.
		/// </summary>
		private void ProcessReceivedMessage_ContinueBowlingRushGameReq(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
		{
			Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;


			// Read-state check with nothing read beforehand, as in the 3085 decoder.
			core.PostCheckReadMessage(__msg, string.Empty);

			if (enableNotifyCallFromStub)
			{
				string paramText = string.Empty;
				NotifyCallFromStub((Nettention.Proud.RmiID)3086, string.Empty, paramText);
			}
			if (enableStubProfiling)
			{
				Nettention.Proud.BeforeRmiSummary summary = new Nettention.Proud.BeforeRmiSummary();
				summary.rmiID = (Nettention.Proud.RmiID)3086;
				summary.rmiName = string.Empty;
				summary.hostID = remote;
				summary.hostTag = hostTag;
				BeforeRmiInvocation(summary);
			}
			System.Int64 originTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
			// The bool result drives the not-implemented warning in the same way as in every
			// decoder here.
			bool processed = ContinueBowlingRushGameReq(remote, rmiContext);
			if (!processed)
			{
				core.ShowNotImplementedRmiWarning(string.Empty);
			}
			if (enableStubProfiling)
			{
				Nettention.Proud.AfterRmiSummary summary = new Nettention.Proud.AfterRmiSummary();
				summary.rmiID = (Nettention.Proud.RmiID)3086;
				summary.rmiName = string.Empty;
				summary.hostID = remote;
				summary.hostTag = hostTag;
				summary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - originTime;
				AfterRmiInvocation(summary);
			}

		}
		/// <summary>
		/// Decoder for RMI 3087, which carries a single byte level.
		/// </summary>
		private void ProcessReceivedMessage_JoinBowlingRushGameReq(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
		{
			Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;


			// The level is read as a byte, so values range from 0 to 255. The 3094 decoder reads
			// its level as an int, so these two messages are not interchangeable.
			byte _Level;
			Nettention.Proud.Marshaler.Read(__msg,out _Level);
			core.PostCheckReadMessage(__msg, string.Empty);

			if (enableNotifyCallFromStub)
			{
				string paramText = string.Empty;
				// A single value produces text such as "3," with the trailing comma.
				paramText += _Level.ToString() + ",";
				NotifyCallFromStub((Nettention.Proud.RmiID)3087, string.Empty, paramText);
			}
			if (enableStubProfiling)
			{
				Nettention.Proud.BeforeRmiSummary summary = new Nettention.Proud.BeforeRmiSummary();
				summary.rmiID = (Nettention.Proud.RmiID)3087;
				summary.rmiName = string.Empty;
				summary.hostID = remote;
				summary.hostTag = hostTag;
				BeforeRmiInvocation(summary);
			}
			System.Int64 originTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
			// The byte level is passed to the handler unchanged, with no range check at this
			// point.
			bool processed = JoinBowlingRushGameReq(remote, rmiContext,_Level);
			if (!processed)
			{
				core.ShowNotImplementedRmiWarning(string.Empty);
			}
			if (enableStubProfiling)
			{
				Nettention.Proud.AfterRmiSummary summary = new Nettention.Proud.AfterRmiSummary();
				summary.rmiID = (Nettention.Proud.RmiID)3087;
				summary.rmiName = string.Empty;
				summary.hostID = remote;
				summary.hostTag = hostTag;
				summary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - originTime;
				AfterRmiInvocation(summary);
			}

		}
		/// <summary>
		/// Decoder for RMI 3088, which carries five ints in the order stage, type, round, score and
		/// combo.
		/// </summary>
		private void ProcessReceivedMessage_EndBowlingRushGameReq(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
		{
			Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;


			// All five fields share the same type, so a sender that swaps two of them still
			// decodes without error but assigns the values to the wrong parameters.
			int _Stage;
			Nettention.Proud.Marshaler.Read(__msg,out _Stage);
			int _Type;
			Nettention.Proud.Marshaler.Read(__msg,out _Type);
			int _Round;
			Nettention.Proud.Marshaler.Read(__msg,out _Round);
			int _Score;
			Nettention.Proud.Marshaler.Read(__msg,out _Score);
			int _Combo;
			Nettention.Proud.Marshaler.Read(__msg,out _Combo);
			// Checked after the fifth int, the last field of this message.
			core.PostCheckReadMessage(__msg, string.Empty);

			if (enableNotifyCallFromStub)
			{
				string paramText = string.Empty;
				// For example, stage 4, type 1, round 10, score 250 and combo 3 produce
				// "4,1,10,250,3,".
				paramText += _Stage.ToString() + ",";
				paramText += _Type.ToString() + ",";
				paramText += _Round.ToString() + ",";
				paramText += _Score.ToString() + ",";
				paramText += _Combo.ToString() + ",";
				NotifyCallFromStub((Nettention.Proud.RmiID)3088, string.Empty, paramText);
			}
			if (enableStubProfiling)
			{
				Nettention.Proud.BeforeRmiSummary summary = new Nettention.Proud.BeforeRmiSummary();
				summary.rmiID = (Nettention.Proud.RmiID)3088;
				summary.rmiName = string.Empty;
				summary.hostID = remote;
				summary.hostTag = hostTag;
				BeforeRmiInvocation(summary);
			}
			System.Int64 originTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
			// The arguments keep their read order when passed to the handler.
			bool processed = EndBowlingRushGameReq(remote, rmiContext,_Stage,_Type,_Round,_Score,_Combo);
			if (!processed)
			{
				core.ShowNotImplementedRmiWarning(string.Empty);
			}
			if (enableStubProfiling)
			{
				Nettention.Proud.AfterRmiSummary summary = new Nettention.Proud.AfterRmiSummary();
				summary.rmiID = (Nettention.Proud.RmiID)3088;
				summary.rmiName = string.Empty;
				summary.hostID = remote;
				summary.hostTag = hostTag;
				summary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - originTime;
				AfterRmiInvocation(summary);
			}

		}
		/// <summary>
		/// Decoder for RMI 3089. Its layout is identical to 3087: one byte level and nothing else.
		/// </summary>
		private void ProcessReceivedMessage_JoinJackpotKingGameReqVer2(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
		{
			Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;


			// Byte read, so the level arrives in the range 0 to 255.
			byte _Level;
			Nettention.Proud.Marshaler.Read(__msg,out _Level);
			core.PostCheckReadMessage(__msg, string.Empty);

			if (enableNotifyCallFromStub)
			{
				string paramText = string.Empty;
				paramText += _Level.ToString() + ",";
				NotifyCallFromStub((Nettention.Proud.RmiID)3089, string.Empty, paramText);
			}
			if (enableStubProfiling)
			{
				Nettention.Proud.BeforeRmiSummary summary = new Nettention.Proud.BeforeRmiSummary();
				summary.rmiID = (Nettention.Proud.RmiID)3089;
				summary.rmiName = string.Empty;
				summary.hostID = remote;
				summary.hostTag = hostTag;
				BeforeRmiInvocation(summary);
			}
			System.Int64 originTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
			// The level goes straight to the handler with no validation at this point.
			bool processed = JoinJackpotKingGameReqVer2(remote, rmiContext,_Level);
			if (!processed)
			{
				core.ShowNotImplementedRmiWarning(string.Empty);
			}
			if (enableStubProfiling)
			{
				Nettention.Proud.AfterRmiSummary summary = new Nettention.Proud.AfterRmiSummary();
				summary.rmiID = (Nettention.Proud.RmiID)3089;
				summary.rmiName = string.Empty;
				summary.hostID = remote;
				summary.hostTag = hostTag;
				summary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - originTime;
				AfterRmiInvocation(summary);
			}

		}
		/// <summary>
		/// Decoder for RMI 3090, which reads a string, a RewardType, an item ID and an item count,
		/// in that order.
		/// </summary>
		private void ProcessReceivedMessage_RewardFyberReq(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
		{
			Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;


			// The string is read by the library marshaler; the enum that follows needs
			// CMyMarshaler.
			string _adid;
			Nettention.Proud.Marshaler.Read(__msg,out _adid);
			BKNetworkFrameworkCS.RewardType _rewardType;
			// RewardType is read through the project marshaler, so its wire form is whatever
			// CMyMarshaler defines for it.
			BKNetworkFrameworkCS.CMyMarshaler.Read(__msg,out _rewardType);
			int _itemID;
			Nettention.Proud.Marshaler.Read(__msg,out _itemID);
			int _itemCount;
			Nettention.Proud.Marshaler.Read(__msg,out _itemCount);
			core.PostCheckReadMessage(__msg, string.Empty);

			if (enableNotifyCallFromStub)
			{
				string paramText = string.Empty;
				// Each value's ToString output is written as is, so commas inside the string would
				// make the text ambiguous to split.
				paramText += _adid.ToString() + ",";
				paramText += _rewardType.ToString() + ",";
				paramText += _itemID.ToString() + ",";
				paramText += _itemCount.ToString() + ",";
				NotifyCallFromStub((Nettention.Proud.RmiID)3090, string.Empty, paramText);
			}
			if (enableStubProfiling)
			{
				Nettention.Proud.BeforeRmiSummary summary = new Nettention.Proud.BeforeRmiSummary();
				summary.rmiID = (Nettention.Proud.RmiID)3090;
				summary.rmiName = string.Empty;
				summary.hostID = remote;
				summary.hostTag = hostTag;
				BeforeRmiInvocation(summary);
			}
			System.Int64 originTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
			// Item ID and count are passed through unchecked. A zero or negative count reaches the
			// handler exactly as sent.
			bool processed = RewardFyberReq(remote, rmiContext,_adid,_rewardType,_itemID,_itemCount);
			if (!processed)
			{
				core.ShowNotImplementedRmiWarning(string.Empty);
			}
			if (enableStubProfiling)
			{
				Nettention.Proud.AfterRmiSummary summary = new Nettention.Proud.AfterRmiSummary();
				summary.rmiID = (Nettention.Proud.RmiID)3090;
				summary.rmiName = string.Empty;
				summary.hostID = remote;
				summary.hostTag = hostTag;
				summary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - originTime;
				AfterRmiInvocation(summary);
			}

		}
		/// <summary>
		/// Decoder for RMI 3091, which carries one dictionary from EABTEST_TYPE to bool.
		/// </summary>
		private void ProcessReceivedMessage_NotifyABTestType(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
		{
			Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;


			// Read in a single CMyMarshaler call. The entry count and per-entry layout are
			// whatever that marshaler defines.
			System.Collections.Generic.Dictionary<BKNetworkFrameworkCS.EABTEST_TYPE, bool> _abTestTypeList;
			BKNetworkFrameworkCS.CMyMarshaler.Read(__msg,out _abTestTypeList);
			core.PostCheckReadMessage(__msg, string.Empty);

			if (enableNotifyCallFromStub)
			{
				string paramText = string.Empty;
				// Dictionary.ToString returns the type name, not the entries, so this notification
				// shows no per-entry values.
				paramText += _abTestTypeList.ToString() + ",";
				NotifyCallFromStub((Nettention.Proud.RmiID)3091, string.Empty, paramText);
			}
			if (enableStubProfiling)
			{
				Nettention.Proud.BeforeRmiSummary summary = new Nettention.Proud.BeforeRmiSummary();
				summary.rmiID = (Nettention.Proud.RmiID)3091;
				summary.rmiName = string.Empty;
				summary.hostID = remote;
				summary.hostTag = hostTag;
				BeforeRmiInvocation(summary);
			}
			System.Int64 originTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
			// The handler receives the decoded dictionary object itself.
			bool processed = NotifyABTestType(remote, rmiContext,_abTestTypeList);
			if (!processed)
			{
				core.ShowNotImplementedRmiWarning(string.Empty);
			}
			if (enableStubProfiling)
			{
				Nettention.Proud.AfterRmiSummary summary = new Nettention.Proud.AfterRmiSummary();
				summary.rmiID = (Nettention.Proud.RmiID)3091;
				summary.rmiName = string.Empty;
				summary.hostID = remote;
				summary.hostTag = hostTag;
				summary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - originTime;
				AfterRmiInvocation(summary);
			}

		}
		/// <summary>
		/// Decoder for RMI 3092, which carries one ECHANGE_SERVER_TYPE value.
		/// </summary>
		private void ProcessReceivedMessage_ChangeGameServerAck(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
		{
			Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;


			// The enum is read through CMyMarshaler. An integer that matches no named member can
			// still decode into the enum type.
			BKNetworkFrameworkCS.ECHANGE_SERVER_TYPE _eGameServerChangeType;
			BKNetworkFrameworkCS.CMyMarshaler.Read(__msg,out _eGameServerChangeType);
			core.PostCheckReadMessage(__msg, string.Empty);

			if (enableNotifyCallFromStub)
			{
				string paramText = string.Empty;
				// Enum ToString yields the member name, or the number when no member matches.
				paramText += _eGameServerChangeType.ToString() + ",";
				NotifyCallFromStub((Nettention.Proud.RmiID)3092, string.Empty, paramText);
			}
			if (enableStubProfiling)
			{
				Nettention.Proud.BeforeRmiSummary summary = new Nettention.Proud.BeforeRmiSummary();
				summary.rmiID = (Nettention.Proud.RmiID)3092;
				summary.rmiName = string.Empty;
				summary.hostID = remote;
				summary.hostTag = hostTag;
				BeforeRmiInvocation(summary);
			}
			System.Int64 originTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
			// The change type is passed straight to the handler.
			bool processed = ChangeGameServerAck(remote, rmiContext,_eGameServerChangeType);
			if (!processed)
			{
				core.ShowNotImplementedRmiWarning(string.Empty);
			}
			if (enableStubProfiling)
			{
				Nettention.Proud.AfterRmiSummary summary = new Nettention.Proud.AfterRmiSummary();
				summary.rmiID = (Nettention.Proud.RmiID)3092;
				summary.rmiName = string.Empty;
				summary.hostID = remote;
				summary.hostTag = hostTag;
				summary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - originTime;
				AfterRmiInvocation(summary);
			}

		}
		/// <summary>
		/// Decoder for RMI 3093. It reads a list of ints and then an int map index, in that order.
		/// </summary>
		private void ProcessReceivedMessage_ChallengeSagaSynchronizationReq(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
		{
			Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;


			// The list comes first, so the project marshaler must consume exactly its encoded
			// length before the index is read.
			System.Collections.Generic.List<int> _shotScore;
			BKNetworkFrameworkCS.CMyMarshaler.Read(__msg,out _shotScore);
			int _currentMapIndex;
			Nettention.Proud.Marshaler.Read(__msg,out _currentMapIndex);
			core.PostCheckReadMessage(__msg, string.Empty);

			if (enableNotifyCallFromStub)
			{
				string paramText = string.Empty;
				// List.ToString returns the type name, so the individual shot scores do not appear
				// in the notification text.
				paramText += _shotScore.ToString() + ",";
				paramText += _currentMapIndex.ToString() + ",";
				NotifyCallFromStub((Nettention.Proud.RmiID)3093, string.Empty, paramText);
			}
			if (enableStubProfiling)
			{
				Nettention.Proud.BeforeRmiSummary summary = new Nettention.Proud.BeforeRmiSummary();
				summary.rmiID = (Nettention.Proud.RmiID)3093;
				summary.rmiName = string.Empty;
				summary.hostID = remote;
				summary.hostTag = hostTag;
				BeforeRmiInvocation(summary);
			}
			System.Int64 originTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
			// The list object is passed as decoded, with no check on its length.
			bool processed = ChallengeSagaSynchronizationReq(remote, rmiContext,_shotScore,_currentMapIndex);
			if (!processed)
			{
				core.ShowNotImplementedRmiWarning(string.Empty);
			}
			if (enableStubProfiling)
			{
				Nettention.Proud.AfterRmiSummary summary = new Nettention.Proud.AfterRmiSummary();
				summary.rmiID = (Nettention.Proud.RmiID)3093;
				summary.rmiName = string.Empty;
				summary.hostID = remote;
				summary.hostTag = hostTag;
				summary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - originTime;
				AfterRmiInvocation(summary);
			}

		}
		/// <summary>
		/// Decoder for RMI 3094, which carries one int level.
		/// </summary>
		private void ProcessReceivedMessage_JoinChallengeSagaGameReq(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
		{
			Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;


			// Read as an int, unlike the byte levels in 3087 and 3089.
			int _Level;
			Nettention.Proud.Marshaler.Read(__msg,out _Level);
			core.PostCheckReadMessage(__msg, string.Empty);

			if (enableNotifyCallFromStub)
			{
				string paramText = string.Empty;
				paramText += _Level.ToString() + ",";
				NotifyCallFromStub((Nettention.Proud.RmiID)3094, string.Empty, paramText);
			}
			if (enableStubProfiling)
			{
				Nettention.Proud.BeforeRmiSummary summary = new Nettention.Proud.BeforeRmiSummary();
				summary.rmiID = (Nettention.Proud.RmiID)3094;
				summary.rmiName = string.Empty;
				summary.hostID = remote;
				summary.hostTag = hostTag;
				BeforeRmiInvocation(summary);
			}
			System.Int64 originTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
			// The level is passed on without any range check.
			bool processed = JoinChallengeSagaGameReq(remote, rmiContext,_Level);
			if (!processed)
			{
				core.ShowNotImplementedRmiWarning(string.Empty);
			}
			if (enableStubProfiling)
			{
				Nettention.Proud.AfterRmiSummary summary = new Nettention.Proud.AfterRmiSummary();
				summary.rmiID = (Nettention.Proud.RmiID)3094;
				summary.rmiName = string.Empty;
				summary.hostID = remote;
				summary.hostTag = hostTag;
				summary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - originTime;
				AfterRmiInvocation(summary);
			}

		}
		/// <summary>
		/// Decoder for RMI 3095. It reads an int total score and then a dictionary from
		/// ECHALLENGESAGA_ROUND_TPYE to byte.
		/// </summary>
		private void ProcessReceivedMessage_EndChallengeSagaGameReq(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
		{
			Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;


			// The total score is read before the dictionary, and the sender must follow the same
			// order.
			int _TotalScore;
			Nettention.Proud.Marshaler.Read(__msg,out _TotalScore);
			// Each dictionary value is a byte, so a count above 255 cannot be represented on the
			// wire.
			System.Collections.Generic.Dictionary<BKNetworkFrameworkCS.ECHALLENGESAGA_ROUND_TPYE, byte> _PassiveItemCountRecordBook;
			BKNetworkFrameworkCS.CMyMarshaler.Read(__msg,out _PassiveItemCountRecordBook);
			core.PostCheckReadMessage(__msg, string.Empty);

			if (enableNotifyCallFromStub)
			{
				string paramText = string.Empty;
				paramText += _TotalScore.ToString() + ",";
				// Like the other dictionaries, this one reports its type name rather than its
				// contents.
				paramText += _PassiveItemCountRecordBook.ToString() + ",";
				NotifyCallFromStub((Nettention.Proud.RmiID)3095, string.Empty, paramText);
			}
			if (enableStubProfiling)
			{
				Nettention.Proud.BeforeRmiSummary summary = new Nettention.Proud.BeforeRmiSummary();
				summary.rmiID = (Nettention.Proud.RmiID)3095;
				summary.rmiName = string.Empty;
				summary.hostID = remote;
				summary.hostTag = hostTag;
				BeforeRmiInvocation(summary);
			}
			System.Int64 originTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
			// Score and dictionary go to the handler in read order.
			bool processed = EndChallengeSagaGameReq(remote, rmiContext,_TotalScore,_PassiveItemCountRecordBook);
			if (!processed)
			{
				core.ShowNotImplementedRmiWarning(string.Empty);
			}
			if (enableStubProfiling)
			{
				Nettention.Proud.AfterRmiSummary summary = new Nettention.Proud.AfterRmiSummary();
				summary.rmiID = (Nettention.Proud.RmiID)3095;
				summary.rmiName = string.Empty;
				summary.hostID = remote;
				summary.hostTag = hostTag;
				summary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - originTime;
				AfterRmiInvocation(summary);
			}

		}
		/// <summary>
		/// Decoder for RMI 3096, which reads an int level, a round enum and the same kind of
		/// round-to-byte dictionary used by 3095.
		/// </summary>
		private void ProcessReceivedMessage_ContinueChallengeSagaGameReq(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
		{
			Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;


			// The int level is read first, followed by the two project-marshaled values.
			int _Level;
			Nettention.Proud.Marshaler.Read(__msg,out _Level);
			// A single round value uses the same enum type as the dictionary keys read next.
			BKNetworkFrameworkCS.ECHALLENGESAGA_ROUND_TPYE _Round;
			BKNetworkFrameworkCS.CMyMarshaler.Read(__msg,out _Round);
			System.Collections.Generic.Dictionary<BKNetworkFrameworkCS.ECHALLENGESAGA_ROUND_TPYE, byte> _PassiveItemCountRecordBook;
			BKNetworkFrameworkCS.CMyMarshaler.Read(__msg,out _PassiveItemCountRecordBook);
			core.PostCheckReadMessage(__msg, string.Empty);

			if (enableNotifyCallFromStub)
			{
				string paramText = string.Empty;
				paramText += _Level.ToString() + ",";
				paramText += _Round.ToString() + ",";
				// For example, level 5 with some round R produces "5,R," followed by the
				// dictionary's type name and a comma.
				paramText += _PassiveItemCountRecordBook.ToString() + ",";
				NotifyCallFromStub((Nettention.Proud.RmiID)3096, string.Empty, paramText);
			}
			if (enableStubProfiling)
			{
				Nettention.Proud.BeforeRmiSummary summary = new Nettention.Proud.BeforeRmiSummary();
				summary.rmiID = (Nettention.Proud.RmiID)3096;
				summary.rmiName = string.Empty;
				summary.hostID = remote;
				summary.hostTag = hostTag;
				BeforeRmiInvocation(summary);
			}
			System.Int64 originTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
			// All three values are passed on in the order they were read.
			bool processed = ContinueChallengeSagaGameReq(remote, rmiContext,_Level,_Round,_PassiveItemCountRecordBook);
			if (!processed)
			{
				core.ShowNotImplementedRmiWarning(string.Empty);
			}
			if (enableStubProfiling)
			{
				Nettention.Proud.AfterRmiSummary summary = new Nettention.Proud.AfterRmiSummary();
				summary.rmiID = (Nettention.Proud.RmiID)3096;
				summary.rmiName = string.Empty;
				summary.hostID = remote;
				summary.hostTag = hostTag;
				summary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - originTime;
				AfterRmiInvocation(summary);
			}

		}
		/// <summary>
		/// Decoder for RMI 3097, which carries two ints: the current map index and a step count.
		/// </summary>
		private void ProcessReceivedMessage_SearchChallengeSagaMapInfoReq(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
		{
			Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;


			// Both fields are ints, so their order on the wire is the only thing that tells them
			// apart.
			int _currentMapIndex;
			Nettention.Proud.Marshaler.Read(__msg,out _currentMapIndex);
			int _stepCount;
			Nettention.Proud.Marshaler.Read(__msg,out _stepCount);
			core.PostCheckReadMessage(__msg, string.Empty);

			if (enableNotifyCallFromStub)
			{
				string paramText = string.Empty;
				paramText += _currentMapIndex.ToString() + ",";
				// For example, map index 12 with step count 3 produces "12,3,".
				paramText += _stepCount.ToString() + ",";
				NotifyCallFromStub((Nettention.Proud.RmiID)3097, string.Empty, paramText);
			}
			if (enableStubProfiling)
			{
				Nettention.Proud.BeforeRmiSummary summary = new Nettention.Proud.BeforeRmiSummary();
				summary.rmiID = (Nettention.Proud.RmiID)3097;
				summary.rmiName = string.Empty;
				summary.hostID = remote;
				summary.hostTag = hostTag;
				BeforeRmiInvocation(summary);
			}
			System.Int64 originTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
			// Map index and step count are passed unchecked, so zero or negative values reach the
			// handler as sent.
			bool processed = SearchChallengeSagaMapInfoReq(remote, rmiContext,_currentMapIndex,_stepCount);
			if (!processed)
			{
				core.ShowNotImplementedRmiWarning(string.Empty);
			}
			if (enableStubProfiling)
			{
				Nettention.Proud.AfterRmiSummary summary = new Nettention.Proud.AfterRmiSummary();
				summary.rmiID = (Nettention.Proud.RmiID)3097;
				summary.rmiName = string.Empty;
				summary.hostID = remote;
				summary.hostTag = hostTag;
				summary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - originTime;
				// The last decoder in the sequence. Its summary carries 3097, matching its
				// notification and before-summary IDs.
				AfterRmiInvocation(summary);
			}

		}

}

}
