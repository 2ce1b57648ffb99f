/*
 * Carries the settings a Client needs to connect: the ProudNet connection parameters, the proxy
 * and stub to attach, the reconnection time budget in seconds, the acknowledgement interval, the
 * queue limit, and a target address for a server change.
 */
using Nettention.Proud;

namespace UnBrokenSocket
{
    public class ConnectionParam
    {
        public ConnectionParam()
        {
            param = new NetConnectionParam();

            reConnectionDelay = 30;
            accRecvPacketCount = 30;
            // Derived only once, here: the default interval of 30 gives 150. Setting
            // accRecvPacketCount later leaves this limit as it was, so set both together.
            accRecvPacketOverCount = accRecvPacketCount * 5;
        }

        public int accRecvPacketCount { get; set; }
        public int accRecvPacketOverCount { get; set; }
        public RmiProxy attachProxy { get; set; }
        public RmiStub attachStub { get; set; }
        public NetConnectionParam param { get; set; }
        public int reConnectionDelay { get; set; }
        public string changeServerIP { get; set; }
        public ushort changeServerPort { get; set; }
    }
}
