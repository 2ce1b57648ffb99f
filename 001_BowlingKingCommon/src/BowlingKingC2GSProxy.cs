/*
 * Client-to-server proxy that sends every call over the secure reliable context, set to fast
 * encryption and compression, after the client approves it.
 */
using BowlingKingC2GS;
using Nettention.Proud;
using UnBrokenSocket;

public class BowlingKingC2GSProxy : BowlingKingC2GS.Proxy
{
	Client client;

	public BowlingKingC2GSProxy(Client _client)
	{
		client = _client;
		enableNotifySendByProxy = false; // C2GS의 Proxy에 의해 원격 호출이 발생했을 때는 NotifySend 이벤트를 띄우지 않는다. 
		RmiContext.SecureReliableSend.encryptMode = EncryptMode.EM_Fast;
		RmiContext.SecureReliableSend.compressMode = CompressMode.CM_Fast;
	}

	public override bool RmiSend(HostID[] remotes, RmiContext rmiContext, Message msg, string rmiName, RmiID rmiID)
	{
		rmiContext = RmiContext.SecureReliableSend;
		// If the client returns false, the message is not sent and false is returned.
		if (!client.NotifySendByProxy(remotes, rmiName, rmiID, rmiContext, msg))
			return false;

		return base.RmiSend(remotes, rmiContext, msg, rmiName, rmiID);
	}
}
