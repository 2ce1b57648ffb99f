/*
 * Decodes fourteen server-to-client remote calls, RMI IDs 4104 through 4117, covering tournament
 * turns, matches, results, joining, tickets and trick-shot ball paths, and hands each one to a
 * handler method of the same name on this partial Stub. Every decoder follows the same sequence.
 * It builds an RmiContext from the received packet and reads the arguments in a fixed order with
 * either the Proud Marshaler or BKNetworkFrameworkCS.CMyMarshaler. It then calls
 * core.PostCheckReadMessage, optionally reports the call and its profiling summaries, invokes the
 * handler, and warns through core when the handler returns false. The only shared state read here
 * is the enableNotifyCallFromStub and enableStubProfiling flags and the core object.
 */
using System.Collections.Generic;

namespace BowlingKingGS2C
{
    using Nettention.Proud;
    public partial class Stub : RmiStub
    {
        /// <summary>
        /// Decodes RMI 4104, which carries a room id followed by two strings, and passes them to
        /// NotifyBinaryTurnPathForTournament. The other decoders below repeat this layout step for
        /// step and differ only in the fields they read, the ID they report and the handler they
        /// call, so a change to the shared pattern has to be made in every method.
        /// </summary>
        private void ProcessReceivedMessage_NotifyBinaryTurnPathForTournament(Nettention.Proud.Message __msg, ReceivedMessage pa, object hostTag, HostID remote)
        {
            // A fresh context is made for every message, so a handler can keep or change its ctx
            // without affecting later calls. It copies sender, relay flag, host tag and the
            // encryption and compression modes from the packet, while the remote HostID is passed
            // to the handler as a separate argument.
            RmiContext ctx = new RmiContext();
            ctx.sentFrom = pa.RemoteHostID;
            ctx.relayed = pa.IsRelayed;
            ctx.hostTag = hostTag;
            ctx.encryptMode = pa.EncryptMode;
            ctx.compressMode = pa.CompressMode;

            // Fields are taken from the message one after another, so this order must match the
            // order in which the sender wrote them. Swapping two reads would misread every value
            // after the swap.
            int roomId;
            Marshaler.Read(__msg, out roomId);
            string throwPath;
            Marshaler.Read(__msg, out throwPath);
            string fallPinPath;
            Marshaler.Read(__msg, out fallPinPath);
            // Runs after every argument has been read and before any reporting or handler call, so
            // the handler only ever sees a fully decoded set of arguments.
            core.PostCheckReadMessage(__msg, string.Empty);

            // When enabled, builds a comma-terminated list of the argument texts. For example,
            // roomId 12 with paths "a" and "b" gives "12,a,b,". The RMI name is passed as an empty
            // string, so only the numeric ID identifies the call.
            if (enableNotifyCallFromStub)
            {
                string parameterString = string.Empty;
                parameterString += roomId.ToString() + ",";
                parameterString += throwPath.ToString() + ",";
                parameterString += fallPinPath.ToString() + ",";
                NotifyCallFromStub((RmiID)4104, string.Empty, parameterString);
            }

            // The before summary is sent ahead of the timer start, so its own cost is not counted
            // in the elapsed time reported afterwards.
            if (enableStubProfiling)
            {
                BeforeRmiSummary beforeSummary = new BeforeRmiSummary();
                beforeSummary.rmiID = (RmiID)4104;
                beforeSummary.rmiName = string.Empty;
                beforeSummary.hostID = remote;
                beforeSummary.hostTag = hostTag;
                BeforeRmiInvocation(beforeSummary);
            }

            // The start time is captured even when profiling is off. It is only used in the after
            // summary.
            long startTime = PreciseCurrentTime.GetTimeMs();
            bool handled = NotifyBinaryTurnPathForTournament(remote, ctx, roomId, throwPath, fallPinPath);
            // A false return from the handler is treated as "not implemented". A warning is shown,
            // and the message is not retried or passed anywhere else.
            if (!handled)
            {
                core.ShowNotImplementedRmiWarning(string.Empty);
            }

            // The elapsed time is measured after the not-implemented check, so it includes the
            // warning call when the handler declined. For example, a start of 5000 ms and an end
            // of 5012 ms report 12.
            if (enableStubProfiling)
            {
                AfterRmiSummary afterSummary = new AfterRmiSummary();
                afterSummary.rmiID = (RmiID)4104;
                afterSummary.rmiName = string.Empty;
                afterSummary.hostID = remote;
                afterSummary.hostTag = hostTag;
                afterSummary.elapsedTime = PreciseCurrentTime.GetTimeMs() - startTime;
                AfterRmiInvocation(afterSummary);
            }
        }

        /// <summary>
        /// Decodes RMI 4105: room id, a byte player index (0 to 255), a list of pin states, a
        /// turn-end flag and a score, in that order, for NotifyResultTurnForTournament.
        /// </summary>
        private void ProcessReceivedMessage_NotifyResultTurnForTournament(Nettention.Proud.Message __msg, ReceivedMessage pa, object hostTag, HostID remote)
        {
            RmiContext ctx = new RmiContext();
            ctx.sentFrom = pa.RemoteHostID;
            ctx.relayed = pa.IsRelayed;
            ctx.hostTag = hostTag;
            ctx.encryptMode = pa.EncryptMode;
            ctx.compressMode = pa.CompressMode;

            int roomId;
            Marshaler.Read(__msg, out roomId);
            byte playerIndex;
            Marshaler.Read(__msg, out playerIndex);
            // The bool list is read with the project's CMyMarshaler rather than the Proud
            // Marshaler, so its wire layout is whatever that reader defines. The sender must write
            // it with the matching writer.
            List<bool> pinStates;
            BKNetworkFrameworkCS.CMyMarshaler.Read(__msg, out pinStates);
            bool isTurnEnd;
            Marshaler.Read(__msg, out isTurnEnd);
            int score;
            Marshaler.Read(__msg, out score);
            core.PostCheckReadMessage(__msg, string.Empty);

            if (enableNotifyCallFromStub)
            {
                string parameterString = string.Empty;
                // For roomId 3, playerIndex 1, isTurnEnd true and score 90, the list reads
                // "3,1,<list text>,True,90,". bool.ToString gives "True" or "False" with a capital
                // letter.
                parameterString += roomId.ToString() + ",";
                parameterString += playerIndex.ToString() + ",";
                parameterString += pinStates.ToString() + ",";
                parameterString += isTurnEnd.ToString() + ",";
                parameterString += score.ToString() + ",";
                NotifyCallFromStub((RmiID)4105, string.Empty, parameterString);
            }

            if (enableStubProfiling)
            {
                BeforeRmiSummary beforeSummary = new BeforeRmiSummary();
                beforeSummary.rmiID = (RmiID)4105;
                beforeSummary.rmiName = string.Empty;
                beforeSummary.hostID = remote;
                beforeSummary.hostTag = hostTag;
                BeforeRmiInvocation(beforeSummary);
            }

            long startTime = PreciseCurrentTime.GetTimeMs();
            // The handler receives the decoded values exactly as read. No range check is made on
            // playerIndex or score here.
            bool handled = NotifyResultTurnForTournament(remote, ctx, roomId, playerIndex, pinStates, isTurnEnd, score);
            if (!handled)
            {
                core.ShowNotImplementedRmiWarning(string.Empty);
            }

            if (enableStubProfiling)
            {
                AfterRmiSummary afterSummary = new AfterRmiSummary();
                afterSummary.rmiID = (RmiID)4105;
                afterSummary.rmiName = string.Empty;
                afterSummary.hostID = remote;
                afterSummary.hostTag = hostTag;
                afterSummary.elapsedTime = PreciseCurrentTime.GetTimeMs() - startTime;
                AfterRmiInvocation(afterSummary);
            }
        }

        /// <summary>
        /// Decodes RMI 4106: a room id and a one-byte round number for
        /// NotifyStartDeathMatchForTournament.
        /// </summary>
        private void ProcessReceivedMessage_NotifyStartDeathMatchForTournament(Nettention.Proud.Message __msg, ReceivedMessage pa, object hostTag, HostID remote)
        {
            RmiContext ctx = new RmiContext();
            ctx.sentFrom = pa.RemoteHostID;
            ctx.relayed = pa.IsRelayed;
            ctx.hostTag = hostTag;
            ctx.encryptMode = pa.EncryptMode;
            ctx.compressMode = pa.CompressMode;

            int roomId;
            Marshaler.Read(__msg, out roomId);
            // The round number is a byte, so only values from 0 to 255 can be carried.
            byte round;
            Marshaler.Read(__msg, out round);
            core.PostCheckReadMessage(__msg, string.Empty);

            if (enableNotifyCallFromStub)
            {
                string parameterString = string.Empty;
                parameterString += roomId.ToString() + ",";
                // With roomId 8 and round 2, the reported parameter string is "8,2,".
                parameterString += round.ToString() + ",";
                NotifyCallFromStub((RmiID)4106, string.Empty, parameterString);
            }

            if (enableStubProfiling)
            {
                BeforeRmiSummary beforeSummary = new BeforeRmiSummary();
                beforeSummary.rmiID = (RmiID)4106;
                beforeSummary.rmiName = string.Empty;
                beforeSummary.hostID = remote;
                beforeSummary.hostTag = hostTag;
                BeforeRmiInvocation(beforeSummary);
            }

            long startTime = PreciseCurrentTime.GetTimeMs();
            // This is the only point where the decoded values leave the stub. Profiling brackets
            // this call together with the warning check.
            bool handled = NotifyStartDeathMatchForTournament(remote, ctx, roomId, round);
            if (!handled)
            {
                core.ShowNotImplementedRmiWarning(string.Empty);
            }

            if (enableStubProfiling)
            {
                AfterRmiSummary afterSummary = new AfterRmiSummary();
                afterSummary.rmiID = (RmiID)4106;
                afterSummary.rmiName = string.Empty;
                afterSummary.hostID = remote;
                afterSummary.hostTag = hostTag;
                afterSummary.elapsedTime = PreciseCurrentTime.GetTimeMs() - startTime;
                AfterRmiInvocation(afterSummary);
            }
        }

        /// <summary>
        /// Decodes RMI 4107: room id, a win type enum, an int reward value and a tournament log
        /// object, for NotifyResultMatchForTournament.
        /// </summary>
        private void ProcessReceivedMessage_NotifyResultMatchForTournament(Nettention.Proud.Message __msg, ReceivedMessage pa, object hostTag, HostID remote)
        {
            RmiContext ctx = new RmiContext();
            ctx.sentFrom = pa.RemoteHostID;
            ctx.relayed = pa.IsRelayed;
            ctx.hostTag = hostTag;
            ctx.encryptMode = pa.EncryptMode;
            ctx.compressMode = pa.CompressMode;

            int roomId;
            Marshaler.Read(__msg, out roomId);
            // The enum and the log object both go through CMyMarshaler, while the two ints use the
            // Proud Marshaler. The read order still has to mirror the sender exactly across both
            // readers.
            BKNetworkFrameworkCS.EWIN_TYPE winType;
            BKNetworkFrameworkCS.CMyMarshaler.Read(__msg, out winType);
            int rewardValue;
            Marshaler.Read(__msg, out rewardValue);
            BKNetworkFrameworkCS.COmniataTournament tournamentLog;
            BKNetworkFrameworkCS.CMyMarshaler.Read(__msg, out tournamentLog);
            core.PostCheckReadMessage(__msg, string.Empty);

            if (enableNotifyCallFromStub)
            {
                string parameterString = string.Empty;
                parameterString += roomId.ToString() + ",";
                // The enum's ToString gives its member name, or the number if the value has no
                // named member, so the parameter string can show a raw number for unexpected win
                // types.
                parameterString += winType.ToString() + ",";
                parameterString += rewardValue.ToString() + ",";
                parameterString += tournamentLog.ToString() + ",";
                NotifyCallFromStub((RmiID)4107, string.Empty, parameterString);
            }

            if (enableStubProfiling)
            {
                BeforeRmiSummary beforeSummary = new BeforeRmiSummary();
                beforeSummary.rmiID = (RmiID)4107;
                beforeSummary.rmiName = string.Empty;
                beforeSummary.hostID = remote;
                beforeSummary.hostTag = hostTag;
                BeforeRmiInvocation(beforeSummary);
            }

            long startTime = PreciseCurrentTime.GetTimeMs();
            // The reward value and log are passed through unchanged. Any interpretation of them
            // belongs to the handler.
            bool handled = NotifyResultMatchForTournament(remote, ctx, roomId, winType, rewardValue, tournamentLog);
            if (!handled)
            {
                core.ShowNotImplementedRmiWarning(string.Empty);
            }

            if (enableStubProfiling)
            {
                AfterRmiSummary afterSummary = new AfterRmiSummary();
                afterSummary.rmiID = (RmiID)4107;
                afterSummary.rmiName = string.Empty;
                afterSummary.hostID = remote;
                afterSummary.hostTag = hostTag;
                afterSummary.elapsedTime = PreciseCurrentTime.GetTimeMs() - startTime;
                AfterRmiInvocation(afterSummary);
            }
        }

        /// <summary>
        /// Decodes RMI 4108, which unlike the match-level messages carries no room id. It reads a
        /// win type, then the local entry and its score, then the other entry and its score.
        /// </summary>
        private void ProcessReceivedMessage_NotifyResultTournament(Nettention.Proud.Message __msg, ReceivedMessage pa, object hostTag, HostID remote)
        {
            RmiContext ctx = new RmiContext();
            ctx.sentFrom = pa.RemoteHostID;
            ctx.relayed = pa.IsRelayed;
            ctx.hostTag = hostTag;
            ctx.encryptMode = pa.EncryptMode;
            ctx.compressMode = pa.CompressMode;

            // The order is win type, my entry, my score, other entry, other score. The two
            // entry/score pairs are read in the same shape, so writing them in swapped order on
            // the sender would not be detected here.
            BKNetworkFrameworkCS.EWIN_TYPE winType;
            BKNetworkFrameworkCS.CMyMarshaler.Read(__msg, out winType);
            BKNetworkFrameworkCS.CTournamentBaseEntry myEntry;
            BKNetworkFrameworkCS.CMyMarshaler.Read(__msg, out myEntry);
            int myScore;
            Marshaler.Read(__msg, out myScore);
            BKNetworkFrameworkCS.CTournamentBaseEntry otherEntry;
            BKNetworkFrameworkCS.CMyMarshaler.Read(__msg, out otherEntry);
            int otherScore;
            Marshaler.Read(__msg, out otherScore);
            core.PostCheckReadMessage(__msg, string.Empty);

            if (enableNotifyCallFromStub)
            {
                string parameterString = string.Empty;
                // Five values are appended in read order. For example, win type W, entries A and
                // B, and scores 150 and 120 give "W,A,150,B,120,".
                parameterString += winType.ToString() + ",";
                parameterString += myEntry.ToString() + ",";
                parameterString += myScore.ToString() + ",";
                parameterString += otherEntry.ToString() + ",";
                parameterString += otherScore.ToString() + ",";
                NotifyCallFromStub((RmiID)4108, string.Empty, parameterString);
            }

            if (enableStubProfiling)
            {
                BeforeRmiSummary beforeSummary = new BeforeRmiSummary();
                beforeSummary.rmiID = (RmiID)4108;
                beforeSummary.rmiName = string.Empty;
                beforeSummary.hostID = remote;
                beforeSummary.hostTag = hostTag;
                BeforeRmiInvocation(beforeSummary);
            }

            long startTime = PreciseCurrentTime.GetTimeMs();
            // The arguments are passed in the same order they were read, keeping "my" and "other"
            // paired with their own scores.
            bool handled = NotifyResultTournament(remote, ctx, winType, myEntry, myScore, otherEntry, otherScore);
            if (!handled)
            {
                core.ShowNotImplementedRmiWarning(string.Empty);
            }

            if (enableStubProfiling)
            {
                AfterRmiSummary afterSummary = new AfterRmiSummary();
                afterSummary.rmiID = (RmiID)4108;
                afterSummary.rmiName = string.Empty;
                afterSummary.hostID = remote;
                afterSummary.hostTag = hostTag;
                afterSummary.elapsedTime = PreciseCurrentTime.GetTimeMs() - startTime;
                AfterRmiInvocation(afterSummary);
            }
        }

        /// <summary>
        /// Decodes RMI 4109, which has no arguments. The message is still checked, reported and
        /// profiled like the others before NotifyEndTournament is called.
        /// </summary>
        private void ProcessReceivedMessage_NotifyEndTournament(Nettention.Proud.Message __msg, ReceivedMessage pa, object hostTag, HostID remote)
        {
            RmiContext ctx = new RmiContext();
            ctx.sentFrom = pa.RemoteHostID;
            ctx.relayed = pa.IsRelayed;
            ctx.hostTag = hostTag;
            ctx.encryptMode = pa.EncryptMode;
            ctx.compressMode = pa.CompressMode;

            // With nothing to read, this check is the only step applied to the message body before
            // the handler runs.
            core.PostCheckReadMessage(__msg, string.Empty);

            if (enableNotifyCallFromStub)
            {
                // With no arguments, the reported parameter string stays empty rather than holding
                // a trailing comma.
                string parameterString = string.Empty;
                NotifyCallFromStub((RmiID)4109, string.Empty, parameterString);
            }

            if (enableStubProfiling)
            {
                BeforeRmiSummary beforeSummary = new BeforeRmiSummary();
                beforeSummary.rmiID = (RmiID)4109;
                beforeSummary.rmiName = string.Empty;
                beforeSummary.hostID = remote;
                beforeSummary.hostTag = hostTag;
                BeforeRmiInvocation(beforeSummary);
            }

            long startTime = PreciseCurrentTime.GetTimeMs();
            // The handler gets only the sender and the context, because the message defines no
            // payload.
            bool handled = NotifyEndTournament(remote, ctx);
            if (!handled)
            {
                core.ShowNotImplementedRmiWarning(string.Empty);
            }

            if (enableStubProfiling)
            {
                AfterRmiSummary afterSummary = new AfterRmiSummary();
                afterSummary.rmiID = (RmiID)4109;
                afterSummary.rmiName = string.Empty;
                afterSummary.hostID = remote;
                afterSummary.hostTag = hostTag;
                afterSummary.elapsedTime = PreciseCurrentTime.GetTimeMs() - startTime;
                AfterRmiInvocation(afterSummary);
            }
        }

        /// <summary>
        /// Decodes RMI 4110: a single room id for NotifyReadyToStartTournamentMatch.
        /// </summary>
        private void ProcessReceivedMessage_NotifyReadyToStartTournamentMatch(Nettention.Proud.Message __msg, ReceivedMessage pa, object hostTag, HostID remote)
        {
            RmiContext ctx = new RmiContext();
            ctx.sentFrom = pa.RemoteHostID;
            ctx.relayed = pa.IsRelayed;
            ctx.hostTag = hostTag;
            ctx.encryptMode = pa.EncryptMode;
            ctx.compressMode = pa.CompressMode;

            int roomId;
            Marshaler.Read(__msg, out roomId);
            core.PostCheckReadMessage(__msg, string.Empty);

            if (enableNotifyCallFromStub)
            {
                string parameterString = string.Empty;
                // With roomId 21 the reported string is "21,".
                parameterString += roomId.ToString() + ",";
                NotifyCallFromStub((RmiID)4110, string.Empty, parameterString);
            }

            if (enableStubProfiling)
            {
                BeforeRmiSummary beforeSummary = new BeforeRmiSummary();
                beforeSummary.rmiID = (RmiID)4110;
                beforeSummary.rmiName = string.Empty;
                beforeSummary.hostID = remote;
                beforeSummary.hostTag = hostTag;
                BeforeRmiInvocation(beforeSummary);
            }

            long startTime = PreciseCurrentTime.GetTimeMs();
            // The room id is forwarded as read. The stub does not check it against any known room.
            bool handled = NotifyReadyToStartTournamentMatch(remote, ctx, roomId);
            if (!handled)
            {
                core.ShowNotImplementedRmiWarning(string.Empty);
            }

            if (enableStubProfiling)
            {
                AfterRmiSummary afterSummary = new AfterRmiSummary();
                afterSummary.rmiID = (RmiID)4110;
                afterSummary.rmiName = string.Empty;
                afterSummary.hostID = remote;
                afterSummary.hostTag = hostTag;
                afterSummary.elapsedTime = PreciseCurrentTime.GetTimeMs() - startTime;
                AfterRmiInvocation(afterSummary);
            }
        }

        /// <summary>
        /// Decodes RMI 4111: room id, a short frame number and a ball path vector object, for
        /// NotifyThrowBallPathForTournament.
        /// </summary>
        private void ProcessReceivedMessage_NotifyThrowBallPathForTournament(Nettention.Proud.Message __msg, ReceivedMessage pa, object hostTag, HostID remote)
        {
            RmiContext ctx = new RmiContext();
            ctx.sentFrom = pa.RemoteHostID;
            ctx.relayed = pa.IsRelayed;
            ctx.hostTag = hostTag;
            ctx.encryptMode = pa.EncryptMode;
            ctx.compressMode = pa.CompressMode;

            int roomId;
            Marshaler.Read(__msg, out roomId);
            // The frame is a 16-bit short, so it holds values from -32768 to 32767.
            short frame;
            Marshaler.Read(__msg, out frame);
            // The ball path is a CNewBowlingVector read by CMyMarshaler. Its internal layout
            // depends on that reader, not on anything in this method.
            BKNetworkFrameworkCS.CNewBowlingVector ballPath;
            BKNetworkFrameworkCS.CMyMarshaler.Read(__msg, out ballPath);
            core.PostCheckReadMessage(__msg, string.Empty);

            if (enableNotifyCallFromStub)
            {
                string parameterString = string.Empty;
                parameterString += roomId.ToString() + ",";
                parameterString += frame.ToString() + ",";
                parameterString += ballPath.ToString() + ",";
                NotifyCallFromStub((RmiID)4111, string.Empty, parameterString);
            }

            if (enableStubProfiling)
            {
                BeforeRmiSummary beforeSummary = new BeforeRmiSummary();
                beforeSummary.rmiID = (RmiID)4111;
                beforeSummary.rmiName = string.Empty;
                beforeSummary.hostID = remote;
                beforeSummary.hostTag = hostTag;
                BeforeRmiInvocation(beforeSummary);
            }

            long startTime = PreciseCurrentTime.GetTimeMs();
            // Room, frame and path are handed over together, so the handler can tie the path to a
            // specific frame in a specific room.
            bool handled = NotifyThrowBallPathForTournament(remote, ctx, roomId, frame, ballPath);
            if (!handled)
            {
                core.ShowNotImplementedRmiWarning(string.Empty);
            }

            if (enableStubProfiling)
            {
                AfterRmiSummary afterSummary = new AfterRmiSummary();
                afterSummary.rmiID = (RmiID)4111;
                afterSummary.rmiName = string.Empty;
                afterSummary.hostID = remote;
                afterSummary.hostTag = hostTag;
                afterSummary.elapsedTime = PreciseCurrentTime.GetTimeMs() - startTime;
                AfterRmiInvocation(afterSummary);
            }
        }

        /// <summary>
        /// Decodes RMI 4112: room id, a short frame number and a list of CBowlingVector pin paths,
        /// for NotifyFallPinPathForTournament.
        /// </summary>
        private void ProcessReceivedMessage_NotifyFallPinPathForTournament(Nettention.Proud.Message __msg, ReceivedMessage pa, object hostTag, HostID remote)
        {
            RmiContext ctx = new RmiContext();
            ctx.sentFrom = pa.RemoteHostID;
            ctx.relayed = pa.IsRelayed;
            ctx.hostTag = hostTag;
            ctx.encryptMode = pa.EncryptMode;
            ctx.compressMode = pa.CompressMode;

            int roomId;
            Marshaler.Read(__msg, out roomId);
            short frame;
            Marshaler.Read(__msg, out frame);
            // This list holds the older CBowlingVector type, while the throw-path messages use
            // CNewBowlingVector. The two are read by different CMyMarshaler overloads and cannot
            // be swapped.
            List<BKNetworkFrameworkCS.CBowlingVector> pinPaths;
            BKNetworkFrameworkCS.CMyMarshaler.Read(__msg, out pinPaths);
            core.PostCheckReadMessage(__msg, string.Empty);

            if (enableNotifyCallFromStub)
            {
                string parameterString = string.Empty;
                parameterString += roomId.ToString() + ",";
                parameterString += frame.ToString() + ",";
                parameterString += pinPaths.ToString() + ",";
                NotifyCallFromStub((RmiID)4112, string.Empty, parameterString);
            }

            if (enableStubProfiling)
            {
                BeforeRmiSummary beforeSummary = new BeforeRmiSummary();
                beforeSummary.rmiID = (RmiID)4112;
                beforeSummary.rmiName = string.Empty;
                beforeSummary.hostID = remote;
                beforeSummary.hostTag = hostTag;
                BeforeRmiInvocation(beforeSummary);
            }

            long startTime = PreciseCurrentTime.GetTimeMs();
            // The list is passed to the handler as read, so an empty list reaches it unchanged.
            bool handled = NotifyFallPinPathForTournament(remote, ctx, roomId, frame, pinPaths);
            if (!handled)
            {
                core.ShowNotImplementedRmiWarning(string.Empty);
            }

            if (enableStubProfiling)
            {
                AfterRmiSummary afterSummary = new AfterRmiSummary();
                afterSummary.rmiID = (RmiID)4112;
                afterSummary.rmiName = string.Empty;
                afterSummary.hostID = remote;
                afterSummary.hostTag = hostTag;
                afterSummary.elapsedTime = PreciseCurrentTime.GetTimeMs() - startTime;
                AfterRmiInvocation(afterSummary);
            }
        }

        /// <summary>
        /// Decodes RMI 4113: a single CTournamentMatchHistory object for
        /// NotifyTournamentMatchHistory.
        /// </summary>
        private void ProcessReceivedMessage_NotifyTournamentMatchHistory(Nettention.Proud.Message __msg, ReceivedMessage pa, object hostTag, HostID remote)
        {
            RmiContext ctx = new RmiContext();
            ctx.sentFrom = pa.RemoteHostID;
            ctx.relayed = pa.IsRelayed;
            ctx.hostTag = hostTag;
            ctx.encryptMode = pa.EncryptMode;
            ctx.compressMode = pa.CompressMode;

            BKNetworkFrameworkCS.CTournamentMatchHistory matchHistory;
            BKNetworkFrameworkCS.CMyMarshaler.Read(__msg, out matchHistory);
            core.PostCheckReadMessage(__msg, string.Empty);

            if (enableNotifyCallFromStub)
            {
                string parameterString = string.Empty;
                // The reported text for the history object is whatever that type's ToString
                // returns, followed by a comma.
                parameterString += matchHistory.ToString() + ",";
                NotifyCallFromStub((RmiID)4113, string.Empty, parameterString);
            }

            if (enableStubProfiling)
            {
                BeforeRmiSummary beforeSummary = new BeforeRmiSummary();
                beforeSummary.rmiID = (RmiID)4113;
                beforeSummary.rmiName = string.Empty;
                beforeSummary.hostID = remote;
                beforeSummary.hostTag = hostTag;
                BeforeRmiInvocation(beforeSummary);
            }

            long startTime = PreciseCurrentTime.GetTimeMs();
            // The handler receives the single history object. RMI 4115 below delivers a whole list
            // of the same type.
            bool handled = NotifyTournamentMatchHistory(remote, ctx, matchHistory);
            if (!handled)
            {
                core.ShowNotImplementedRmiWarning(string.Empty);
            }

            if (enableStubProfiling)
            {
                AfterRmiSummary afterSummary = new AfterRmiSummary();
                afterSummary.rmiID = (RmiID)4113;
                afterSummary.rmiName = string.Empty;
                afterSummary.hostID = remote;
                afterSummary.hostTag = hostTag;
                afterSummary.elapsedTime = PreciseCurrentTime.GetTimeMs() - startTime;
                AfterRmiInvocation(afterSummary);
            }
        }

        /// <summary>
        /// Decodes RMI 4114: a single int result code for JoinTournamentAck.
        /// </summary>
        private void ProcessReceivedMessage_JoinTournamentAck(Nettention.Proud.Message __msg, ReceivedMessage pa, object hostTag, HostID remote)
        {
            RmiContext ctx = new RmiContext();
            ctx.sentFrom = pa.RemoteHostID;
            ctx.relayed = pa.IsRelayed;
            ctx.hostTag = hostTag;
            ctx.encryptMode = pa.EncryptMode;
            ctx.compressMode = pa.CompressMode;

            // The result is a plain int. This stub assigns it no meaning, so any success or error
            // codes are defined by the sender and the handler.
            int result;
            Marshaler.Read(__msg, out result);
            core.PostCheckReadMessage(__msg, string.Empty);

            if (enableNotifyCallFromStub)
            {
                string parameterString = string.Empty;
                parameterString += result.ToString() + ",";
                NotifyCallFromStub((RmiID)4114, string.Empty, parameterString);
            }

            if (enableStubProfiling)
            {
                BeforeRmiSummary beforeSummary = new BeforeRmiSummary();
                beforeSummary.rmiID = (RmiID)4114;
                beforeSummary.rmiName = string.Empty;
                beforeSummary.hostID = remote;
                beforeSummary.hostTag = hostTag;
                BeforeRmiInvocation(beforeSummary);
            }

            long startTime = PreciseCurrentTime.GetTimeMs();
            // This decoder's handler name has no "Notify" prefix, but the dispatch and the
            // false-return warning work exactly as in the others.
            bool handled = JoinTournamentAck(remote, ctx, result);
            if (!handled)
            {
                core.ShowNotImplementedRmiWarning(string.Empty);
            }

            if (enableStubProfiling)
            {
                AfterRmiSummary afterSummary = new AfterRmiSummary();
                afterSummary.rmiID = (RmiID)4114;
                afterSummary.rmiName = string.Empty;
                afterSummary.hostID = remote;
                afterSummary.hostTag = hostTag;
                afterSummary.elapsedTime = PreciseCurrentTime.GetTimeMs() - startTime;
                AfterRmiInvocation(afterSummary);
            }
        }

        /// <summary>
        /// Decodes RMI 4115: an int result followed by a list of CTournamentMatchHistory entries,
        /// for NotifyCompleteJoinTournament.
        /// </summary>
        private void ProcessReceivedMessage_NotifyCompleteJoinTournament(Nettention.Proud.Message __msg, ReceivedMessage pa, object hostTag, HostID remote)
        {
            RmiContext ctx = new RmiContext();
            ctx.sentFrom = pa.RemoteHostID;
            ctx.relayed = pa.IsRelayed;
            ctx.hostTag = hostTag;
            ctx.encryptMode = pa.EncryptMode;
            ctx.compressMode = pa.CompressMode;

            int result;
            Marshaler.Read(__msg, out result);
            // The list is read after the result code. Reading the list first would misread both
            // values.
            List<BKNetworkFrameworkCS.CTournamentMatchHistory> matchHistories;
            BKNetworkFrameworkCS.CMyMarshaler.Read(__msg, out matchHistories);
            core.PostCheckReadMessage(__msg, string.Empty);

            if (enableNotifyCallFromStub)
            {
                string parameterString = string.Empty;
                parameterString += result.ToString() + ",";
                parameterString += matchHistories.ToString() + ",";
                NotifyCallFromStub((RmiID)4115, string.Empty, parameterString);
            }

            if (enableStubProfiling)
            {
                BeforeRmiSummary beforeSummary = new BeforeRmiSummary();
                beforeSummary.rmiID = (RmiID)4115;
                beforeSummary.rmiName = string.Empty;
                beforeSummary.hostID = remote;
                beforeSummary.hostTag = hostTag;
                BeforeRmiInvocation(beforeSummary);
            }

            long startTime = PreciseCurrentTime.GetTimeMs();
            // The result code and history list arrive together in one call, so the handler can
            // inspect the code before using the list.
            bool handled = NotifyCompleteJoinTournament(remote, ctx, result, matchHistories);
            if (!handled)
            {
                core.ShowNotImplementedRmiWarning(string.Empty);
            }

            if (enableStubProfiling)
            {
                AfterRmiSummary afterSummary = new AfterRmiSummary();
                afterSummary.rmiID = (RmiID)4115;
                afterSummary.rmiName = string.Empty;
                afterSummary.hostID = remote;
                afterSummary.hostTag = hostTag;
                afterSummary.elapsedTime = PreciseCurrentTime.GetTimeMs() - startTime;
                AfterRmiInvocation(afterSummary);
            }
        }

        /// <summary>
        /// Decodes RMI 4116: an int ticket type and an int ticket count for
        /// NotifyChangeTournament2RoundTicket.
        /// </summary>
        private void ProcessReceivedMessage_NotifyChangeTournament2RoundTicket(Nettention.Proud.Message __msg, ReceivedMessage pa, object hostTag, HostID remote)
        {
            RmiContext ctx = new RmiContext();
            ctx.sentFrom = pa.RemoteHostID;
            ctx.relayed = pa.IsRelayed;
            ctx.hostTag = hostTag;
            ctx.encryptMode = pa.EncryptMode;
            ctx.compressMode = pa.CompressMode;

            // Both values are read as ints with the Proud Marshaler, type first and count second.
            // For example, type 2 with count 5 is reported as "2,5,".
            int ticketType;
            Marshaler.Read(__msg, out ticketType);
            int ticketCount;
            Marshaler.Read(__msg, out ticketCount);
            core.PostCheckReadMessage(__msg, string.Empty);

            if (enableNotifyCallFromStub)
            {
                string parameterString = string.Empty;
                parameterString += ticketType.ToString() + ",";
                parameterString += ticketCount.ToString() + ",";
                NotifyCallFromStub((RmiID)4116, string.Empty, parameterString);
            }

            if (enableStubProfiling)
            {
                BeforeRmiSummary beforeSummary = new BeforeRmiSummary();
                beforeSummary.rmiID = (RmiID)4116;
                beforeSummary.rmiName = string.Empty;
                beforeSummary.hostID = remote;
                beforeSummary.hostTag = hostTag;
                BeforeRmiInvocation(beforeSummary);
            }

            long startTime = PreciseCurrentTime.GetTimeMs();
            // No check is made on the count here, so a zero or negative value reaches the handler
            // unchanged.
            bool handled = NotifyChangeTournament2RoundTicket(remote, ctx, ticketType, ticketCount);
            if (!handled)
            {
                core.ShowNotImplementedRmiWarning(string.Empty);
            }

            if (enableStubProfiling)
            {
                AfterRmiSummary afterSummary = new AfterRmiSummary();
                afterSummary.rmiID = (RmiID)4116;
                afterSummary.rmiName = string.Empty;
                afterSummary.hostID = remote;
                afterSummary.hostTag = hostTag;
                afterSummary.elapsedTime = PreciseCurrentTime.GetTimeMs() - startTime;
                AfterRmiInvocation(afterSummary);
            }
        }

        /// <summary>
        /// Decodes RMI 4117, the longest payload here: room id, short frame, a CNewBowlingVector
        /// ball path, a float collision time and a CCollisionObstacle, for
        /// NotifyNewBallPathForTrickShot.
        /// </summary>
        private void ProcessReceivedMessage_NotifyNewBallPathForTrickShot(Nettention.Proud.Message __msg, ReceivedMessage pa, object hostTag, HostID remote)
        {
            RmiContext ctx = new RmiContext();
            ctx.sentFrom = pa.RemoteHostID;
            ctx.relayed = pa.IsRelayed;
            ctx.hostTag = hostTag;
            ctx.encryptMode = pa.EncryptMode;
            ctx.compressMode = pa.CompressMode;

            int roomId;
            Marshaler.Read(__msg, out roomId);
            short frame;
            Marshaler.Read(__msg, out frame);
            // The path uses the same CNewBowlingVector type as RMI 4111, so both messages depend
            // on the same CMyMarshaler reader for it.
            BKNetworkFrameworkCS.CNewBowlingVector ballPath;
            BKNetworkFrameworkCS.CMyMarshaler.Read(__msg, out ballPath);
            // The collision time is read as a 32-bit float between the path and the obstacle. It
            // must stay in this position to match the sender's write order.
            float collisionTime;
            Marshaler.Read(__msg, out collisionTime);
            BKNetworkFrameworkCS.CCollisionObstacle obstacle;
            BKNetworkFrameworkCS.CMyMarshaler.Read(__msg, out obstacle);
            core.PostCheckReadMessage(__msg, string.Empty);

            if (enableNotifyCallFromStub)
            {
                string parameterString = string.Empty;
                parameterString += roomId.ToString() + ",";
                parameterString += frame.ToString() + ",";
                parameterString += ballPath.ToString() + ",";
                parameterString += collisionTime.ToString() + ",";
                parameterString += obstacle.ToString() + ",";
                NotifyCallFromStub((RmiID)4117, string.Empty, parameterString);
            }

            if (enableStubProfiling)
            {
                BeforeRmiSummary beforeSummary = new BeforeRmiSummary();
                beforeSummary.rmiID = (RmiID)4117;
                beforeSummary.rmiName = string.Empty;
                beforeSummary.hostID = remote;
                beforeSummary.hostTag = hostTag;
                BeforeRmiInvocation(beforeSummary);
            }

            long startTime = PreciseCurrentTime.GetTimeMs();
            // All five values go to the handler in read order, giving it the path together with
            // when and what the ball collides with.
            bool handled = NotifyNewBallPathForTrickShot(remote, ctx, roomId, frame, ballPath, collisionTime, obstacle);
            if (!handled)
            {
                core.ShowNotImplementedRmiWarning(string.Empty);
            }

            // As in every decoder above, the after summary is only built when profiling is
            // enabled, and its elapsed time covers the handler call plus any not-implemented
            // warning.
            if (enableStubProfiling)
            {
                AfterRmiSummary afterSummary = new AfterRmiSummary();
                afterSummary.rmiID = (RmiID)4117;
                afterSummary.rmiName = string.Empty;
                afterSummary.hostID = remote;
                afterSummary.hostTag = hostTag;
                afterSummary.elapsedTime = PreciseCurrentTime.GetTimeMs() - startTime;
                AfterRmiInvocation(afterSummary);
            }
        }
    }
}
