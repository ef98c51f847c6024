/*
 * A drop zone for draggable images whose event matches eventID. A matching drop completes the
 * event and hides the zone. At start the zone adds a hint component if none exists and hides
 * itself if the event is already completed. For the auto player, it drags the first matching
 * available image onto itself.
 */
using UnityEngine;
using System;
using GameLogic;

public class HODraggableImageTarget : MonoBehaviour, IAutoPlayerCustomAction {

	[SerializeField] string eventID;

	void IAutoPlayerCustomAction.Execute() {
		HODraggableImage[] ids = FindAvailableDraggableImages();
		if(ids.Length > 0) {
			// Only the first match found is dragged.
			ids[0].gameObject.AddComponent<AutoPlayerObjectDragger>().DropOn(gameObject);
		}
	}

	void Start() {
		if (GetComponent<HintedDraggableImageTarget>() == null) {
			gameObject.AddComponent<HintedDraggableImageTarget>().SetPriority(HintPriority.ActiveObject);
		}
		HideIfDragEventCompleted();
	}

	void HideIfDragEventCompleted() {
		// The lookup expects eventID to name a known event.
		if (EventManager.Instance.GetEvent(eventID).IsCompleted) {
			this.SetVisible(false);
			this.SetRespondable(false);
		}
	}

	void OnDropObject(DragObject dragObject) {
		EventWatcher eventWatcher = dragObject.GetComponent<EventWatcher>();
		// Images without a watcher, or with another event, are ignored.
		if (eventWatcher != null && eventWatcher.Event.ID == eventID) {
			eventWatcher.Event.Complete(false);
			HideIfDragEventCompleted();
		}
	}

	public HODraggableImage[] FindAvailableDraggableImages() {
		HODraggableImage[] draggableImages = FindObjectsOfType<HODraggableImage>();
		// Searches every HODraggableImage in the scene and keeps those bound to this event that
		// the hint system treats as available.
		return Array.FindAll(draggableImages, (HODraggableImage di) => {
			return di.GetEvent().ID == eventID && HintedObject.IsGameObjectAvailable(di.gameObject);
		});
	}
}
