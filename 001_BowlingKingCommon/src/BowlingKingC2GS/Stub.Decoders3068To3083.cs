#pragma warning disable 1591



namespace BowlingKingC2GS
{
    public partial class Stub : Nettention.Proud.RmiStub
    {
        /// <summary>
        /// Message identifiers for this group, numbered consecutively from 3068 to 3083 with one
        /// per decoder below. Each decoder uses its own constant for the call log and for both
        /// profiling summaries, so a renumbered ID shows up in logs and timing data. The values
        /// must agree with those the sending side uses for the same calls.
        /// </summary>
        const Nettention.Proud.RmiID RmiID_GiftBoxPesterReq = (Nettention.Proud.RmiID)3068;
        const Nettention.Proud.RmiID RmiID_GiftBoxSendReq = (Nettention.Proud.RmiID)3069;
        const Nettention.Proud.RmiID RmiID_CashShopEventInfoReq = (Nettention.Proud.RmiID)3070;
        const Nettention.Proud.RmiID RmiID_PeriodicRewardReq = (Nettention.Proud.RmiID)3071;
        const Nettention.Proud.RmiID RmiID_RequestJackpotKingTopRankingReq = (Nettention.Proud.RmiID)3072;
        const Nettention.Proud.RmiID RmiID_RequestJackpotKingSeasonInfoReq = (Nettention.Proud.RmiID)3073;
        const Nettention.Proud.RmiID RmiID_JoinJackpotKingGameReq = (Nettention.Proud.RmiID)3074;
        const Nettention.Proud.RmiID RmiID_NotifyPlayJackpotKingGame = (Nettention.Proud.RmiID)3075;
        const Nettention.Proud.RmiID RmiID_LeaveJackpotKingGameReq = (Nettention.Proud.RmiID)3076;
        const Nettention.Proud.RmiID RmiID_JoinTournamentReq = (Nettention.Proud.RmiID)3077;
        const Nettention.Proud.RmiID RmiID_NotifyThrowBallForTournament = (Nettention.Proud.RmiID)3078;
        const Nettention.Proud.RmiID RmiID_NotifyThrowBallPathForTournament = (Nettention.Proud.RmiID)3079;
        const Nettention.Proud.RmiID RmiID_NotifyFallPinPathForTournament = (Nettention.Proud.RmiID)3080;
        const Nettention.Proud.RmiID RmiID_NotifyTurnScoreForTournament = (Nettention.Proud.RmiID)3081;
        const Nettention.Proud.RmiID RmiID_NotifyLeaveTournament = (Nettention.Proud.RmiID)3082;
        const Nettention.Proud.RmiID RmiID_NotifyDetectAbusingUser = (Nettention.Proud.RmiID)3083;

        /// <summary>
        /// Decodes a gift-box pester request, which carries a nickname string followed by a
        /// RewardType, and forwards both to the GiftBoxPesterReq handler. The steps in this method
        /// are repeated, with different parameters, in every decoder below.
        /// </summary>
        void ProcessReceivedMessage_GiftBoxPesterReq(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
        {
            // A new context is built per message, so a handler may keep or change it without
            // affecting other calls. It records the sending host ID, whether the message arrived
            // relayed, the caller-supplied host tag, and the encryption and compression modes the
            // message arrived with.
            Nettention.Proud.RmiContext __rmiContext = new Nettention.Proud.RmiContext();
            __rmiContext.sentFrom = pa.RemoteHostID;
            __rmiContext.relayed = pa.IsRelayed;
            __rmiContext.hostTag = hostTag;
            __rmiContext.encryptMode = pa.EncryptMode;
            __rmiContext.compressMode = pa.CompressMode;
            // Parameters are read one after another from the same message, so the string must be
            // read before the RewardType. Reading them in another order, or skipping one, would
            // misalign every later value against what the sender wrote.
            System.String nickName = default(System.String);
            Nettention.Proud.Marshaler.Read(__msg, out nickName);
            BKNetworkFrameworkCS.RewardType rewardType = default(BKNetworkFrameworkCS.RewardType);
            // RewardType goes through the project's CMyMarshaler rather than the library Marshaler
            // used for the string, because it is a project type.
            BKNetworkFrameworkCS.CMyMarshaler.Read(__msg, out rewardType);
            // Called only after every parameter has been read and before any logging, profiling or
            // handler call, so it sees the message in its fully consumed state.
            core.PostCheckReadMessage(__msg, "RMI_NAME_Stub");

            // When call logging is on, each parameter's ToString is appended followed by a comma.
            // For example, nickname "abc" with a RewardType whose ToString is "Gold" yields the
            // log text "abc,Gold,", with a trailing comma.
            if (enableNotifyCallFromStub)
            {
                var logText = string.Empty;
                logText = logText + nickName.ToString() + "," ;
                logText = logText + rewardType.ToString() + "," ;
                NotifyCallFromStub(RmiID_GiftBoxPesterReq, "RMI_NAME_Stub", logText);
            }
            // The before-summary carries the ID, name, remote host and host tag but no timing. Its
            // matching after-summary is built below only if the flag is still set at that point.
            if (enableStubProfiling)
            {
                Nettention.Proud.BeforeRmiSummary summary = new Nettention.Proud.BeforeRmiSummary();
                summary.rmiID = RmiID_GiftBoxPesterReq;
                summary.rmiName = "RMI_NAME_Stub";
                summary.hostID = remote;
                summary.hostTag = hostTag;
                BeforeRmiInvocation(summary);
            }

            // The start time is taken even when profiling is off. It is used only for the
            // after-summary's elapsed time.
            long __stubProfilingTick = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
            // The handler receives the remote HostID parameter, while the context's sentFrom was
            // taken from the received message. The two come from different sources here.
            bool __success = GiftBoxPesterReq(remote, __rmiContext, nickName, rewardType);
            // A false return from the handler produces only a warning through core. The message
            // has already been consumed, and nothing is retried or rolled back.
            if (__success == false)
                this.core.ShowNotImplementedRmiWarning("RMI_NAME_Stub");
            
            if (enableStubProfiling)
            {
                Nettention.Proud.AfterRmiSummary summary = new Nettention.Proud.AfterRmiSummary();
                summary.rmiID = RmiID_GiftBoxPesterReq;
                summary.rmiName = "RMI_NAME_Stub";
                summary.hostID = remote;
                summary.hostTag = hostTag;
                // Elapsed time is the difference of two millisecond readings and covers the
                // handler plus any warning call. A start of 1000 and an end of 1012 give 12.
                summary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs()-__stubProfilingTick;
                AfterRmiInvocation(summary);            
            }            
        }
        /// <summary>
        /// Decodes a gift-box send request. Its wire layout matches the pester request above: a
        /// nickname string, then a RewardType read by CMyMarshaler. The two values are passed to
        /// the GiftBoxSendReq handler.
        /// </summary>
        void ProcessReceivedMessage_GiftBoxSendReq(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
        {
            Nettention.Proud.RmiContext __rmiContext = new Nettention.Proud.RmiContext();
            __rmiContext.sentFrom = pa.RemoteHostID;
            __rmiContext.relayed = pa.IsRelayed;
            __rmiContext.hostTag = hostTag;
            __rmiContext.encryptMode = pa.EncryptMode;
            __rmiContext.compressMode = pa.CompressMode;
            // The same read order as the pester decoder applies. A client that writes the
            // RewardType first would be decoded incorrectly, because the string is read first.
            System.String nickName = default(System.String);
            Nettention.Proud.Marshaler.Read(__msg, out nickName);
            BKNetworkFrameworkCS.RewardType rewardType = default(BKNetworkFrameworkCS.RewardType);
            BKNetworkFrameworkCS.CMyMarshaler.Read(__msg, out rewardType);
            core.PostCheckReadMessage(__msg, "RMI_NAME_Stub");

            if (enableNotifyCallFromStub)
            {
                var logText = string.Empty;
                logText = logText + nickName.ToString() + "," ;
                // The log text has the same form as the pester request, for example "abc,Gold,",
                // but it is tagged with RmiID_GiftBoxSendReq so the two calls can be told apart in
                // logs.
                logText = logText + rewardType.ToString() + "," ;
                NotifyCallFromStub(RmiID_GiftBoxSendReq, "RMI_NAME_Stub", logText);
            }
            if (enableStubProfiling)
            {
                Nettention.Proud.BeforeRmiSummary summary = new Nettention.Proud.BeforeRmiSummary();
                summary.rmiID = RmiID_GiftBoxSendReq;
                summary.rmiName = "RMI_NAME_Stub";
                summary.hostID = remote;
                summary.hostTag = hostTag;
                BeforeRmiInvocation(summary);
            }

            long __stubProfilingTick = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
            bool __success = GiftBoxSendReq(remote, __rmiContext, nickName, rewardType);
            if (__success == false)
                this.core.ShowNotImplementedRmiWarning("RMI_NAME_Stub");
            
            if (enableStubProfiling)
            {
                Nettention.Proud.AfterRmiSummary summary = new Nettention.Proud.AfterRmiSummary();
                summary.rmiID = RmiID_GiftBoxSendReq;
                summary.rmiName = "RMI_NAME_Stub";
                summary.hostID = remote;
                summary.hostTag = hostTag;
                summary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs()-__stubProfilingTick;
                AfterRmiInvocation(summary);            
            }            
        }
        /// <summary>
        /// Decodes the cash-shop event info request, which carries no parameters. Only the context
        /// is built and passed to the CashShopEventInfoReq handler.
        /// </summary>
        void ProcessReceivedMessage_CashShopEventInfoReq(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
        {
            Nettention.Proud.RmiContext __rmiContext = new Nettention.Proud.RmiContext();
            __rmiContext.sentFrom = pa.RemoteHostID;
            __rmiContext.relayed = pa.IsRelayed;
            __rmiContext.hostTag = hostTag;
            __rmiContext.encryptMode = pa.EncryptMode;
            __rmiContext.compressMode = pa.CompressMode;
            // With no parameters to read, the post-read check runs directly against the message as
            // received.
            core.PostCheckReadMessage(__msg, "RMI_NAME_Stub");

            if (enableNotifyCallFromStub)
            {
                // For parameterless calls the log text stays an empty string, so the log entry
                // identifies the call only by its ID and name.
                var logText = string.Empty;
                NotifyCallFromStub(RmiID_CashShopEventInfoReq, "RMI_NAME_Stub", logText);
            }
            if (enableStubProfiling)
            {
                Nettention.Proud.BeforeRmiSummary summary = new Nettention.Proud.BeforeRmiSummary();
                summary.rmiID = RmiID_CashShopEventInfoReq;
                summary.rmiName = "RMI_NAME_Stub";
                summary.hostID = remote;
                summary.hostTag = hostTag;
                BeforeRmiInvocation(summary);
            }

            long __stubProfilingTick = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
            bool __success = CashShopEventInfoReq(remote, __rmiContext);
            if (__success == false)
                this.core.ShowNotImplementedRmiWarning("RMI_NAME_Stub");
            
            if (enableStubProfiling)
            {
                Nettention.Proud.AfterRmiSummary summary = new Nettention.Proud.AfterRmiSummary();
                summary.rmiID = RmiID_CashShopEventInfoReq;
                summary.rmiName = "RMI_NAME_Stub";
                summary.hostID = remote;
                summary.hostTag = hostTag;
                summary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs()-__stubProfilingTick;
                AfterRmiInvocation(summary);            
            }            
        }
        /// <summary>
        /// Decodes a periodic reward request with a single byte. Unlike the gift-box requests, this
        /// reward type is a plain byte read by the library Marshaler, not the project RewardType
        /// read by CMyMarshaler.
        /// </summary>
        void ProcessReceivedMessage_PeriodicRewardReq(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
        {
            Nettention.Proud.RmiContext __rmiContext = new Nettention.Proud.RmiContext();
            __rmiContext.sentFrom = pa.RemoteHostID;
            __rmiContext.relayed = pa.IsRelayed;
            __rmiContext.hostTag = hostTag;
            __rmiContext.encryptMode = pa.EncryptMode;
            __rmiContext.compressMode = pa.CompressMode;
            byte rewardType = default(byte);
            Nettention.Proud.Marshaler.Read(__msg, out rewardType);
            core.PostCheckReadMessage(__msg, "RMI_NAME_Stub");

            if (enableNotifyCallFromStub)
            {
                var logText = string.Empty;
                // A byte value of 3, for example, is logged as "3,".
                logText = logText + rewardType.ToString() + "," ;
                NotifyCallFromStub(RmiID_PeriodicRewardReq, "RMI_NAME_Stub", logText);
            }
            if (enableStubProfiling)
            {
                Nettention.Proud.BeforeRmiSummary summary = new Nettention.Proud.BeforeRmiSummary();
                summary.rmiID = RmiID_PeriodicRewardReq;
                summary.rmiName = "RMI_NAME_Stub";
                summary.hostID = remote;
                summary.hostTag = hostTag;
                BeforeRmiInvocation(summary);
            }

            long __stubProfilingTick = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
            // The byte is passed to PeriodicRewardReq without any check; any range limits on the
            // value are up to that handler.
            bool __success = PeriodicRewardReq(remote, __rmiContext, rewardType);
            if (__success == false)
                this.core.ShowNotImplementedRmiWarning("RMI_NAME_Stub");
            
            if (enableStubProfiling)
            {
                Nettention.Proud.AfterRmiSummary summary = new Nettention.Proud.AfterRmiSummary();
                summary.rmiID = RmiID_PeriodicRewardReq;
                summary.rmiName = "RMI_NAME_Stub";
                summary.hostID = remote;
                summary.hostTag = hostTag;
                summary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs()-__stubProfilingTick;
                AfterRmiInvocation(summary);            
            }            
        }
        /// <summary>
        /// Decodes the jackpot-king top-ranking request, which has no parameters. The context alone
        /// is passed to RequestJackpotKingTopRankingReq, and the log text is empty.
        /// </summary>
        void ProcessReceivedMessage_RequestJackpotKingTopRankingReq(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
        {
            Nettention.Proud.RmiContext __rmiContext = new Nettention.Proud.RmiContext();
            __rmiContext.sentFrom = pa.RemoteHostID;
            __rmiContext.relayed = pa.IsRelayed;
            __rmiContext.hostTag = hostTag;
            __rmiContext.encryptMode = pa.EncryptMode;
            __rmiContext.compressMode = pa.CompressMode;
            core.PostCheckReadMessage(__msg, "RMI_NAME_Stub");

            if (enableNotifyCallFromStub)
            {
                var logText = string.Empty;
                NotifyCallFromStub(RmiID_RequestJackpotKingTopRankingReq, "RMI_NAME_Stub", logText);
            }
            if (enableStubProfiling)
            {
                Nettention.Proud.BeforeRmiSummary summary = new Nettention.Proud.BeforeRmiSummary();
                summary.rmiID = RmiID_RequestJackpotKingTopRankingReq;
                summary.rmiName = "RMI_NAME_Stub";
                summary.hostID = remote;
                summary.hostTag = hostTag;
                BeforeRmiInvocation(summary);
            }

            long __stubProfilingTick = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
            // Profiling for this call measures only the handler, because no parameters were read
            // before the start time was taken.
            bool __success = RequestJackpotKingTopRankingReq(remote, __rmiContext);
            if (__success == false)
                this.core.ShowNotImplementedRmiWarning("RMI_NAME_Stub");
            
            if (enableStubProfiling)
            {
                Nettention.Proud.AfterRmiSummary summary = new Nettention.Proud.AfterRmiSummary();
                summary.rmiID = RmiID_RequestJackpotKingTopRankingReq;
                summary.rmiName = "RMI_NAME_Stub";
                summary.hostID = remote;
                summary.hostTag = hostTag;
                summary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs()-__stubProfilingTick;
                AfterRmiInvocation(summary);            
            }            
        }
        /// <summary>
        /// Decodes the jackpot-king season-info request, which has no parameters. It follows the
        /// same empty-payload path as the top-ranking request and invokes
        /// RequestJackpotKingSeasonInfoReq.
        /// </summary>
        void ProcessReceivedMessage_RequestJackpotKingSeasonInfoReq(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
        {
            Nettention.Proud.RmiContext __rmiContext = new Nettention.Proud.RmiContext();
            __rmiContext.sentFrom = pa.RemoteHostID;
            __rmiContext.relayed = pa.IsRelayed;
            __rmiContext.hostTag = hostTag;
            __rmiContext.encryptMode = pa.EncryptMode;
            __rmiContext.compressMode = pa.CompressMode;
            core.PostCheckReadMessage(__msg, "RMI_NAME_Stub");

            if (enableNotifyCallFromStub)
            {
                var logText = string.Empty;
                NotifyCallFromStub(RmiID_RequestJackpotKingSeasonInfoReq, "RMI_NAME_Stub", logText);
            }
            if (enableStubProfiling)
            {
                Nettention.Proud.BeforeRmiSummary summary = new Nettention.Proud.BeforeRmiSummary();
                summary.rmiID = RmiID_RequestJackpotKingSeasonInfoReq;
                summary.rmiName = "RMI_NAME_Stub";
                summary.hostID = remote;
                summary.hostTag = hostTag;
                BeforeRmiInvocation(summary);
            }

            long __stubProfilingTick = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
            // As in every decoder here, the handler's return value only decides whether a warning
            // is raised. It is not passed back to the sender by this method.
            bool __success = RequestJackpotKingSeasonInfoReq(remote, __rmiContext);
            if (__success == false)
                this.core.ShowNotImplementedRmiWarning("RMI_NAME_Stub");
            
            if (enableStubProfiling)
            {
                Nettention.Proud.AfterRmiSummary summary = new Nettention.Proud.AfterRmiSummary();
                summary.rmiID = RmiID_RequestJackpotKingSeasonInfoReq;
                summary.rmiName = "RMI_NAME_Stub";
                summary.hostID = remote;
                summary.hostTag = hostTag;
                summary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs()-__stubProfilingTick;
                AfterRmiInvocation(summary);            
            }            
        }
        /// <summary>
        /// Decodes a request to join a jackpot-king game, carrying one bool named isCheckGiftPopup.
        /// The value is passed unchanged to JoinJackpotKingGameReq.
        /// </summary>
        void ProcessReceivedMessage_JoinJackpotKingGameReq(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
        {
            Nettention.Proud.RmiContext __rmiContext = new Nettention.Proud.RmiContext();
            __rmiContext.sentFrom = pa.RemoteHostID;
            __rmiContext.relayed = pa.IsRelayed;
            __rmiContext.hostTag = hostTag;
            __rmiContext.encryptMode = pa.EncryptMode;
            __rmiContext.compressMode = pa.CompressMode;
            bool isCheckGiftPopup = default(bool);
            Nettention.Proud.Marshaler.Read(__msg, out isCheckGiftPopup);
            core.PostCheckReadMessage(__msg, "RMI_NAME_Stub");

            if (enableNotifyCallFromStub)
            {
                var logText = string.Empty;
                // bool.ToString produces "True" or "False", so the log text is "True," or
                // "False,".
                logText = logText + isCheckGiftPopup.ToString() + "," ;
                NotifyCallFromStub(RmiID_JoinJackpotKingGameReq, "RMI_NAME_Stub", logText);
            }
            if (enableStubProfiling)
            {
                Nettention.Proud.BeforeRmiSummary summary = new Nettention.Proud.BeforeRmiSummary();
                summary.rmiID = RmiID_JoinJackpotKingGameReq;
                summary.rmiName = "RMI_NAME_Stub";
                summary.hostID = remote;
                summary.hostTag = hostTag;
                BeforeRmiInvocation(summary);
            }

            long __stubProfilingTick = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
            bool __success = JoinJackpotKingGameReq(remote, __rmiContext, isCheckGiftPopup);
            if (__success == false)
                this.core.ShowNotImplementedRmiWarning("RMI_NAME_Stub");
            
            if (enableStubProfiling)
            {
                Nettention.Proud.AfterRmiSummary summary = new Nettention.Proud.AfterRmiSummary();
                summary.rmiID = RmiID_JoinJackpotKingGameReq;
                summary.rmiName = "RMI_NAME_Stub";
                summary.hostID = remote;
                summary.hostTag = hostTag;
                summary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs()-__stubProfilingTick;
                AfterRmiInvocation(summary);            
            }            
        }
        /// <summary>
        /// Decodes the play-jackpot-king notification, which carries a single byte named result.
        /// The byte is passed to NotifyPlayJackpotKingGame as read, with no interpretation in this
        /// decoder.
        /// </summary>
        void ProcessReceivedMessage_NotifyPlayJackpotKingGame(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
        {
            Nettention.Proud.RmiContext __rmiContext = new Nettention.Proud.RmiContext();
            __rmiContext.sentFrom = pa.RemoteHostID;
            __rmiContext.relayed = pa.IsRelayed;
            __rmiContext.hostTag = hostTag;
            __rmiContext.encryptMode = pa.EncryptMode;
            __rmiContext.compressMode = pa.CompressMode;
            byte result = default(byte);
            Nettention.Proud.Marshaler.Read(__msg, out result);
            core.PostCheckReadMessage(__msg, "RMI_NAME_Stub");

            if (enableNotifyCallFromStub)
            {
                var logText = string.Empty;
                // A result byte of 0 is logged as "0,".
                logText = logText + result.ToString() + "," ;
                NotifyCallFromStub(RmiID_NotifyPlayJackpotKingGame, "RMI_NAME_Stub", logText);
            }
            if (enableStubProfiling)
            {
                Nettention.Proud.BeforeRmiSummary summary = new Nettention.Proud.BeforeRmiSummary();
                summary.rmiID = RmiID_NotifyPlayJackpotKingGame;
                summary.rmiName = "RMI_NAME_Stub";
                summary.hostID = remote;
                summary.hostTag = hostTag;
                BeforeRmiInvocation(summary);
            }

            long __stubProfilingTick = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
            bool __success = NotifyPlayJackpotKingGame(remote, __rmiContext, result);
            if (__success == false)
                this.core.ShowNotImplementedRmiWarning("RMI_NAME_Stub");
            
            if (enableStubProfiling)
            {
                Nettention.Proud.AfterRmiSummary summary = new Nettention.Proud.AfterRmiSummary();
                summary.rmiID = RmiID_NotifyPlayJackpotKingGame;
                summary.rmiName = "RMI_NAME_Stub";
                summary.hostID = remote;
                summary.hostTag = hostTag;
                summary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs()-__stubProfilingTick;
                AfterRmiInvocation(summary);            
            }            
        }
        /// <summary>
        /// Decodes the leave-jackpot-king-game request, which has no parameters. The context is
        /// passed to LeaveJackpotKingGameReq, and the log text stays empty.
        /// </summary>
        void ProcessReceivedMessage_LeaveJackpotKingGameReq(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
        {
            Nettention.Proud.RmiContext __rmiContext = new Nettention.Proud.RmiContext();
            __rmiContext.sentFrom = pa.RemoteHostID;
            __rmiContext.relayed = pa.IsRelayed;
            __rmiContext.hostTag = hostTag;
            __rmiContext.encryptMode = pa.EncryptMode;
            __rmiContext.compressMode = pa.CompressMode;
            core.PostCheckReadMessage(__msg, "RMI_NAME_Stub");

            if (enableNotifyCallFromStub)
            {
                var logText = string.Empty;
                NotifyCallFromStub(RmiID_LeaveJackpotKingGameReq, "RMI_NAME_Stub", logText);
            }
            if (enableStubProfiling)
            {
                Nettention.Proud.BeforeRmiSummary summary = new Nettention.Proud.BeforeRmiSummary();
                summary.rmiID = RmiID_LeaveJackpotKingGameReq;
                summary.rmiName = "RMI_NAME_Stub";
                summary.hostID = remote;
                summary.hostTag = hostTag;
                BeforeRmiInvocation(summary);
            }

            long __stubProfilingTick = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
            bool __success = LeaveJackpotKingGameReq(remote, __rmiContext);
            if (__success == false)
                this.core.ShowNotImplementedRmiWarning("RMI_NAME_Stub");
            
            if (enableStubProfiling)
            {
                Nettention.Proud.AfterRmiSummary summary = new Nettention.Proud.AfterRmiSummary();
                summary.rmiID = RmiID_LeaveJackpotKingGameReq;
                summary.rmiName = "RMI_NAME_Stub";
                summary.hostID = remote;
                summary.hostTag = hostTag;
                summary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs()-__stubProfilingTick;
                AfterRmiInvocation(summary);            
            }            
        }
        /// <summary>
        /// Decodes a tournament join request carrying an int named idx and then a byte named index.
        /// Both values are forwarded to JoinTournamentReq in that order.
        /// </summary>
        void ProcessReceivedMessage_JoinTournamentReq(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
        {
            Nettention.Proud.RmiContext __rmiContext = new Nettention.Proud.RmiContext();
            __rmiContext.sentFrom = pa.RemoteHostID;
            __rmiContext.relayed = pa.IsRelayed;
            __rmiContext.hostTag = hostTag;
            __rmiContext.encryptMode = pa.EncryptMode;
            __rmiContext.compressMode = pa.CompressMode;
            // The int is read before the byte. Swapping the two reads would consume the wrong
            // number of bytes for each value and misalign both of them.
            int idx = default(int);
            Nettention.Proud.Marshaler.Read(__msg, out idx);
            byte index = default(byte);
            Nettention.Proud.Marshaler.Read(__msg, out index);
            core.PostCheckReadMessage(__msg, "RMI_NAME_Stub");

            if (enableNotifyCallFromStub)
            {
                var logText = string.Empty;
                // With idx 5 and index 2, the log text becomes "5,2,".
                logText = logText + idx.ToString() + "," ;
                logText = logText + index.ToString() + "," ;
                NotifyCallFromStub(RmiID_JoinTournamentReq, "RMI_NAME_Stub", logText);
            }
            if (enableStubProfiling)
            {
                Nettention.Proud.BeforeRmiSummary summary = new Nettention.Proud.BeforeRmiSummary();
                summary.rmiID = RmiID_JoinTournamentReq;
                summary.rmiName = "RMI_NAME_Stub";
                summary.hostID = remote;
                summary.hostTag = hostTag;
                BeforeRmiInvocation(summary);
            }

            long __stubProfilingTick = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
            bool __success = JoinTournamentReq(remote, __rmiContext, idx, index);
            if (__success == false)
                this.core.ShowNotImplementedRmiWarning("RMI_NAME_Stub");
            
            if (enableStubProfiling)
            {
                Nettention.Proud.AfterRmiSummary summary = new Nettention.Proud.AfterRmiSummary();
                summary.rmiID = RmiID_JoinTournamentReq;
                summary.rmiName = "RMI_NAME_Stub";
                summary.hostID = remote;
                summary.hostTag = hostTag;
                summary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs()-__stubProfilingTick;
                AfterRmiInvocation(summary);            
            }            
        }
        /// <summary>
        /// Decodes the tournament throw-ball notification, which has no payload. Only the context
        /// reaches NotifyThrowBallForTournament, so the handler must rely on the remote host and
        /// context to know which player threw.
        /// </summary>
        void ProcessReceivedMessage_NotifyThrowBallForTournament(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
        {
            Nettention.Proud.RmiContext __rmiContext = new Nettention.Proud.RmiContext();
            __rmiContext.sentFrom = pa.RemoteHostID;
            __rmiContext.relayed = pa.IsRelayed;
            __rmiContext.hostTag = hostTag;
            __rmiContext.encryptMode = pa.EncryptMode;
            __rmiContext.compressMode = pa.CompressMode;
            core.PostCheckReadMessage(__msg, "RMI_NAME_Stub");

            if (enableNotifyCallFromStub)
            {
                var logText = string.Empty;
                NotifyCallFromStub(RmiID_NotifyThrowBallForTournament, "RMI_NAME_Stub", logText);
            }
            if (enableStubProfiling)
            {
                Nettention.Proud.BeforeRmiSummary summary = new Nettention.Proud.BeforeRmiSummary();
                summary.rmiID = RmiID_NotifyThrowBallForTournament;
                summary.rmiName = "RMI_NAME_Stub";
                summary.hostID = remote;
                summary.hostTag = hostTag;
                BeforeRmiInvocation(summary);
            }

            long __stubProfilingTick = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
            bool __success = NotifyThrowBallForTournament(remote, __rmiContext);
            if (__success == false)
                this.core.ShowNotImplementedRmiWarning("RMI_NAME_Stub");
            
            if (enableStubProfiling)
            {
                Nettention.Proud.AfterRmiSummary summary = new Nettention.Proud.AfterRmiSummary();
                summary.rmiID = RmiID_NotifyThrowBallForTournament;
                summary.rmiName = "RMI_NAME_Stub";
                summary.hostID = remote;
                summary.hostTag = hostTag;
                summary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs()-__stubProfilingTick;
                AfterRmiInvocation(summary);            
            }            
        }
        /// <summary>
        /// Decodes a tournament ball-path notification: a short named index, then a
        /// CNewBowlingVector named ballPath. Both are passed to NotifyThrowBallPathForTournament.
        /// </summary>
        void ProcessReceivedMessage_NotifyThrowBallPathForTournament(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
        {
            Nettention.Proud.RmiContext __rmiContext = new Nettention.Proud.RmiContext();
            __rmiContext.sentFrom = pa.RemoteHostID;
            __rmiContext.relayed = pa.IsRelayed;
            __rmiContext.hostTag = hostTag;
            __rmiContext.encryptMode = pa.EncryptMode;
            __rmiContext.compressMode = pa.CompressMode;
            short index = default(short);
            Nettention.Proud.Marshaler.Read(__msg, out index);
            // The vector is read through CMyMarshaler, while the short before it uses the library
            // Marshaler. Both reads consume the same message in sequence.
            BKNetworkFrameworkCS.CNewBowlingVector ballPath = default(BKNetworkFrameworkCS.CNewBowlingVector);
            BKNetworkFrameworkCS.CMyMarshaler.Read(__msg, out ballPath);
            core.PostCheckReadMessage(__msg, "RMI_NAME_Stub");

            if (enableNotifyCallFromStub)
            {
                var logText = string.Empty;
                logText = logText + index.ToString() + "," ;
                // The logged ballPath text is whatever CNewBowlingVector.ToString returns,
                // appended after the index, for example "4," followed by that text and a comma.
                logText = logText + ballPath.ToString() + "," ;
                NotifyCallFromStub(RmiID_NotifyThrowBallPathForTournament, "RMI_NAME_Stub", logText);
            }
            if (enableStubProfiling)
            {
                Nettention.Proud.BeforeRmiSummary summary = new Nettention.Proud.BeforeRmiSummary();
                summary.rmiID = RmiID_NotifyThrowBallPathForTournament;
                summary.rmiName = "RMI_NAME_Stub";
                summary.hostID = remote;
                summary.hostTag = hostTag;
                BeforeRmiInvocation(summary);
            }

            long __stubProfilingTick = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
            bool __success = NotifyThrowBallPathForTournament(remote, __rmiContext, index, ballPath);
            if (__success == false)
                this.core.ShowNotImplementedRmiWarning("RMI_NAME_Stub");
            
            if (enableStubProfiling)
            {
                Nettention.Proud.AfterRmiSummary summary = new Nettention.Proud.AfterRmiSummary();
                summary.rmiID = RmiID_NotifyThrowBallPathForTournament;
                summary.rmiName = "RMI_NAME_Stub";
                summary.hostID = remote;
                summary.hostTag = hostTag;
                summary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs()-__stubProfilingTick;
                AfterRmiInvocation(summary);            
            }            
        }
        /// <summary>
        /// Decodes a tournament fall-pin-path notification: a short named index, then a List of
        /// CBowlingVector read by CMyMarshaler. Both are forwarded to
        /// NotifyFallPinPathForTournament.
        /// </summary>
        void ProcessReceivedMessage_NotifyFallPinPathForTournament(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
        {
            Nettention.Proud.RmiContext __rmiContext = new Nettention.Proud.RmiContext();
            __rmiContext.sentFrom = pa.RemoteHostID;
            __rmiContext.relayed = pa.IsRelayed;
            __rmiContext.hostTag = hostTag;
            __rmiContext.encryptMode = pa.EncryptMode;
            __rmiContext.compressMode = pa.CompressMode;
            short index = default(short);
            Nettention.Proud.Marshaler.Read(__msg, out index);
            // The list variable starts as default (null) and is filled by CMyMarshaler.Read
            // through the out parameter. How many elements it holds is decided by that reader and
            // the message contents.
            System.Collections.Generic.List<BKNetworkFrameworkCS.CBowlingVector> arrFallPinPath = default(System.Collections.Generic.List<BKNetworkFrameworkCS.CBowlingVector>);
            BKNetworkFrameworkCS.CMyMarshaler.Read(__msg, out arrFallPinPath);
            core.PostCheckReadMessage(__msg, "RMI_NAME_Stub");

            if (enableNotifyCallFromStub)
            {
                var logText = string.Empty;
                logText = logText + index.ToString() + "," ;
                // List<T>.ToString returns the list's type name rather than its elements, so this
                // log entry records the index and the list type, not the pin-path values.
                logText = logText + arrFallPinPath.ToString() + "," ;
                NotifyCallFromStub(RmiID_NotifyFallPinPathForTournament, "RMI_NAME_Stub", logText);
            }
            if (enableStubProfiling)
            {
                Nettention.Proud.BeforeRmiSummary summary = new Nettention.Proud.BeforeRmiSummary();
                summary.rmiID = RmiID_NotifyFallPinPathForTournament;
                summary.rmiName = "RMI_NAME_Stub";
                summary.hostID = remote;
                summary.hostTag = hostTag;
                BeforeRmiInvocation(summary);
            }

            long __stubProfilingTick = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
            bool __success = NotifyFallPinPathForTournament(remote, __rmiContext, index, arrFallPinPath);
            if (__success == false)
                this.core.ShowNotImplementedRmiWarning("RMI_NAME_Stub");
            
            if (enableStubProfiling)
            {
                Nettention.Proud.AfterRmiSummary summary = new Nettention.Proud.AfterRmiSummary();
                summary.rmiID = RmiID_NotifyFallPinPathForTournament;
                summary.rmiName = "RMI_NAME_Stub";
                summary.hostID = remote;
                summary.hostTag = hostTag;
                summary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs()-__stubProfilingTick;
                AfterRmiInvocation(summary);            
            }            
        }
        /// <summary>
        /// Decodes a tournament turn-score notification: a byte named index, a List of bool named
        /// arrFallPin, and a bool named isStrike. The three values are passed in that order to
        /// NotifyTurnScoreForTournament.
        /// </summary>
        void ProcessReceivedMessage_NotifyTurnScoreForTournament(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
        {
            Nettention.Proud.RmiContext __rmiContext = new Nettention.Proud.RmiContext();
            __rmiContext.sentFrom = pa.RemoteHostID;
            __rmiContext.relayed = pa.IsRelayed;
            __rmiContext.hostTag = hostTag;
            __rmiContext.encryptMode = pa.EncryptMode;
            __rmiContext.compressMode = pa.CompressMode;
            byte index = default(byte);
            Nettention.Proud.Marshaler.Read(__msg, out index);
            // The bool list comes between two values read by the library Marshaler.
            // CMyMarshaler.Read must consume exactly the list's bytes so that isStrike is read
            // from the right position.
            System.Collections.Generic.List<bool> arrFallPin = default(System.Collections.Generic.List<bool>);
            BKNetworkFrameworkCS.CMyMarshaler.Read(__msg, out arrFallPin);
            bool isStrike = default(bool);
            Nettention.Proud.Marshaler.Read(__msg, out isStrike);
            core.PostCheckReadMessage(__msg, "RMI_NAME_Stub");

            if (enableNotifyCallFromStub)
            {
                var logText = string.Empty;
                logText = logText + index.ToString() + "," ;
                // As with the pin-path list, the list's ToString yields its type name, so the log
                // holds the index, that name and "True" or "False" for isStrike.
                logText = logText + arrFallPin.ToString() + "," ;
                logText = logText + isStrike.ToString() + "," ;
                NotifyCallFromStub(RmiID_NotifyTurnScoreForTournament, "RMI_NAME_Stub", logText);
            }
            if (enableStubProfiling)
            {
                Nettention.Proud.BeforeRmiSummary summary = new Nettention.Proud.BeforeRmiSummary();
                summary.rmiID = RmiID_NotifyTurnScoreForTournament;
                summary.rmiName = "RMI_NAME_Stub";
                summary.hostID = remote;
                summary.hostTag = hostTag;
                BeforeRmiInvocation(summary);
            }

            long __stubProfilingTick = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
            bool __success = NotifyTurnScoreForTournament(remote, __rmiContext, index, arrFallPin, isStrike);
            if (__success == false)
                this.core.ShowNotImplementedRmiWarning("RMI_NAME_Stub");
            
            if (enableStubProfiling)
            {
                Nettention.Proud.AfterRmiSummary summary = new Nettention.Proud.AfterRmiSummary();
                summary.rmiID = RmiID_NotifyTurnScoreForTournament;
                summary.rmiName = "RMI_NAME_Stub";
                summary.hostID = remote;
                summary.hostTag = hostTag;
                summary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs()-__stubProfilingTick;
                AfterRmiInvocation(summary);            
            }            
        }
        /// <summary>
        /// Decodes a tournament leave notification carrying an int named uid and a bool named
        /// bLose. Both are forwarded to NotifyLeaveTournament. The uid is taken from the payload,
        /// separately from the remote host ID the handler also receives.
        /// </summary>
        void ProcessReceivedMessage_NotifyLeaveTournament(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
        {
            Nettention.Proud.RmiContext __rmiContext = new Nettention.Proud.RmiContext();
            __rmiContext.sentFrom = pa.RemoteHostID;
            __rmiContext.relayed = pa.IsRelayed;
            __rmiContext.hostTag = hostTag;
            __rmiContext.encryptMode = pa.EncryptMode;
            __rmiContext.compressMode = pa.CompressMode;
            int uid = default(int);
            Nettention.Proud.Marshaler.Read(__msg, out uid);
            bool bLose = default(bool);
            Nettention.Proud.Marshaler.Read(__msg, out bLose);
            core.PostCheckReadMessage(__msg, "RMI_NAME_Stub");

            if (enableNotifyCallFromStub)
            {
                var logText = string.Empty;
                logText = logText + uid.ToString() + "," ;
                // With uid 42 and bLose true, the log text becomes "42,True,".
                logText = logText + bLose.ToString() + "," ;
                NotifyCallFromStub(RmiID_NotifyLeaveTournament, "RMI_NAME_Stub", logText);
            }
            if (enableStubProfiling)
            {
                Nettention.Proud.BeforeRmiSummary summary = new Nettention.Proud.BeforeRmiSummary();
                summary.rmiID = RmiID_NotifyLeaveTournament;
                summary.rmiName = "RMI_NAME_Stub";
                summary.hostID = remote;
                summary.hostTag = hostTag;
                BeforeRmiInvocation(summary);
            }

            long __stubProfilingTick = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
            bool __success = NotifyLeaveTournament(remote, __rmiContext, uid, bLose);
            if (__success == false)
                this.core.ShowNotImplementedRmiWarning("RMI_NAME_Stub");
            
            if (enableStubProfiling)
            {
                Nettention.Proud.AfterRmiSummary summary = new Nettention.Proud.AfterRmiSummary();
                summary.rmiID = RmiID_NotifyLeaveTournament;
                summary.rmiName = "RMI_NAME_Stub";
                summary.hostID = remote;
                summary.hostTag = hostTag;
                summary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs()-__stubProfilingTick;
                AfterRmiInvocation(summary);            
            }            
        }
        /// <summary>
        /// Decodes an abusing-user report: a byte named eflag, then an int named gamedbidx. Both
        /// values go to NotifyDetectAbusingUser unchanged, and any meaning of the flag byte is left
        /// to that handler.
        /// </summary>
        void ProcessReceivedMessage_NotifyDetectAbusingUser(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
        {
            Nettention.Proud.RmiContext __rmiContext = new Nettention.Proud.RmiContext();
            __rmiContext.sentFrom = pa.RemoteHostID;
            __rmiContext.relayed = pa.IsRelayed;
            __rmiContext.hostTag = hostTag;
            __rmiContext.encryptMode = pa.EncryptMode;
            __rmiContext.compressMode = pa.CompressMode;
            // The byte is read before the int, so a sender must write them in that order. For
            // example, eflag 1 and gamedbidx 900 are logged as "1,900,".
            byte eflag = default(byte);
            Nettention.Proud.Marshaler.Read(__msg, out eflag);
            int gamedbidx = default(int);
            Nettention.Proud.Marshaler.Read(__msg, out gamedbidx);
            core.PostCheckReadMessage(__msg, "RMI_NAME_Stub");

            if (enableNotifyCallFromStub)
            {
                var logText = string.Empty;
                logText = logText + eflag.ToString() + "," ;
                logText = logText + gamedbidx.ToString() + "," ;
                NotifyCallFromStub(RmiID_NotifyDetectAbusingUser, "RMI_NAME_Stub", logText);
            }
            if (enableStubProfiling)
            {
                Nettention.Proud.BeforeRmiSummary summary = new Nettention.Proud.BeforeRmiSummary();
                summary.rmiID = RmiID_NotifyDetectAbusingUser;
                summary.rmiName = "RMI_NAME_Stub";
                summary.hostID = remote;
                summary.hostTag = hostTag;
                BeforeRmiInvocation(summary);
            }

            long __stubProfilingTick = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
            // This is the last decoder in the group. Like the others, it calls its handler
            // regardless of the profiling and logging flags, which only add or skip the
            // surrounding bookkeeping.
            bool __success = NotifyDetectAbusingUser(remote, __rmiContext, eflag, gamedbidx);
            if (__success == false)
                this.core.ShowNotImplementedRmiWarning("RMI_NAME_Stub");
            
            if (enableStubProfiling)
            {
                Nettention.Proud.AfterRmiSummary summary = new Nettention.Proud.AfterRmiSummary();
                summary.rmiID = RmiID_NotifyDetectAbusingUser;
                summary.rmiName = "RMI_NAME_Stub";
                summary.hostID = remote;
                summary.hostTag = hostTag;
                // The after-summary repeats the ID, name, host and tag of the before-summary and
                // adds the elapsed milliseconds measured from the start time taken before the
                // handler call.
                summary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs()-__stubProfilingTick;
                AfterRmiInvocation(summary);            
            }            
        }
    }
}
