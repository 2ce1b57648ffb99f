/*
 * Decodes fourteen incoming RMI messages, ids 4090 through 4103, and passes each one's values to a
 * handler method of the same name on the partial Stub class. Every ProcessReceivedMessage_ method
 * runs the same sequence. It builds an RmiContext from the received packet, reads the arguments
 * from the message in a fixed order, and lets core check the finished read. It then optionally
 * reports the call as a comma-joined string, optionally wraps the handler call in before and after
 * profiling summaries, and warns through core when the handler returns false. The
 * enableNotifyCallFromStub and enableStubProfiling flags and core are shared by all the methods
 * and consulted on every call. The reads are positional, so their order in each method must mirror
 * the order in which the sender wrote the fields.
 */
using Nettention.Proud;
using System;
using BKNetworkFrameworkCS;
using System.Collections.Generic;

namespace BowlingKingGS2C
{
	//This is stub code of RMI callee.
	public partial class Stub : RmiStub
	{
		/// <summary>
		/// Handles RMI 4090 by reading an Int32 key with the Proud Marshaler, then a DateTime with
		/// CMyMarshaler, and passing both to NotifyChangeExpireTimeAck. The reader is chosen by
		/// type throughout these methods: Int32, Int16, Byte and Boolean fields go through
		/// Marshaler, while DateTime, collections and the framework's own types go through
		/// CMyMarshaler.
		/// </summary>
		private void ProcessReceivedMessage_NotifyChangeExpireTimeAck(Message __msg, Nettention.Proud.ReceivedMessage pa, Object hostTag, HostID remote)
		{
			// The context carries the packet's transport details to the handler: sender id, relay
			// flag, host tag, and encryption and compression modes. A new object is made for each
			// message, so a handler never sees values left over from an earlier call.
			global::Nettention.Proud.RmiContext rmiContext = new global::Nettention.Proud.RmiContext();
			// sentFrom comes from the packet's own RemoteHostID, while the profiling summaries use
			// the remote parameter; the two are separate inputs and are not compared here.
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			System.Int32 __key;
			// The key must be read before the expire time, because each read continues from where
			// the previous one stopped; swapping them would decode the wrong bytes into both
			// values.
			global::Nettention.Proud.Marshaler.Read(__msg, out __key);
			System.DateTime __expireTime;
			global::BKNetworkFrameworkCS.CMyMarshaler.Read(__msg,out __expireTime);
			// This runs after the last field is read and before the trace, profiling and handler
			// steps, so it sees the message with every argument consumed. The name passed
			// identifies this RMI to core.
			core.PostCheckReadMessage(__msg, "NotifyChangeExpireTimeAck");
			// The trace string is built only when the flag is on, so the concatenation costs
			// nothing otherwise. Each value gets a trailing comma, so for key 7 the string starts
			// with "7," and also ends with a comma after the time.
			if(enableNotifyCallFromStub)
			{
				string str15432 = string.Empty;
				str15432 += __key + ",";
				// DateTime is converted with its default ToString, which follows the current
				// culture, so the same time can be traced differently on different machines.
				str15432 += __expireTime + ",";
				NotifyCallFromStub((global::Nettention.Proud.RmiID)4090,"NotifyChangeExpireTimeAck",str15432);
			}

			// The before-summary goes out only when profiling is on. It names the RMI by numeric
			// id and string, plus the remote host and tag, and the after-summary repeats the same
			// four values.
			if(enableStubProfiling)
			{
				global::Nettention.Proud.BeforeRmiSummary __summary = new global::Nettention.Proud.BeforeRmiSummary();
				// The literal 4090 appears three times in this method, in the trace and both
				// summaries, and all three must stay equal to keep the reports consistent.
				__summary.rmiID = (global::Nettention.Proud.RmiID)4090;
				__summary.rmiName = "NotifyChangeExpireTimeAck";
				__summary.hostID = remote;
				__summary.hostTag = hostTag;
				BeforeRmiInvocation(__summary);
			}

			// The start time is taken whether or not profiling is on, though only the
			// after-summary uses it. For a start of 1000 and a reading of 1012 after the handler,
			// elapsedTime becomes 12.
			long __fpsNotifyChangeExpireTimeAck = global::Nettention.Proud.PreciseCurrentTime.GetTimeMs();
			 // A false return is treated as an unimplemented handler and produces a warning
			 // through core. Processing then continues to the after-summary, and nothing is sent
			 // back to the remote host from here.
			 bool __ret = NotifyChangeExpireTimeAck(remote,rmiContext , __key , __expireTime);
			if(__ret == false)
			{
				core.ShowNotImplementedRmiWarning("NotifyChangeExpireTimeAck");
			}

			// The after-summary is sent even when the handler returned false, so profiling also
			// covers unimplemented calls. If the handler throws, neither the warning nor this
			// summary runs, because there is no try block.
			if(enableStubProfiling)
			{
				global::Nettention.Proud.AfterRmiSummary __summary = new global::Nettention.Proud.AfterRmiSummary();
				__summary.rmiID = (global::Nettention.Proud.RmiID)4090;
				__summary.rmiName = "NotifyChangeExpireTimeAck";
				__summary.hostID = remote;
				__summary.hostTag = hostTag;
				// The measured span leaves out decoding, the trace string and BeforeRmiInvocation,
				// since the start was read after them. It does include the handler and the
				// false-return warning.
				__summary.elapsedTime = global::Nettention.Proud.PreciseCurrentTime.GetTimeMs() - __fpsNotifyChangeExpireTimeAck;
				AfterRmiInvocation(__summary);
			}

		}
		/// <summary>
		/// Handles RMI 4091: a list of CNetWeeklyChallengeFriendState records, read in a single
		/// CMyMarshaler call, is passed to NotifyWeeklyChallengeFriendState.
		/// </summary>
		private void ProcessReceivedMessage_NotifyWeeklyChallengeFriendState(Message __msg, Nettention.Proud.ReceivedMessage pa, Object hostTag, HostID remote)
		{
			global::Nettention.Proud.RmiContext rmiContext = new global::Nettention.Proud.RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			System.Collections.Generic.List<global::BKNetworkFrameworkCS.CNetWeeklyChallengeFriendState> __friendsWeeklyState;
			// The whole list comes from one read, and this method makes no null or count check
			// before handing it to the handler.
			global::BKNetworkFrameworkCS.CMyMarshaler.Read(__msg,out __friendsWeeklyState);
			core.PostCheckReadMessage(__msg, "NotifyWeeklyChallengeFriendState");
			if(enableNotifyCallFromStub)
			{
				string str15433 = string.Empty;
				// Concatenating a List uses its default ToString, which gives the type name rather
				// than the elements. The trace therefore shows which list type arrived but not its
				// contents.
				str15433 += __friendsWeeklyState + ",";
				NotifyCallFromStub((global::Nettention.Proud.RmiID)4091,"NotifyWeeklyChallengeFriendState",str15433);
			}

			if(enableStubProfiling)
			{
				global::Nettention.Proud.BeforeRmiSummary __summary = new global::Nettention.Proud.BeforeRmiSummary();
				__summary.rmiID = (global::Nettention.Proud.RmiID)4091;
				__summary.rmiName = "NotifyWeeklyChallengeFriendState";
				__summary.hostID = remote;
				__summary.hostTag = hostTag;
				BeforeRmiInvocation(__summary);
			}

			// As in every method here, the timer starts after the before-summary, so that
			// summary's own cost is not counted.
			long __fpsNotifyWeeklyChallengeFriendState = global::Nettention.Proud.PreciseCurrentTime.GetTimeMs();
			 bool __ret = NotifyWeeklyChallengeFriendState(remote,rmiContext , __friendsWeeklyState);
			if(__ret == false)
			{
				core.ShowNotImplementedRmiWarning("NotifyWeeklyChallengeFriendState");
			}

			if(enableStubProfiling)
			{
				global::Nettention.Proud.AfterRmiSummary __summary = new global::Nettention.Proud.AfterRmiSummary();
				__summary.rmiID = (global::Nettention.Proud.RmiID)4091;
				__summary.rmiName = "NotifyWeeklyChallengeFriendState";
				__summary.hostID = remote;
				__summary.hostTag = hostTag;
				__summary.elapsedTime = global::Nettention.Proud.PreciseCurrentTime.GetTimeMs() - __fpsNotifyWeeklyChallengeFriendState;
				AfterRmiInvocation(__summary);
			}

		}
		/// <summary>
		/// Handles RMI 4092: reads one list of CCashShopEventInfo records and passes it to
		/// CashShopEventInfoAck.
		/// </summary>
		private void ProcessReceivedMessage_CashShopEventInfoAck(Message __msg, Nettention.Proud.ReceivedMessage pa, Object hostTag, HostID remote)
		{
			global::Nettention.Proud.RmiContext rmiContext = new global::Nettention.Proud.RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			System.Collections.Generic.List<global::BKNetworkFrameworkCS.CCashShopEventInfo> __cashShopEventInfo;
			global::BKNetworkFrameworkCS.CMyMarshaler.Read(__msg,out __cashShopEventInfo);
			core.PostCheckReadMessage(__msg, "CashShopEventInfoAck");
			if(enableNotifyCallFromStub)
			{
				string str15434 = string.Empty;
				// As with the other collections, the trace records the list's type name, not its
				// entries or count.
				str15434 += __cashShopEventInfo + ",";
				NotifyCallFromStub((global::Nettention.Proud.RmiID)4092,"CashShopEventInfoAck",str15434);
			}

			if(enableStubProfiling)
			{
				global::Nettention.Proud.BeforeRmiSummary __summary = new global::Nettention.Proud.BeforeRmiSummary();
				__summary.rmiID = (global::Nettention.Proud.RmiID)4092;
				__summary.rmiName = "CashShopEventInfoAck";
				__summary.hostID = remote;
				__summary.hostTag = hostTag;
				BeforeRmiInvocation(__summary);
			}

			long __fpsCashShopEventInfoAck = global::Nettention.Proud.PreciseCurrentTime.GetTimeMs();
			 bool __ret = CashShopEventInfoAck(remote,rmiContext , __cashShopEventInfo);
			if(__ret == false)
			{
				core.ShowNotImplementedRmiWarning("CashShopEventInfoAck");
			}

			if(enableStubProfiling)
			{
				global::Nettention.Proud.AfterRmiSummary __summary = new global::Nettention.Proud.AfterRmiSummary();
				__summary.rmiID = (global::Nettention.Proud.RmiID)4092;
				__summary.rmiName = "CashShopEventInfoAck";
				__summary.hostID = remote;
				__summary.hostTag = hostTag;
				__summary.elapsedTime = global::Nettention.Proud.PreciseCurrentTime.GetTimeMs() - __fpsCashShopEventInfoAck;
				AfterRmiInvocation(__summary);
			}

		}
		/// <summary>
		/// Handles RMI 4093 with five fields, read in this order: success flag, reward type, item
		/// id, value0 and value1. The RewardType field is read by CMyMarshaler between two Proud
		/// Marshaler reads, so both readers work in turn on the same message position.
		/// </summary>
		private void ProcessReceivedMessage_NotifyFacebookInviteFriendResult(Message __msg, Nettention.Proud.ReceivedMessage pa, Object hostTag, HostID remote)
		{
			global::Nettention.Proud.RmiContext rmiContext = new global::Nettention.Proud.RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			System.Boolean __success;
			global::Nettention.Proud.Marshaler.Read(__msg, out __success);
			global::BKNetworkFrameworkCS.RewardType __rewardType;
			global::BKNetworkFrameworkCS.CMyMarshaler.Read(__msg,out __rewardType);
			System.Int32 __itemID;
			global::Nettention.Proud.Marshaler.Read(__msg, out __itemID);
			System.Int32 __value0;
			// value0 and value1 have the same type and are read back to back. Swapping their order
			// here or in the sender would still decode without error but would silently exchange
			// the two numbers.
			global::Nettention.Proud.Marshaler.Read(__msg, out __value0);
			System.Int32 __value1;
			global::Nettention.Proud.Marshaler.Read(__msg, out __value1);
			core.PostCheckReadMessage(__msg, "NotifyFacebookInviteFriendResult");
			if(enableNotifyCallFromStub)
			{
				string str15435 = string.Empty;
				// A bool is appended as "True" or "False". A success with item 5 and values 1 and
				// 2 therefore traces as "True,<rewardType>,5,1,2,".
				str15435 += __success + ",";
				str15435 += __rewardType + ",";
				str15435 += __itemID + ",";
				str15435 += __value0 + ",";
				str15435 += __value1 + ",";
				NotifyCallFromStub((global::Nettention.Proud.RmiID)4093,"NotifyFacebookInviteFriendResult",str15435);
			}

			if(enableStubProfiling)
			{
				global::Nettention.Proud.BeforeRmiSummary __summary = new global::Nettention.Proud.BeforeRmiSummary();
				__summary.rmiID = (global::Nettention.Proud.RmiID)4093;
				__summary.rmiName = "NotifyFacebookInviteFriendResult";
				__summary.hostID = remote;
				__summary.hostTag = hostTag;
				BeforeRmiInvocation(__summary);
			}

			long __fpsNotifyFacebookInviteFriendResult = global::Nettention.Proud.PreciseCurrentTime.GetTimeMs();
			 bool __ret = NotifyFacebookInviteFriendResult(remote,rmiContext , __success , __rewardType , __itemID , __value0 , __value1);
			if(__ret == false)
			{
				core.ShowNotImplementedRmiWarning("NotifyFacebookInviteFriendResult");
			}

			if(enableStubProfiling)
			{
				global::Nettention.Proud.AfterRmiSummary __summary = new global::Nettention.Proud.AfterRmiSummary();
				__summary.rmiID = (global::Nettention.Proud.RmiID)4093;
				__summary.rmiName = "NotifyFacebookInviteFriendResult";
				__summary.hostID = remote;
				__summary.hostTag = hostTag;
				__summary.elapsedTime = global::Nettention.Proud.PreciseCurrentTime.GetTimeMs() - __fpsNotifyFacebookInviteFriendResult;
				AfterRmiInvocation(__summary);
			}

		}
		/// <summary>
		/// Handles RMI 4094: reads one CJackpotKingTopRankInfo object and passes it to
		/// RequestJackpotKingTopRankingAck.
		/// </summary>
		private void ProcessReceivedMessage_RequestJackpotKingTopRankingAck(Message __msg, Nettention.Proud.ReceivedMessage pa, Object hostTag, HostID remote)
		{
			global::Nettention.Proud.RmiContext rmiContext = new global::Nettention.Proud.RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			global::BKNetworkFrameworkCS.CJackpotKingTopRankInfo __rankInfo;
			global::BKNetworkFrameworkCS.CMyMarshaler.Read(__msg,out __rankInfo);
			core.PostCheckReadMessage(__msg, "RequestJackpotKingTopRankingAck");
			if(enableNotifyCallFromStub)
			{
				string str15436 = string.Empty;
				// The object is appended through its ToString. If the read yields null,
				// concatenation adds nothing, and only the comma is written.
				str15436 += __rankInfo + ",";
				NotifyCallFromStub((global::Nettention.Proud.RmiID)4094,"RequestJackpotKingTopRankingAck",str15436);
			}

			if(enableStubProfiling)
			{
				global::Nettention.Proud.BeforeRmiSummary __summary = new global::Nettention.Proud.BeforeRmiSummary();
				__summary.rmiID = (global::Nettention.Proud.RmiID)4094;
				__summary.rmiName = "RequestJackpotKingTopRankingAck";
				__summary.hostID = remote;
				__summary.hostTag = hostTag;
				BeforeRmiInvocation(__summary);
			}

			long __fpsRequestJackpotKingTopRankingAck = global::Nettention.Proud.PreciseCurrentTime.GetTimeMs();
			 bool __ret = RequestJackpotKingTopRankingAck(remote,rmiContext , __rankInfo);
			if(__ret == false)
			{
				core.ShowNotImplementedRmiWarning("RequestJackpotKingTopRankingAck");
			}

			if(enableStubProfiling)
			{
				global::Nettention.Proud.AfterRmiSummary __summary = new global::Nettention.Proud.AfterRmiSummary();
				__summary.rmiID = (global::Nettention.Proud.RmiID)4094;
				__summary.rmiName = "RequestJackpotKingTopRankingAck";
				__summary.hostID = remote;
				__summary.hostTag = hostTag;
				__summary.elapsedTime = global::Nettention.Proud.PreciseCurrentTime.GetTimeMs() - __fpsRequestJackpotKingTopRankingAck;
				AfterRmiInvocation(__summary);
			}

		}
		/// <summary>
		/// Handles RMI 4095 with six fields: start and end times, the rank info, the season
		/// history, and then year and week as Int16. CMyMarshaler reads the two DateTimes and the
		/// two objects before the Proud Marshaler reads the two short integers.
		/// </summary>
		private void ProcessReceivedMessage_RequestJackpotKingSeasonInfoAck(Message __msg, Nettention.Proud.ReceivedMessage pa, Object hostTag, HostID remote)
		{
			global::Nettention.Proud.RmiContext rmiContext = new global::Nettention.Proud.RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			System.DateTime __startTime;
			global::BKNetworkFrameworkCS.CMyMarshaler.Read(__msg,out __startTime);
			System.DateTime __endTime;
			global::BKNetworkFrameworkCS.CMyMarshaler.Read(__msg,out __endTime);
			global::BKNetworkFrameworkCS.CJackpotKingTopRankInfo __rankInfo;
			global::BKNetworkFrameworkCS.CMyMarshaler.Read(__msg,out __rankInfo);
			global::BKNetworkFrameworkCS.CJackpotKingSeasonHistory __history;
			global::BKNetworkFrameworkCS.CMyMarshaler.Read(__msg,out __history);
			System.Int16 __year;
			global::Nettention.Proud.Marshaler.Read(__msg, out __year);
			System.Int16 __week;
			// Year and week are passed on unchanged with no range check, so any Int16, including
			// zero or a negative number, reaches the handler as read.
			global::Nettention.Proud.Marshaler.Read(__msg, out __week);
			core.PostCheckReadMessage(__msg, "RequestJackpotKingSeasonInfoAck");
			if(enableNotifyCallFromStub)
			{
				string str15437 = string.Empty;
				str15437 += __startTime + ",";
				str15437 += __endTime + ",";
				str15437 += __rankInfo + ",";
				str15437 += __history + ",";
				// Int16 values are written as plain decimals, so year and week appear as numbers
				// at the end of the trace, each followed by a comma.
				str15437 += __year + ",";
				str15437 += __week + ",";
				NotifyCallFromStub((global::Nettention.Proud.RmiID)4095,"RequestJackpotKingSeasonInfoAck",str15437);
			}

			if(enableStubProfiling)
			{
				global::Nettention.Proud.BeforeRmiSummary __summary = new global::Nettention.Proud.BeforeRmiSummary();
				__summary.rmiID = (global::Nettention.Proud.RmiID)4095;
				__summary.rmiName = "RequestJackpotKingSeasonInfoAck";
				__summary.hostID = remote;
				__summary.hostTag = hostTag;
				BeforeRmiInvocation(__summary);
			}

			long __fpsRequestJackpotKingSeasonInfoAck = global::Nettention.Proud.PreciseCurrentTime.GetTimeMs();
			 bool __ret = RequestJackpotKingSeasonInfoAck(remote,rmiContext , __startTime , __endTime , __rankInfo , __history , __year , __week);
			if(__ret == false)
			{
				core.ShowNotImplementedRmiWarning("RequestJackpotKingSeasonInfoAck");
			}

			if(enableStubProfiling)
			{
				global::Nettention.Proud.AfterRmiSummary __summary = new global::Nettention.Proud.AfterRmiSummary();
				__summary.rmiID = (global::Nettention.Proud.RmiID)4095;
				__summary.rmiName = "RequestJackpotKingSeasonInfoAck";
				__summary.hostID = remote;
				__summary.hostTag = hostTag;
				__summary.elapsedTime = global::Nettention.Proud.PreciseCurrentTime.GetTimeMs() - __fpsRequestJackpotKingSeasonInfoAck;
				AfterRmiInvocation(__summary);
			}

		}
		/// <summary>
		/// Handles RMI 4096: reads chapter and game time as Int32, the __itemSeq byte-to-int
		/// dictionary, and __stateChangeTimeInUTC, then passes all four to JoinJackpotKingGameAck.
		/// </summary>
		private void ProcessReceivedMessage_JoinJackpotKingGameAck(Message __msg, Nettention.Proud.ReceivedMessage pa, Object hostTag, HostID remote)
		{
			global::Nettention.Proud.RmiContext rmiContext = new global::Nettention.Proud.RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			System.Int32 __chapter;
			global::Nettention.Proud.Marshaler.Read(__msg, out __chapter);
			System.Int32 __gameTime;
			global::Nettention.Proud.Marshaler.Read(__msg, out __gameTime);
			System.Collections.Generic.Dictionary<byte,int> __itemSeq;
			global::BKNetworkFrameworkCS.CMyMarshaler.Read(__msg,out __itemSeq);
			System.DateTime __stateChangeTimeInUTC;
			// The name says UTC, but this method neither checks nor converts the DateTime Kind;
			// the handler gets the value exactly as CMyMarshaler produced it.
			global::BKNetworkFrameworkCS.CMyMarshaler.Read(__msg,out __stateChangeTimeInUTC);
			core.PostCheckReadMessage(__msg, "JoinJackpotKingGameAck");
			if(enableNotifyCallFromStub)
			{
				string str15438 = string.Empty;
				str15438 += __chapter + ",";
				str15438 += __gameTime + ",";
				// A Dictionary also prints its type name rather than its pairs, so the trace does
				// not show the __itemSeq entries.
				str15438 += __itemSeq + ",";
				str15438 += __stateChangeTimeInUTC + ",";
				NotifyCallFromStub((global::Nettention.Proud.RmiID)4096,"JoinJackpotKingGameAck",str15438);
			}

			if(enableStubProfiling)
			{
				global::Nettention.Proud.BeforeRmiSummary __summary = new global::Nettention.Proud.BeforeRmiSummary();
				__summary.rmiID = (global::Nettention.Proud.RmiID)4096;
				__summary.rmiName = "JoinJackpotKingGameAck";
				__summary.hostID = remote;
				__summary.hostTag = hostTag;
				BeforeRmiInvocation(__summary);
			}

			long __fpsJoinJackpotKingGameAck = global::Nettention.Proud.PreciseCurrentTime.GetTimeMs();
			 bool __ret = JoinJackpotKingGameAck(remote,rmiContext , __chapter , __gameTime , __itemSeq , __stateChangeTimeInUTC);
			if(__ret == false)
			{
				core.ShowNotImplementedRmiWarning("JoinJackpotKingGameAck");
			}

			if(enableStubProfiling)
			{
				global::Nettention.Proud.AfterRmiSummary __summary = new global::Nettention.Proud.AfterRmiSummary();
				__summary.rmiID = (global::Nettention.Proud.RmiID)4096;
				__summary.rmiName = "JoinJackpotKingGameAck";
				__summary.hostID = remote;
				__summary.hostTag = hostTag;
				__summary.elapsedTime = global::Nettention.Proud.PreciseCurrentTime.GetTimeMs() - __fpsJoinJackpotKingGameAck;
				AfterRmiInvocation(__summary);
			}

		}
		/// <summary>
		/// Handles RMI 4097: reads chapter as Int32, then item index and phase index as single
		/// bytes, and passes them to NotifyNextPlayJackpotKingGame.
		/// </summary>
		private void ProcessReceivedMessage_NotifyNextPlayJackpotKingGame(Message __msg, Nettention.Proud.ReceivedMessage pa, Object hostTag, HostID remote)
		{
			global::Nettention.Proud.RmiContext rmiContext = new global::Nettention.Proud.RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			System.Int32 __chapter;
			global::Nettention.Proud.Marshaler.Read(__msg, out __chapter);
			System.Byte __itemIndex;
			// Because they are bytes, both indexes fall in the range 0 to 255 and can never be
			// negative. The handler gets whatever value the message held, with no further bound
			// applied.
			global::Nettention.Proud.Marshaler.Read(__msg, out __itemIndex);
			System.Byte __phaseIndex;
			global::Nettention.Proud.Marshaler.Read(__msg, out __phaseIndex);
			core.PostCheckReadMessage(__msg, "NotifyNextPlayJackpotKingGame");
			if(enableNotifyCallFromStub)
			{
				string str15439 = string.Empty;
				str15439 += __chapter + ",";
				// Bytes are written as decimals, so chapter 3, item 2 and phase 0 trace as
				// "3,2,0,".
				str15439 += __itemIndex + ",";
				str15439 += __phaseIndex + ",";
				NotifyCallFromStub((global::Nettention.Proud.RmiID)4097,"NotifyNextPlayJackpotKingGame",str15439);
			}

			if(enableStubProfiling)
			{
				global::Nettention.Proud.BeforeRmiSummary __summary = new global::Nettention.Proud.BeforeRmiSummary();
				__summary.rmiID = (global::Nettention.Proud.RmiID)4097;
				__summary.rmiName = "NotifyNextPlayJackpotKingGame";
				__summary.hostID = remote;
				__summary.hostTag = hostTag;
				BeforeRmiInvocation(__summary);
			}

			long __fpsNotifyNextPlayJackpotKingGame = global::Nettention.Proud.PreciseCurrentTime.GetTimeMs();
			 bool __ret = NotifyNextPlayJackpotKingGame(remote,rmiContext , __chapter , __itemIndex , __phaseIndex);
			if(__ret == false)
			{
				core.ShowNotImplementedRmiWarning("NotifyNextPlayJackpotKingGame");
			}

			if(enableStubProfiling)
			{
				global::Nettention.Proud.AfterRmiSummary __summary = new global::Nettention.Proud.AfterRmiSummary();
				__summary.rmiID = (global::Nettention.Proud.RmiID)4097;
				__summary.rmiName = "NotifyNextPlayJackpotKingGame";
				__summary.hostID = remote;
				__summary.hostTag = hostTag;
				__summary.elapsedTime = global::Nettention.Proud.PreciseCurrentTime.GetTimeMs() - __fpsNotifyNextPlayJackpotKingGame;
				AfterRmiInvocation(__summary);
			}

		}
		/// <summary>
		/// Handles RMI 4098: reads chapter as Int32, rank as Int16, reward as Int32, and a
		/// framework object through CMyMarshaler, then passes all four to NotifyEndJackpotKingGame.
		/// </summary>
		private void ProcessReceivedMessage_NotifyEndJackpotKingGame(Message __msg, Nettention.Proud.ReceivedMessage pa, Object hostTag, HostID remote)
		{
			global::Nettention.Proud.RmiContext rmiContext = new global::Nettention.Proud.RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			System.Int32 __chapter;
			global::Nettention.Proud.Marshaler.Read(__msg, out __chapter);
			System.Int16 __rank;
			// Rank must be read as Int16 and reward as Int32, exactly as declared. A different
			// type for either would misalign every field after it, since each read continues from
			// where the previous one stopped.
			global::Nettention.Proud.Marshaler.Read(__msg, out __rank);
			System.Int32 __reward;
			global::Nettention.Proud.Marshaler.Read(__msg, out __reward);
			global::BKNetworkFrameworkCS.COmniataJackpotKing __omniataJackpotKing;
			global::BKNetworkFrameworkCS.CMyMarshaler.Read(__msg,out __omniataJackpotKing);
			core.PostCheckReadMessage(__msg, "NotifyEndJackpotKingGame");
			if(enableNotifyCallFromStub)
			{
				string str15440 = string.Empty;
				str15440 += __chapter + ",";
				str15440 += __rank + ",";
				str15440 += __reward + ",";
				str15440 += __omniataJackpotKing + ",";
				NotifyCallFromStub((global::Nettention.Proud.RmiID)4098,"NotifyEndJackpotKingGame",str15440);
			}

			if(enableStubProfiling)
			{
				global::Nettention.Proud.BeforeRmiSummary __summary = new global::Nettention.Proud.BeforeRmiSummary();
				__summary.rmiID = (global::Nettention.Proud.RmiID)4098;
				__summary.rmiName = "NotifyEndJackpotKingGame";
				__summary.hostID = remote;
				__summary.hostTag = hostTag;
				BeforeRmiInvocation(__summary);
			}

			long __fpsNotifyEndJackpotKingGame = global::Nettention.Proud.PreciseCurrentTime.GetTimeMs();
			 bool __ret = NotifyEndJackpotKingGame(remote,rmiContext , __chapter , __rank , __reward , __omniataJackpotKing);
			if(__ret == false)
			{
				core.ShowNotImplementedRmiWarning("NotifyEndJackpotKingGame");
			}

			if(enableStubProfiling)
			{
				global::Nettention.Proud.AfterRmiSummary __summary = new global::Nettention.Proud.AfterRmiSummary();
				__summary.rmiID = (global::Nettention.Proud.RmiID)4098;
				__summary.rmiName = "NotifyEndJackpotKingGame";
				__summary.hostID = remote;
				__summary.hostTag = hostTag;
				__summary.elapsedTime = global::Nettention.Proud.PreciseCurrentTime.GetTimeMs() - __fpsNotifyEndJackpotKingGame;
				AfterRmiInvocation(__summary);
			}

		}
		/// <summary>
		/// Handles RMI 4099: reads play and death counts as two Int16 values and passes them to
		/// NotifyJackpotKingEntityRecord.
		/// </summary>
		private void ProcessReceivedMessage_NotifyJackpotKingEntityRecord(Message __msg, Nettention.Proud.ReceivedMessage pa, Object hostTag, HostID remote)
		{
			global::Nettention.Proud.RmiContext rmiContext = new global::Nettention.Proud.RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			System.Int16 __playNumber;
			global::Nettention.Proud.Marshaler.Read(__msg, out __playNumber);
			System.Int16 __deathNumber;
			global::Nettention.Proud.Marshaler.Read(__msg, out __deathNumber);
			core.PostCheckReadMessage(__msg, "NotifyJackpotKingEntityRecord");
			if(enableNotifyCallFromStub)
			{
				string str15445 = string.Empty;
				str15445 += __playNumber + ",";
				// With 12 plays and 4 deaths the trace is "12,4,". The counts are not validated,
				// so negative Int16 values pass through unchanged.
				str15445 += __deathNumber + ",";
				NotifyCallFromStub((global::Nettention.Proud.RmiID)4099,"NotifyJackpotKingEntityRecord",str15445);
			}

			if(enableStubProfiling)
			{
				global::Nettention.Proud.BeforeRmiSummary __summary = new global::Nettention.Proud.BeforeRmiSummary();
				__summary.rmiID = (global::Nettention.Proud.RmiID)4099;
				__summary.rmiName = "NotifyJackpotKingEntityRecord";
				__summary.hostID = remote;
				__summary.hostTag = hostTag;
				BeforeRmiInvocation(__summary);
			}

			long __fpsNotifyJackpotKingEntityRecord = global::Nettention.Proud.PreciseCurrentTime.GetTimeMs();
			 bool __ret = NotifyJackpotKingEntityRecord(remote,rmiContext , __playNumber , __deathNumber);
			if(__ret == false)
			{
				core.ShowNotImplementedRmiWarning("NotifyJackpotKingEntityRecord");
			}

			if(enableStubProfiling)
			{
				global::Nettention.Proud.AfterRmiSummary __summary = new global::Nettention.Proud.AfterRmiSummary();
				__summary.rmiID = (global::Nettention.Proud.RmiID)4099;
				__summary.rmiName = "NotifyJackpotKingEntityRecord";
				__summary.hostID = remote;
				__summary.hostTag = hostTag;
				__summary.elapsedTime = global::Nettention.Proud.PreciseCurrentTime.GetTimeMs() - __fpsNotifyJackpotKingEntityRecord;
				AfterRmiInvocation(__summary);
			}

		}
		/// <summary>
		/// Handles RMI 4100, which carries no arguments. Nothing is read before core's post-read
		/// check, and the handler receives only the remote host and the context.
		/// </summary>
		private void ProcessReceivedMessage_NotifyStartJackpotKingSeason(Message __msg, Nettention.Proud.ReceivedMessage pa, Object hostTag, HostID remote)
		{
			global::Nettention.Proud.RmiContext rmiContext = new global::Nettention.Proud.RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			// The check is still made even though nothing was read, which keeps the same order of
			// steps as in the methods with arguments.
			core.PostCheckReadMessage(__msg, "NotifyStartJackpotKingSeason");
			if(enableNotifyCallFromStub)
			{
				// Nothing is appended because there are no arguments to list, so the id and name
				// alone identify the call in the trace.
				string str15441 = string.Empty;
				NotifyCallFromStub((global::Nettention.Proud.RmiID)4100,"NotifyStartJackpotKingSeason",str15441);
			}

			if(enableStubProfiling)
			{
				global::Nettention.Proud.BeforeRmiSummary __summary = new global::Nettention.Proud.BeforeRmiSummary();
				__summary.rmiID = (global::Nettention.Proud.RmiID)4100;
				__summary.rmiName = "NotifyStartJackpotKingSeason";
				__summary.hostID = remote;
				__summary.hostTag = hostTag;
				BeforeRmiInvocation(__summary);
			}

			long __fpsNotifyStartJackpotKingSeason = global::Nettention.Proud.PreciseCurrentTime.GetTimeMs();
			 bool __ret = NotifyStartJackpotKingSeason(remote,rmiContext);
			if(__ret == false)
			{
				core.ShowNotImplementedRmiWarning("NotifyStartJackpotKingSeason");
			}

			if(enableStubProfiling)
			{
				global::Nettention.Proud.AfterRmiSummary __summary = new global::Nettention.Proud.AfterRmiSummary();
				__summary.rmiID = (global::Nettention.Proud.RmiID)4100;
				__summary.rmiName = "NotifyStartJackpotKingSeason";
				__summary.hostID = remote;
				__summary.hostTag = hostTag;
				__summary.elapsedTime = global::Nettention.Proud.PreciseCurrentTime.GetTimeMs() - __fpsNotifyStartJackpotKingSeason;
				AfterRmiInvocation(__summary);
			}

		}
		/// <summary>
		/// Handles RMI 4101, also without arguments, in the same way as RMI 4100: only the context
		/// and remote host reach NotifyEndJackpotKingSeason.
		/// </summary>
		private void ProcessReceivedMessage_NotifyEndJackpotKingSeason(Message __msg, Nettention.Proud.ReceivedMessage pa, Object hostTag, HostID remote)
		{
			global::Nettention.Proud.RmiContext rmiContext = new global::Nettention.Proud.RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			core.PostCheckReadMessage(__msg, "NotifyEndJackpotKingSeason");
			if(enableNotifyCallFromStub)
			{
				string str15442 = string.Empty;
				NotifyCallFromStub((global::Nettention.Proud.RmiID)4101,"NotifyEndJackpotKingSeason",str15442);
			}

			if(enableStubProfiling)
			{
				global::Nettention.Proud.BeforeRmiSummary __summary = new global::Nettention.Proud.BeforeRmiSummary();
				__summary.rmiID = (global::Nettention.Proud.RmiID)4101;
				__summary.rmiName = "NotifyEndJackpotKingSeason";
				__summary.hostID = remote;
				__summary.hostTag = hostTag;
				BeforeRmiInvocation(__summary);
			}

			long __fpsNotifyEndJackpotKingSeason = global::Nettention.Proud.PreciseCurrentTime.GetTimeMs();
			 // Because the handler receives no data, its return value is the only result the stub
			 // gets back; false still produces the unimplemented warning.
			 bool __ret = NotifyEndJackpotKingSeason(remote,rmiContext);
			if(__ret == false)
			{
				core.ShowNotImplementedRmiWarning("NotifyEndJackpotKingSeason");
			}

			if(enableStubProfiling)
			{
				global::Nettention.Proud.AfterRmiSummary __summary = new global::Nettention.Proud.AfterRmiSummary();
				__summary.rmiID = (global::Nettention.Proud.RmiID)4101;
				__summary.rmiName = "NotifyEndJackpotKingSeason";
				__summary.hostID = remote;
				__summary.hostTag = hostTag;
				__summary.elapsedTime = global::Nettention.Proud.PreciseCurrentTime.GetTimeMs() - __fpsNotifyEndJackpotKingSeason;
				AfterRmiInvocation(__summary);
			}

		}
		/// <summary>
		/// Handles RMI 4102: reads one bool leave result and passes it to LeaveJackpotKingGameAck.
		/// </summary>
		private void ProcessReceivedMessage_LeaveJackpotKingGameAck(Message __msg, Nettention.Proud.ReceivedMessage pa, Object hostTag, HostID remote)
		{
			global::Nettention.Proud.RmiContext rmiContext = new global::Nettention.Proud.RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			System.Boolean __leaveResult;
			global::Nettention.Proud.Marshaler.Read(__msg, out __leaveResult);
			core.PostCheckReadMessage(__msg, "LeaveJackpotKingGameAck");
			if(enableNotifyCallFromStub)
			{
				string str15443 = string.Empty;
				str15443 += __leaveResult + ",";
				NotifyCallFromStub((global::Nettention.Proud.RmiID)4102,"LeaveJackpotKingGameAck",str15443);
			}

			if(enableStubProfiling)
			{
				global::Nettention.Proud.BeforeRmiSummary __summary = new global::Nettention.Proud.BeforeRmiSummary();
				__summary.rmiID = (global::Nettention.Proud.RmiID)4102;
				__summary.rmiName = "LeaveJackpotKingGameAck";
				__summary.hostID = remote;
				__summary.hostTag = hostTag;
				BeforeRmiInvocation(__summary);
			}

			long __fpsLeaveJackpotKingGameAck = global::Nettention.Proud.PreciseCurrentTime.GetTimeMs();
			 // The leave result is data from the message and is separate from the handler's own
			 // return. A leave result of false is passed on normally and does not trigger the
			 // warning, which depends only on __ret.
			 bool __ret = LeaveJackpotKingGameAck(remote,rmiContext , __leaveResult);
			if(__ret == false)
			{
				core.ShowNotImplementedRmiWarning("LeaveJackpotKingGameAck");
			}

			if(enableStubProfiling)
			{
				global::Nettention.Proud.AfterRmiSummary __summary = new global::Nettention.Proud.AfterRmiSummary();
				__summary.rmiID = (global::Nettention.Proud.RmiID)4102;
				__summary.rmiName = "LeaveJackpotKingGameAck";
				__summary.hostID = remote;
				__summary.hostTag = hostTag;
				__summary.elapsedTime = global::Nettention.Proud.PreciseCurrentTime.GetTimeMs() - __fpsLeaveJackpotKingGameAck;
				AfterRmiInvocation(__summary);
			}

		}
		/// <summary>
		/// Handles RMI 4103, the longest message here, with ten fields read in this order: opponent
		/// actor info, ball, pin and lane equipment, lane id, __itemSqrSeqs, __socketitemSqrSeqs,
		/// match number, board id and auto-delete time. All ten are passed to
		/// NotifyStartTournamentMatch in the same order.
		/// </summary>
		private void ProcessReceivedMessage_NotifyStartTournamentMatch(Message __msg, Nettention.Proud.ReceivedMessage pa, Object hostTag, HostID remote)
		{
			global::Nettention.Proud.RmiContext rmiContext = new global::Nettention.Proud.RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			global::BKNetworkFrameworkCS.CActorInfo_Opponent __actorInfo;
			// The four object reads come first, and each must consume exactly what the sender
			// wrote, because lane id and every later field are read from where the last object
			// ended.
			global::BKNetworkFrameworkCS.CMyMarshaler.Read(__msg,out __actorInfo);
			global::BKNetworkFrameworkCS.CEquipBallInfo __equipBallInfo;
			global::BKNetworkFrameworkCS.CMyMarshaler.Read(__msg,out __equipBallInfo);
			global::BKNetworkFrameworkCS.CEquipPinInfo __equipPinInfo;
			global::BKNetworkFrameworkCS.CMyMarshaler.Read(__msg,out __equipPinInfo);
			global::BKNetworkFrameworkCS.CEquipLaneInfo __equipLaneInfo;
			global::BKNetworkFrameworkCS.CMyMarshaler.Read(__msg,out __equipLaneInfo);
			System.Int32 __laneID;
			global::Nettention.Proud.Marshaler.Read(__msg, out __laneID);
			System.Collections.Generic.List<System.Int32> __itemSqrSeqs;
			// The list and the dictionary are both read by CMyMarshaler and, like the other
			// collections, appear only as type names in the trace.
			global::BKNetworkFrameworkCS.CMyMarshaler.Read(__msg,out __itemSqrSeqs);
			System.Collections.Generic.Dictionary<byte,int> __socketitemSqrSeqs;
			global::BKNetworkFrameworkCS.CMyMarshaler.Read(__msg,out __socketitemSqrSeqs);
			System.Byte __matchNumber;
			// Match number is a single byte, so it ranges from 0 to 255. Board id and auto-delete
			// time are Int32 values passed on without checks.
			global::Nettention.Proud.Marshaler.Read(__msg, out __matchNumber);
			System.Int32 __boardID;
			global::Nettention.Proud.Marshaler.Read(__msg, out __boardID);
			System.Int32 __autoDeleteTime;
			global::Nettention.Proud.Marshaler.Read(__msg, out __autoDeleteTime);
			core.PostCheckReadMessage(__msg, "NotifyStartTournamentMatch");
			if(enableNotifyCallFromStub)
			{
				string str15444 = string.Empty;
				str15444 += __actorInfo + ",";
				str15444 += __equipBallInfo + ",";
				str15444 += __equipPinInfo + ",";
				str15444 += __equipLaneInfo + ",";
				str15444 += __laneID + ",";
				str15444 += __itemSqrSeqs + ",";
				str15444 += __socketitemSqrSeqs + ",";
				str15444 += __matchNumber + ",";
				str15444 += __boardID + ",";
				// The trace for this RMI holds ten comma-terminated entries, one per field, in
				// read order.
				str15444 += __autoDeleteTime + ",";
				NotifyCallFromStub((global::Nettention.Proud.RmiID)4103,"NotifyStartTournamentMatch",str15444);
			}

			if(enableStubProfiling)
			{
				global::Nettention.Proud.BeforeRmiSummary __summary = new global::Nettention.Proud.BeforeRmiSummary();
				__summary.rmiID = (global::Nettention.Proud.RmiID)4103;
				__summary.rmiName = "NotifyStartTournamentMatch";
				__summary.hostID = remote;
				__summary.hostTag = hostTag;
				BeforeRmiInvocation(__summary);
			}

			long __fpsNotifyStartTournamentMatch = global::Nettention.Proud.PreciseCurrentTime.GetTimeMs();
			 // The argument order must match both the read order above and the handler's parameter
			 // list. Lane id, board id and auto-delete time are all Int32, so swapping any two of
			 // them would compile and run without error.
			 bool __ret = NotifyStartTournamentMatch(remote,rmiContext , __actorInfo , __equipBallInfo , __equipPinInfo , __equipLaneInfo , __laneID , __itemSqrSeqs , __socketitemSqrSeqs , __matchNumber , __boardID , __autoDeleteTime);
			if(__ret == false)
			{
				core.ShowNotImplementedRmiWarning("NotifyStartTournamentMatch");
			}

			if(enableStubProfiling)
			{
				global::Nettention.Proud.AfterRmiSummary __summary = new global::Nettention.Proud.AfterRmiSummary();
				__summary.rmiID = (global::Nettention.Proud.RmiID)4103;
				__summary.rmiName = "NotifyStartTournamentMatch";
				__summary.hostID = remote;
				__summary.hostTag = hostTag;
				__summary.elapsedTime = global::Nettention.Proud.PreciseCurrentTime.GetTimeMs() - __fpsNotifyStartTournamentMatch;
				AfterRmiInvocation(__summary);
			}

		}
	}
}
