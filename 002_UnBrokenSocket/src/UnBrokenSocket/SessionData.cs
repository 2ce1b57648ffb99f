/*
 * Defines the control message Client and server exchange as ProudNet user messages. Each message
 * holds a type, a host ID, two strings and a received-call count, serialized in a fixed field
 * order. Client sends FirstConnection or ReConnection in the handshake and Closed on leaving. It
 * reacts to Success, Reject and RecvedLastPacketIndex replies. The two conversions must keep the
 * same field order for the message to be read back correctly.
 */
using System;
using Nettention.Proud;

namespace UnBrokenSocket
{
    public enum SessionDataType
    {
        None,
        FirstConnection,
        ReConnection,
        Success,
        Reject,
        RecvedLastPacketIndex,
        Closed,
    }

    public class SessionData
    {
        public HostID hostID;
        public string guid;
        public string message;
        public SessionDataType type;
        public int recvedLastPacketIndex;

        public SessionData()
        {
            hostID = (HostID)0;
            guid = "";
            message = "";
            type = SessionDataType.None;

            recvedLastPacketIndex = 0;
        }

        /// <summary>
        /// A Message wraps the received bytes and each field is read in turn.
        /// </summary>
        public static SessionData ByteArrayToSessionData(ByteArray byteArray)
        {
            Message obj = new Message(byteArray);

            SessionData temp = new SessionData();

            int t = 0;
            obj.Read(out t);
            // An integer outside the enum leaves the type None, which Client's handler ignores.
            if (Enum.IsDefined(typeof(SessionDataType), t))
            {
                temp.type = (SessionDataType)t;
            }

            // Read order must match the write order below: type, host ID, guid, message, received
            // count.
            obj.Read(out temp.hostID);

            obj.Read(out temp.guid);

            obj.Read(out temp.message);

            obj.Read(out temp.recvedLastPacketIndex);

            return temp;
        }

        /// <summary>
        /// The type is written as an int so that ByteArrayToSessionData can check it against the
        /// enum before casting.
        /// </summary>
        public static ByteArray SessionDataToByteArray(SessionData data)
        {
            Message obj = new Message();
            obj.Write((int)data.type);
            obj.Write(data.hostID);
            obj.Write(data.guid);
            obj.Write(data.message);

            obj.Write(data.recvedLastPacketIndex);

            return obj.Data;
        }

        /// <summary>
        /// Builds a message carrying only a type; every other field keeps its constructor default
        /// of host ID 0, empty strings and count 0.
        /// </summary>
        public static ByteArray SessionDataToByteArray(SessionDataType type)
        {
            SessionData data = new SessionData();
            data.type = type;

            return SessionDataToByteArray(data);
        }
    }
}
