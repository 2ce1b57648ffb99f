/*
 * Records one RMI call sent through the proxy, with its target host, name, ID, send context and
 * payload, plus a sequence index, so the call can be queued and sent again unchanged after a
 * reconnection.
 */
using Nettention.Proud;

namespace UnBrokenSocket
{
    public class CustomMessage
    {
        /// <summary>
        /// Assigned from CustomMessageQueue.seedIndex, which starts at 1 and grows by one per
        /// queued call.
        /// </summary>
        public int index;
        public HostID hostID;
        public RmiContext rmiContext;
        public Message msg;
        public string rmiName;
        public RmiID rmiID;

        public CustomMessage(
            int _index,
            HostID _hostID,
            string _rmiName,
            RmiID _rmiID,
            RmiContext _rmiContext,
            Message _msg)
        {
            index = _index;
            hostID = _hostID;
            rmiContext = _rmiContext;
            msg = _msg;

            rmiName = _rmiName;
            rmiID = _rmiID;
        }
    }
}
