/*
 * A controller for picking up a tool: a click completes its event when possible, and the completed
 * state queues the event in the inventory's tool-found queue with no callback.
 */
using UnityEngine;
using ObjectsExtensionMethods;

namespace GameLogic
{
	[RequireComponent(typeof(EventWatcher))]
	[RequireComponent(typeof(BoxCollider2D))]
	public class ToolFindController : Controller
	{
		protected override void AddHintedObject()
		{
			if(GetComponent<HintedObject>() == null) {
				// Adds a hinted controller with tool-find priority only when no hint component
				// exists.
				gameObject.AddComponent<HintedController>().SetPriority(HintPriority.ToolFind);
			}
		}

		void OnClickBegin()
		{
			if(EventWatcher.Event.CanBeCompleted) {
				EventWatcher.Event.Complete();
			}
		}

		protected void ChangeToCompletedState()
		{
			Inventory.Instance.AddToToolFoundQueue(EventWatcher.Event, null);
		}
	}
}
