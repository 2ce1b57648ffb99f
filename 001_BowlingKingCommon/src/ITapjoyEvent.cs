/*
 * Callback contract reporting whether sending a Tapjoy event succeeded, with content availability,
 * or failed.
 */
using UnityEngine;

public interface ITapjoyEvent {

	void SendEventSucceeded(TapjoyEvent tapjoyEvent, bool contentIsAvailable);
	void SendEventFailed(TapjoyEvent tapjoyEvent, string error);
}
