/*
 * Completes a configured event when a watched event group updates, but only if this component is
 * enabled, the event exists and can be completed, and the subclass's test passes; the base test
 * never passes.
 */
using UnityEngine;
using UnityEngine.UI;

public class AchievementBasedOnStatistic : MonoBehaviour
{
	[SerializeField]
	private string eventToComplete;

	void Start()
	{
	}

	protected virtual bool CanBeCompleted(EventGroupWatcher watcher)
	{
		return false;
	}

	void EventGroupWatcherEventUpdated(EventGroupWatcher watcher)
	{
		if(!enabled)
			return;

		var triggerEvent = GameLogic.EventManager.Instance.GetEvent( eventToComplete );
		if (triggerEvent == null || !triggerEvent.CanBeCompleted)
			return;

		if (CanBeCompleted(watcher))
		{
			Debug.LogFormat("Completing achievement event {0}", triggerEvent);
			triggerEvent.Complete(false);
		}
	}
}
