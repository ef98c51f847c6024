/*
 * Adds a draggable image to an image indicator. The indicator's own event marks the image as
 * found, and a separate drag event lives on the child draggable image.
 */
using UnityEngine;
using GameLogic;

public class HODraggableImageIndicator : HOImageIndicator {
	
	[SerializeField]
	HODraggableImage draggableImage;

	void OnObjectFlyFinished() {
		SetCompletedState();
	}

	public override void SetEventID(string id) {
		EventWatcher eventWatcher = GetComponent<EventWatcher>();
		// A missing event ID removes the watcher at once and treats the slot as already completed.
		if (id == string.Empty || id == null) {
			DestroyImmediate(eventWatcher);
			SetCompletedState();
		} else {
			eventWatcher.EventID = id;
		}
	}

	public override void SetImage(Sprite sprite) {
		base.SetImage(sprite);
		draggableImage.GetComponent<SpriteRenderer>().sprite = sprite;
	}

	void SetCompletedState() {
		// The silhouette is cleared and the draggable copy becomes visible and usable.
		this.SetColor(Color.clear);
		draggableImage.SetAvailable(true);
	}

	public virtual void SetDragEventID(string id) {
		draggableImage.GetComponent<EventWatcher>().EventID = id;
	}

	/// <summary>
	/// Reports the drag event, so saved-data replay orders these indicators by their drag step.
	/// </summary>
	public override GameLogic.Event GetLastEvent() {
		return draggableImage.GetEvent();
	}
}
