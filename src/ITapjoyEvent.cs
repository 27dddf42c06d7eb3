/*
 * Callback contract that reports either a sent TapjoyEvent's success, with content availability,
 * or its failure with an error text.
 */
using UnityEngine;

public interface ITapjoyEvent
{
	void SendEventSucceeded(TapjoyEvent tapjoyEvent, bool contentIsAvailable);
	void SendEventFailed(TapjoyEvent tapjoyEvent, string error);
}
