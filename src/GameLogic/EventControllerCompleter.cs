/*
 * When its event action fires, completes another controller's event if that controller is
 * available and its event can be completed.
 */
using UnityEngine;

namespace GameLogic
{
	[RequireComponent(typeof(EventWatcher))]
	public class EventControllerCompleter : SingleEventAction
	{
		[SerializeField]
		Controller controller;

		protected override void DoAction()
		{
			if (controller.IsAvailable && controller.EventWatcher.Event.CanBeCompleted)
			{
				controller.EventWatcher.Event.Complete();
			}
		}
	}
}
