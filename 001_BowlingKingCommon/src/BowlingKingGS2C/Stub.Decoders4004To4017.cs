/*
 * Decodes fourteen incoming remote calls for the Stub class. Each private ProcessReceivedMessage_
 * method turns a received Message into typed arguments and forwards them to the handler method of
 * the same name. Every decoder follows one sequence: build an RmiContext from the ReceivedMessage,
 * read the parameters in a fixed order, pass the message to core.PostCheckReadMessage, optionally
 * report the call as text through NotifyCallFromStub, optionally wrap the handler in
 * BeforeRmiInvocation and AfterRmiInvocation profiling, and have core warn when the handler
 * returns false. The enableNotifyCallFromStub and enableStubProfiling flags are shared by all
 * decoders and checked on every call, and each call reports its ID as a Common constant.
 */
using System;
using System.Collections.Generic;
using BowlingKingGS2C;

namespace BowlingKingGS2C
{
	using Nettention.Proud;
	public partial class Stub : RmiStub
	{
		/// <summary>
		/// Decodes ReadyToStartReq, the longest argument list here: four records read by the
		/// project marshaler, an int, an int list, two byte-keyed dictionaries, then four ints. The
		/// profiling summaries report the remote parameter as hostID, while rmiContext.sentFrom
		/// takes pa.RemoteHostID.
		/// </summary>
		private void ProcessReceivedMessage_ReadyToStartReq(Message __msg, ReceivedMessage pa, object hostTag, HostID remote) {
			// A fresh context is built per call from the facts of this one message (sender, relay
			// flag, host tag, encryption and compression modes), so the handler can see how it
			// arrived without receiving pa.
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			// The encryption and compression modes are copied as reported by pa; this decoder does
			// not act on them.
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;

			//read parameters
			BKNetworkFrameworkCS.CActorInfo_Opponent __actorInfo_opponent; BKNetworkFrameworkCS.CMyMarshaler.Read(__msg,out __actorInfo_opponent);
			// Fields are read strictly in sequence from the same Message, so this order must match
			// the order in which the sender wrote them; swapping two reads would shift every read
			// after them.
			BKNetworkFrameworkCS.CEquipBallInfo __ballInfo; BKNetworkFrameworkCS.CMyMarshaler.Read(__msg,out __ballInfo);
			BKNetworkFrameworkCS.CEquipPinInfo __pinInfo; BKNetworkFrameworkCS.CMyMarshaler.Read(__msg,out __pinInfo);
			BKNetworkFrameworkCS.CEquipLaneInfo __laneInfo; BKNetworkFrameworkCS.CMyMarshaler.Read(__msg,out __laneInfo);
			// Plain values such as int go through the library Marshaler, while project types,
			// lists and dictionaries go through BKNetworkFrameworkCS.CMyMarshaler; each field must
			// use the reader whose format matches how it was written.
			int __readyTime; Marshaler.Read(__msg,out __readyTime);
			List<Int32> __ballList; BKNetworkFrameworkCS.CMyMarshaler.Read(__msg,out __ballList);
			// Both dictionaries map byte keys to int values and are handed to the handler as read,
			// with no check here on their keys or counts.
			Dictionary<byte,int> __itemInventoryList; BKNetworkFrameworkCS.CMyMarshaler.Read(__msg,out __itemInventoryList);
			Dictionary<byte,int> __itemSlotList; BKNetworkFrameworkCS.CMyMarshaler.Read(__msg,out __itemSlotList);
			// The last four ints are read back to back; the decoder alone cannot tell them apart,
			// so their order fully defines which value lands in which argument.
			int __maxBattleCount; Marshaler.Read(__msg,out __maxBattleCount);
			int __winStack; Marshaler.Read(__msg,out __winStack);
			int __gamePlayType; Marshaler.Read(__msg,out __gamePlayType);
			int __level; Marshaler.Read(__msg,out __level);

			// Called once every parameter has been read and before any reporting or handler work,
			// with an empty string as the second argument.
			core.PostCheckReadMessage(__msg, "");
			// The text report is built only when enableNotifyCallFromStub is set, so the
			// concatenation costs nothing when the flag is off.
			if(enableNotifyCallFromStub)
			{
				string __msgText="";
				// Each argument's ToString() is appended followed by a comma, so the text always
				// ends with a trailing comma; for the list and dictionary arguments the text is
				// whatever their ToString() returns.
				__msgText += __actorInfo_opponent.ToString() + ",";
				__msgText += __ballInfo.ToString() + ",";
				__msgText += __pinInfo.ToString() + ",";
				__msgText += __laneInfo.ToString() + ",";
				__msgText += __readyTime.ToString() + ",";
				__msgText += __ballList.ToString() + ",";
				__msgText += __itemInventoryList.ToString() + ",";
				__msgText += __itemSlotList.ToString() + ",";
				__msgText += __maxBattleCount.ToString() + ",";
				__msgText += __winStack.ToString() + ",";
				__msgText += __gamePlayType.ToString() + ",";
				__msgText += __level.ToString() + ",";
				// Passes both the numeric ID from Common and the literal call name along with the
				// built text.
				NotifyCallFromStub(Common.ReadyToStartReq,"ReadyToStartReq",__msgText);
			}
			// Profiling is checked separately from reporting, so either, both or neither can be
			// active for a call.
			if(enableStubProfiling)
			{
				// The before-summary identifies the call by ID, name, remote host and host tag; it
				// carries none of the decoded arguments.
				BeforeRmiSummary bi=new BeforeRmiSummary();
				bi.rmiID = Common.ReadyToStartReq;
				bi.rmiName = "ReadyToStartReq";
				bi.hostID = remote;
				bi.hostTag = hostTag;
				BeforeRmiInvocation(bi);
			}
			// The start time is taken after BeforeRmiInvocation returns, so the measured interval
			// covers the handler and the possible warning but not decoding, the text report or the
			// before-callback.
			long __ppt0=PreciseCurrentTime.GetTimeMs();

			//invoke function 
			bool ret = ReadyToStartReq(remote, rmiContext , __actorInfo_opponent , __ballInfo , __pinInfo , __laneInfo , __readyTime , __ballList , __itemInventoryList , __itemSlotList , __maxBattleCount , __winStack , __gamePlayType , __level );
			// A false return from the handler makes core log a not-implemented warning naming the
			// call; the decoder returns nothing, so the result goes no further than this warning.
			if(!ret)
			{
				core.ShowNotImplementedRmiWarning(@"ReadyToStartReq");
			}
			// The after-summary is sent only if profiling is still enabled at this point; the flag
			// is read again rather than remembered from the earlier check.
			if(enableStubProfiling)
			{
				AfterRmiSummary ai=new AfterRmiSummary();
				ai.rmiID=Common.ReadyToStartReq;
				ai.rmiName="ReadyToStartReq";
				ai.hostID = remote;
				ai.hostTag=hostTag;
				// Elapsed time is the difference of two PreciseCurrentTime.GetTimeMs() readings;
				// for example a start of 5000 and an end of 5012 gives elapsedTime 12.
				ai.elapsedTime=PreciseCurrentTime.GetTimeMs()-__ppt0;
				AfterRmiInvocation(ai);
			}
		}


		/// <summary>
		/// Decodes NotifyStartGame: an unsigned 64-bit game UID, a byte owner index and two long
		/// time values, read in that order and passed to the handler unchanged.
		/// </summary>
		private void ProcessReceivedMessage_NotifyStartGame(Message __msg, ReceivedMessage pa, object hostTag, HostID remote) {
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;

			//read parameters
			ulong __gameUID; Marshaler.Read(__msg,out __gameUID);
			byte __ownerIdx; Marshaler.Read(__msg,out __ownerIdx);
			// serverTime and startTime are both longs read as sent; this decoder does no
			// conversion or comparison between them.
			long __serverTime; Marshaler.Read(__msg,out __serverTime);
			long __startTime; Marshaler.Read(__msg,out __startTime);

			// As in every decoder, the post-read check comes after the last field and before any
			// reporting.
			core.PostCheckReadMessage(__msg, "");
			if(enableNotifyCallFromStub)
			{
				string __msgText="";
				// With reporting on and values 7, 1, 100 and 200, the text becomes "7,1,100,200,".
				__msgText += __gameUID.ToString() + ",";
				__msgText += __ownerIdx.ToString() + ",";
				__msgText += __serverTime.ToString() + ",";
				__msgText += __startTime.ToString() + ",";
				NotifyCallFromStub(Common.NotifyStartGame,"NotifyStartGame",__msgText);
			}
			if(enableStubProfiling)
			{
				BeforeRmiSummary bi=new BeforeRmiSummary();
				bi.rmiID = Common.NotifyStartGame;
				bi.rmiName = "NotifyStartGame";
				bi.hostID = remote;
				bi.hostTag = hostTag;
				BeforeRmiInvocation(bi);
			}
			long __ppt0=PreciseCurrentTime.GetTimeMs();

			//invoke function 
			bool ret = NotifyStartGame(remote, rmiContext , __gameUID , __ownerIdx , __serverTime , __startTime );
			// A false return only triggers the core warning; the decoded values are not kept by
			// the stub.
			if(!ret)
			{
				core.ShowNotImplementedRmiWarning(@"NotifyStartGame");
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary ai=new AfterRmiSummary();
				ai.rmiID=Common.NotifyStartGame;
				ai.rmiName="NotifyStartGame";
				ai.hostID = remote;
				ai.hostTag=hostTag;
				ai.elapsedTime=PreciseCurrentTime.GetTimeMs()-__ppt0;
				AfterRmiInvocation(ai);
			}
		}


		/// <summary>
		/// Decodes a call with no parameters: nothing is read, so PostCheckReadMessage follows
		/// directly and the handler receives only the remote host and the context.
		/// </summary>
		private void ProcessReceivedMessage_NotifyExpiredReadyTime(Message __msg, ReceivedMessage pa, object hostTag, HostID remote) {
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;

			//read parameters
			core.PostCheckReadMessage(__msg, "");
			if(enableNotifyCallFromStub)
			{
				// With no arguments the reported text stays an empty string.
				string __msgText="";
				NotifyCallFromStub(Common.NotifyExpiredReadyTime,"NotifyExpiredReadyTime",__msgText);
			}
			if(enableStubProfiling)
			{
				BeforeRmiSummary bi=new BeforeRmiSummary();
				bi.rmiID = Common.NotifyExpiredReadyTime;
				bi.rmiName = "NotifyExpiredReadyTime";
				bi.hostID = remote;
				bi.hostTag = hostTag;
				BeforeRmiInvocation(bi);
			}
			long __ppt0=PreciseCurrentTime.GetTimeMs();

			//invoke function 
			bool ret = NotifyExpiredReadyTime(remote, rmiContext );
			// The profiling start time here covers almost nothing but the handler call, since
			// there is no decoding before it.
			if(!ret)
			{
				core.ShowNotImplementedRmiWarning(@"NotifyExpiredReadyTime");
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary ai=new AfterRmiSummary();
				ai.rmiID=Common.NotifyExpiredReadyTime;
				ai.rmiName="NotifyExpiredReadyTime";
				ai.hostID = remote;
				ai.hostTag=hostTag;
				ai.elapsedTime=PreciseCurrentTime.GetTimeMs()-__ppt0;
				AfterRmiInvocation(ai);
			}
		}


		/// <summary>
		/// Same parameterless shape as NotifyExpiredReadyTime; only the Common ID, the reported
		/// name and the handler called differ.
		/// </summary>
		private void ProcessReceivedMessage_NotifyExpiredStartAckTime(Message __msg, ReceivedMessage pa, object hostTag, HostID remote) {
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;

			//read parameters
			core.PostCheckReadMessage(__msg, "");
			if(enableNotifyCallFromStub)
			{
				string __msgText="";
				// Reports the call under its own Common ID with empty text.
				NotifyCallFromStub(Common.NotifyExpiredStartAckTime,"NotifyExpiredStartAckTime",__msgText);
			}
			if(enableStubProfiling)
			{
				BeforeRmiSummary bi=new BeforeRmiSummary();
				bi.rmiID = Common.NotifyExpiredStartAckTime;
				bi.rmiName = "NotifyExpiredStartAckTime";
				bi.hostID = remote;
				bi.hostTag = hostTag;
				BeforeRmiInvocation(bi);
			}
			long __ppt0=PreciseCurrentTime.GetTimeMs();

			//invoke function 
			bool ret = NotifyExpiredStartAckTime(remote, rmiContext );
			if(!ret)
			{
				core.ShowNotImplementedRmiWarning(@"NotifyExpiredStartAckTime");
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary ai=new AfterRmiSummary();
				ai.rmiID=Common.NotifyExpiredStartAckTime;
				ai.rmiName="NotifyExpiredStartAckTime";
				ai.hostID = remote;
				ai.hostTag=hostTag;
				ai.elapsedTime=PreciseCurrentTime.GetTimeMs()-__ppt0;
				AfterRmiInvocation(ai);
			}
		}


		/// <summary>
		/// Also parameterless: the payload names no player, so the handler can only go by remote
		/// and rmiContext to know who sent it.
		/// </summary>
		private void ProcessReceivedMessage_NotifyPlayerLeave(Message __msg, ReceivedMessage pa, object hostTag, HostID remote) {
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;

			//read parameters
			core.PostCheckReadMessage(__msg, "");
			if(enableNotifyCallFromStub)
			{
				string __msgText="";
				NotifyCallFromStub(Common.NotifyPlayerLeave,"NotifyPlayerLeave",__msgText);
			}
			if(enableStubProfiling)
			{
				BeforeRmiSummary bi=new BeforeRmiSummary();
				bi.rmiID = Common.NotifyPlayerLeave;
				bi.rmiName = "NotifyPlayerLeave";
				bi.hostID = remote;
				bi.hostTag = hostTag;
				BeforeRmiInvocation(bi);
			}
			long __ppt0=PreciseCurrentTime.GetTimeMs();

			//invoke function 
			bool ret = NotifyPlayerLeave(remote, rmiContext );
			// A false return logs the warning under the name NotifyPlayerLeave.
			if(!ret)
			{
				core.ShowNotImplementedRmiWarning(@"NotifyPlayerLeave");
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary ai=new AfterRmiSummary();
				ai.rmiID=Common.NotifyPlayerLeave;
				ai.rmiName="NotifyPlayerLeave";
				ai.hostID = remote;
				ai.hostTag=hostTag;
				ai.elapsedTime=PreciseCurrentTime.GetTimeMs()-__ppt0;
				AfterRmiInvocation(ai);
			}
		}


		/// <summary>
		/// Decodes NotifyExpiredRemainTime, whose single int is passed on as read; with remainTime
		/// 30 the reported text is "30,".
		/// </summary>
		private void ProcessReceivedMessage_NotifyExpiredRemainTime(Message __msg, ReceivedMessage pa, object hostTag, HostID remote) {
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;

			//read parameters
			int __remainTime; Marshaler.Read(__msg,out __remainTime);

			core.PostCheckReadMessage(__msg, "");
			if(enableNotifyCallFromStub)
			{
				string __msgText="";
				__msgText += __remainTime.ToString() + ",";
				NotifyCallFromStub(Common.NotifyExpiredRemainTime,"NotifyExpiredRemainTime",__msgText);
			}
			if(enableStubProfiling)
			{
				BeforeRmiSummary bi=new BeforeRmiSummary();
				bi.rmiID = Common.NotifyExpiredRemainTime;
				bi.rmiName = "NotifyExpiredRemainTime";
				bi.hostID = remote;
				bi.hostTag = hostTag;
				BeforeRmiInvocation(bi);
			}
			long __ppt0=PreciseCurrentTime.GetTimeMs();

			//invoke function 
			bool ret = NotifyExpiredRemainTime(remote, rmiContext , __remainTime );
			// The handler gets remainTime exactly as decoded; no range is enforced here.
			if(!ret)
			{
				core.ShowNotImplementedRmiWarning(@"NotifyExpiredRemainTime");
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary ai=new AfterRmiSummary();
				ai.rmiID=Common.NotifyExpiredRemainTime;
				ai.rmiName="NotifyExpiredRemainTime";
				ai.hostID = remote;
				ai.hostTag=hostTag;
				ai.elapsedTime=PreciseCurrentTime.GetTimeMs()-__ppt0;
				AfterRmiInvocation(ai);
			}
		}


		/// <summary>
		/// Decodes ReBattleAck: an int result code, a coupon flag, a previous stack value and a
		/// continue flag. The bools are read with the library Marshaler like the ints, so their
		/// place in the sequence matters just as much.
		/// </summary>
		private void ProcessReceivedMessage_ReBattleAck(Message __msg, ReceivedMessage pa, object hostTag, HostID remote) {
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;

			//read parameters
			int __ret; Marshaler.Read(__msg,out __ret);
			bool __useReBattleCoupon; Marshaler.Read(__msg,out __useReBattleCoupon);
			int __prevStack; Marshaler.Read(__msg,out __prevStack);
			bool __hostBattleContinue; Marshaler.Read(__msg,out __hostBattleContinue);

			core.PostCheckReadMessage(__msg, "");
			if(enableNotifyCallFromStub)
			{
				string __msgText="";
				__msgText += __ret.ToString() + ",";
				// bool.ToString() yields "True" or "False", so a report might read
				// "0,True,3,False,".
				__msgText += __useReBattleCoupon.ToString() + ",";
				__msgText += __prevStack.ToString() + ",";
				__msgText += __hostBattleContinue.ToString() + ",";
				NotifyCallFromStub(Common.ReBattleAck,"ReBattleAck",__msgText);
			}
			if(enableStubProfiling)
			{
				BeforeRmiSummary bi=new BeforeRmiSummary();
				bi.rmiID = Common.ReBattleAck;
				bi.rmiName = "ReBattleAck";
				bi.hostID = remote;
				bi.hostTag = hostTag;
				BeforeRmiInvocation(bi);
			}
			long __ppt0=PreciseCurrentTime.GetTimeMs();

			//invoke function 
			bool ret = ReBattleAck(remote, rmiContext , __ret , __useReBattleCoupon , __prevStack , __hostBattleContinue );
			// The handler receives the result code without this decoder checking it; acting on the
			// code is left to the handler.
			if(!ret)
			{
				core.ShowNotImplementedRmiWarning(@"ReBattleAck");
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary ai=new AfterRmiSummary();
				ai.rmiID=Common.ReBattleAck;
				ai.rmiName="ReBattleAck";
				ai.hostID = remote;
				ai.hostTag=hostTag;
				ai.elapsedTime=PreciseCurrentTime.GetTimeMs()-__ppt0;
				AfterRmiInvocation(ai);
			}
		}


		/// <summary>
		/// Another parameterless decoder; apart from its ID and name it is the same as
		/// NotifyExpiredReadyTime.
		/// </summary>
		private void ProcessReceivedMessage_NotifyExpiredReBattleWaittingTime(Message __msg, ReceivedMessage pa, object hostTag, HostID remote) {
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;

			//read parameters
			core.PostCheckReadMessage(__msg, "");
			if(enableNotifyCallFromStub)
			{
				string __msgText="";
				// The name string is passed exactly as spelled in the handler and Common constant
				// names.
				NotifyCallFromStub(Common.NotifyExpiredReBattleWaittingTime,"NotifyExpiredReBattleWaittingTime",__msgText);
			}
			if(enableStubProfiling)
			{
				BeforeRmiSummary bi=new BeforeRmiSummary();
				bi.rmiID = Common.NotifyExpiredReBattleWaittingTime;
				bi.rmiName = "NotifyExpiredReBattleWaittingTime";
				bi.hostID = remote;
				bi.hostTag = hostTag;
				BeforeRmiInvocation(bi);
			}
			long __ppt0=PreciseCurrentTime.GetTimeMs();

			//invoke function 
			bool ret = NotifyExpiredReBattleWaittingTime(remote, rmiContext );
			if(!ret)
			{
				core.ShowNotImplementedRmiWarning(@"NotifyExpiredReBattleWaittingTime");
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary ai=new AfterRmiSummary();
				ai.rmiID=Common.NotifyExpiredReBattleWaittingTime;
				ai.rmiName="NotifyExpiredReBattleWaittingTime";
				ai.hostID = remote;
				ai.hostTag=hostTag;
				ai.elapsedTime=PreciseCurrentTime.GetTimeMs()-__ppt0;
				AfterRmiInvocation(ai);
			}
		}


		/// <summary>
		/// Decodes UseItemAck: a result int, a use flag, item and slot indexes and requireBP,
		/// passed through without any range check on the indexes.
		/// </summary>
		private void ProcessReceivedMessage_UseItemAck(Message __msg, ReceivedMessage pa, object hostTag, HostID remote) {
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;

			//read parameters
			int __result; Marshaler.Read(__msg,out __result);
			bool __bUseItem; Marshaler.Read(__msg,out __bUseItem);
			int __itemIDX; Marshaler.Read(__msg,out __itemIDX);
			int __slotIDX; Marshaler.Read(__msg,out __slotIDX);
			// requireBP is the last field; the post-read check comes right after it.
			int __requireBP; Marshaler.Read(__msg,out __requireBP);

			core.PostCheckReadMessage(__msg, "");
			if(enableNotifyCallFromStub)
			{
				string __msgText="";
				// Five values give a report such as "0,True,12,2,50,", one comma per argument.
				__msgText += __result.ToString() + ",";
				__msgText += __bUseItem.ToString() + ",";
				__msgText += __itemIDX.ToString() + ",";
				__msgText += __slotIDX.ToString() + ",";
				__msgText += __requireBP.ToString() + ",";
				NotifyCallFromStub(Common.UseItemAck,"UseItemAck",__msgText);
			}
			if(enableStubProfiling)
			{
				BeforeRmiSummary bi=new BeforeRmiSummary();
				bi.rmiID = Common.UseItemAck;
				bi.rmiName = "UseItemAck";
				bi.hostID = remote;
				bi.hostTag = hostTag;
				BeforeRmiInvocation(bi);
			}
			long __ppt0=PreciseCurrentTime.GetTimeMs();

			//invoke function 
			bool ret = UseItemAck(remote, rmiContext , __result , __bUseItem , __itemIDX , __slotIDX , __requireBP );
			if(!ret)
			{
				core.ShowNotImplementedRmiWarning(@"UseItemAck");
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary ai=new AfterRmiSummary();
				ai.rmiID=Common.UseItemAck;
				ai.rmiName="UseItemAck";
				ai.hostID = remote;
				ai.hostTag=hostTag;
				ai.elapsedTime=PreciseCurrentTime.GetTimeMs()-__ppt0;
				AfterRmiInvocation(ai);
			}
		}


		/// <summary>
		/// Decodes one ball position update: an int ball index, a short rotation and a
		/// CBowlingVector position read by the project marshaler.
		/// </summary>
		private void ProcessReceivedMessage_NotifyBallPath(Message __msg, ReceivedMessage pa, object hostTag, HostID remote) {
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;

			//read parameters
			int __ballIDX; Marshaler.Read(__msg,out __ballIDX);
			// rotation is read as a 16-bit short, so values here lie between -32768 and 32767.
			short __rotation; Marshaler.Read(__msg,out __rotation);
			// The out variable's type selects which CMyMarshaler.Read overload runs, so this
			// position is decoded by the CBowlingVector reader.
			BKNetworkFrameworkCS.CBowlingVector __ballPos; BKNetworkFrameworkCS.CMyMarshaler.Read(__msg,out __ballPos);

			core.PostCheckReadMessage(__msg, "");
			if(enableNotifyCallFromStub)
			{
				string __msgText="";
				__msgText += __ballIDX.ToString() + ",";
				__msgText += __rotation.ToString() + ",";
				__msgText += __ballPos.ToString() + ",";
				NotifyCallFromStub(Common.NotifyBallPath,"NotifyBallPath",__msgText);
			}
			if(enableStubProfiling)
			{
				BeforeRmiSummary bi=new BeforeRmiSummary();
				bi.rmiID = Common.NotifyBallPath;
				bi.rmiName = "NotifyBallPath";
				bi.hostID = remote;
				bi.hostTag = hostTag;
				BeforeRmiInvocation(bi);
			}
			long __ppt0=PreciseCurrentTime.GetTimeMs();

			//invoke function 
			bool ret = NotifyBallPath(remote, rmiContext , __ballIDX , __rotation , __ballPos );
			if(!ret)
			{
				core.ShowNotImplementedRmiWarning(@"NotifyBallPath");
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary ai=new AfterRmiSummary();
				ai.rmiID=Common.NotifyBallPath;
				ai.rmiName="NotifyBallPath";
				ai.hostID = remote;
				ai.hostTag=hostTag;
				ai.elapsedTime=PreciseCurrentTime.GetTimeMs()-__ppt0;
				AfterRmiInvocation(ai);
			}
		}


		/// <summary>
		/// Like NotifyBallPath but with one pin index and a list of CBowlingVector positions; the
		/// list length comes from the payload and is not checked here.
		/// </summary>
		private void ProcessReceivedMessage_NotifyPinPath(Message __msg, ReceivedMessage pa, object hostTag, HostID remote) {
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;

			//read parameters
			int __pinIDX; Marshaler.Read(__msg,out __pinIDX);
			short __rotation; Marshaler.Read(__msg,out __rotation);
			// The position list is read by CMyMarshaler; an empty list is passed to the handler as
			// it is.
			List<BKNetworkFrameworkCS.CBowlingVector> __pinsPos; BKNetworkFrameworkCS.CMyMarshaler.Read(__msg,out __pinsPos);

			core.PostCheckReadMessage(__msg, "");
			if(enableNotifyCallFromStub)
			{
				string __msgText="";
				__msgText += __pinIDX.ToString() + ",";
				__msgText += __rotation.ToString() + ",";
				// For the position list the text holds whatever the list's ToString() returns, not
				// the individual vectors.
				__msgText += __pinsPos.ToString() + ",";
				NotifyCallFromStub(Common.NotifyPinPath,"NotifyPinPath",__msgText);
			}
			if(enableStubProfiling)
			{
				BeforeRmiSummary bi=new BeforeRmiSummary();
				bi.rmiID = Common.NotifyPinPath;
				bi.rmiName = "NotifyPinPath";
				bi.hostID = remote;
				bi.hostTag = hostTag;
				BeforeRmiInvocation(bi);
			}
			long __ppt0=PreciseCurrentTime.GetTimeMs();

			//invoke function 
			bool ret = NotifyPinPath(remote, rmiContext , __pinIDX , __rotation , __pinsPos );
			if(!ret)
			{
				core.ShowNotImplementedRmiWarning(@"NotifyPinPath");
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary ai=new AfterRmiSummary();
				ai.rmiID=Common.NotifyPinPath;
				ai.rmiName="NotifyPinPath";
				ai.hostID = remote;
				ai.hostTag=hostTag;
				ai.elapsedTime=PreciseCurrentTime.GetTimeMs()-__ppt0;
				AfterRmiInvocation(ai);
			}
		}


		/// <summary>
		/// Decodes a play result: an int play count, three byte counters (strikeCount, spareFrame,
		/// score), a List&lt;bool&gt; pinDownList and a final realLastFrame flag.
		/// </summary>
		private void ProcessReceivedMessage_NotifyPlayResult(Message __msg, ReceivedMessage pa, object hostTag, HostID remote) {
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;

			//read parameters
			int __playCount; Marshaler.Read(__msg,out __playCount);
			byte __strikeCount; Marshaler.Read(__msg,out __strikeCount);
			byte __spareFrame; Marshaler.Read(__msg,out __spareFrame);
			// score is a byte, so values read here are limited to 0 through 255.
			byte __score; Marshaler.Read(__msg,out __score);
			// pinDownList is read by the project marshaler; its length is whatever the payload
			// holds and is not compared with any pin count here.
			List<bool> __pinDownList; BKNetworkFrameworkCS.CMyMarshaler.Read(__msg,out __pinDownList);
			// realLastFrame is the last field and is read after the list, so the list reader must
			// consume exactly its own bytes for this flag to be read correctly.
			bool __realLastFrame; Marshaler.Read(__msg,out __realLastFrame);

			core.PostCheckReadMessage(__msg, "");
			if(enableNotifyCallFromStub)
			{
				string __msgText="";
				__msgText += __playCount.ToString() + ",";
				__msgText += __strikeCount.ToString() + ",";
				__msgText += __spareFrame.ToString() + ",";
				__msgText += __score.ToString() + ",";
				__msgText += __pinDownList.ToString() + ",";
				__msgText += __realLastFrame.ToString() + ",";
				NotifyCallFromStub(Common.NotifyPlayResult,"NotifyPlayResult",__msgText);
			}
			if(enableStubProfiling)
			{
				BeforeRmiSummary bi=new BeforeRmiSummary();
				bi.rmiID = Common.NotifyPlayResult;
				bi.rmiName = "NotifyPlayResult";
				bi.hostID = remote;
				bi.hostTag = hostTag;
				BeforeRmiInvocation(bi);
			}
			long __ppt0=PreciseCurrentTime.GetTimeMs();

			//invoke function 
			bool ret = NotifyPlayResult(remote, rmiContext , __playCount , __strikeCount , __spareFrame , __score , __pinDownList , __realLastFrame );
			if(!ret)
			{
				core.ShowNotImplementedRmiWarning(@"NotifyPlayResult");
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary ai=new AfterRmiSummary();
				ai.rmiID=Common.NotifyPlayResult;
				ai.rmiName="NotifyPlayResult";
				ai.hostID = remote;
				ai.hostTag=hostTag;
				ai.elapsedTime=PreciseCurrentTime.GetTimeMs()-__ppt0;
				AfterRmiInvocation(ai);
			}
		}


		/// <summary>
		/// Decodes a single int, the next player's index; with index 1 the reported text is "1,".
		/// </summary>
		private void ProcessReceivedMessage_NotifyNextPlayer(Message __msg, ReceivedMessage pa, object hostTag, HostID remote) {
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;

			//read parameters
			int __nextPlayerIdx; Marshaler.Read(__msg,out __nextPlayerIdx);

			core.PostCheckReadMessage(__msg, "");
			if(enableNotifyCallFromStub)
			{
				string __msgText="";
				__msgText += __nextPlayerIdx.ToString() + ",";
				NotifyCallFromStub(Common.NotifyNextPlayer,"NotifyNextPlayer",__msgText);
			}
			if(enableStubProfiling)
			{
				BeforeRmiSummary bi=new BeforeRmiSummary();
				bi.rmiID = Common.NotifyNextPlayer;
				bi.rmiName = "NotifyNextPlayer";
				bi.hostID = remote;
				bi.hostTag = hostTag;
				BeforeRmiInvocation(bi);
			}
			long __ppt0=PreciseCurrentTime.GetTimeMs();

			//invoke function 
			bool ret = NotifyNextPlayer(remote, rmiContext , __nextPlayerIdx );
			if(!ret)
			{
				core.ShowNotImplementedRmiWarning(@"NotifyNextPlayer");
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary ai=new AfterRmiSummary();
				ai.rmiID=Common.NotifyNextPlayer;
				ai.rmiName="NotifyNextPlayer";
				ai.hostID = remote;
				ai.hostTag=hostTag;
				ai.elapsedTime=PreciseCurrentTime.GetTimeMs()-__ppt0;
				AfterRmiInvocation(ai);
			}
		}


		/// <summary>
		/// Decodes the end-of-game payload: byte ranking, int level, long experience, byte
		/// remaining heart count, then three statistics records read by the project marshaler in
		/// weekly-challenge, friend-battle, normal-battle order.
		/// </summary>
		private void ProcessReceivedMessage_NotifyGameResult(Message __msg, ReceivedMessage pa, object hostTag, HostID remote) {
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;

			//read parameters
			byte __ownerRanking; Marshaler.Read(__msg,out __ownerRanking);
			int __ownerLevel; Marshaler.Read(__msg,out __ownerLevel);
			// ownerExp is a 64-bit long, while ownerLevel is a 32-bit int read just before it; the
			// two must stay in this order and width to line up with the sender.
			long __ownerExp; Marshaler.Read(__msg,out __ownerExp);
			byte __remainHeartCount; Marshaler.Read(__msg,out __remainHeartCount);
			// Each statistics record has its own type, so each read uses its own CMyMarshaler.Read
			// overload; their order must still match the sender's.
			BKNetworkFrameworkCS.CPCWeeklyChallengeStatistics_CS __playerStatisticsWeeklyChallenge; BKNetworkFrameworkCS.CMyMarshaler.Read(__msg,out __playerStatisticsWeeklyChallenge);
			BKNetworkFrameworkCS.CPCFriendBattleStatistics_CS __playerStatisticsFriendBattle; BKNetworkFrameworkCS.CMyMarshaler.Read(__msg,out __playerStatisticsFriendBattle);
			BKNetworkFrameworkCS.CPCNormalBattleStatistics_CS __playerStatisticsNormalBattle; BKNetworkFrameworkCS.CMyMarshaler.Read(__msg,out __playerStatisticsNormalBattle);

			core.PostCheckReadMessage(__msg, "");
			if(enableNotifyCallFromStub)
			{
				string __msgText="";
				__msgText += __ownerRanking.ToString() + ",";
				__msgText += __ownerLevel.ToString() + ",";
				__msgText += __ownerExp.ToString() + ",";
				__msgText += __remainHeartCount.ToString() + ",";
				// The statistics records appear in the text through their own ToString() results,
				// in the same order they were read.
				__msgText += __playerStatisticsWeeklyChallenge.ToString() + ",";
				__msgText += __playerStatisticsFriendBattle.ToString() + ",";
				__msgText += __playerStatisticsNormalBattle.ToString() + ",";
				NotifyCallFromStub(Common.NotifyGameResult,"NotifyGameResult",__msgText);
			}
			if(enableStubProfiling)
			{
				BeforeRmiSummary bi=new BeforeRmiSummary();
				bi.rmiID = Common.NotifyGameResult;
				bi.rmiName = "NotifyGameResult";
				bi.hostID = remote;
				bi.hostTag = hostTag;
				BeforeRmiInvocation(bi);
			}
			long __ppt0=PreciseCurrentTime.GetTimeMs();

			//invoke function 
			bool ret = NotifyGameResult(remote, rmiContext , __ownerRanking , __ownerLevel , __ownerExp , __remainHeartCount , __playerStatisticsWeeklyChallenge , __playerStatisticsFriendBattle , __playerStatisticsNormalBattle );
			// As elsewhere, a false return only logs through core; the game-result values are not
			// stored by the stub.
			if(!ret)
			{
				core.ShowNotImplementedRmiWarning(@"NotifyGameResult");
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary ai=new AfterRmiSummary();
				ai.rmiID=Common.NotifyGameResult;
				ai.rmiName="NotifyGameResult";
				ai.hostID = remote;
				ai.hostTag=hostTag;
				// The elapsed time covers only the NotifyGameResult handler and the possible
				// warning, as in the other decoders.
				ai.elapsedTime=PreciseCurrentTime.GetTimeMs()-__ppt0;
				AfterRmiInvocation(ai);
			}
		}

	}
}
