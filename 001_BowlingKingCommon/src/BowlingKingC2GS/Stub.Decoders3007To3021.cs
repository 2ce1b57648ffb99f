/*
 * Decodes fifteen incoming remote calls, numbered 3007 to 3021, and turns each into a call on its
 * matching handler method in this Stub. Every decoder follows the same steps. It copies the
 * received-message metadata into a fresh RmiContext, reads the arguments from the message in a
 * fixed order, and lets the core check the message. It then raises an optional debug trace and an
 * optional before-call profiling summary, times the handler call, and raises an after-call
 * summary. The only shared state is the core object and the enableNotifyCallFromStub and
 * enableStubProfiling flags, which decide whether tracing and profiling run. A handler that
 * returns false only causes a not-implemented warning.
 */
namespace BowlingKingC2GS
{
    using Nettention.Proud;

    public partial class Stub : RmiStub
    {
        /// <summary>
        /// The message IDs run contiguously from 3007 to 3021. Each decoder passes its ID to the
        /// trace and to both profiling summaries. Because rmiName is always left empty in this
        /// file, the ID alone tells the calls apart in those outputs.
        /// </summary>
        private const RmiID ReadyToStartAckId = (RmiID)3007;
        private const RmiID UseItemReqId = (RmiID)3008;
        private const RmiID SendBallPathId = (RmiID)3009;
        private const RmiID SendPinPathId = (RmiID)3010;
        private const RmiID SendScoreId = (RmiID)3011;
        private const RmiID SendChatId = (RmiID)3012;
        private const RmiID StageUserCntReqId = (RmiID)3013;
        private const RmiID RequestAutoTestClientLoginId = (RmiID)3014;
        private const RmiID SendFrameInfo_TestId = (RmiID)3015;
        private const RmiID RefreshActorDataReqId = (RmiID)3016;
        private const RmiID PlaySlotMachineReqId = (RmiID)3017;
        private const RmiID CollectChipReqId = (RmiID)3018;
        private const RmiID NotifyFacebookInviteFriendsId = (RmiID)3019;
        private const RmiID NotifyStoreRateId = (RmiID)3020;
        private const RmiID NotifyFacebookLoginId = (RmiID)3021;

        /// <summary>
        /// Handles ID 3007. It reads an int player index and then a bool readiness flag, and passes
        /// both to ReadyToStartAck after the remote host and the built context.
        /// </summary>
        void ProcessReceivedMessage_ReadyToStartAck( Message __msg, ReceivedMessage pa, System.Object hostTag, HostID remote)
        {
            // The context copies the sender, relay flag, host tag and the encrypt and compress
            // modes from the received message, so the handler can see how the call arrived without
            // being given pa.
            RmiContext rmiContext = new RmiContext();
            rmiContext.sentFrom = pa.RemoteHostID;
            rmiContext.relayed = pa.IsRelayed;
            rmiContext.hostTag = hostTag;
            rmiContext.encryptMode = pa.EncryptMode;
            rmiContext.compressMode = pa.CompressMode;
            // Arguments come off the message one after another from its read position, so this
            // order must match the order the sender wrote them. Reading the bool before the int
            // would misparse both values.
            int playerIndex; Marshaler.Read(__msg, out playerIndex);
            bool isReady; Marshaler.Read(__msg, out isReady);
            // This runs only after the last argument has been read, so the core can check the
            // message against what was consumed before the handler is called.
            core.PostCheckReadMessage(__msg, string.Empty);
            if( enableNotifyCallFromStub )
            {
                string debugString=string.Empty;
                // Each value is appended with a trailing comma. For example, playerIndex 2 and
                // isReady true produce the trace text "2,True,".
                debugString += playerIndex.ToString()+",";
                debugString += isReady.ToString()+",";

                NotifyCallFromStub( ReadyToStartAckId, string.Empty, debugString );
            }
            if(enableStubProfiling)
            {
                // The before-summary is raised ahead of the clock read, so any time spent in
                // BeforeRmiInvocation subscribers is not counted in elapsedTime.
                BeforeRmiSummary summary = new BeforeRmiSummary();
                summary.rmiID = ReadyToStartAckId;
                summary.rmiName = string.Empty;
                summary.hostID = remote;
                summary.hostTag = hostTag;
                BeforeRmiInvocation.Invoke(summary);
            }

            long ____msgProcessClock = PreciseCurrentTime.GetTimeMs();
            // The handler's bool result only decides whether the warning below is shown. By this
            // point the message has already been fully read and checked.
            bool ____ret = ReadyToStartAck( remote,rmiContext ,playerIndex ,isReady);

            if( ____ret == false )
            {
                core.ShowNotImplementedRmiWarning(string.Empty);
            }
            if(enableStubProfiling)
            {
                AfterRmiSummary summary = new AfterRmiSummary();
                summary.rmiID = ReadyToStartAckId;
                summary.rmiName = string.Empty;
                summary.hostID = remote;
                summary.hostTag = hostTag;
                // Elapsed time is measured after the warning call, so it covers the handler plus
                // any warning. For example, a clock of 1000 ms before the call and 1012 ms here
                // gives an elapsedTime of 12.
                summary.elapsedTime = PreciseCurrentTime.GetTimeMs() - ____msgProcessClock;
                AfterRmiInvocation.Invoke(summary);
            }

        }
        /// <summary>
        /// Handles ID 3008. It reads the item type and the target player index as ints, then the
        /// isFever bool, and hands all three to UseItemReq in that order.
        /// </summary>
        void ProcessReceivedMessage_UseItemReq( Message __msg, ReceivedMessage pa, System.Object hostTag, HostID remote)
        {
            RmiContext rmiContext = new RmiContext();
            rmiContext.sentFrom = pa.RemoteHostID;
            rmiContext.relayed = pa.IsRelayed;
            rmiContext.hostTag = hostTag;
            rmiContext.encryptMode = pa.EncryptMode;
            rmiContext.compressMode = pa.CompressMode;
            // The two ints are read back to back, so a writer that swapped them would still parse
            // without error and the handler would get the values exchanged.
            int itemType; Marshaler.Read(__msg, out itemType);
            int targetPlayerIndex; Marshaler.Read(__msg, out targetPlayerIndex);
            bool isFever; Marshaler.Read(__msg, out isFever);
            core.PostCheckReadMessage(__msg, string.Empty);
            if( enableNotifyCallFromStub )
            {
                string debugString=string.Empty;
                debugString += itemType.ToString()+",";
                debugString += targetPlayerIndex.ToString()+",";
                // For itemType 4, targetPlayerIndex 1 and isFever false, the trace reads
                // "4,1,False,".
                debugString += isFever.ToString()+",";

                NotifyCallFromStub( UseItemReqId, string.Empty, debugString );
            }
            if(enableStubProfiling)
            {
                BeforeRmiSummary summary = new BeforeRmiSummary();
                summary.rmiID = UseItemReqId;
                summary.rmiName = string.Empty;
                summary.hostID = remote;
                summary.hostTag = hostTag;
                BeforeRmiInvocation.Invoke(summary);
            }

            long ____msgProcessClock = PreciseCurrentTime.GetTimeMs();
            // Arguments reach the handler in the same order they were read, following remote and
            // the context.
            bool ____ret = UseItemReq( remote,rmiContext ,itemType ,targetPlayerIndex ,isFever);

            if( ____ret == false )
            {
                core.ShowNotImplementedRmiWarning(string.Empty);
            }
            if(enableStubProfiling)
            {
                AfterRmiSummary summary = new AfterRmiSummary();
                summary.rmiID = UseItemReqId;
                summary.rmiName = string.Empty;
                summary.hostID = remote;
                summary.hostTag = hostTag;
                summary.elapsedTime = PreciseCurrentTime.GetTimeMs() - ____msgProcessClock;
                AfterRmiInvocation.Invoke(summary);
            }

        }
        /// <summary>
        /// Handles ID 3009. It reads an int player index, a short record index and one
        /// CBowlingVector path, then forwards them to SendBallPath.
        /// </summary>
        void ProcessReceivedMessage_SendBallPath( Message __msg, ReceivedMessage pa, System.Object hostTag, HostID remote)
        {
            RmiContext rmiContext = new RmiContext();
            rmiContext.sentFrom = pa.RemoteHostID;
            rmiContext.relayed = pa.IsRelayed;
            rmiContext.hostTag = hostTag;
            rmiContext.encryptMode = pa.EncryptMode;
            rmiContext.compressMode = pa.CompressMode;
            int playerIndex; Marshaler.Read(__msg, out playerIndex);
            // The record index is a short, so it ranges from -32768 to 32767 and is read with the
            // short overload rather than the int one.
            short recordIndex; Marshaler.Read(__msg, out recordIndex);
            // CMyMarshaler supplies the reader for this framework vector type, while the stock
            // Marshaler covers the int and short. Both read from the same message position, so
            // this read must come third.
            BKNetworkFrameworkCS.CBowlingVector path; BKNetworkFrameworkCS.CMyMarshaler.Read(__msg, out path);
            core.PostCheckReadMessage(__msg, string.Empty);
            if( enableNotifyCallFromStub )
            {
                string debugString=string.Empty;
                debugString += playerIndex.ToString()+",";
                debugString += recordIndex.ToString()+",";
                // What this trace entry shows depends entirely on the ToString that CBowlingVector
                // provides.
                debugString += path.ToString()+",";

                NotifyCallFromStub( SendBallPathId, string.Empty, debugString );
            }
            if(enableStubProfiling)
            {
                BeforeRmiSummary summary = new BeforeRmiSummary();
                summary.rmiID = SendBallPathId;
                summary.rmiName = string.Empty;
                summary.hostID = remote;
                summary.hostTag = hostTag;
                BeforeRmiInvocation.Invoke(summary);
            }

            long ____msgProcessClock = PreciseCurrentTime.GetTimeMs();
            // The single decoded path is passed as is; this decoder does not check or copy it.
            bool ____ret = SendBallPath( remote,rmiContext ,playerIndex ,recordIndex ,path);

            if( ____ret == false )
            {
                core.ShowNotImplementedRmiWarning(string.Empty);
            }
            if(enableStubProfiling)
            {
                AfterRmiSummary summary = new AfterRmiSummary();
                summary.rmiID = SendBallPathId;
                summary.rmiName = string.Empty;
                summary.hostID = remote;
                summary.hostTag = hostTag;
                summary.elapsedTime = PreciseCurrentTime.GetTimeMs() - ____msgProcessClock;
                AfterRmiInvocation.Invoke(summary);
            }

        }
        /// <summary>
        /// Handles ID 3010. It has the same leading int and short as SendBallPath, but the last
        /// argument is a whole list of CBowlingVector, taken in one CMyMarshaler read.
        /// </summary>
        void ProcessReceivedMessage_SendPinPath( Message __msg, ReceivedMessage pa, System.Object hostTag, HostID remote)
        {
            RmiContext rmiContext = new RmiContext();
            rmiContext.sentFrom = pa.RemoteHostID;
            rmiContext.relayed = pa.IsRelayed;
            rmiContext.hostTag = hostTag;
            rmiContext.encryptMode = pa.EncryptMode;
            rmiContext.compressMode = pa.CompressMode;
            int playerIndex; Marshaler.Read(__msg, out playerIndex);
            short recordIndex; Marshaler.Read(__msg, out recordIndex);
            System.Collections.Generic.List<BKNetworkFrameworkCS.CBowlingVector> paths; BKNetworkFrameworkCS.CMyMarshaler.Read(__msg, out paths);
            core.PostCheckReadMessage(__msg, string.Empty);
            if( enableNotifyCallFromStub )
            {
                string debugString=string.Empty;
                debugString += playerIndex.ToString()+",";
                debugString += recordIndex.ToString()+",";
                // List<T>.ToString returns the type name, so this entry shows the list's type and
                // not its vectors or count.
                debugString += paths.ToString()+",";

                NotifyCallFromStub( SendPinPathId, string.Empty, debugString );
            }
            if(enableStubProfiling)
            {
                BeforeRmiSummary summary = new BeforeRmiSummary();
                summary.rmiID = SendPinPathId;
                summary.rmiName = string.Empty;
                summary.hostID = remote;
                summary.hostTag = hostTag;
                BeforeRmiInvocation.Invoke(summary);
            }

            long ____msgProcessClock = PreciseCurrentTime.GetTimeMs();
            // The list read above goes to SendPinPath as the final argument.
            bool ____ret = SendPinPath( remote,rmiContext ,playerIndex ,recordIndex ,paths);

            if( ____ret == false )
            {
                core.ShowNotImplementedRmiWarning(string.Empty);
            }
            if(enableStubProfiling)
            {
                AfterRmiSummary summary = new AfterRmiSummary();
                summary.rmiID = SendPinPathId;
                summary.rmiName = string.Empty;
                summary.hostID = remote;
                summary.hostTag = hostTag;
                summary.elapsedTime = PreciseCurrentTime.GetTimeMs() - ____msgProcessClock;
                AfterRmiInvocation.Invoke(summary);
            }

        }
        /// <summary>
        /// Handles ID 3011, the message in this file with the most arguments. It makes six reads:
        /// an int player index, three bytes (bonus round index, frame and pin count), a list of
        /// bool flags, and a trailing bool.
        /// </summary>
        void ProcessReceivedMessage_SendScore( Message __msg, ReceivedMessage pa, System.Object hostTag, HostID remote)
        {
            RmiContext rmiContext = new RmiContext();
            rmiContext.sentFrom = pa.RemoteHostID;
            rmiContext.relayed = pa.IsRelayed;
            rmiContext.hostTag = hostTag;
            rmiContext.encryptMode = pa.EncryptMode;
            rmiContext.compressMode = pa.CompressMode;
            int playerIndex; Marshaler.Read(__msg, out playerIndex);
            // The bonus round index, frame and pin count are single bytes, so each can only carry
            // values from 0 to 255.
            byte bonusRoundIndex; Marshaler.Read(__msg, out bonusRoundIndex);
            byte frame; Marshaler.Read(__msg, out frame);
            byte pinCnt; Marshaler.Read(__msg, out pinCnt);
            // The bool list is read through CMyMarshaler between the stock byte reads and the
            // stock bool read. Both marshalers advance the same message, so this interleaving must
            // match the writer exactly.
            System.Collections.Generic.List<bool> isDead; BKNetworkFrameworkCS.CMyMarshaler.Read(__msg, out isDead);
            bool isBonus; Marshaler.Read(__msg, out isBonus);
            core.PostCheckReadMessage(__msg, string.Empty);
            if( enableNotifyCallFromStub )
            {
                string debugString=string.Empty;
                debugString += playerIndex.ToString()+",";
                debugString += bonusRoundIndex.ToString()+",";
                debugString += frame.ToString()+",";
                debugString += pinCnt.ToString()+",";
                debugString += isDead.ToString()+",";
                // For playerIndex 0, bonusRoundIndex 0, frame 3, pinCnt 7 and isBonus false, the
                // trace is "0,0,3,7," followed by the list's type name, a comma, and "False,".
                debugString += isBonus.ToString()+",";

                NotifyCallFromStub( SendScoreId, string.Empty, debugString );
            }
            if(enableStubProfiling)
            {
                BeforeRmiSummary summary = new BeforeRmiSummary();
                summary.rmiID = SendScoreId;
                summary.rmiName = string.Empty;
                summary.hostID = remote;
                summary.hostTag = hostTag;
                BeforeRmiInvocation.Invoke(summary);
            }

            long ____msgProcessClock = PreciseCurrentTime.GetTimeMs();
            // All six decoded values are passed on in read order after remote and the context.
            bool ____ret = SendScore( remote,rmiContext ,playerIndex ,bonusRoundIndex ,frame ,pinCnt ,isDead ,isBonus);

            if( ____ret == false )
            {
                core.ShowNotImplementedRmiWarning(string.Empty);
            }
            if(enableStubProfiling)
            {
                AfterRmiSummary summary = new AfterRmiSummary();
                summary.rmiID = SendScoreId;
                summary.rmiName = string.Empty;
                summary.hostID = remote;
                summary.hostTag = hostTag;
                summary.elapsedTime = PreciseCurrentTime.GetTimeMs() - ____msgProcessClock;
                AfterRmiInvocation.Invoke(summary);
            }

        }
        /// <summary>
        /// Handles ID 3012. It reads an int player index and then a string message, and passes both
        /// to SendChat.
        /// </summary>
        void ProcessReceivedMessage_SendChat( Message __msg, ReceivedMessage pa, System.Object hostTag, HostID remote)
        {
            RmiContext rmiContext = new RmiContext();
            rmiContext.sentFrom = pa.RemoteHostID;
            rmiContext.relayed = pa.IsRelayed;
            rmiContext.hostTag = hostTag;
            rmiContext.encryptMode = pa.EncryptMode;
            rmiContext.compressMode = pa.CompressMode;
            int playerIndex; Marshaler.Read(__msg, out playerIndex);
            string message; Marshaler.Read(__msg, out message);
            core.PostCheckReadMessage(__msg, string.Empty);
            if( enableNotifyCallFromStub )
            {
                string debugString=string.Empty;
                debugString += playerIndex.ToString()+",";
                // Calling ToString on a string returns that same string, so the trace holds the
                // raw chat text followed by a comma.
                debugString += message.ToString()+",";

                NotifyCallFromStub( SendChatId, string.Empty, debugString );
            }
            if(enableStubProfiling)
            {
                BeforeRmiSummary summary = new BeforeRmiSummary();
                summary.rmiID = SendChatId;
                summary.rmiName = string.Empty;
                summary.hostID = remote;
                summary.hostTag = hostTag;
                BeforeRmiInvocation.Invoke(summary);
            }

            long ____msgProcessClock = PreciseCurrentTime.GetTimeMs();
            // The chat text is handed to SendChat exactly as it was decoded.
            bool ____ret = SendChat( remote,rmiContext ,playerIndex ,message);

            if( ____ret == false )
            {
                core.ShowNotImplementedRmiWarning(string.Empty);
            }
            if(enableStubProfiling)
            {
                AfterRmiSummary summary = new AfterRmiSummary();
                summary.rmiID = SendChatId;
                summary.rmiName = string.Empty;
                summary.hostID = remote;
                summary.hostTag = hostTag;
                summary.elapsedTime = PreciseCurrentTime.GetTimeMs() - ____msgProcessClock;
                AfterRmiInvocation.Invoke(summary);
            }

        }
        /// <summary>
        /// Handles ID 3013, which carries no arguments. The context is still built and the message
        /// still checked, and StageUserCntReq receives only remote and the context.
        /// </summary>
        void ProcessReceivedMessage_StageUserCntReq( Message __msg, ReceivedMessage pa, System.Object hostTag, HostID remote)
        {
            RmiContext rmiContext = new RmiContext();
            rmiContext.sentFrom = pa.RemoteHostID;
            rmiContext.relayed = pa.IsRelayed;
            rmiContext.hostTag = hostTag;
            rmiContext.encryptMode = pa.EncryptMode;
            rmiContext.compressMode = pa.CompressMode;
            core.PostCheckReadMessage(__msg, string.Empty);
            if( enableNotifyCallFromStub )
            {
                // With no arguments to append, the trace text passed on stays empty.
                string debugString=string.Empty;

                NotifyCallFromStub( StageUserCntReqId, string.Empty, debugString );
            }
            if(enableStubProfiling)
            {
                BeforeRmiSummary summary = new BeforeRmiSummary();
                summary.rmiID = StageUserCntReqId;
                summary.rmiName = string.Empty;
                summary.hostID = remote;
                summary.hostTag = hostTag;
                BeforeRmiInvocation.Invoke(summary);
            }

            long ____msgProcessClock = PreciseCurrentTime.GetTimeMs();
            // The handler can tell who asked only through remote and rmiContext.sentFrom.
            bool ____ret = StageUserCntReq( remote,rmiContext );

            if( ____ret == false )
            {
                core.ShowNotImplementedRmiWarning(string.Empty);
            }
            if(enableStubProfiling)
            {
                AfterRmiSummary summary = new AfterRmiSummary();
                summary.rmiID = StageUserCntReqId;
                summary.rmiName = string.Empty;
                summary.hostID = remote;
                summary.hostTag = hostTag;
                summary.elapsedTime = PreciseCurrentTime.GetTimeMs() - ____msgProcessClock;
                AfterRmiInvocation.Invoke(summary);
            }

        }
        /// <summary>
        /// Handles ID 3014, which also carries no arguments. Only the ID and the handler differ
        /// from the StageUserCntReq decoder.
        /// </summary>
        void ProcessReceivedMessage_RequestAutoTestClientLogin( Message __msg, ReceivedMessage pa, System.Object hostTag, HostID remote)
        {
            RmiContext rmiContext = new RmiContext();
            rmiContext.sentFrom = pa.RemoteHostID;
            rmiContext.relayed = pa.IsRelayed;
            rmiContext.hostTag = hostTag;
            rmiContext.encryptMode = pa.EncryptMode;
            rmiContext.compressMode = pa.CompressMode;
            core.PostCheckReadMessage(__msg, string.Empty);
            if( enableNotifyCallFromStub )
            {
                // The trace is empty here as well, so only the ID identifies this call in
                // NotifyCallFromStub.
                string debugString=string.Empty;

                NotifyCallFromStub( RequestAutoTestClientLoginId, string.Empty, debugString );
            }
            if(enableStubProfiling)
            {
                BeforeRmiSummary summary = new BeforeRmiSummary();
                summary.rmiID = RequestAutoTestClientLoginId;
                summary.rmiName = string.Empty;
                summary.hostID = remote;
                summary.hostTag = hostTag;
                BeforeRmiInvocation.Invoke(summary);
            }

            long ____msgProcessClock = PreciseCurrentTime.GetTimeMs();
            // A false result here produces the same not-implemented warning as every other
            // decoder.
            bool ____ret = RequestAutoTestClientLogin( remote,rmiContext );

            if( ____ret == false )
            {
                core.ShowNotImplementedRmiWarning(string.Empty);
            }
            if(enableStubProfiling)
            {
                AfterRmiSummary summary = new AfterRmiSummary();
                summary.rmiID = RequestAutoTestClientLoginId;
                summary.rmiName = string.Empty;
                summary.hostID = remote;
                summary.hostTag = hostTag;
                summary.elapsedTime = PreciseCurrentTime.GetTimeMs() - ____msgProcessClock;
                AfterRmiInvocation.Invoke(summary);
            }

        }
        /// <summary>
        /// Handles ID 3015. It reads one string named buffer and forwards it unchanged to
        /// SendFrameInfo_Test.
        /// </summary>
        void ProcessReceivedMessage_SendFrameInfo_Test( Message __msg, ReceivedMessage pa, System.Object hostTag, HostID remote)
        {
            RmiContext rmiContext = new RmiContext();
            rmiContext.sentFrom = pa.RemoteHostID;
            rmiContext.relayed = pa.IsRelayed;
            rmiContext.hostTag = hostTag;
            rmiContext.encryptMode = pa.EncryptMode;
            rmiContext.compressMode = pa.CompressMode;
            string buffer; Marshaler.Read(__msg, out buffer);
            core.PostCheckReadMessage(__msg, string.Empty);
            if( enableNotifyCallFromStub )
            {
                string debugString=string.Empty;
                // The whole buffer text goes into the trace, followed by a comma.
                debugString += buffer.ToString()+",";

                NotifyCallFromStub( SendFrameInfo_TestId, string.Empty, debugString );
            }
            if(enableStubProfiling)
            {
                BeforeRmiSummary summary = new BeforeRmiSummary();
                summary.rmiID = SendFrameInfo_TestId;
                summary.rmiName = string.Empty;
                summary.hostID = remote;
                summary.hostTag = hostTag;
                BeforeRmiInvocation.Invoke(summary);
            }

            long ____msgProcessClock = PreciseCurrentTime.GetTimeMs();
            // The string is the only decoded argument passed on.
            bool ____ret = SendFrameInfo_Test( remote,rmiContext ,buffer);

            if( ____ret == false )
            {
                core.ShowNotImplementedRmiWarning(string.Empty);
            }
            if(enableStubProfiling)
            {
                AfterRmiSummary summary = new AfterRmiSummary();
                summary.rmiID = SendFrameInfo_TestId;
                summary.rmiName = string.Empty;
                summary.hostID = remote;
                summary.hostTag = hostTag;
                summary.elapsedTime = PreciseCurrentTime.GetTimeMs() - ____msgProcessClock;
                AfterRmiInvocation.Invoke(summary);
            }

        }
        /// <summary>
        /// Handles ID 3016. It reads a list of byte values named actorSlots through CMyMarshaler
        /// and passes the list to RefreshActorDataReq.
        /// </summary>
        void ProcessReceivedMessage_RefreshActorDataReq( Message __msg, ReceivedMessage pa, System.Object hostTag, HostID remote)
        {
            RmiContext rmiContext = new RmiContext();
            rmiContext.sentFrom = pa.RemoteHostID;
            rmiContext.relayed = pa.IsRelayed;
            rmiContext.hostTag = hostTag;
            rmiContext.encryptMode = pa.EncryptMode;
            rmiContext.compressMode = pa.CompressMode;
            System.Collections.Generic.List<byte> actorSlots; BKNetworkFrameworkCS.CMyMarshaler.Read(__msg, out actorSlots);
            core.PostCheckReadMessage(__msg, string.Empty);
            if( enableNotifyCallFromStub )
            {
                string debugString=string.Empty;
                // As with the other lists, this shows the list's type name rather than its bytes.
                debugString += actorSlots.ToString()+",";

                NotifyCallFromStub( RefreshActorDataReqId, string.Empty, debugString );
            }
            if(enableStubProfiling)
            {
                BeforeRmiSummary summary = new BeforeRmiSummary();
                summary.rmiID = RefreshActorDataReqId;
                summary.rmiName = string.Empty;
                summary.hostID = remote;
                summary.hostTag = hostTag;
                BeforeRmiInvocation.Invoke(summary);
            }

            long ____msgProcessClock = PreciseCurrentTime.GetTimeMs();
            // The list is forwarded in the order the reader produced it.
            bool ____ret = RefreshActorDataReq( remote,rmiContext ,actorSlots);

            if( ____ret == false )
            {
                core.ShowNotImplementedRmiWarning(string.Empty);
            }
            if(enableStubProfiling)
            {
                AfterRmiSummary summary = new AfterRmiSummary();
                summary.rmiID = RefreshActorDataReqId;
                summary.rmiName = string.Empty;
                summary.hostID = remote;
                summary.hostTag = hostTag;
                summary.elapsedTime = PreciseCurrentTime.GetTimeMs() - ____msgProcessClock;
                AfterRmiInvocation.Invoke(summary);
            }

        }
        /// <summary>
        /// Handles ID 3017. It reads a single byte ID, so values run from 0 to 255, and forwards it
        /// to PlaySlotMachineReq.
        /// </summary>
        void ProcessReceivedMessage_PlaySlotMachineReq( Message __msg, ReceivedMessage pa, System.Object hostTag, HostID remote)
        {
            RmiContext rmiContext = new RmiContext();
            rmiContext.sentFrom = pa.RemoteHostID;
            rmiContext.relayed = pa.IsRelayed;
            rmiContext.hostTag = hostTag;
            rmiContext.encryptMode = pa.EncryptMode;
            rmiContext.compressMode = pa.CompressMode;
            byte slotMachineID; Marshaler.Read(__msg, out slotMachineID);
            core.PostCheckReadMessage(__msg, string.Empty);
            if( enableNotifyCallFromStub )
            {
                string debugString=string.Empty;
                // For example, slotMachineID 5 traces as "5,".
                debugString += slotMachineID.ToString()+",";

                NotifyCallFromStub( PlaySlotMachineReqId, string.Empty, debugString );
            }
            if(enableStubProfiling)
            {
                BeforeRmiSummary summary = new BeforeRmiSummary();
                summary.rmiID = PlaySlotMachineReqId;
                summary.rmiName = string.Empty;
                summary.hostID = remote;
                summary.hostTag = hostTag;
                BeforeRmiInvocation.Invoke(summary);
            }

            long ____msgProcessClock = PreciseCurrentTime.GetTimeMs();
            // The byte goes to the handler unchanged; any range check against known machines is
            // left to PlaySlotMachineReq.
            bool ____ret = PlaySlotMachineReq( remote,rmiContext ,slotMachineID);

            if( ____ret == false )
            {
                core.ShowNotImplementedRmiWarning(string.Empty);
            }
            if(enableStubProfiling)
            {
                AfterRmiSummary summary = new AfterRmiSummary();
                summary.rmiID = PlaySlotMachineReqId;
                summary.rmiName = string.Empty;
                summary.hostID = remote;
                summary.hostTag = hostTag;
                summary.elapsedTime = PreciseCurrentTime.GetTimeMs() - ____msgProcessClock;
                AfterRmiInvocation.Invoke(summary);
            }

        }
        /// <summary>
        /// Handles ID 3018. It reads one byte named collectType and forwards it to CollectChipReq,
        /// following the same flow as the slot machine decoder.
        /// </summary>
        void ProcessReceivedMessage_CollectChipReq( Message __msg, ReceivedMessage pa, System.Object hostTag, HostID remote)
        {
            RmiContext rmiContext = new RmiContext();
            rmiContext.sentFrom = pa.RemoteHostID;
            rmiContext.relayed = pa.IsRelayed;
            rmiContext.hostTag = hostTag;
            rmiContext.encryptMode = pa.EncryptMode;
            rmiContext.compressMode = pa.CompressMode;
            byte collectType; Marshaler.Read(__msg, out collectType);
            core.PostCheckReadMessage(__msg, string.Empty);
            if( enableNotifyCallFromStub )
            {
                string debugString=string.Empty;
                // For example, collectType 1 traces as "1,".
                debugString += collectType.ToString()+",";

                NotifyCallFromStub( CollectChipReqId, string.Empty, debugString );
            }
            if(enableStubProfiling)
            {
                BeforeRmiSummary summary = new BeforeRmiSummary();
                summary.rmiID = CollectChipReqId;
                summary.rmiName = string.Empty;
                summary.hostID = remote;
                summary.hostTag = hostTag;
                BeforeRmiInvocation.Invoke(summary);
            }

            long ____msgProcessClock = PreciseCurrentTime.GetTimeMs();
            // The byte is passed on as is; this decoder does not interpret it.
            bool ____ret = CollectChipReq( remote,rmiContext ,collectType);

            if( ____ret == false )
            {
                core.ShowNotImplementedRmiWarning(string.Empty);
            }
            if(enableStubProfiling)
            {
                AfterRmiSummary summary = new AfterRmiSummary();
                summary.rmiID = CollectChipReqId;
                summary.rmiName = string.Empty;
                summary.hostID = remote;
                summary.hostTag = hostTag;
                summary.elapsedTime = PreciseCurrentTime.GetTimeMs() - ____msgProcessClock;
                AfterRmiInvocation.Invoke(summary);
            }

        }
        /// <summary>
        /// Handles ID 3019. It reads a list of ID strings through CMyMarshaler and forwards it to
        /// NotifyFacebookInviteFriends.
        /// </summary>
        void ProcessReceivedMessage_NotifyFacebookInviteFriends( Message __msg, ReceivedMessage pa, System.Object hostTag, HostID remote)
        {
            RmiContext rmiContext = new RmiContext();
            rmiContext.sentFrom = pa.RemoteHostID;
            rmiContext.relayed = pa.IsRelayed;
            rmiContext.hostTag = hostTag;
            rmiContext.encryptMode = pa.EncryptMode;
            rmiContext.compressMode = pa.CompressMode;
            System.Collections.Generic.List<string> usingFacebookIDs; BKNetworkFrameworkCS.CMyMarshaler.Read(__msg, out usingFacebookIDs);
            core.PostCheckReadMessage(__msg, string.Empty);
            if( enableNotifyCallFromStub )
            {
                string debugString=string.Empty;
                // This entry shows the List of string type name, not the IDs it holds.
                debugString += usingFacebookIDs.ToString()+",";

                NotifyCallFromStub( NotifyFacebookInviteFriendsId, string.Empty, debugString );
            }
            if(enableStubProfiling)
            {
                BeforeRmiSummary summary = new BeforeRmiSummary();
                summary.rmiID = NotifyFacebookInviteFriendsId;
                summary.rmiName = string.Empty;
                summary.hostID = remote;
                summary.hostTag = hostTag;
                BeforeRmiInvocation.Invoke(summary);
            }

            long ____msgProcessClock = PreciseCurrentTime.GetTimeMs();
            // The list is the only argument after remote and the context.
            bool ____ret = NotifyFacebookInviteFriends( remote,rmiContext ,usingFacebookIDs);

            if( ____ret == false )
            {
                core.ShowNotImplementedRmiWarning(string.Empty);
            }
            if(enableStubProfiling)
            {
                AfterRmiSummary summary = new AfterRmiSummary();
                summary.rmiID = NotifyFacebookInviteFriendsId;
                summary.rmiName = string.Empty;
                summary.hostID = remote;
                summary.hostTag = hostTag;
                summary.elapsedTime = PreciseCurrentTime.GetTimeMs() - ____msgProcessClock;
                AfterRmiInvocation.Invoke(summary);
            }

        }
        /// <summary>
        /// Handles ID 3020, the third decoder here that carries no arguments. Its flow matches the
        /// other two argument-free decoders.
        /// </summary>
        void ProcessReceivedMessage_NotifyStoreRate( Message __msg, ReceivedMessage pa, System.Object hostTag, HostID remote)
        {
            RmiContext rmiContext = new RmiContext();
            rmiContext.sentFrom = pa.RemoteHostID;
            rmiContext.relayed = pa.IsRelayed;
            rmiContext.hostTag = hostTag;
            rmiContext.encryptMode = pa.EncryptMode;
            rmiContext.compressMode = pa.CompressMode;
            core.PostCheckReadMessage(__msg, string.Empty);
            if( enableNotifyCallFromStub )
            {
                string debugString=string.Empty;

                // The trace text is empty because there is nothing to append.
                NotifyCallFromStub( NotifyStoreRateId, string.Empty, debugString );
            }
            if(enableStubProfiling)
            {
                BeforeRmiSummary summary = new BeforeRmiSummary();
                summary.rmiID = NotifyStoreRateId;
                summary.rmiName = string.Empty;
                summary.hostID = remote;
                summary.hostTag = hostTag;
                BeforeRmiInvocation.Invoke(summary);
            }

            long ____msgProcessClock = PreciseCurrentTime.GetTimeMs();
            // NotifyStoreRate is called with only remote and the context.
            bool ____ret = NotifyStoreRate( remote,rmiContext );

            if( ____ret == false )
            {
                core.ShowNotImplementedRmiWarning(string.Empty);
            }
            if(enableStubProfiling)
            {
                AfterRmiSummary summary = new AfterRmiSummary();
                summary.rmiID = NotifyStoreRateId;
                summary.rmiName = string.Empty;
                summary.hostID = remote;
                summary.hostTag = hostTag;
                summary.elapsedTime = PreciseCurrentTime.GetTimeMs() - ____msgProcessClock;
                AfterRmiInvocation.Invoke(summary);
            }

        }
        /// <summary>
        /// Handles ID 3021. It reads two strings, the ID first and then the name, and passes them
        /// on in that order.
        /// </summary>
        void ProcessReceivedMessage_NotifyFacebookLogin( Message __msg, ReceivedMessage pa, System.Object hostTag, HostID remote)
        {
            RmiContext rmiContext = new RmiContext();
            rmiContext.sentFrom = pa.RemoteHostID;
            rmiContext.relayed = pa.IsRelayed;
            rmiContext.hostTag = hostTag;
            rmiContext.encryptMode = pa.EncryptMode;
            rmiContext.compressMode = pa.CompressMode;
            // Both values are strings, so a writer that swapped them would not fail to parse; the
            // handler would simply receive the values exchanged.
            string facebookID; Marshaler.Read(__msg, out facebookID);
            string facebookName; Marshaler.Read(__msg, out facebookName);
            core.PostCheckReadMessage(__msg, string.Empty);
            if( enableNotifyCallFromStub )
            {
                string debugString=string.Empty;
                debugString += facebookID.ToString()+",";
                // The trace joins both strings with commas. For example, an ID "7" and a name
                // "Ann" give "7,Ann,".
                debugString += facebookName.ToString()+",";

                NotifyCallFromStub( NotifyFacebookLoginId, string.Empty, debugString );
            }
            if(enableStubProfiling)
            {
                BeforeRmiSummary summary = new BeforeRmiSummary();
                summary.rmiID = NotifyFacebookLoginId;
                summary.rmiName = string.Empty;
                summary.hostID = remote;
                summary.hostTag = hostTag;
                BeforeRmiInvocation.Invoke(summary);
            }

            long ____msgProcessClock = PreciseCurrentTime.GetTimeMs();
            // The two strings go to NotifyFacebookLogin in read order after remote and the
            // context.
            bool ____ret = NotifyFacebookLogin( remote,rmiContext ,facebookID ,facebookName);

            if( ____ret == false )
            {
                core.ShowNotImplementedRmiWarning(string.Empty);
            }
            if(enableStubProfiling)
            {
                AfterRmiSummary summary = new AfterRmiSummary();
                // As in every decoder here, this summary reuses the host, tag and ID from the
                // before-summary and adds only the measured time.
                summary.rmiID = NotifyFacebookLoginId;
                summary.rmiName = string.Empty;
                summary.hostID = remote;
                summary.hostTag = hostTag;
                summary.elapsedTime = PreciseCurrentTime.GetTimeMs() - ____msgProcessClock;
                AfterRmiInvocation.Invoke(summary);
            }

        }
    
    };
 }
