// Stand-in for the Supersonic (ironSource) offerwall SDK: no offerwall is available; the calls do nothing and the
// events are raised only by whoever invokes them (a test).
using System;
using System.Collections.Generic;

public class Supersonic
{
	public static Supersonic Agent { get; } = new Supersonic();

	public void start() {}
	public void getOfferwallCredits() {}
}

public class SupersonicConfig
{
	public static SupersonicConfig Instance { get; } = new SupersonicConfig();

	public void setClientSideCallbacks( bool status ) {}
}

public class SupersonicError {}

public static class SupersonicEvents
{
	public static Action onOfferwallInitSuccessEvent;
	public static Action<SupersonicError> onOfferwallInitFailEvent;
	public static Action onOfferwallOpenedEvent;
	public static Action<Dictionary<string, object>> onOfferwallAdCreditedEvent;
	public static Action onOfferwallClosedEvent;
	public static Action<SupersonicError> onOfferwallShowFailEvent;
	public static Action<SupersonicError> onGetOfferwallCreditsFailEvent;
}
