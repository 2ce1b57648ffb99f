/*
 * Server-to-client stub with profiling enabled that reports a summary of each incoming call to the
 * client, if one was given, before it runs.
 */
using Nettention.Proud;
using BowlingKingGS2C;
using UnBrokenSocket;

public class BowlingKingGS2CStub : BowlingKingGS2C.Stub
{
	Client client;

	public BowlingKingGS2CStub(Client _client)
	{
		enableStubProfiling = true;
		client = _client;
		BeforeRmiInvocation += new RmiStub.BeforeRmiInvocationDelegate(BeforeRmiInvocationEvent);
	}

	void BeforeRmiInvocationEvent(BeforeRmiSummary summary)
	{
		if (client != null)
			client.NotifyRecvByStub(summary);
	}
}
