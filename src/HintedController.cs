/*
 * Offers the default hint only while the object's own watched event can be completed.
 */
using UnityEngine;

public class HintedController : HintedObject
{
	public override HintCandidate GetHintCandidate()
	{
        var eventWatcher = GetComponent<GameLogic.EventWatcher>();
		if(!eventWatcher.Event.CanBeCompleted)
		{
			return null;
		}

		return base.GetHintCandidate();
	}
}
