/*
 * Decodes twelve incoming remote calls, RMI IDs 4132 through 4143, for the partial Stub class
 * built on Nettention.Proud. Each private method follows the same path. It copies the received
 * packet's sender, relay, encryption and compression details into a fresh RmiContext. It then
 * reads the arguments from the message in a fixed order, using either the framework Marshaler or
 * the project's CMyMarshaler, and has core check the finished read. After that it optionally
 * reports the call as text and as a profiling summary, invokes the matching handler, warns through
 * core when the handler returns false, and reports elapsed time. The class-wide flags
 * enableNotifyCallFromStub and enableStubProfiling gate the two optional reports.
 */
using System;
using System.Collections.Generic;
using Nettention.Proud;

namespace BowlingKingGS2C
{
    public partial class Stub : Nettention.Proud.RmiStub
    {
        /// <summary>
        /// Decodes RMI 4132 and passes thirteen decoded arguments to ReadyToStartVer2Req. The
        /// profiling summaries and the handler call use remote as the host, while hostTag goes
        /// unchanged into both the context and the summaries.
        /// </summary>
        private void ProcessReceivedMessage_ReadyToStartVer2Req(Nettention.Proud.Message __msg,Nettention.Proud.ReceivedMessage pa, object hostTag, HostID remote)
        {
            // The context gives the handler the transport facts of this one packet: its sender,
            // whether it was relayed, and its encryption and compression modes. Building a new
            // instance per call keeps one message's details out of another's.
            RmiContext rmiContext = new RmiContext();
            rmiContext.sentFrom = pa.RemoteHostID;
            rmiContext.relayed = pa.IsRelayed;
            rmiContext.hostTag = hostTag;
            rmiContext.encryptMode = pa.EncryptMode;
            rmiContext.compressMode = pa.CompressMode;

            // Arguments must be read in exactly the order the sender wrote them, because each Read
            // consumes the next bytes of __msg. Reordering or skipping one read shifts every later
            // value. Composite and collection types go through CMyMarshaler.
            BKNetworkFrameworkCS.CActorInfo_Opponent context;
            BKNetworkFrameworkCS.CMyMarshaler.Read(__msg, out context);
            BKNetworkFrameworkCS.CEquipBallInfo ballInfo;
            BKNetworkFrameworkCS.CMyMarshaler.Read(__msg, out ballInfo);
            BKNetworkFrameworkCS.CEquipPinInfo pinInfo;
            BKNetworkFrameworkCS.CMyMarshaler.Read(__msg, out pinInfo);
            BKNetworkFrameworkCS.CEquipLaneInfo laneInfo;
            BKNetworkFrameworkCS.CMyMarshaler.Read(__msg, out laneInfo);
            // arenaPos, nRankScore, cultureType and _netName are primitive values, so they use the
            // framework Marshaler overloads rather than CMyMarshaler.
            System.Int32 arenaPos;
            Nettention.Proud.Marshaler.Read(__msg, out arenaPos);
            System.Collections.Generic.List<System.Int32> friends;
            BKNetworkFrameworkCS.CMyMarshaler.Read(__msg, out friends);
            System.Collections.Generic.Dictionary<System.Byte, System.Int32> slotList;
            BKNetworkFrameworkCS.CMyMarshaler.Read(__msg, out slotList);
            System.Collections.Generic.Dictionary<System.Byte, System.Int32> tooltip;
            BKNetworkFrameworkCS.CMyMarshaler.Read(__msg, out tooltip);
            System.Int32 nRankScore;
            Nettention.Proud.Marshaler.Read(__msg, out nRankScore);
            System.Collections.Generic.List<BKNetworkFrameworkCS.CGameRecordForProfile> gameRecords;
            BKNetworkFrameworkCS.CMyMarshaler.Read(__msg, out gameRecords);
            BKNetworkFrameworkCS.CEquipInteriorInfo interiorInfo;
            BKNetworkFrameworkCS.CMyMarshaler.Read(__msg, out interiorInfo);
            System.Byte cultureType;
            Nettention.Proud.Marshaler.Read(__msg, out cultureType);
            // _netName is read last here, after cultureType. The 4133 decoder reads the same field
            // right after slotList, so the two layouts are not interchangeable.
            System.Byte _netName;
            Nettention.Proud.Marshaler.Read(__msg, out _netName);

            // This call comes only after every argument has been read, so core checks the message
            // once it is fully consumed. An empty string is passed where a call name could go.
            core.PostCheckReadMessage(__msg,string.Empty);

            // Builds a dump of every argument with a comma after each one, so the text always ends
            // in a comma. Nothing is built unless the flag is set, which keeps the string work off
            // the normal path.
            if(enableNotifyCallFromStub)
            {
                string strText = string.Empty;
                strText = strText + context.ToString() + ",";
                strText = strText + ballInfo.ToString() + ",";
                strText = strText + pinInfo.ToString() + ",";
                strText = strText + laneInfo.ToString() + ",";
                strText = strText + arenaPos.ToString() + ",";
                // For the List and Dictionary arguments, ToString comes from System.Object and
                // yields the type name, for example
                // System.Collections.Generic.List`1[System.Int32], not the elements. The custom
                // info types print whatever their own ToString returns.
                strText = strText + friends.ToString() + ",";
                strText = strText + slotList.ToString() + ",";
                strText = strText + tooltip.ToString() + ",";
                strText = strText + nRankScore.ToString() + ",";
                strText = strText + gameRecords.ToString() + ",";
                strText = strText + interiorInfo.ToString() + ",";
                strText = strText + cultureType.ToString() + ",";
                strText = strText + _netName.ToString() + ",";

                // The ID cast here matches the one in both profiling summaries, so the notify,
                // before and after reports all describe the same call.
                NotifyCallFromStub((Nettention.Proud.RmiID)4132, string.Empty, strText);
            }
            if(enableStubProfiling)
            {
                // The before-summary is sent ahead of the handler call so listeners can pair it
                // with the after-summary, which carries the same rmiID, hostID and hostTag.
                Nettention.Proud.BeforeRmiSummary summary = new Nettention.Proud.BeforeRmiSummary();
                summary.rmiID = (Nettention.Proud.RmiID)4132;
                summary.rmiName = string.Empty;
                summary.hostID = remote;
                summary.hostTag = hostTag;
                BeforeRmiInvocation(summary);
            }

            // The start time is taken whether or not profiling is on. Only the after-summary below
            // uses it.
            long __profilingStartTime = PreciseCurrentTime.GetTimeMs();
            // Handler arguments follow the read order, with remote and rmiContext first. A false
            // return is treated as an unimplemented handler; the message has already been fully
            // read, so the warning does not affect decoding.
            bool __ret = ReadyToStartVer2Req(remote, rmiContext, context, ballInfo, pinInfo, laneInfo, arenaPos, friends, slotList, tooltip, nRankScore, gameRecords, interiorInfo, cultureType, _netName);
            if( __ret==false)
            {
                core.ShowNotImplementedRmiWarning(string.Empty);
            }
            if(enableStubProfiling)
            {
                Nettention.Proud.AfterRmiSummary summary = new Nettention.Proud.AfterRmiSummary();
                summary.rmiID = (Nettention.Proud.RmiID)4132;
                summary.rmiName = string.Empty;
                summary.hostID = remote;
                summary.hostTag = hostTag;
                // Elapsed time covers the handler call and the warning step, in the units
                // GetTimeMs returns. For example, a start of 5000 and an end of 5012 give 12.
                summary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __profilingStartTime;
                AfterRmiInvocation(summary);
            }
        }
        /// <summary>
        /// Decodes RMI 4133 for NotifyStartTournamentMatchVer2. It shares its first seven fields
        /// with 4132 but has no tooltip, nRankScore or cultureType, and it places _netName before
        /// gameRecords.
        /// </summary>
        private void ProcessReceivedMessage_NotifyStartTournamentMatchVer2(Nettention.Proud.Message __msg,Nettention.Proud.ReceivedMessage pa, object hostTag, HostID remote)
        {
            RmiContext rmiContext = new RmiContext();
            rmiContext.sentFrom = pa.RemoteHostID;
            rmiContext.relayed = pa.IsRelayed;
            rmiContext.hostTag = hostTag;
            rmiContext.encryptMode = pa.EncryptMode;
            rmiContext.compressMode = pa.CompressMode;

            // The read sequence here is context, ballInfo, pinInfo, laneInfo, arenaPos, friends,
            // slotList, _netName, gameRecords, interiorInfo, and it must match the sender byte for
            // byte.
            BKNetworkFrameworkCS.CActorInfo_Opponent context;
            BKNetworkFrameworkCS.CMyMarshaler.Read(__msg, out context);
            BKNetworkFrameworkCS.CEquipBallInfo ballInfo;
            BKNetworkFrameworkCS.CMyMarshaler.Read(__msg, out ballInfo);
            BKNetworkFrameworkCS.CEquipPinInfo pinInfo;
            BKNetworkFrameworkCS.CMyMarshaler.Read(__msg, out pinInfo);
            BKNetworkFrameworkCS.CEquipLaneInfo laneInfo;
            BKNetworkFrameworkCS.CMyMarshaler.Read(__msg, out laneInfo);
            System.Int32 arenaPos;
            Nettention.Proud.Marshaler.Read(__msg, out arenaPos);
            System.Collections.Generic.List<System.Int32> friends;
            BKNetworkFrameworkCS.CMyMarshaler.Read(__msg, out friends);
            System.Collections.Generic.Dictionary<System.Byte, System.Int32> slotList;
            BKNetworkFrameworkCS.CMyMarshaler.Read(__msg, out slotList);
            // _netName sits between slotList and gameRecords in this message. Copying the 4132
            // order here would read this byte from the wrong position and misalign the two reads
            // after it.
            System.Byte _netName;
            Nettention.Proud.Marshaler.Read(__msg, out _netName);
            System.Collections.Generic.List<BKNetworkFrameworkCS.CGameRecordForProfile> gameRecords;
            BKNetworkFrameworkCS.CMyMarshaler.Read(__msg, out gameRecords);
            BKNetworkFrameworkCS.CEquipInteriorInfo interiorInfo;
            BKNetworkFrameworkCS.CMyMarshaler.Read(__msg, out interiorInfo);

            // As in every decoder here, the post-read check comes after the last argument
            // (interiorInfo), not after the field that differs from 4132.
            core.PostCheckReadMessage(__msg,string.Empty);

            if(enableNotifyCallFromStub)
            {
                // The dump follows the read order, so _netName appears in the eighth slot of the
                // text rather than the last.
                string strText = string.Empty;
                strText = strText + context.ToString() + ",";
                strText = strText + ballInfo.ToString() + ",";
                strText = strText + pinInfo.ToString() + ",";
                strText = strText + laneInfo.ToString() + ",";
                strText = strText + arenaPos.ToString() + ",";
                strText = strText + friends.ToString() + ",";
                strText = strText + slotList.ToString() + ",";
                strText = strText + _netName.ToString() + ",";
                strText = strText + gameRecords.ToString() + ",";
                strText = strText + interiorInfo.ToString() + ",";

                // Uses 4133, one above the previous decoder. Each method hard-codes its own ID in
                // three places, and all three must agree.
                NotifyCallFromStub((Nettention.Proud.RmiID)4133, string.Empty, strText);
            }
            if(enableStubProfiling)
            {
                Nettention.Proud.BeforeRmiSummary summary = new Nettention.Proud.BeforeRmiSummary();
                summary.rmiID = (Nettention.Proud.RmiID)4133;
                summary.rmiName = string.Empty;
                summary.hostID = remote;
                summary.hostTag = hostTag;
                BeforeRmiInvocation(summary);
            }

            long __profilingStartTime = PreciseCurrentTime.GetTimeMs();
            // Ten decoded values go to the handler, three fewer than for 4132. The handler
            // signature must follow this message's order, not the 4132 order.
            bool __ret = NotifyStartTournamentMatchVer2(remote, rmiContext, context, ballInfo, pinInfo, laneInfo, arenaPos, friends, slotList, _netName, gameRecords, interiorInfo);
            if( __ret==false)
            {
                core.ShowNotImplementedRmiWarning(string.Empty);
            }
            if(enableStubProfiling)
            {
                Nettention.Proud.AfterRmiSummary summary = new Nettention.Proud.AfterRmiSummary();
                summary.rmiID = (Nettention.Proud.RmiID)4133;
                summary.rmiName = string.Empty;
                summary.hostID = remote;
                summary.hostTag = hostTag;
                summary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __profilingStartTime;
                AfterRmiInvocation(summary);
            }
        }
        /// <summary>
        /// Decodes RMI 4134 for BuyEquipGroupAck: a success flag followed by two Int32 values.
        /// </summary>
        private void ProcessReceivedMessage_BuyEquipGroupAck(Nettention.Proud.Message __msg,Nettention.Proud.ReceivedMessage pa, object hostTag, HostID remote)
        {
            RmiContext rmiContext = new RmiContext();
            rmiContext.sentFrom = pa.RemoteHostID;
            rmiContext.relayed = pa.IsRelayed;
            rmiContext.hostTag = hostTag;
            rmiContext.encryptMode = pa.EncryptMode;
            rmiContext.compressMode = pa.CompressMode;

            // Three fixed-width reads: a Boolean, then serialID and price. The handler receives
            // them without conversion or range checks.
            System.Boolean succeed;
            Nettention.Proud.Marshaler.Read(__msg, out succeed);
            System.Int32 serialID;
            Nettention.Proud.Marshaler.Read(__msg, out serialID);
            System.Int32 price;
            Nettention.Proud.Marshaler.Read(__msg, out price);

            core.PostCheckReadMessage(__msg,string.Empty);

            if(enableNotifyCallFromStub)
            {
                // For succeed true, serialID 7 and price 300, the text is "True,7,300,", since
                // Boolean prints as True or False.
                string strText = string.Empty;
                strText = strText + succeed.ToString() + ",";
                strText = strText + serialID.ToString() + ",";
                strText = strText + price.ToString() + ",";

                NotifyCallFromStub((Nettention.Proud.RmiID)4134, string.Empty, strText);
            }
            if(enableStubProfiling)
            {
                Nettention.Proud.BeforeRmiSummary summary = new Nettention.Proud.BeforeRmiSummary();
                summary.rmiID = (Nettention.Proud.RmiID)4134;
                summary.rmiName = string.Empty;
                summary.hostID = remote;
                summary.hostTag = hostTag;
                BeforeRmiInvocation(summary);
            }

            long __profilingStartTime = PreciseCurrentTime.GetTimeMs();
            // price reaches the handler as a signed Int32, so any sign handling is left to the
            // handler.
            bool __ret = BuyEquipGroupAck(remote, rmiContext, succeed, serialID, price);
            if( __ret==false)
            {
                core.ShowNotImplementedRmiWarning(string.Empty);
            }
            if(enableStubProfiling)
            {
                Nettention.Proud.AfterRmiSummary summary = new Nettention.Proud.AfterRmiSummary();
                summary.rmiID = (Nettention.Proud.RmiID)4134;
                summary.rmiName = string.Empty;
                summary.hostID = remote;
                summary.hostTag = hostTag;
                summary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __profilingStartTime;
                AfterRmiInvocation(summary);
            }
        }
        /// <summary>
        /// Decodes RMI 4135 for ChangeEquipGroupAck. Its layout (a Boolean, then two Int32 values)
        /// matches 4134 and 4136, so the RMI ID and handler are what tell the three apart.
        /// </summary>
        private void ProcessReceivedMessage_ChangeEquipGroupAck(Nettention.Proud.Message __msg,Nettention.Proud.ReceivedMessage pa, object hostTag, HostID remote)
        {
            RmiContext rmiContext = new RmiContext();
            rmiContext.sentFrom = pa.RemoteHostID;
            rmiContext.relayed = pa.IsRelayed;
            rmiContext.hostTag = hostTag;
            rmiContext.encryptMode = pa.EncryptMode;
            rmiContext.compressMode = pa.CompressMode;

            System.Boolean succeed;
            Nettention.Proud.Marshaler.Read(__msg, out succeed);
            // type is read as an Int32 here, while the 4142 decoder reads its type field as a
            // single Byte. Each width must match what the sender wrote.
            System.Int32 type;
            Nettention.Proud.Marshaler.Read(__msg, out type);
            System.Int32 groupSerial;
            Nettention.Proud.Marshaler.Read(__msg, out groupSerial);

            core.PostCheckReadMessage(__msg,string.Empty);

            if(enableNotifyCallFromStub)
            {
                string strText = string.Empty;
                strText = strText + succeed.ToString() + ",";
                strText = strText + type.ToString() + ",";
                // For succeed false, type 2 and groupSerial 15, the text is "False,2,15,".
                strText = strText + groupSerial.ToString() + ",";

                NotifyCallFromStub((Nettention.Proud.RmiID)4135, string.Empty, strText);
            }
            if(enableStubProfiling)
            {
                Nettention.Proud.BeforeRmiSummary summary = new Nettention.Proud.BeforeRmiSummary();
                summary.rmiID = (Nettention.Proud.RmiID)4135;
                summary.rmiName = string.Empty;
                summary.hostID = remote;
                summary.hostTag = hostTag;
                BeforeRmiInvocation(summary);
            }

            long __profilingStartTime = PreciseCurrentTime.GetTimeMs();
            // The handler gets succeed, type and groupSerial in read order. When it returns false,
            // the call still counts as processed, and only the warning is raised.
            bool __ret = ChangeEquipGroupAck(remote, rmiContext, succeed, type, groupSerial);
            if( __ret==false)
            {
                core.ShowNotImplementedRmiWarning(string.Empty);
            }
            if(enableStubProfiling)
            {
                Nettention.Proud.AfterRmiSummary summary = new Nettention.Proud.AfterRmiSummary();
                summary.rmiID = (Nettention.Proud.RmiID)4135;
                summary.rmiName = string.Empty;
                summary.hostID = remote;
                summary.hostTag = hostTag;
                summary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __profilingStartTime;
                AfterRmiInvocation(summary);
            }
        }
        /// <summary>
        /// Decodes RMI 4136 for ChangeEquipInteriorAck with the same Boolean, Int32, Int32 layout
        /// as 4135; the last value is interiorSerial.
        /// </summary>
        private void ProcessReceivedMessage_ChangeEquipInteriorAck(Nettention.Proud.Message __msg,Nettention.Proud.ReceivedMessage pa, object hostTag, HostID remote)
        {
            RmiContext rmiContext = new RmiContext();
            rmiContext.sentFrom = pa.RemoteHostID;
            rmiContext.relayed = pa.IsRelayed;
            rmiContext.hostTag = hostTag;
            rmiContext.encryptMode = pa.EncryptMode;
            rmiContext.compressMode = pa.CompressMode;

            System.Boolean succeed;
            Nettention.Proud.Marshaler.Read(__msg, out succeed);
            System.Int32 type;
            Nettention.Proud.Marshaler.Read(__msg, out type);
            System.Int32 interiorSerial;
            Nettention.Proud.Marshaler.Read(__msg, out interiorSerial);

            // The check follows the third read. If a field is added to this message, its read must
            // go before this line.
            core.PostCheckReadMessage(__msg,string.Empty);

            if(enableNotifyCallFromStub)
            {
                string strText = string.Empty;
                strText = strText + succeed.ToString() + ",";
                strText = strText + type.ToString() + ",";
                strText = strText + interiorSerial.ToString() + ",";

                NotifyCallFromStub((Nettention.Proud.RmiID)4136, string.Empty, strText);
            }
            if(enableStubProfiling)
            {
                Nettention.Proud.BeforeRmiSummary summary = new Nettention.Proud.BeforeRmiSummary();
                summary.rmiID = (Nettention.Proud.RmiID)4136;
                summary.rmiName = string.Empty;
                summary.hostID = remote;
                summary.hostTag = hostTag;
                BeforeRmiInvocation(summary);
            }

            long __profilingStartTime = PreciseCurrentTime.GetTimeMs();
            // The elapsed time measured below includes this call and any warning it triggers.
            bool __ret = ChangeEquipInteriorAck(remote, rmiContext, succeed, type, interiorSerial);
            if( __ret==false)
            {
                core.ShowNotImplementedRmiWarning(string.Empty);
            }
            if(enableStubProfiling)
            {
                Nettention.Proud.AfterRmiSummary summary = new Nettention.Proud.AfterRmiSummary();
                summary.rmiID = (Nettention.Proud.RmiID)4136;
                summary.rmiName = string.Empty;
                summary.hostID = remote;
                summary.hostTag = hostTag;
                summary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __profilingStartTime;
                AfterRmiInvocation(summary);
            }
        }
        /// <summary>
        /// Decodes RMI 4137 for PayNonExpendableItemAck: a Boolean, an Int32 response and a
        /// string-keyed dictionary.
        /// </summary>
        private void ProcessReceivedMessage_PayNonExpendableItemAck(Nettention.Proud.Message __msg,Nettention.Proud.ReceivedMessage pa, object hostTag, HostID remote)
        {
            RmiContext rmiContext = new RmiContext();
            rmiContext.sentFrom = pa.RemoteHostID;
            rmiContext.relayed = pa.IsRelayed;
            rmiContext.hostTag = hostTag;
            rmiContext.encryptMode = pa.EncryptMode;
            rmiContext.compressMode = pa.CompressMode;

            System.Boolean succeed;
            Nettention.Proud.Marshaler.Read(__msg, out succeed);
            System.Int32 response;
            Nettention.Proud.Marshaler.Read(__msg, out response);
            // The string-to-Int32 dictionary is read through CMyMarshaler, the same route the
            // other collection types in this file take. The sender must encode it the way that
            // reader expects.
            System.Collections.Generic.Dictionary<System.String, System.Int32> itemResult;
            BKNetworkFrameworkCS.CMyMarshaler.Read(__msg, out itemResult);

            core.PostCheckReadMessage(__msg,string.Empty);

            if(enableNotifyCallFromStub)
            {
                string strText = string.Empty;
                strText = strText + succeed.ToString() + ",";
                strText = strText + response.ToString() + ",";
                // itemResult prints as the Dictionary type name rather than its entries, so the
                // dump does not show individual item results.
                strText = strText + itemResult.ToString() + ",";

                NotifyCallFromStub((Nettention.Proud.RmiID)4137, string.Empty, strText);
            }
            if(enableStubProfiling)
            {
                Nettention.Proud.BeforeRmiSummary summary = new Nettention.Proud.BeforeRmiSummary();
                summary.rmiID = (Nettention.Proud.RmiID)4137;
                summary.rmiName = string.Empty;
                summary.hostID = remote;
                summary.hostTag = hostTag;
                BeforeRmiInvocation(summary);
            }

            long __profilingStartTime = PreciseCurrentTime.GetTimeMs();
            // itemResult is handed to the handler as the same object the marshaler produced; this
            // method keeps no reference to it afterwards.
            bool __ret = PayNonExpendableItemAck(remote, rmiContext, succeed, response, itemResult);
            if( __ret==false)
            {
                core.ShowNotImplementedRmiWarning(string.Empty);
            }
            if(enableStubProfiling)
            {
                Nettention.Proud.AfterRmiSummary summary = new Nettention.Proud.AfterRmiSummary();
                summary.rmiID = (Nettention.Proud.RmiID)4137;
                summary.rmiName = string.Empty;
                summary.hostID = remote;
                summary.hostTag = hostTag;
                summary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __profilingStartTime;
                AfterRmiInvocation(summary);
            }
        }
        /// <summary>
        /// Decodes RMI 4138 for NotifyChangeStage, whose single argument is one Byte named pin.
        /// </summary>
        private void ProcessReceivedMessage_NotifyChangeStage(Nettention.Proud.Message __msg,Nettention.Proud.ReceivedMessage pa, object hostTag, HostID remote)
        {
            RmiContext rmiContext = new RmiContext();
            rmiContext.sentFrom = pa.RemoteHostID;
            rmiContext.relayed = pa.IsRelayed;
            rmiContext.hostTag = hostTag;
            rmiContext.encryptMode = pa.EncryptMode;
            rmiContext.compressMode = pa.CompressMode;

            // A single Byte read, so pin ranges from 0 to 255.
            System.Byte pin;
            Nettention.Proud.Marshaler.Read(__msg, out pin);

            core.PostCheckReadMessage(__msg,string.Empty);

            if(enableNotifyCallFromStub)
            {
                string strText = string.Empty;
                // For pin 3, the text is "3,".
                strText = strText + pin.ToString() + ",";

                NotifyCallFromStub((Nettention.Proud.RmiID)4138, string.Empty, strText);
            }
            if(enableStubProfiling)
            {
                Nettention.Proud.BeforeRmiSummary summary = new Nettention.Proud.BeforeRmiSummary();
                summary.rmiID = (Nettention.Proud.RmiID)4138;
                summary.rmiName = string.Empty;
                summary.hostID = remote;
                summary.hostTag = hostTag;
                BeforeRmiInvocation(summary);
            }

            long __profilingStartTime = PreciseCurrentTime.GetTimeMs();
            // The handler receives pin without any range check at this level.
            bool __ret = NotifyChangeStage(remote, rmiContext, pin);
            if( __ret==false)
            {
                core.ShowNotImplementedRmiWarning(string.Empty);
            }
            if(enableStubProfiling)
            {
                Nettention.Proud.AfterRmiSummary summary = new Nettention.Proud.AfterRmiSummary();
                summary.rmiID = (Nettention.Proud.RmiID)4138;
                summary.rmiName = string.Empty;
                summary.hostID = remote;
                summary.hostTag = hostTag;
                summary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __profilingStartTime;
                AfterRmiInvocation(summary);
            }
        }
        /// <summary>
        /// Decodes RMI 4139 for NotifyLoginPushToFBFriend, which carries a single list of strings.
        /// </summary>
        private void ProcessReceivedMessage_NotifyLoginPushToFBFriend(Nettention.Proud.Message __msg,Nettention.Proud.ReceivedMessage pa, object hostTag, HostID remote)
        {
            RmiContext rmiContext = new RmiContext();
            rmiContext.sentFrom = pa.RemoteHostID;
            rmiContext.relayed = pa.IsRelayed;
            rmiContext.hostTag = hostTag;
            rmiContext.encryptMode = pa.EncryptMode;
            rmiContext.compressMode = pa.CompressMode;

            // The list is read through CMyMarshaler. How its length and elements are encoded is
            // defined there, so the sender must use the matching writer.
            System.Collections.Generic.List<System.String> FBID;
            BKNetworkFrameworkCS.CMyMarshaler.Read(__msg, out FBID);

            core.PostCheckReadMessage(__msg,string.Empty);

            if(enableNotifyCallFromStub)
            {
                string strText = string.Empty;
                // Prints the List type name, not the contained strings.
                strText = strText + FBID.ToString() + ",";

                NotifyCallFromStub((Nettention.Proud.RmiID)4139, string.Empty, strText);
            }
            if(enableStubProfiling)
            {
                Nettention.Proud.BeforeRmiSummary summary = new Nettention.Proud.BeforeRmiSummary();
                summary.rmiID = (Nettention.Proud.RmiID)4139;
                summary.rmiName = string.Empty;
                summary.hostID = remote;
                summary.hostTag = hostTag;
                BeforeRmiInvocation(summary);
            }

            long __profilingStartTime = PreciseCurrentTime.GetTimeMs();
            bool __ret = NotifyLoginPushToFBFriend(remote, rmiContext, FBID);
            if( __ret==false)
            {
                core.ShowNotImplementedRmiWarning(string.Empty);
            }
            if(enableStubProfiling)
            {
                Nettention.Proud.AfterRmiSummary summary = new Nettention.Proud.AfterRmiSummary();
                summary.rmiID = (Nettention.Proud.RmiID)4139;
                summary.rmiName = string.Empty;
                summary.hostID = remote;
                summary.hostTag = hostTag;
                summary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __profilingStartTime;
                AfterRmiInvocation(summary);
            }
        }
        /// <summary>
        /// Decodes RMI 4140 for NotifyOnlineFriendsVer2, which carries a single list of
        /// CSendOnLineFriendInfo records.
        /// </summary>
        private void ProcessReceivedMessage_NotifyOnlineFriendsVer2(Nettention.Proud.Message __msg,Nettention.Proud.ReceivedMessage pa, object hostTag, HostID remote)
        {
            RmiContext rmiContext = new RmiContext();
            rmiContext.sentFrom = pa.RemoteHostID;
            rmiContext.relayed = pa.IsRelayed;
            rmiContext.hostTag = hostTag;
            rmiContext.encryptMode = pa.EncryptMode;
            rmiContext.compressMode = pa.CompressMode;

            System.Collections.Generic.List<BKNetworkFrameworkCS.CSendOnLineFriendInfo> sendOnLineFreindInfo;
            // Each element's layout is whatever CMyMarshaler defines for CSendOnLineFriendInfo;
            // this method only consumes the list as a whole.
            BKNetworkFrameworkCS.CMyMarshaler.Read(__msg, out sendOnLineFreindInfo);

            core.PostCheckReadMessage(__msg,string.Empty);

            if(enableNotifyCallFromStub)
            {
                string strText = string.Empty;
                strText = strText + sendOnLineFreindInfo.ToString() + ",";

                NotifyCallFromStub((Nettention.Proud.RmiID)4140, string.Empty, strText);
            }
            if(enableStubProfiling)
            {
                Nettention.Proud.BeforeRmiSummary summary = new Nettention.Proud.BeforeRmiSummary();
                summary.rmiID = (Nettention.Proud.RmiID)4140;
                summary.rmiName = string.Empty;
                summary.hostID = remote;
                summary.hostTag = hostTag;
                BeforeRmiInvocation(summary);
            }

            long __profilingStartTime = PreciseCurrentTime.GetTimeMs();
            // The local keeps the spelling sendOnLineFreindInfo and is passed straight through to
            // the handler.
            bool __ret = NotifyOnlineFriendsVer2(remote, rmiContext, sendOnLineFreindInfo);
            if( __ret==false)
            {
                core.ShowNotImplementedRmiWarning(string.Empty);
            }
            if(enableStubProfiling)
            {
                Nettention.Proud.AfterRmiSummary summary = new Nettention.Proud.AfterRmiSummary();
                summary.rmiID = (Nettention.Proud.RmiID)4140;
                summary.rmiName = string.Empty;
                summary.hostID = remote;
                summary.hostTag = hostTag;
                summary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __profilingStartTime;
                AfterRmiInvocation(summary);
            }
        }
        /// <summary>
        /// Decodes RMI 4141 for NotifyAbsentMessageFriend: a string, an Int32, a DateTime, an Int64
        /// and an Int32, in that order.
        /// </summary>
        private void ProcessReceivedMessage_NotifyAbsentMessageFriend(Nettention.Proud.Message __msg,Nettention.Proud.ReceivedMessage pa, object hostTag, HostID remote)
        {
            RmiContext rmiContext = new RmiContext();
            rmiContext.sentFrom = pa.RemoteHostID;
            rmiContext.relayed = pa.IsRelayed;
            rmiContext.hostTag = hostTag;
            rmiContext.encryptMode = pa.EncryptMode;
            rmiContext.compressMode = pa.CompressMode;

            System.String FBName;
            Nettention.Proud.Marshaler.Read(__msg, out FBName);
            System.Int32 rankScore;
            Nettention.Proud.Marshaler.Read(__msg, out rankScore);
            // DateTime values are read through CMyMarshaler in both this decoder and 4143, while
            // the surrounding numbers use the framework Marshaler. The sender must encode the time
            // the way CMyMarshaler expects.
            System.DateTime time;
            BKNetworkFrameworkCS.CMyMarshaler.Read(__msg, out time);
            // msgUid is 64-bit and msgAgentUid is 32-bit. Because their widths differ, swapping
            // the two reads would misalign them and give wrong values for both.
            System.Int64 msgUid;
            Nettention.Proud.Marshaler.Read(__msg, out msgUid);
            System.Int32 msgAgentUid;
            Nettention.Proud.Marshaler.Read(__msg, out msgAgentUid);

            core.PostCheckReadMessage(__msg,string.Empty);

            if(enableNotifyCallFromStub)
            {
                string strText = string.Empty;
                // FBName.ToString returns the string itself, and time.ToString uses the current
                // culture's format, so the dump can differ between machines.
                strText = strText + FBName.ToString() + ",";
                strText = strText + rankScore.ToString() + ",";
                strText = strText + time.ToString() + ",";
                strText = strText + msgUid.ToString() + ",";
                strText = strText + msgAgentUid.ToString() + ",";

                NotifyCallFromStub((Nettention.Proud.RmiID)4141, string.Empty, strText);
            }
            if(enableStubProfiling)
            {
                Nettention.Proud.BeforeRmiSummary summary = new Nettention.Proud.BeforeRmiSummary();
                summary.rmiID = (Nettention.Proud.RmiID)4141;
                summary.rmiName = string.Empty;
                summary.hostID = remote;
                summary.hostTag = hostTag;
                BeforeRmiInvocation(summary);
            }

            long __profilingStartTime = PreciseCurrentTime.GetTimeMs();
            // Five values go to the handler in read order; the two identifiers keep their separate
            // 64-bit and 32-bit types.
            bool __ret = NotifyAbsentMessageFriend(remote, rmiContext, FBName, rankScore, time, msgUid, msgAgentUid);
            if( __ret==false)
            {
                core.ShowNotImplementedRmiWarning(string.Empty);
            }
            if(enableStubProfiling)
            {
                Nettention.Proud.AfterRmiSummary summary = new Nettention.Proud.AfterRmiSummary();
                summary.rmiID = (Nettention.Proud.RmiID)4141;
                summary.rmiName = string.Empty;
                summary.hostID = remote;
                summary.hostTag = hostTag;
                summary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __profilingStartTime;
                AfterRmiInvocation(summary);
            }
        }
        /// <summary>
        /// Decodes RMI 4142 for NotifyPlayPinExpansionResult. Unlike the ack decoders above,
        /// success arrives as an Int32 rather than a Boolean.
        /// </summary>
        private void ProcessReceivedMessage_NotifyPlayPinExpansionResult(Nettention.Proud.Message __msg,Nettention.Proud.ReceivedMessage pa, object hostTag, HostID remote)
        {
            RmiContext rmiContext = new RmiContext();
            rmiContext.sentFrom = pa.RemoteHostID;
            rmiContext.relayed = pa.IsRelayed;
            rmiContext.hostTag = hostTag;
            rmiContext.encryptMode = pa.EncryptMode;
            rmiContext.compressMode = pa.CompressMode;

            System.Int32 success;
            Nettention.Proud.Marshaler.Read(__msg, out success);
            // type, kind and state are single bytes read back to back, followed by a byte list and
            // a trailing Boolean gift flag.
            System.Byte type;
            Nettention.Proud.Marshaler.Read(__msg, out type);
            System.Byte kind;
            Nettention.Proud.Marshaler.Read(__msg, out kind);
            System.Byte state;
            Nettention.Proud.Marshaler.Read(__msg, out state);
            System.Collections.Generic.List<System.Byte> playPinExpansionGift;
            BKNetworkFrameworkCS.CMyMarshaler.Read(__msg, out playPinExpansionGift);
            System.Boolean gift;
            Nettention.Proud.Marshaler.Read(__msg, out gift);

            core.PostCheckReadMessage(__msg,string.Empty);

            if(enableNotifyCallFromStub)
            {
                string strText = string.Empty;
                strText = strText + success.ToString() + ",";
                strText = strText + type.ToString() + ",";
                strText = strText + kind.ToString() + ",";
                strText = strText + state.ToString() + ",";
                // The byte list prints as its type name. For example, success 1, type 2, kind 0,
                // state 1 and gift true give
                // "1,2,0,1,System.Collections.Generic.List`1[System.Byte],True,".
                strText = strText + playPinExpansionGift.ToString() + ",";
                strText = strText + gift.ToString() + ",";

                NotifyCallFromStub((Nettention.Proud.RmiID)4142, string.Empty, strText);
            }
            if(enableStubProfiling)
            {
                Nettention.Proud.BeforeRmiSummary summary = new Nettention.Proud.BeforeRmiSummary();
                summary.rmiID = (Nettention.Proud.RmiID)4142;
                summary.rmiName = string.Empty;
                summary.hostID = remote;
                summary.hostTag = hostTag;
                BeforeRmiInvocation(summary);
            }

            long __profilingStartTime = PreciseCurrentTime.GetTimeMs();
            // Six values go to the handler. The Boolean gift is passed separately from the
            // playPinExpansionGift byte list, and both reach the handler.
            bool __ret = NotifyPlayPinExpansionResult(remote, rmiContext, success, type, kind, state, playPinExpansionGift, gift);
            if( __ret==false)
            {
                core.ShowNotImplementedRmiWarning(string.Empty);
            }
            if(enableStubProfiling)
            {
                Nettention.Proud.AfterRmiSummary summary = new Nettention.Proud.AfterRmiSummary();
                summary.rmiID = (Nettention.Proud.RmiID)4142;
                summary.rmiName = string.Empty;
                summary.hostID = remote;
                summary.hostTag = hostTag;
                summary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __profilingStartTime;
                AfterRmiInvocation(summary);
            }
        }
        /// <summary>
        /// Decodes RMI 4143 for NotifyStartQuickFireGame: an unsigned 64-bit value, two signed
        /// 64-bit values and two DateTime values.
        /// </summary>
        private void ProcessReceivedMessage_NotifyStartQuickFireGame(Nettention.Proud.Message __msg,Nettention.Proud.ReceivedMessage pa, object hostTag, HostID remote)
        {
            RmiContext rmiContext = new RmiContext();
            rmiContext.sentFrom = pa.RemoteHostID;
            rmiContext.relayed = pa.IsRelayed;
            rmiContext.hostTag = hostTag;
            rmiContext.encryptMode = pa.EncryptMode;
            rmiContext.compressMode = pa.CompressMode;

            // quickFirebyte is read as a UInt64, so it takes a 64-bit field in the message and the
            // sender must write all 64 bits.
            System.UInt64 quickFirebyte;
            Nettention.Proud.Marshaler.Read(__msg, out quickFirebyte);
            // totaltime and waittime are Int64 values passed to the handler unconverted; this
            // method does not set their unit.
            System.Int64 totaltime;
            Nettention.Proud.Marshaler.Read(__msg, out totaltime);
            System.Int64 waittime;
            Nettention.Proud.Marshaler.Read(__msg, out waittime);
            // starttime and errortime are read with CMyMarshaler, and the start-then-error order
            // must match the sender.
            System.DateTime starttime;
            BKNetworkFrameworkCS.CMyMarshaler.Read(__msg, out starttime);
            System.DateTime errortime;
            BKNetworkFrameworkCS.CMyMarshaler.Read(__msg, out errortime);

            core.PostCheckReadMessage(__msg,string.Empty);

            if(enableNotifyCallFromStub)
            {
                string strText = string.Empty;
                // UInt64 prints as plain unsigned decimal, for example 18446744073709551615 for
                // its maximum value.
                strText = strText + quickFirebyte.ToString() + ",";
                strText = strText + totaltime.ToString() + ",";
                strText = strText + waittime.ToString() + ",";
                strText = strText + starttime.ToString() + ",";
                strText = strText + errortime.ToString() + ",";

                NotifyCallFromStub((Nettention.Proud.RmiID)4143, string.Empty, strText);
            }
            if(enableStubProfiling)
            {
                Nettention.Proud.BeforeRmiSummary summary = new Nettention.Proud.BeforeRmiSummary();
                summary.rmiID = (Nettention.Proud.RmiID)4143;
                summary.rmiName = string.Empty;
                summary.hostID = remote;
                summary.hostTag = hostTag;
                BeforeRmiInvocation(summary);
            }

            long __profilingStartTime = PreciseCurrentTime.GetTimeMs();
            // The handler receives both times as DateTime values exactly as decoded, with no
            // adjustment at this level.
            bool __ret = NotifyStartQuickFireGame(remote, rmiContext, quickFirebyte, totaltime, waittime, starttime, errortime);
            if( __ret==false)
            {
                core.ShowNotImplementedRmiWarning(string.Empty);
            }
            if(enableStubProfiling)
            {
                Nettention.Proud.AfterRmiSummary summary = new Nettention.Proud.AfterRmiSummary();
                summary.rmiID = (Nettention.Proud.RmiID)4143;
                summary.rmiName = string.Empty;
                summary.hostID = remote;
                summary.hostTag = hostTag;
                // Same elapsed formula as the other decoders: the current GetTimeMs value minus
                // the start taken just before the handler call.
                summary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __profilingStartTime;
                AfterRmiInvocation(summary);
            }
        }
    }
}
