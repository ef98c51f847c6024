/*
 * Offers the default hint only while the event of a serialized watcher, which may sit on another
 * object, can be completed.
 */
using UnityEngine;

public class HintedCustomEventWatcherController : HintedObject
{
	[SerializeField]
	private GameLogic.EventWatcher eventWatcher;

	public override HintCandidate GetHintCandidate()
	{
		if(!eventWatcher.Event.CanBeCompleted)
		{
			return null;
		}

		return base.GetHintCandidate();
	}
}
