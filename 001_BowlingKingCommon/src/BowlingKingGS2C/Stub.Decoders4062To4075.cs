namespace BowlingKingGS2C
{
	public partial class Stub : Nettention.Proud.RmiStub
	{
		/// @brief  called when a stub function is called remotely. This function is called only when stub processes RMI invoked in remote side, which means pa.GetRelayed() is false.
		private void ProcessReceivedMessage_NotifySystemPopUp(Nettention.Proud.Message __msg,Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
		{
			// A new context is built for every message, so nothing carries over from one call to
			// the next. The handler learns the sender, relay flag, tag, encryption mode and
			// compression mode of this message only through it.
			Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
			// sentFrom comes from pa, while the separate remote argument is what the handler
			// receives first and what profiling records as hostID.
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;

			// Fields must be read in exactly the order the sender wrote them, here msg then
			// param1. Because both are strings, swapping the two reads would still decode cleanly
			// but would hand each value to the wrong parameter. The validation call below must
			// stay after the last Read so that every field is read before it runs.
			string msg; Nettention.Proud.Marshaler.Read(__msg, out msg);
			string param1; Nettention.Proud.Marshaler.Read(__msg, out param1);

			// Do check message-validation unless supressed.
			core.PostCheckReadMessage(__msg,string.Empty);

			// The notify string is only built when this flag is set, so the concatenation cost is
			// not paid otherwise.
			if (enableNotifyCallFromStub)
			{
				string __notifyCallString = string.Empty;
				// Every value is followed by a comma, including the last one. For example, msg
				// "Hi" and param1 "x" give "Hi,x,". A null string concatenates as empty, so a null
				// msg gives ",x,".
				__notifyCallString += msg + ",";
				__notifyCallString += param1 + ",";
				// notifyCallFromStub is invoked if notifyCallFromStub flag is true and is given when the class is instantiated.
				NotifyCallFromStub((Nettention.Proud.RmiID)4062,string.Empty,__notifyCallString);
			}

			// Call BeforeRmiInvocation delegate for profiling if assigned.
			if (enableStubProfiling) {
				// The ID here must equal the one given to NotifyCallFromStub and to the
				// AfterRmiSummary, so that the before and after records for one call can be
				// matched.
				Nettention.Proud.BeforeRmiSummary __stat = new Nettention.Proud.BeforeRmiSummary();
				// Each handler in this class uses its own ID, running 4062 through 4075 in
				// declaration order. Giving two handlers the same value would merge their records.
				__stat.rmiID = (Nettention.Proud.RmiID)4062;
				__stat.rmiName = string.Empty;
				__stat.hostID = remote;
				__stat.hostTag = hostTag;
				BeforeRmiInvocation(__stat);
			}

			// Call the user's function.
			long __fpstartTime =  Nettention.Proud.PreciseCurrentTime.GetTimeMs();
			// The handler runs whether or not notification or profiling is enabled. There is no
			// try/finally around this call, so if the handler throws, AfterRmiInvocation is never
			// reached and the Before record has no matching After record.
			bool __fpret = NotifySystemPopUp(remote, rmiContext, msg, param1);

			// If return from inside, it means error.
			if(!__fpret)
			{
				// A false return only raises a warning. The message is not retried or rejected,
				// and the After profiling below still runs.
				core.ShowNotImplementedRmiWarning(string.Empty);
			}

			// Profile AfterRmiInvocation
			if (enableStubProfiling) {
				// This summary is a separate object from the Before one. It repeats the same ID,
				// name, host and tag and adds the elapsed time.
				Nettention.Proud.AfterRmiSummary __stat = new Nettention.Proud.AfterRmiSummary();
				__stat.rmiID = (Nettention.Proud.RmiID)4062;
				__stat.rmiName = string.Empty;
				__stat.hostID = remote;
				__stat.hostTag = hostTag;
				// Elapsed time is measured from just before the handler call to this point, so it
				// also includes the warning when the handler returned false. For example, a start
				// of 1000 ms and a reading of 1012 ms records 12.
				__stat.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - __fpstartTime;
				AfterRmiInvocation(__stat);
			}
		}

		/// @brief  called when a stub function is called remotely. This function is called only when stub processes RMI invoked in remote side, which means pa.GetRelayed() is false.
		private void ProcessReceivedMessage_NotifySearchPlayer(Nettention.Proud.Message __msg,Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
		{
			Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;

			// The list is read through CMyMarshaler rather than Proud's Marshaler. The writing
			// side must produce the layout that this reader expects.
			System.Collections.Generic.List<BKNetworkFrameworkCS.CSearchPlayerInfo> searchInfo; BKNetworkFrameworkCS.CMyMarshaler.Read(__msg, out searchInfo);

			// Do check message-validation unless supressed.
			core.PostCheckReadMessage(__msg,string.Empty);

			if (enableNotifyCallFromStub)
			{
				string __notifyCallString = string.Empty;
				// String concatenation calls List.ToString here, which yields the list's type name
				// rather than its elements. The log line therefore shows no player data, whether
				// the list holds no entries or many.
				__notifyCallString += searchInfo + ",";
				// notifyCallFromStub is invoked if notifyCallFromStub flag is true and is given when the class is instantiated.
				NotifyCallFromStub((Nettention.Proud.RmiID)4063,string.Empty,__notifyCallString);
			}

			// Call BeforeRmiInvocation delegate for profiling if assigned.
			if (enableStubProfiling) {
				Nettention.Proud.BeforeRmiSummary __stat = new Nettention.Proud.BeforeRmiSummary();
				__stat.rmiID = (Nettention.Proud.RmiID)4063;
				__stat.rmiName = string.Empty;
				__stat.hostID = remote;
				__stat.hostTag = hostTag;
				BeforeRmiInvocation(__stat);
			}

			// Call the user's function.
			long __fpstartTime =  Nettention.Proud.PreciseCurrentTime.GetTimeMs();
			// Whatever list was decoded, including an empty one, is passed on as is. No check on
			// its contents is made here.
			bool __fpret = NotifySearchPlayer(remote, rmiContext, searchInfo);

			// If return from inside, it means error.
			if(!__fpret)
			{
				core.ShowNotImplementedRmiWarning(string.Empty);
			}

			// Profile AfterRmiInvocation
			if (enableStubProfiling) {
				Nettention.Proud.AfterRmiSummary __stat = new Nettention.Proud.AfterRmiSummary();
				__stat.rmiID = (Nettention.Proud.RmiID)4063;
				__stat.rmiName = string.Empty;
				__stat.hostID = remote;
				__stat.hostTag = hostTag;
				__stat.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - __fpstartTime;
				AfterRmiInvocation(__stat);
			}
		}

		/// @brief  called when a stub function is called remotely. This function is called only when stub processes RMI invoked in remote side, which means pa.GetRelayed() is false.
		private void ProcessReceivedMessage_UserPingAck(Nettention.Proud.Message __msg,Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
		{
			Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;

			// This is read through CMyMarshaler in the same way as the search-player list.
			System.Collections.Generic.Dictionary<int,int> userAbilityRank; BKNetworkFrameworkCS.CMyMarshaler.Read(__msg, out userAbilityRank);

			// Do check message-validation unless supressed.
			core.PostCheckReadMessage(__msg,string.Empty);

			if (enableNotifyCallFromStub)
			{
				string __notifyCallString = string.Empty;
				// As with the list, Dictionary.ToString gives the type name, so the ranks
				// themselves never appear in the notify string.
				__notifyCallString += userAbilityRank + ",";
				// notifyCallFromStub is invoked if notifyCallFromStub flag is true and is given when the class is instantiated.
				NotifyCallFromStub((Nettention.Proud.RmiID)4064,string.Empty,__notifyCallString);
			}

			// Call BeforeRmiInvocation delegate for profiling if assigned.
			if (enableStubProfiling) {
				Nettention.Proud.BeforeRmiSummary __stat = new Nettention.Proud.BeforeRmiSummary();
				__stat.rmiID = (Nettention.Proud.RmiID)4064;
				__stat.rmiName = string.Empty;
				__stat.hostID = remote;
				__stat.hostTag = hostTag;
				BeforeRmiInvocation(__stat);
			}

			// Call the user's function.
			long __fpstartTime =  Nettention.Proud.PreciseCurrentTime.GetTimeMs();
			// The decoded dictionary is passed on without any filtering of its keys or values.
			bool __fpret = UserPingAck(remote, rmiContext, userAbilityRank);

			// If return from inside, it means error.
			if(!__fpret)
			{
				core.ShowNotImplementedRmiWarning(string.Empty);
			}

			// Profile AfterRmiInvocation
			if (enableStubProfiling) {
				Nettention.Proud.AfterRmiSummary __stat = new Nettention.Proud.AfterRmiSummary();
				__stat.rmiID = (Nettention.Proud.RmiID)4064;
				__stat.rmiName = string.Empty;
				__stat.hostID = remote;
				__stat.hostTag = hostTag;
				__stat.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - __fpstartTime;
				AfterRmiInvocation(__stat);
			}
		}

		/// @brief  called when a stub function is called remotely. This function is called only when stub processes RMI invoked in remote side, which means pa.GetRelayed() is false.
		private void ProcessReceivedMessage_RollBackFrameAck(Nettention.Proud.Message __msg,Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
		{
			Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;

			// The order is isSuccess then gameMoney. gameMoney is delivered even when isSuccess is
			// false.
			bool isSuccess; Nettention.Proud.Marshaler.Read(__msg, out isSuccess);
			int gameMoney; Nettention.Proud.Marshaler.Read(__msg, out gameMoney);

			// Do check message-validation unless supressed.
			core.PostCheckReadMessage(__msg,string.Empty);

			if (enableNotifyCallFromStub)
			{
				string __notifyCallString = string.Empty;
				// A bool concatenates as "True" or "False". For example, true and 500 give
				// "True,500,".
				__notifyCallString += isSuccess + ",";
				__notifyCallString += gameMoney + ",";
				// notifyCallFromStub is invoked if notifyCallFromStub flag is true and is given when the class is instantiated.
				NotifyCallFromStub((Nettention.Proud.RmiID)4065,string.Empty,__notifyCallString);
			}

			// Call BeforeRmiInvocation delegate for profiling if assigned.
			if (enableStubProfiling) {
				Nettention.Proud.BeforeRmiSummary __stat = new Nettention.Proud.BeforeRmiSummary();
				__stat.rmiID = (Nettention.Proud.RmiID)4065;
				__stat.rmiName = string.Empty;
				__stat.hostID = remote;
				__stat.hostTag = hostTag;
				BeforeRmiInvocation(__stat);
			}

			// Call the user's function.
			long __fpstartTime =  Nettention.Proud.PreciseCurrentTime.GetTimeMs();
			// Both values are passed through as read. gameMoney is not validated against
			// isSuccess.
			bool __fpret = RollBackFrameAck(remote, rmiContext, isSuccess, gameMoney);

			// If return from inside, it means error.
			if(!__fpret)
			{
				core.ShowNotImplementedRmiWarning(string.Empty);
			}

			// Profile AfterRmiInvocation
			if (enableStubProfiling) {
				Nettention.Proud.AfterRmiSummary __stat = new Nettention.Proud.AfterRmiSummary();
				__stat.rmiID = (Nettention.Proud.RmiID)4065;
				__stat.rmiName = string.Empty;
				__stat.hostID = remote;
				__stat.hostTag = hostTag;
				__stat.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - __fpstartTime;
				AfterRmiInvocation(__stat);
			}
		}

		/// @brief  called when a stub function is called remotely. This function is called only when stub processes RMI invoked in remote side, which means pa.GetRelayed() is false.
		private void ProcessReceivedMessage_ChangeInGameEquipPinAck(Nettention.Proud.Message __msg,Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
		{
			Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;

			// The order is itemIdx, isSuccess, ingamePage, ingameItemIdx. Reading a bool where the
			// writer put an int would shift every later field, so any layout change has to be made
			// on both sides together.
			int itemIdx; Nettention.Proud.Marshaler.Read(__msg, out itemIdx);
			bool isSuccess; Nettention.Proud.Marshaler.Read(__msg, out isSuccess);
			int ingamePage; Nettention.Proud.Marshaler.Read(__msg, out ingamePage);
			int ingameItemIdx; Nettention.Proud.Marshaler.Read(__msg, out ingameItemIdx);

			// Do check message-validation unless supressed.
			core.PostCheckReadMessage(__msg,string.Empty);

			if (enableNotifyCallFromStub)
			{
				string __notifyCallString = string.Empty;
				__notifyCallString += itemIdx + ",";
				__notifyCallString += isSuccess + ",";
				__notifyCallString += ingamePage + ",";
				__notifyCallString += ingameItemIdx + ",";
				// notifyCallFromStub is invoked if notifyCallFromStub flag is true and is given when the class is instantiated.
				NotifyCallFromStub((Nettention.Proud.RmiID)4066,string.Empty,__notifyCallString);
			}

			// Call BeforeRmiInvocation delegate for profiling if assigned.
			if (enableStubProfiling) {
				Nettention.Proud.BeforeRmiSummary __stat = new Nettention.Proud.BeforeRmiSummary();
				__stat.rmiID = (Nettention.Proud.RmiID)4066;
				__stat.rmiName = string.Empty;
				__stat.hostID = remote;
				__stat.hostTag = hostTag;
				BeforeRmiInvocation(__stat);
			}

			// Call the user's function.
			long __fpstartTime =  Nettention.Proud.PreciseCurrentTime.GetTimeMs();
			// All four values reach the handler in the order they were read, whatever isSuccess
			// says.
			bool __fpret = ChangeInGameEquipPinAck(remote, rmiContext, itemIdx, isSuccess, ingamePage, ingameItemIdx);

			// If return from inside, it means error.
			if(!__fpret)
			{
				core.ShowNotImplementedRmiWarning(string.Empty);
			}

			// Profile AfterRmiInvocation
			if (enableStubProfiling) {
				Nettention.Proud.AfterRmiSummary __stat = new Nettention.Proud.AfterRmiSummary();
				__stat.rmiID = (Nettention.Proud.RmiID)4066;
				__stat.rmiName = string.Empty;
				__stat.hostID = remote;
				__stat.hostTag = hostTag;
				__stat.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - __fpstartTime;
				AfterRmiInvocation(__stat);
			}
		}

		/// @brief  called when a stub function is called remotely. This function is called only when stub processes RMI invoked in remote side, which means pa.GetRelayed() is false.
		private void ProcessReceivedMessage_BuyInGameEquipPinAck(Nettention.Proud.Message __msg,Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
		{
			Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;

			// Unlike the Change ack, this layout has no itemIdx, so it starts with isSuccess.
			bool isSuccess; Nettention.Proud.Marshaler.Read(__msg, out isSuccess);
			int ingamePage; Nettention.Proud.Marshaler.Read(__msg, out ingamePage);
			int ingameItemIdx; Nettention.Proud.Marshaler.Read(__msg, out ingameItemIdx);

			// Do check message-validation unless supressed.
			core.PostCheckReadMessage(__msg,string.Empty);

			if (enableNotifyCallFromStub)
			{
				string __notifyCallString = string.Empty;
				__notifyCallString += isSuccess + ",";
				__notifyCallString += ingamePage + ",";
				__notifyCallString += ingameItemIdx + ",";
				// notifyCallFromStub is invoked if notifyCallFromStub flag is true and is given when the class is instantiated.
				NotifyCallFromStub((Nettention.Proud.RmiID)4067,string.Empty,__notifyCallString);
			}

			// Call BeforeRmiInvocation delegate for profiling if assigned.
			if (enableStubProfiling) {
				Nettention.Proud.BeforeRmiSummary __stat = new Nettention.Proud.BeforeRmiSummary();
				__stat.rmiID = (Nettention.Proud.RmiID)4067;
				__stat.rmiName = string.Empty;
				__stat.hostID = remote;
				__stat.hostTag = hostTag;
				BeforeRmiInvocation(__stat);
			}

			// Call the user's function.
			long __fpstartTime =  Nettention.Proud.PreciseCurrentTime.GetTimeMs();
			bool __fpret = BuyInGameEquipPinAck(remote, rmiContext, isSuccess, ingamePage, ingameItemIdx);

			// If return from inside, it means error.
			if(!__fpret)
			{
				core.ShowNotImplementedRmiWarning(string.Empty);
			}

			// Profile AfterRmiInvocation
			if (enableStubProfiling) {
				Nettention.Proud.AfterRmiSummary __stat = new Nettention.Proud.AfterRmiSummary();
				__stat.rmiID = (Nettention.Proud.RmiID)4067;
				__stat.rmiName = string.Empty;
				__stat.hostID = remote;
				__stat.hostTag = hostTag;
				__stat.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - __fpstartTime;
				AfterRmiInvocation(__stat);
			}
		}

		/// @brief  called when a stub function is called remotely. This function is called only when stub processes RMI invoked in remote side, which means pa.GetRelayed() is false.
		private void ProcessReceivedMessage_NotifyMissionProgress(Nettention.Proud.Message __msg,Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
		{
			Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;

			// Here isSuccess is read last, after the two ints, unlike the other acks where it
			// comes first or second.
			int missionID; Nettention.Proud.Marshaler.Read(__msg, out missionID);
			int missionValue; Nettention.Proud.Marshaler.Read(__msg, out missionValue);
			bool isSuccess; Nettention.Proud.Marshaler.Read(__msg, out isSuccess);

			// Do check message-validation unless supressed.
			core.PostCheckReadMessage(__msg,string.Empty);

			if (enableNotifyCallFromStub)
			{
				string __notifyCallString = string.Empty;
				__notifyCallString += missionID + ",";
				__notifyCallString += missionValue + ",";
				__notifyCallString += isSuccess + ",";
				// notifyCallFromStub is invoked if notifyCallFromStub flag is true and is given when the class is instantiated.
				NotifyCallFromStub((Nettention.Proud.RmiID)4068,string.Empty,__notifyCallString);
			}

			// Call BeforeRmiInvocation delegate for profiling if assigned.
			if (enableStubProfiling) {
				Nettention.Proud.BeforeRmiSummary __stat = new Nettention.Proud.BeforeRmiSummary();
				__stat.rmiID = (Nettention.Proud.RmiID)4068;
				__stat.rmiName = string.Empty;
				__stat.hostID = remote;
				__stat.hostTag = hostTag;
				BeforeRmiInvocation(__stat);
			}

			// Call the user's function.
			long __fpstartTime =  Nettention.Proud.PreciseCurrentTime.GetTimeMs();
			// The handler receives missionID, missionValue and isSuccess exactly as read, with no
			// range checks.
			bool __fpret = NotifyMissionProgress(remote, rmiContext, missionID, missionValue, isSuccess);

			// If return from inside, it means error.
			if(!__fpret)
			{
				core.ShowNotImplementedRmiWarning(string.Empty);
			}

			// Profile AfterRmiInvocation
			if (enableStubProfiling) {
				Nettention.Proud.AfterRmiSummary __stat = new Nettention.Proud.AfterRmiSummary();
				__stat.rmiID = (Nettention.Proud.RmiID)4068;
				__stat.rmiName = string.Empty;
				__stat.hostID = remote;
				__stat.hostTag = hostTag;
				__stat.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - __fpstartTime;
				AfterRmiInvocation(__stat);
			}
		}

		/// @brief  called when a stub function is called remotely. This function is called only when stub processes RMI invoked in remote side, which means pa.GetRelayed() is false.
		private void ProcessReceivedMessage_ChangeInGameEquipLaneAck(Nettention.Proud.Message __msg,Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
		{
			Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;

			// This layout is identical to ChangeInGameEquipPinAck. Only RmiID 4069, versus 4066
			// there, routes a message to this handler instead of the pin one.
			int itemIdx; Nettention.Proud.Marshaler.Read(__msg, out itemIdx);
			bool isSuccess; Nettention.Proud.Marshaler.Read(__msg, out isSuccess);
			int ingamePage; Nettention.Proud.Marshaler.Read(__msg, out ingamePage);
			int ingameItemIdx; Nettention.Proud.Marshaler.Read(__msg, out ingameItemIdx);

			// Do check message-validation unless supressed.
			core.PostCheckReadMessage(__msg,string.Empty);

			if (enableNotifyCallFromStub)
			{
				string __notifyCallString = string.Empty;
				__notifyCallString += itemIdx + ",";
				__notifyCallString += isSuccess + ",";
				__notifyCallString += ingamePage + ",";
				__notifyCallString += ingameItemIdx + ",";
				// notifyCallFromStub is invoked if notifyCallFromStub flag is true and is given when the class is instantiated.
				NotifyCallFromStub((Nettention.Proud.RmiID)4069,string.Empty,__notifyCallString);
			}

			// Call BeforeRmiInvocation delegate for profiling if assigned.
			if (enableStubProfiling) {
				Nettention.Proud.BeforeRmiSummary __stat = new Nettention.Proud.BeforeRmiSummary();
				__stat.rmiID = (Nettention.Proud.RmiID)4069;
				__stat.rmiName = string.Empty;
				__stat.hostID = remote;
				__stat.hostTag = hostTag;
				BeforeRmiInvocation(__stat);
			}

			// Call the user's function.
			long __fpstartTime =  Nettention.Proud.PreciseCurrentTime.GetTimeMs();
			bool __fpret = ChangeInGameEquipLaneAck(remote, rmiContext, itemIdx, isSuccess, ingamePage, ingameItemIdx);

			// If return from inside, it means error.
			if(!__fpret)
			{
				core.ShowNotImplementedRmiWarning(string.Empty);
			}

			// Profile AfterRmiInvocation
			if (enableStubProfiling) {
				Nettention.Proud.AfterRmiSummary __stat = new Nettention.Proud.AfterRmiSummary();
				__stat.rmiID = (Nettention.Proud.RmiID)4069;
				__stat.rmiName = string.Empty;
				__stat.hostID = remote;
				__stat.hostTag = hostTag;
				__stat.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - __fpstartTime;
				AfterRmiInvocation(__stat);
			}
		}

		/// @brief  called when a stub function is called remotely. This function is called only when stub processes RMI invoked in remote side, which means pa.GetRelayed() is false.
		private void ProcessReceivedMessage_BuyInGameEquipLaneAck(Nettention.Proud.Message __msg,Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
		{
			Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;

			// This layout matches BuyInGameEquipPinAck, so RmiID 4070 is the only thing that
			// separates the two.
			bool isSuccess; Nettention.Proud.Marshaler.Read(__msg, out isSuccess);
			int ingamePage; Nettention.Proud.Marshaler.Read(__msg, out ingamePage);
			int ingameItemIdx; Nettention.Proud.Marshaler.Read(__msg, out ingameItemIdx);

			// Do check message-validation unless supressed.
			core.PostCheckReadMessage(__msg,string.Empty);

			if (enableNotifyCallFromStub)
			{
				string __notifyCallString = string.Empty;
				__notifyCallString += isSuccess + ",";
				__notifyCallString += ingamePage + ",";
				__notifyCallString += ingameItemIdx + ",";
				// notifyCallFromStub is invoked if notifyCallFromStub flag is true and is given when the class is instantiated.
				NotifyCallFromStub((Nettention.Proud.RmiID)4070,string.Empty,__notifyCallString);
			}

			// Call BeforeRmiInvocation delegate for profiling if assigned.
			if (enableStubProfiling) {
				Nettention.Proud.BeforeRmiSummary __stat = new Nettention.Proud.BeforeRmiSummary();
				__stat.rmiID = (Nettention.Proud.RmiID)4070;
				__stat.rmiName = string.Empty;
				__stat.hostID = remote;
				__stat.hostTag = hostTag;
				BeforeRmiInvocation(__stat);
			}

			// Call the user's function.
			long __fpstartTime =  Nettention.Proud.PreciseCurrentTime.GetTimeMs();
			bool __fpret = BuyInGameEquipLaneAck(remote, rmiContext, isSuccess, ingamePage, ingameItemIdx);

			// If return from inside, it means error.
			if(!__fpret)
			{
				core.ShowNotImplementedRmiWarning(string.Empty);
			}

			// Profile AfterRmiInvocation
			if (enableStubProfiling) {
				Nettention.Proud.AfterRmiSummary __stat = new Nettention.Proud.AfterRmiSummary();
				__stat.rmiID = (Nettention.Proud.RmiID)4070;
				__stat.rmiName = string.Empty;
				__stat.hostID = remote;
				__stat.hostTag = hostTag;
				__stat.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - __fpstartTime;
				AfterRmiInvocation(__stat);
			}
		}

		/// @brief  called when a stub function is called remotely. This function is called only when stub processes RMI invoked in remote side, which means pa.GetRelayed() is false.
		private void ProcessReceivedMessage_RewardPinPieceAck(Nettention.Proud.Message __msg,Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
		{
			Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;

			bool isSuccess; Nettention.Proud.Marshaler.Read(__msg, out isSuccess);
			int curPieceRank; Nettention.Proud.Marshaler.Read(__msg, out curPieceRank);
			int maxPieceRank; Nettention.Proud.Marshaler.Read(__msg, out maxPieceRank);
			// The key string is passed through unchanged, and the handler receives it whether or
			// not isSuccess is true.
			string randomItemTemplateKey; Nettention.Proud.Marshaler.Read(__msg, out randomItemTemplateKey);
			// isSkin is carried as a byte, not a bool, and is passed to the handler unchanged. Any
			// value from 0 to 255 reaches it.
			byte isSkin; Nettention.Proud.Marshaler.Read(__msg, out isSkin);

			// Do check message-validation unless supressed.
			core.PostCheckReadMessage(__msg,string.Empty);

			if (enableNotifyCallFromStub)
			{
				string __notifyCallString = string.Empty;
				__notifyCallString += isSuccess + ",";
				__notifyCallString += curPieceRank + ",";
				__notifyCallString += maxPieceRank + ",";
				__notifyCallString += randomItemTemplateKey + ",";
				// A byte concatenates as its number, so a value of 1 adds "1," to the string
				// rather than "True,".
				__notifyCallString += isSkin + ",";
				// notifyCallFromStub is invoked if notifyCallFromStub flag is true and is given when the class is instantiated.
				NotifyCallFromStub((Nettention.Proud.RmiID)4071,string.Empty,__notifyCallString);
			}

			// Call BeforeRmiInvocation delegate for profiling if assigned.
			if (enableStubProfiling) {
				Nettention.Proud.BeforeRmiSummary __stat = new Nettention.Proud.BeforeRmiSummary();
				__stat.rmiID = (Nettention.Proud.RmiID)4071;
				__stat.rmiName = string.Empty;
				__stat.hostID = remote;
				__stat.hostTag = hostTag;
				BeforeRmiInvocation(__stat);
			}

			// Call the user's function.
			long __fpstartTime =  Nettention.Proud.PreciseCurrentTime.GetTimeMs();
			// curPieceRank and maxPieceRank are not compared here, so a current rank above the
			// maximum still reaches the handler.
			bool __fpret = RewardPinPieceAck(remote, rmiContext, isSuccess, curPieceRank, maxPieceRank, randomItemTemplateKey, isSkin);

			// If return from inside, it means error.
			if(!__fpret)
			{
				core.ShowNotImplementedRmiWarning(string.Empty);
			}

			// Profile AfterRmiInvocation
			if (enableStubProfiling) {
				Nettention.Proud.AfterRmiSummary __stat = new Nettention.Proud.AfterRmiSummary();
				__stat.rmiID = (Nettention.Proud.RmiID)4071;
				__stat.rmiName = string.Empty;
				__stat.hostID = remote;
				__stat.hostTag = hostTag;
				__stat.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - __fpstartTime;
				AfterRmiInvocation(__stat);
			}
		}

		/// @brief  called when a stub function is called remotely. This function is called only when stub processes RMI invoked in remote side, which means pa.GetRelayed() is false.
		private void ProcessReceivedMessage_RewardLanePieceAck(Nettention.Proud.Message __msg,Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
		{
			Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;

			// This layout matches RewardPinPieceAck field for field. The two are told apart only
			// by RmiID 4072 versus 4071.
			bool isSuccess; Nettention.Proud.Marshaler.Read(__msg, out isSuccess);
			int curPieceRank; Nettention.Proud.Marshaler.Read(__msg, out curPieceRank);
			int maxPieceRank; Nettention.Proud.Marshaler.Read(__msg, out maxPieceRank);
			string randomItemTemplateKey; Nettention.Proud.Marshaler.Read(__msg, out randomItemTemplateKey);
			byte isSkin; Nettention.Proud.Marshaler.Read(__msg, out isSkin);

			// Do check message-validation unless supressed.
			core.PostCheckReadMessage(__msg,string.Empty);

			if (enableNotifyCallFromStub)
			{
				string __notifyCallString = string.Empty;
				__notifyCallString += isSuccess + ",";
				__notifyCallString += curPieceRank + ",";
				__notifyCallString += maxPieceRank + ",";
				__notifyCallString += randomItemTemplateKey + ",";
				__notifyCallString += isSkin + ",";
				// notifyCallFromStub is invoked if notifyCallFromStub flag is true and is given when the class is instantiated.
				NotifyCallFromStub((Nettention.Proud.RmiID)4072,string.Empty,__notifyCallString);
			}

			// Call BeforeRmiInvocation delegate for profiling if assigned.
			if (enableStubProfiling) {
				Nettention.Proud.BeforeRmiSummary __stat = new Nettention.Proud.BeforeRmiSummary();
				__stat.rmiID = (Nettention.Proud.RmiID)4072;
				__stat.rmiName = string.Empty;
				__stat.hostID = remote;
				__stat.hostTag = hostTag;
				BeforeRmiInvocation(__stat);
			}

			// Call the user's function.
			long __fpstartTime =  Nettention.Proud.PreciseCurrentTime.GetTimeMs();
			bool __fpret = RewardLanePieceAck(remote, rmiContext, isSuccess, curPieceRank, maxPieceRank, randomItemTemplateKey, isSkin);

			// If return from inside, it means error.
			if(!__fpret)
			{
				core.ShowNotImplementedRmiWarning(string.Empty);
			}

			// Profile AfterRmiInvocation
			if (enableStubProfiling) {
				Nettention.Proud.AfterRmiSummary __stat = new Nettention.Proud.AfterRmiSummary();
				__stat.rmiID = (Nettention.Proud.RmiID)4072;
				__stat.rmiName = string.Empty;
				__stat.hostID = remote;
				__stat.hostTag = hostTag;
				__stat.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - __fpstartTime;
				AfterRmiInvocation(__stat);
			}
		}

		/// @brief  called when a stub function is called remotely. This function is called only when stub processes RMI invoked in remote side, which means pa.GetRelayed() is false.
		private void ProcessReceivedMessage_NotifyChangeDiamond(Nettention.Proud.Message __msg,Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
		{
			Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;

			// The message carries a single int, and it goes to the handler unchecked, including
			// zero or negative values.
			int totalDiamond; Nettention.Proud.Marshaler.Read(__msg, out totalDiamond);

			// Do check message-validation unless supressed.
			core.PostCheckReadMessage(__msg,string.Empty);

			if (enableNotifyCallFromStub)
			{
				string __notifyCallString = string.Empty;
				// For example, a totalDiamond of 250 gives "250,".
				__notifyCallString += totalDiamond + ",";
				// notifyCallFromStub is invoked if notifyCallFromStub flag is true and is given when the class is instantiated.
				NotifyCallFromStub((Nettention.Proud.RmiID)4073,string.Empty,__notifyCallString);
			}

			// Call BeforeRmiInvocation delegate for profiling if assigned.
			if (enableStubProfiling) {
				Nettention.Proud.BeforeRmiSummary __stat = new Nettention.Proud.BeforeRmiSummary();
				__stat.rmiID = (Nettention.Proud.RmiID)4073;
				__stat.rmiName = string.Empty;
				__stat.hostID = remote;
				__stat.hostTag = hostTag;
				BeforeRmiInvocation(__stat);
			}

			// Call the user's function.
			long __fpstartTime =  Nettention.Proud.PreciseCurrentTime.GetTimeMs();
			bool __fpret = NotifyChangeDiamond(remote, rmiContext, totalDiamond);

			// If return from inside, it means error.
			if(!__fpret)
			{
				core.ShowNotImplementedRmiWarning(string.Empty);
			}

			// Profile AfterRmiInvocation
			if (enableStubProfiling) {
				Nettention.Proud.AfterRmiSummary __stat = new Nettention.Proud.AfterRmiSummary();
				__stat.rmiID = (Nettention.Proud.RmiID)4073;
				__stat.rmiName = string.Empty;
				__stat.hostID = remote;
				__stat.hostTag = hostTag;
				__stat.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - __fpstartTime;
				AfterRmiInvocation(__stat);
			}
		}

		/// @brief  called when a stub function is called remotely. This function is called only when stub processes RMI invoked in remote side, which means pa.GetRelayed() is false.
		private void ProcessReceivedMessage_MiniGameHiLowStartAck(Nettention.Proud.Message __msg,Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
		{
			Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;

			// The object is read through CMyMarshaler. Its text in the notify string depends
			// entirely on that class's ToString.
			BKNetworkFrameworkCS.CNetHiLowDelearPlayInfo delearPlayInfo; BKNetworkFrameworkCS.CMyMarshaler.Read(__msg, out delearPlayInfo);

			// Do check message-validation unless supressed.
			core.PostCheckReadMessage(__msg,string.Empty);

			if (enableNotifyCallFromStub)
			{
				string __notifyCallString = string.Empty;
				// If the decoded object is null, concatenation treats it as empty and the string
				// becomes ",".
				__notifyCallString += delearPlayInfo + ",";
				// notifyCallFromStub is invoked if notifyCallFromStub flag is true and is given when the class is instantiated.
				NotifyCallFromStub((Nettention.Proud.RmiID)4074,string.Empty,__notifyCallString);
			}

			// Call BeforeRmiInvocation delegate for profiling if assigned.
			if (enableStubProfiling) {
				Nettention.Proud.BeforeRmiSummary __stat = new Nettention.Proud.BeforeRmiSummary();
				__stat.rmiID = (Nettention.Proud.RmiID)4074;
				__stat.rmiName = string.Empty;
				__stat.hostID = remote;
				__stat.hostTag = hostTag;
				BeforeRmiInvocation(__stat);
			}

			// Call the user's function.
			long __fpstartTime =  Nettention.Proud.PreciseCurrentTime.GetTimeMs();
			// The decoded object is handed over as is, with no null check here.
			bool __fpret = MiniGameHiLowStartAck(remote, rmiContext, delearPlayInfo);

			// If return from inside, it means error.
			if(!__fpret)
			{
				core.ShowNotImplementedRmiWarning(string.Empty);
			}

			// Profile AfterRmiInvocation
			if (enableStubProfiling) {
				Nettention.Proud.AfterRmiSummary __stat = new Nettention.Proud.AfterRmiSummary();
				__stat.rmiID = (Nettention.Proud.RmiID)4074;
				__stat.rmiName = string.Empty;
				__stat.hostID = remote;
				__stat.hostTag = hostTag;
				__stat.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - __fpstartTime;
				AfterRmiInvocation(__stat);
			}
		}

		/// @brief  called when a stub function is called remotely. This function is called only when stub processes RMI invoked in remote side, which means pa.GetRelayed() is false.
		private void ProcessReceivedMessage_MiniGameHiLowPlayAck(Nettention.Proud.Message __msg,Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
		{
			Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;

			// This is read through CMyMarshaler, as in MiniGameHiLowStartAck.
			BKNetworkFrameworkCS.CNetHiLowGamblerPlayInfo gamblerPlayInfo; BKNetworkFrameworkCS.CMyMarshaler.Read(__msg, out gamblerPlayInfo);

			// Do check message-validation unless supressed.
			core.PostCheckReadMessage(__msg,string.Empty);

			if (enableNotifyCallFromStub)
			{
				string __notifyCallString = string.Empty;
				__notifyCallString += gamblerPlayInfo + ",";
				// notifyCallFromStub is invoked if notifyCallFromStub flag is true and is given when the class is instantiated.
				NotifyCallFromStub((Nettention.Proud.RmiID)4075,string.Empty,__notifyCallString);
			}

			// Call BeforeRmiInvocation delegate for profiling if assigned.
			if (enableStubProfiling) {
				Nettention.Proud.BeforeRmiSummary __stat = new Nettention.Proud.BeforeRmiSummary();
				__stat.rmiID = (Nettention.Proud.RmiID)4075;
				__stat.rmiName = string.Empty;
				__stat.hostID = remote;
				__stat.hostTag = hostTag;
				BeforeRmiInvocation(__stat);
			}

			// Call the user's function.
			long __fpstartTime =  Nettention.Proud.PreciseCurrentTime.GetTimeMs();
			// Same as MiniGameHiLowStartAck: the handler receives whatever CMyMarshaler produced.
			bool __fpret = MiniGameHiLowPlayAck(remote, rmiContext, gamblerPlayInfo);

			// If return from inside, it means error.
			if(!__fpret)
			{
				core.ShowNotImplementedRmiWarning(string.Empty);
			}

			// Profile AfterRmiInvocation
			if (enableStubProfiling) {
				Nettention.Proud.AfterRmiSummary __stat = new Nettention.Proud.AfterRmiSummary();
				__stat.rmiID = (Nettention.Proud.RmiID)4075;
				__stat.rmiName = string.Empty;
				__stat.hostID = remote;
				__stat.hostTag = hostTag;
				__stat.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - __fpstartTime;
				AfterRmiInvocation(__stat);
			}
		}
	}
}
