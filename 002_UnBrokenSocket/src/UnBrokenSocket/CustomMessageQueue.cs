/*
 * Keeps the outgoing RMI calls that the server has not yet acknowledged, and counts the incoming
 * stub calls. NotifySendByProxy appends numbered entries in send order. RecvLastPacketFromTarget
 * drops the oldest entries when the server reports a cumulative received count.
 * ReSendListByReConnection applies such a count and returns what remains for resending. Because
 * the queue is first-in first-out, a reported count always maps onto its oldest entries.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Nettention.Proud;

namespace UnBrokenSocket
{
    public class CustomMessageQueue
    {
        public int QueueCount
        {
            get
            {
                return msgs.Count;
            }
        }

        public int seedIndex;
        /// <summary>
        /// Cumulative count the server has acknowledged so far; each new report is compared with it
        /// to find how many entries to drop.
        /// </summary>
        public int lastPacketFromTarget;
        public int recvPacketCount;
        private Queue<CustomMessage> msgs;

        public CustomMessageQueue()
        {
            seedIndex = 1;
            lastPacketFromTarget = 0;
            recvPacketCount = 0;
            msgs = new Queue<CustomMessage>();
        }

        public int NotifySendByProxy(
            HostID hostID, string rmiName, RmiID rmiID, RmiContext rmiContext, Message msg)
        {
            if (msgs.Any(m => m.msg == msg)) return msgs.Count; // 재전송되는 메시지는 이미 큐에 있다
            CustomMessage data = new CustomMessage(seedIndex++, hostID, rmiName, rmiID, rmiContext, msg);

            if (data != null)
            {
                msgs.Enqueue(data);
            }

            return msgs.Count;
        }

        /// <summary>
        /// Counts every received stub call since construction. The total carries across
        /// reconnections and is the figure Client reports to the server.
        /// </summary>
        public int NotifyRecvByStub(BeforeRmiSummary rmi)
        {
            recvPacketCount++;
            return recvPacketCount;
        }

        /// <summary>
        /// The acknowledgement result is not checked, so an index out of range leaves the queue
        /// whole and all of it is returned. An empty queue gives null rather than an empty list.
        /// </summary>
        public List<CustomMessage> ReSendListByReConnection(int recvedLastPacketIndex)
        {
            RecvLastPacketFromTarget(recvedLastPacketIndex);

            if (msgs.Count > 0)
            {
                return msgs.ToList<CustomMessage>();
            }

            return null;
        }

        public bool RecvLastPacketFromTarget(int lastIndex)
        {
            // Example: stored 30, reported 60, 45 entries queued: the offset is 30, so 30 entries
            // are dequeued and 15 remain. If the offset exceeds the queue size, nothing changes
            // and false is returned. A lower report passes the check, lowers the stored count and
            // drops nothing.
            int offsetCount = lastIndex - lastPacketFromTarget;

            if (msgs.Count < offsetCount)
            {
                return false;
            }

            lastPacketFromTarget = lastIndex;

            for (; offsetCount > 0; offsetCount--)
            {
                msgs.Dequeue();
            }

            return true;
        }
    }
}
