/*
 * Each private method here decodes one incoming remote call, with IDs 3053 through 3067, and hands
 * it to a handler method of the same name on this partial Stub class. Every one follows the same
 * path: build an RmiContext from the received message, read the arguments from the Message in wire
 * order, run the post-read check, optionally report the call as a comma-joined string, optionally
 * record a profiling summary before the call, then call the handler, warn if it returns false, and
 * optionally record a summary after. The methods share only the instance flags
 * enableNotifyCallFromStub and enableStubProfiling and the core object, and they keep no state
 * between calls.
 */
using System.Net.Sockets;

namespace BowlingKingC2GS 
{
	using Nettention.Proud;
	public partial class Stub : Nettention.Proud.RmiStub
	{
		/// <summary>
		/// Decodes call 3053 from an int, a bool and a byte, in that order. Each Marshaler.Read
		/// takes the next value from the same message, so this order must match the order in which
		/// the sender wrote the values.
		/// </summary>
		private void ProcessReceivedMessage_BuyInGameEquipPinReq(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
		{

			// A new context is built for each call. It carries this message's sender, relay flag,
			// host tag and its encryption and compression modes to the handler, so nothing from an
			// earlier call carries into it.
			RmiContext __rmiContext = new RmiContext();
			// sentFrom is taken from the received message, while the handler is also given remote
			// as a separate argument; both are passed through as they are, and neither is checked
			// against the other.
			__rmiContext.sentFrom = pa.RemoteHostID;
			__rmiContext.relayed = pa.IsRelayed;
			__rmiContext.hostTag = hostTag;
			__rmiContext.encryptMode = pa.EncryptMode;
			__rmiContext.compressMode = pa.CompressMode;
			int equipCategory = default(int);
			Marshaler.Read(__msg, out equipCategory);
			
			// The default(...) initializers carry no meaning, because Read overwrites each
			// variable through its out parameter.
			bool isNotEnoughCash = default(bool);
			Marshaler.Read(__msg, out isNotEnoughCash);
			
			byte buyPackageType = default(byte);
			Marshaler.Read(__msg, out buyPackageType);
			
			
			// This check runs before notification, profiling and the handler, so if it throws,
			// none of the steps below run for this message.
			core.PostCheckReadMessage(__msg, ""); // 읽다가 말았으면 exception 발생

			// Each value is followed by a comma, the last one included. For example, 2, false and
			// 1 give "2,False,1,", since bool.ToString writes "False" with a capital letter.
			if(this.enableNotifyCallFromStub)
			{
				string notifyStrBuffer = "";
				notifyStrBuffer += equipCategory.ToString() +",";
				notifyStrBuffer += isNotEnoughCash.ToString() +",";
				notifyStrBuffer += buyPackageType.ToString() +",";
			
			
				// The RmiID cast here uses the same number as both profiling summaries below, so
				// the notification and the timings refer to the same call. Changing one without
				// the others would split them apart.
				NotifyCallFromStub((RmiID)3053, "", notifyStrBuffer);
			}


			if( this.enableStubProfiling )
			{
				// The summary is built only when profiling is on. It carries the remote host id
				// and host tag but not the context, and BeforeRmiInvocation receives it before the
				// clock starts.
				BeforeRmiSummary brs = new BeforeRmiSummary();
				brs.rmiID = (RmiID)3053;
				brs.rmiName = "BuyInGameEquipPinReq";
				brs.hostID = remote;
				brs.hostTag = hostTag;
				this.BeforeRmiInvocation(brs);
			}

			// The start time is taken even when profiling is off, and only after
			// BeforeRmiInvocation returns. The measured span therefore covers the handler and the
			// warning but not the notification or the before-hook. For example, a start of 1000 ms
			// and an end of 1012 ms give an elapsedTime of 12.
			long __elapsedTimeForProfiling = PreciseCurrentTime.GetTimeMs();

			// 실제 처리부
			bool __processed = BuyInGameEquipPinReq(remote, __rmiContext , equipCategory, isNotEnoughCash, buyPackageType);
			// A false return is the only result the stub acts on. It logs the warning under the
			// call's name and then carries on to profiling; it does not throw or retry.
			if(!__processed)
			{
				core.ShowNotImplementedRmiWarning("BuyInGameEquipPinReq");
			}

			if( this.enableStubProfiling )
			{
				AfterRmiSummary ars = new AfterRmiSummary();
				ars.rmiID = (RmiID)3053;
				ars.rmiName = "BuyInGameEquipPinReq";
				ars.hostID = remote;
				ars.hostTag = hostTag;
				ars.elapsedTime = PreciseCurrentTime.GetTimeMs() - __elapsedTimeForProfiling;
																// AfterRmiInvocation still runs after a false return
																// from the handler, so unhandled calls are profiled
																// too. If the handler throws, neither the warning
																// nor this summary is reached.
																this.AfterRmiInvocation(ars);
			}
		}


		/// <summary>
		/// Decodes call 3054 from a single string. When notification is on, the string is written
		/// into the notify buffer with a trailing comma, so "hello" becomes "hello,".
		/// </summary>
		private void ProcessReceivedMessage_NotifyFacebookInviteQuiescenceFriends(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
		{

			RmiContext __rmiContext = new RmiContext();
			__rmiContext.sentFrom = pa.RemoteHostID;
			__rmiContext.relayed = pa.IsRelayed;
			__rmiContext.hostTag = hostTag;
			__rmiContext.encryptMode = pa.EncryptMode;
			__rmiContext.compressMode = pa.CompressMode;
			string inviteText = default(string);
			Marshaler.Read(__msg, out inviteText);
			
			
			core.PostCheckReadMessage(__msg, ""); // 읽다가 말았으면 exception 발생

			if(this.enableNotifyCallFromStub)
			{
				string notifyStrBuffer = "";
				notifyStrBuffer += inviteText.ToString() +",";
			
			
				NotifyCallFromStub((RmiID)3054, "", notifyStrBuffer);
			}


			if( this.enableStubProfiling )
			{
				BeforeRmiSummary brs = new BeforeRmiSummary();
				brs.rmiID = (RmiID)3054;
				brs.rmiName = "NotifyFacebookInviteQuiescenceFriends";
				brs.hostID = remote;
				brs.hostTag = hostTag;
				this.BeforeRmiInvocation(brs);
			}

			long __elapsedTimeForProfiling = PreciseCurrentTime.GetTimeMs();

			// 실제 처리부
			bool __processed = NotifyFacebookInviteQuiescenceFriends(remote, __rmiContext , inviteText);
			if(!__processed)
			{
				core.ShowNotImplementedRmiWarning("NotifyFacebookInviteQuiescenceFriends");
			}

			if( this.enableStubProfiling )
			{
				AfterRmiSummary ars = new AfterRmiSummary();
				ars.rmiID = (RmiID)3054;
				ars.rmiName = "NotifyFacebookInviteQuiescenceFriends";
				ars.hostID = remote;
				ars.hostTag = hostTag;
				ars.elapsedTime = PreciseCurrentTime.GetTimeMs() - __elapsedTimeForProfiling;
																this.AfterRmiInvocation(ars);
			}
		}


		/// <summary>
		/// Decodes call 3055 from a byte option number followed by a string of values. The reads
		/// are positional, so reading the string before the byte would misalign the message.
		/// </summary>
		private void ProcessReceivedMessage_ChangeActorOption(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
		{

			RmiContext __rmiContext = new RmiContext();
			__rmiContext.sentFrom = pa.RemoteHostID;
			__rmiContext.relayed = pa.IsRelayed;
			__rmiContext.hostTag = hostTag;
			__rmiContext.encryptMode = pa.EncryptMode;
			__rmiContext.compressMode = pa.CompressMode;
			byte nOption = default(byte);
			Marshaler.Read(__msg, out nOption);
			
			string sValues = default(string);
			Marshaler.Read(__msg, out sValues);
			
			
			core.PostCheckReadMessage(__msg, ""); // 읽다가 말았으면 exception 발생

			if(this.enableNotifyCallFromStub)
			{
				string notifyStrBuffer = "";
				notifyStrBuffer += nOption.ToString() +",";
				// For example, option 3 with values "a" gives "3,a,".
				notifyStrBuffer += sValues.ToString() +",";
			
			
				NotifyCallFromStub((RmiID)3055, "", notifyStrBuffer);
			}


			if( this.enableStubProfiling )
			{
				BeforeRmiSummary brs = new BeforeRmiSummary();
				brs.rmiID = (RmiID)3055;
				brs.rmiName = "ChangeActorOption";
				brs.hostID = remote;
				brs.hostTag = hostTag;
				this.BeforeRmiInvocation(brs);
			}

			long __elapsedTimeForProfiling = PreciseCurrentTime.GetTimeMs();

			// 실제 처리부
			bool __processed = ChangeActorOption(remote, __rmiContext , nOption, sValues);
			if(!__processed)
			{
				core.ShowNotImplementedRmiWarning("ChangeActorOption");
			}

			if( this.enableStubProfiling )
			{
				AfterRmiSummary ars = new AfterRmiSummary();
				ars.rmiID = (RmiID)3055;
				ars.rmiName = "ChangeActorOption";
				ars.hostID = remote;
				ars.hostTag = hostTag;
				ars.elapsedTime = PreciseCurrentTime.GetTimeMs() - __elapsedTimeForProfiling;
																this.AfterRmiInvocation(ars);
			}
		}


		/// <summary>
		/// Decodes call 3056 from two ints, the equipment category and then the target lane id.
		/// Both are ints, so swapping the reads would not fail here; it would only swap the two
		/// values.
		/// </summary>
		private void ProcessReceivedMessage_ChangeInGameEquipLaneReq(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
		{

			RmiContext __rmiContext = new RmiContext();
			__rmiContext.sentFrom = pa.RemoteHostID;
			__rmiContext.relayed = pa.IsRelayed;
			__rmiContext.hostTag = hostTag;
			__rmiContext.encryptMode = pa.EncryptMode;
			__rmiContext.compressMode = pa.CompressMode;
			int equipCategory = default(int);
			Marshaler.Read(__msg, out equipCategory);
			
			int targetLaneId = default(int);
			Marshaler.Read(__msg, out targetLaneId);
			
			
			core.PostCheckReadMessage(__msg, ""); // 읽다가 말았으면 exception 발생

			if(this.enableNotifyCallFromStub)
			{
				string notifyStrBuffer = "";
				notifyStrBuffer += equipCategory.ToString() +",";
				notifyStrBuffer += targetLaneId.ToString() +",";
			
			
				NotifyCallFromStub((RmiID)3056, "", notifyStrBuffer);
			}


			if( this.enableStubProfiling )
			{
				BeforeRmiSummary brs = new BeforeRmiSummary();
				brs.rmiID = (RmiID)3056;
				brs.rmiName = "ChangeInGameEquipLaneReq";
				brs.hostID = remote;
				brs.hostTag = hostTag;
				this.BeforeRmiInvocation(brs);
			}

			long __elapsedTimeForProfiling = PreciseCurrentTime.GetTimeMs();

			// 실제 처리부
			bool __processed = ChangeInGameEquipLaneReq(remote, __rmiContext , equipCategory, targetLaneId);
			if(!__processed)
			{
				core.ShowNotImplementedRmiWarning("ChangeInGameEquipLaneReq");
			}

			if( this.enableStubProfiling )
			{
				AfterRmiSummary ars = new AfterRmiSummary();
				ars.rmiID = (RmiID)3056;
				ars.rmiName = "ChangeInGameEquipLaneReq";
				ars.hostID = remote;
				ars.hostTag = hostTag;
				ars.elapsedTime = PreciseCurrentTime.GetTimeMs() - __elapsedTimeForProfiling;
																this.AfterRmiInvocation(ars);
			}
		}


		/// <summary>
		/// Decodes call 3057 with the same three-field layout as call 3053 (int, bool, byte). The
		/// two methods differ only in the RmiID, the name strings and the handler they call, so a
		/// change to one layout does not carry over to the other.
		/// </summary>
		private void ProcessReceivedMessage_BuyInGameEquipLaneReq(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
		{

			RmiContext __rmiContext = new RmiContext();
			__rmiContext.sentFrom = pa.RemoteHostID;
			__rmiContext.relayed = pa.IsRelayed;
			__rmiContext.hostTag = hostTag;
			__rmiContext.encryptMode = pa.EncryptMode;
			__rmiContext.compressMode = pa.CompressMode;
			int equipCategory = default(int);
			Marshaler.Read(__msg, out equipCategory);
			
			bool isNotEnoughCash = default(bool);
			Marshaler.Read(__msg, out isNotEnoughCash);
			
			byte buyPackageType = default(byte);
			Marshaler.Read(__msg, out buyPackageType);
			
			
			core.PostCheckReadMessage(__msg, ""); // 읽다가 말았으면 exception 발생

			if(this.enableNotifyCallFromStub)
			{
				string notifyStrBuffer = "";
				notifyStrBuffer += equipCategory.ToString() +",";
				notifyStrBuffer += isNotEnoughCash.ToString() +",";
				notifyStrBuffer += buyPackageType.ToString() +",";
			
			
				NotifyCallFromStub((RmiID)3057, "", notifyStrBuffer);
			}


			if( this.enableStubProfiling )
			{
				BeforeRmiSummary brs = new BeforeRmiSummary();
				brs.rmiID = (RmiID)3057;
				// The name string here and in the after-summary matches the handler name and the
				// warning text, so profiling output can be matched to the warning for the same
				// call.
				brs.rmiName = "BuyInGameEquipLaneReq";
				brs.hostID = remote;
				brs.hostTag = hostTag;
				this.BeforeRmiInvocation(brs);
			}

			long __elapsedTimeForProfiling = PreciseCurrentTime.GetTimeMs();

			// 실제 처리부
			bool __processed = BuyInGameEquipLaneReq(remote, __rmiContext , equipCategory, isNotEnoughCash, buyPackageType);
			if(!__processed)
			{
				core.ShowNotImplementedRmiWarning("BuyInGameEquipLaneReq");
			}

			if( this.enableStubProfiling )
			{
				AfterRmiSummary ars = new AfterRmiSummary();
				ars.rmiID = (RmiID)3057;
				ars.rmiName = "BuyInGameEquipLaneReq";
				ars.hostID = remote;
				ars.hostTag = hostTag;
				ars.elapsedTime = PreciseCurrentTime.GetTimeMs() - __elapsedTimeForProfiling;
																this.AfterRmiInvocation(ars);
			}
		}


		/// <summary>
		/// Decodes call 3058 from two ints, the old and then the new ticket item id, followed by a
		/// byte named type. Nothing here tells the two ints apart, so a mismatch in order would
		/// silently swap the ids.
		/// </summary>
		private void ProcessReceivedMessage_ReselectRewardPieceReq(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
		{

			RmiContext __rmiContext = new RmiContext();
			__rmiContext.sentFrom = pa.RemoteHostID;
			__rmiContext.relayed = pa.IsRelayed;
			__rmiContext.hostTag = hostTag;
			__rmiContext.encryptMode = pa.EncryptMode;
			__rmiContext.compressMode = pa.CompressMode;
			int oldTicketItemId = default(int);
			Marshaler.Read(__msg, out oldTicketItemId);
			
			int newTicketItemId = default(int);
			Marshaler.Read(__msg, out newTicketItemId);
			
			byte type = default(byte);
			Marshaler.Read(__msg, out type);
			
			
			core.PostCheckReadMessage(__msg, ""); // 읽다가 말았으면 exception 발생

			if(this.enableNotifyCallFromStub)
			{
				string notifyStrBuffer = "";
				notifyStrBuffer += oldTicketItemId.ToString() +",";
				notifyStrBuffer += newTicketItemId.ToString() +",";
				// For example, old id 10, new id 11 and type 0 give "10,11,0,".
				notifyStrBuffer += type.ToString() +",";
			
			
				NotifyCallFromStub((RmiID)3058, "", notifyStrBuffer);
			}


			if( this.enableStubProfiling )
			{
				BeforeRmiSummary brs = new BeforeRmiSummary();
				brs.rmiID = (RmiID)3058;
				brs.rmiName = "ReselectRewardPieceReq";
				brs.hostID = remote;
				brs.hostTag = hostTag;
				this.BeforeRmiInvocation(brs);
			}

			long __elapsedTimeForProfiling = PreciseCurrentTime.GetTimeMs();

			// 실제 처리부
			bool __processed = ReselectRewardPieceReq(remote, __rmiContext , oldTicketItemId, newTicketItemId, type);
			if(!__processed)
			{
				core.ShowNotImplementedRmiWarning("ReselectRewardPieceReq");
			}

			if( this.enableStubProfiling )
			{
				AfterRmiSummary ars = new AfterRmiSummary();
				ars.rmiID = (RmiID)3058;
				ars.rmiName = "ReselectRewardPieceReq";
				ars.hostID = remote;
				ars.hostTag = hostTag;
				ars.elapsedTime = PreciseCurrentTime.GetTimeMs() - __elapsedTimeForProfiling;
																this.AfterRmiInvocation(ars);
			}
		}


		/// <summary>
		/// Decodes call 3059 from one byte. Call 3060 has the same layout, so only the RmiID tells
		/// the two apart once they arrive.
		/// </summary>
		private void ProcessReceivedMessage_MiniGameHiLowStartReq(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
		{

			RmiContext __rmiContext = new RmiContext();
			__rmiContext.sentFrom = pa.RemoteHostID;
			__rmiContext.relayed = pa.IsRelayed;
			__rmiContext.hostTag = hostTag;
			__rmiContext.encryptMode = pa.EncryptMode;
			__rmiContext.compressMode = pa.CompressMode;
			byte type = default(byte);
			Marshaler.Read(__msg, out type);
			
			
			core.PostCheckReadMessage(__msg, ""); // 읽다가 말았으면 exception 발생

			if(this.enableNotifyCallFromStub)
			{
				string notifyStrBuffer = "";
				notifyStrBuffer += type.ToString() +",";
			
			
				NotifyCallFromStub((RmiID)3059, "", notifyStrBuffer);
			}


			if( this.enableStubProfiling )
			{
				BeforeRmiSummary brs = new BeforeRmiSummary();
				brs.rmiID = (RmiID)3059;
				brs.rmiName = "MiniGameHiLowStartReq";
				brs.hostID = remote;
				brs.hostTag = hostTag;
				this.BeforeRmiInvocation(brs);
			}

			long __elapsedTimeForProfiling = PreciseCurrentTime.GetTimeMs();

			// 실제 처리부
			bool __processed = MiniGameHiLowStartReq(remote, __rmiContext , type);
			if(!__processed)
			{
				core.ShowNotImplementedRmiWarning("MiniGameHiLowStartReq");
			}

			if( this.enableStubProfiling )
			{
				AfterRmiSummary ars = new AfterRmiSummary();
				ars.rmiID = (RmiID)3059;
				ars.rmiName = "MiniGameHiLowStartReq";
				ars.hostID = remote;
				ars.hostTag = hostTag;
				ars.elapsedTime = PreciseCurrentTime.GetTimeMs() - __elapsedTimeForProfiling;
																this.AfterRmiInvocation(ars);
			}
		}


		/// <summary>
		/// Decodes call 3060 from one byte, which is passed to the handler unchanged; a value of 7
		/// appears in the notify string as "7,".
		/// </summary>
		private void ProcessReceivedMessage_MiniGameHiLowPlayReq(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
		{

			RmiContext __rmiContext = new RmiContext();
			__rmiContext.sentFrom = pa.RemoteHostID;
			__rmiContext.relayed = pa.IsRelayed;
			__rmiContext.hostTag = hostTag;
			__rmiContext.encryptMode = pa.EncryptMode;
			__rmiContext.compressMode = pa.CompressMode;
			byte type = default(byte);
			Marshaler.Read(__msg, out type);
			
			
			core.PostCheckReadMessage(__msg, ""); // 읽다가 말았으면 exception 발생

			if(this.enableNotifyCallFromStub)
			{
				string notifyStrBuffer = "";
				notifyStrBuffer += type.ToString() +",";
			
			
				NotifyCallFromStub((RmiID)3060, "", notifyStrBuffer);
			}


			if( this.enableStubProfiling )
			{
				BeforeRmiSummary brs = new BeforeRmiSummary();
				brs.rmiID = (RmiID)3060;
				brs.rmiName = "MiniGameHiLowPlayReq";
				brs.hostID = remote;
				brs.hostTag = hostTag;
				this.BeforeRmiInvocation(brs);
			}

			long __elapsedTimeForProfiling = PreciseCurrentTime.GetTimeMs();

			// 실제 처리부
			bool __processed = MiniGameHiLowPlayReq(remote, __rmiContext , type);
			if(!__processed)
			{
				core.ShowNotImplementedRmiWarning("MiniGameHiLowPlayReq");
			}

			if( this.enableStubProfiling )
			{
				AfterRmiSummary ars = new AfterRmiSummary();
				ars.rmiID = (RmiID)3060;
				ars.rmiName = "MiniGameHiLowPlayReq";
				ars.hostID = remote;
				ars.hostTag = hostTag;
				ars.elapsedTime = PreciseCurrentTime.GetTimeMs() - __elapsedTimeForProfiling;
																this.AfterRmiInvocation(ars);
			}
		}


		/// <summary>
		/// Decodes call 3061, which has no arguments. Nothing is read, but the post-read check
		/// still runs on the message before the handler is called.
		/// </summary>
		private void ProcessReceivedMessage_MiniGameHiLowEndReq(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
		{

			RmiContext __rmiContext = new RmiContext();
			__rmiContext.sentFrom = pa.RemoteHostID;
			__rmiContext.relayed = pa.IsRelayed;
			__rmiContext.hostTag = hostTag;
			__rmiContext.encryptMode = pa.EncryptMode;
			__rmiContext.compressMode = pa.CompressMode;
			
			core.PostCheckReadMessage(__msg, ""); // 읽다가 말았으면 exception 발생

			if(this.enableNotifyCallFromStub)
			{
				string notifyStrBuffer = "";
			
			
				// With no arguments the buffer stays the empty string rather than a lone comma.
				NotifyCallFromStub((RmiID)3061, "", notifyStrBuffer);
			}


			if( this.enableStubProfiling )
			{
				BeforeRmiSummary brs = new BeforeRmiSummary();
				brs.rmiID = (RmiID)3061;
				brs.rmiName = "MiniGameHiLowEndReq";
				brs.hostID = remote;
				brs.hostTag = hostTag;
				this.BeforeRmiInvocation(brs);
			}

			long __elapsedTimeForProfiling = PreciseCurrentTime.GetTimeMs();

			// 실제 처리부
			bool __processed = MiniGameHiLowEndReq(remote, __rmiContext );
			if(!__processed)
			{
				core.ShowNotImplementedRmiWarning("MiniGameHiLowEndReq");
			}

			if( this.enableStubProfiling )
			{
				AfterRmiSummary ars = new AfterRmiSummary();
				ars.rmiID = (RmiID)3061;
				ars.rmiName = "MiniGameHiLowEndReq";
				ars.hostID = remote;
				ars.hostTag = hostTag;
				ars.elapsedTime = PreciseCurrentTime.GetTimeMs() - __elapsedTimeForProfiling;
																this.AfterRmiInvocation(ars);
			}
		}


		/// <summary>
		/// Decodes call 3062 from two ints, the item id and then the amount. The stub does no range
		/// check, so zero or negative amounts reach the handler exactly as received.
		/// </summary>
		private void ProcessReceivedMessage_UseItemSkillReq(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
		{

			RmiContext __rmiContext = new RmiContext();
			__rmiContext.sentFrom = pa.RemoteHostID;
			__rmiContext.relayed = pa.IsRelayed;
			__rmiContext.hostTag = hostTag;
			__rmiContext.encryptMode = pa.EncryptMode;
			__rmiContext.compressMode = pa.CompressMode;
			int itemId = default(int);
			Marshaler.Read(__msg, out itemId);
			
			int amount = default(int);
			Marshaler.Read(__msg, out amount);
			
			
			core.PostCheckReadMessage(__msg, ""); // 읽다가 말았으면 exception 발생

			if(this.enableNotifyCallFromStub)
			{
				string notifyStrBuffer = "";
				notifyStrBuffer += itemId.ToString() +",";
				// For example, item 5 with amount 0 gives "5,0,".
				notifyStrBuffer += amount.ToString() +",";
			
			
				NotifyCallFromStub((RmiID)3062, "", notifyStrBuffer);
			}


			if( this.enableStubProfiling )
			{
				BeforeRmiSummary brs = new BeforeRmiSummary();
				brs.rmiID = (RmiID)3062;
				brs.rmiName = "UseItemSkillReq";
				brs.hostID = remote;
				brs.hostTag = hostTag;
				this.BeforeRmiInvocation(brs);
			}

			long __elapsedTimeForProfiling = PreciseCurrentTime.GetTimeMs();

			// 실제 처리부
			bool __processed = UseItemSkillReq(remote, __rmiContext , itemId, amount);
			if(!__processed)
			{
				core.ShowNotImplementedRmiWarning("UseItemSkillReq");
			}

			if( this.enableStubProfiling )
			{
				AfterRmiSummary ars = new AfterRmiSummary();
				ars.rmiID = (RmiID)3062;
				ars.rmiName = "UseItemSkillReq";
				ars.hostID = remote;
				ars.hostTag = hostTag;
				ars.elapsedTime = PreciseCurrentTime.GetTimeMs() - __elapsedTimeForProfiling;
																this.AfterRmiInvocation(ars);
			}
		}


		/// <summary>
		/// Decodes call 3063 from a single int event id, which is passed to the handler unchanged.
		/// </summary>
		private void ProcessReceivedMessage_WeeklyChallengeRewardReq(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
		{

			RmiContext __rmiContext = new RmiContext();
			__rmiContext.sentFrom = pa.RemoteHostID;
			__rmiContext.relayed = pa.IsRelayed;
			__rmiContext.hostTag = hostTag;
			__rmiContext.encryptMode = pa.EncryptMode;
			__rmiContext.compressMode = pa.CompressMode;
			int eventId = default(int);
			Marshaler.Read(__msg, out eventId);
			
			
			core.PostCheckReadMessage(__msg, ""); // 읽다가 말았으면 exception 발생

			if(this.enableNotifyCallFromStub)
			{
				string notifyStrBuffer = "";
				notifyStrBuffer += eventId.ToString() +",";
			
			
				NotifyCallFromStub((RmiID)3063, "", notifyStrBuffer);
			}


			if( this.enableStubProfiling )
			{
				BeforeRmiSummary brs = new BeforeRmiSummary();
				brs.rmiID = (RmiID)3063;
				brs.rmiName = "WeeklyChallengeRewardReq";
				brs.hostID = remote;
				brs.hostTag = hostTag;
				this.BeforeRmiInvocation(brs);
			}

			long __elapsedTimeForProfiling = PreciseCurrentTime.GetTimeMs();

			// 실제 처리부
			bool __processed = WeeklyChallengeRewardReq(remote, __rmiContext , eventId);
			if(!__processed)
			{
				core.ShowNotImplementedRmiWarning("WeeklyChallengeRewardReq");
			}

			if( this.enableStubProfiling )
			{
				AfterRmiSummary ars = new AfterRmiSummary();
				ars.rmiID = (RmiID)3063;
				ars.rmiName = "WeeklyChallengeRewardReq";
				ars.hostID = remote;
				ars.hostTag = hostTag;
				ars.elapsedTime = PreciseCurrentTime.GetTimeMs() - __elapsedTimeForProfiling;
																this.AfterRmiInvocation(ars);
			}
		}


		/// <summary>
		/// Decodes call 3064 from a string target followed by an int step; for example, target "x"
		/// with step 2 gives the notify string "x,2,".
		/// </summary>
		private void ProcessReceivedMessage_BuyCashStepCheckReq(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
		{

			RmiContext __rmiContext = new RmiContext();
			__rmiContext.sentFrom = pa.RemoteHostID;
			__rmiContext.relayed = pa.IsRelayed;
			__rmiContext.hostTag = hostTag;
			__rmiContext.encryptMode = pa.EncryptMode;
			__rmiContext.compressMode = pa.CompressMode;
			string target = default(string);
			Marshaler.Read(__msg, out target);
			
			int step = default(int);
			Marshaler.Read(__msg, out step);
			
			
			core.PostCheckReadMessage(__msg, ""); // 읽다가 말았으면 exception 발생

			if(this.enableNotifyCallFromStub)
			{
				string notifyStrBuffer = "";
				notifyStrBuffer += target.ToString() +",";
				notifyStrBuffer += step.ToString() +",";
			
			
				NotifyCallFromStub((RmiID)3064, "", notifyStrBuffer);
			}


			if( this.enableStubProfiling )
			{
				BeforeRmiSummary brs = new BeforeRmiSummary();
				brs.rmiID = (RmiID)3064;
				brs.rmiName = "BuyCashStepCheckReq";
				brs.hostID = remote;
				brs.hostTag = hostTag;
				this.BeforeRmiInvocation(brs);
			}

			long __elapsedTimeForProfiling = PreciseCurrentTime.GetTimeMs();

			// 실제 처리부
			bool __processed = BuyCashStepCheckReq(remote, __rmiContext , target, step);
			// The warning uses the same literal name as the profiling summaries, so all three must
			// be kept in step if the call is renamed.
			if(!__processed)
			{
				core.ShowNotImplementedRmiWarning("BuyCashStepCheckReq");
			}

			if( this.enableStubProfiling )
			{
				AfterRmiSummary ars = new AfterRmiSummary();
				ars.rmiID = (RmiID)3064;
				ars.rmiName = "BuyCashStepCheckReq";
				ars.hostID = remote;
				ars.hostTag = hostTag;
				ars.elapsedTime = PreciseCurrentTime.GetTimeMs() - __elapsedTimeForProfiling;
																this.AfterRmiInvocation(ars);
			}
		}


		/// <summary>
		/// Decodes call 3065, the widest message here, from five fields read in order: string
		/// target, int step, byte result, then the two strings error and error_msg. The first two
		/// fields have the same layout as call 3064, and all five reach the handler in the same
		/// order.
		/// </summary>
		private void ProcessReceivedMessage_BuyCashStepApplyReq(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
		{

			RmiContext __rmiContext = new RmiContext();
			__rmiContext.sentFrom = pa.RemoteHostID;
			__rmiContext.relayed = pa.IsRelayed;
			__rmiContext.hostTag = hostTag;
			__rmiContext.encryptMode = pa.EncryptMode;
			__rmiContext.compressMode = pa.CompressMode;
			string target = default(string);
			Marshaler.Read(__msg, out target);
			
			int step = default(int);
			Marshaler.Read(__msg, out step);
			
			byte result = default(byte);
			Marshaler.Read(__msg, out result);
			
			string error = default(string);
			Marshaler.Read(__msg, out error);
			
			string error_msg = default(string);
			Marshaler.Read(__msg, out error_msg);
			
			
			core.PostCheckReadMessage(__msg, ""); // 읽다가 말았으면 exception 발생

			if(this.enableNotifyCallFromStub)
			{
				string notifyStrBuffer = "";
				notifyStrBuffer += target.ToString() +",";
				notifyStrBuffer += step.ToString() +",";
				notifyStrBuffer += result.ToString() +",";
				notifyStrBuffer += error.ToString() +",";
				// For example, target "x", step 2, result 0, error "e" and error_msg "m" give
				// "x,2,0,e,m,".
				notifyStrBuffer += error_msg.ToString() +",";
			
			
				NotifyCallFromStub((RmiID)3065, "", notifyStrBuffer);
			}


			if( this.enableStubProfiling )
			{
				BeforeRmiSummary brs = new BeforeRmiSummary();
				brs.rmiID = (RmiID)3065;
				brs.rmiName = "BuyCashStepApplyReq";
				brs.hostID = remote;
				brs.hostTag = hostTag;
				this.BeforeRmiInvocation(brs);
			}

			long __elapsedTimeForProfiling = PreciseCurrentTime.GetTimeMs();

			// 실제 처리부
			bool __processed = BuyCashStepApplyReq(remote, __rmiContext , target, step, result, error, error_msg);
			// A false return here is handled like every other call here: a warning by name and
			// nothing else. The stub ignores the result and error values it has just read.
			if(!__processed)
			{
				core.ShowNotImplementedRmiWarning("BuyCashStepApplyReq");
			}

			if( this.enableStubProfiling )
			{
				AfterRmiSummary ars = new AfterRmiSummary();
				ars.rmiID = (RmiID)3065;
				ars.rmiName = "BuyCashStepApplyReq";
				ars.hostID = remote;
				ars.hostTag = hostTag;
				ars.elapsedTime = PreciseCurrentTime.GetTimeMs() - __elapsedTimeForProfiling;
																this.AfterRmiInvocation(ars);
			}
		}


		/// <summary>
		/// Decodes call 3066, which, like call 3061, has no arguments. Only the remote host id and
		/// the context reach the handler.
		/// </summary>
		private void ProcessReceivedMessage_GiftBoxInfoReq(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
		{

			RmiContext __rmiContext = new RmiContext();
			__rmiContext.sentFrom = pa.RemoteHostID;
			__rmiContext.relayed = pa.IsRelayed;
			__rmiContext.hostTag = hostTag;
			__rmiContext.encryptMode = pa.EncryptMode;
			__rmiContext.compressMode = pa.CompressMode;
			
			core.PostCheckReadMessage(__msg, ""); // 읽다가 말았으면 exception 발생

			if(this.enableNotifyCallFromStub)
			{
				string notifyStrBuffer = "";
			
			
				NotifyCallFromStub((RmiID)3066, "", notifyStrBuffer);
			}


			if( this.enableStubProfiling )
			{
				BeforeRmiSummary brs = new BeforeRmiSummary();
				brs.rmiID = (RmiID)3066;
				brs.rmiName = "GiftBoxInfoReq";
				brs.hostID = remote;
				brs.hostTag = hostTag;
				this.BeforeRmiInvocation(brs);
			}

			long __elapsedTimeForProfiling = PreciseCurrentTime.GetTimeMs();

			// 실제 처리부
			bool __processed = GiftBoxInfoReq(remote, __rmiContext );
			if(!__processed)
			{
				core.ShowNotImplementedRmiWarning("GiftBoxInfoReq");
			}

			if( this.enableStubProfiling )
			{
				AfterRmiSummary ars = new AfterRmiSummary();
				ars.rmiID = (RmiID)3066;
				ars.rmiName = "GiftBoxInfoReq";
				ars.hostID = remote;
				ars.hostTag = hostTag;
				ars.elapsedTime = PreciseCurrentTime.GetTimeMs() - __elapsedTimeForProfiling;
																this.AfterRmiInvocation(ars);
			}
		}


		/// <summary>
		/// Decodes call 3067 from a single long, the only 64-bit argument among these calls. The
		/// read type must stay long to match what the sender writes.
		/// </summary>
		private void ProcessReceivedMessage_GiftBoxRecvReq(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
		{

			RmiContext __rmiContext = new RmiContext();
			__rmiContext.sentFrom = pa.RemoteHostID;
			__rmiContext.relayed = pa.IsRelayed;
			__rmiContext.hostTag = hostTag;
			__rmiContext.encryptMode = pa.EncryptMode;
			__rmiContext.compressMode = pa.CompressMode;
			long idx = default(long);
			Marshaler.Read(__msg, out idx);
			
			
			core.PostCheckReadMessage(__msg, ""); // 읽다가 말았으면 exception 발생

			if(this.enableNotifyCallFromStub)
			{
				string notifyStrBuffer = "";
				notifyStrBuffer += idx.ToString() +",";
			
			
				NotifyCallFromStub((RmiID)3067, "", notifyStrBuffer);
			}


			if( this.enableStubProfiling )
			{
				BeforeRmiSummary brs = new BeforeRmiSummary();
				brs.rmiID = (RmiID)3067;
				brs.rmiName = "GiftBoxRecvReq";
				brs.hostID = remote;
				brs.hostTag = hostTag;
				this.BeforeRmiInvocation(brs);
			}

			long __elapsedTimeForProfiling = PreciseCurrentTime.GetTimeMs();

			// 실제 처리부
			bool __processed = GiftBoxRecvReq(remote, __rmiContext , idx);
			if(!__processed)
			{
				core.ShowNotImplementedRmiWarning("GiftBoxRecvReq");
			}

			// As in every decoder here, the after-summary uses the same RmiID and name as the
			// before-summary, 3067 and GiftBoxRecvReq, so the two records can be paired.
			if( this.enableStubProfiling )
			{
				AfterRmiSummary ars = new AfterRmiSummary();
				ars.rmiID = (RmiID)3067;
				ars.rmiName = "GiftBoxRecvReq";
				ars.hostID = remote;
				ars.hostTag = hostTag;
				ars.elapsedTime = PreciseCurrentTime.GetTimeMs() - __elapsedTimeForProfiling;
																this.AfterRmiInvocation(ars);
			}
		}
	}
}
