/*
 * Drives a draggable copy of a hidden-object image. Its visibility and responsiveness follow the
 * state hooks. When completed, it asks its parent image indicator to replace itself, then detaches
 * and fades out before destroying itself through the "Destroy" message. It also supplies a cached
 * tooltip title.
 */
using UnityEngine;
using GameLogic;

public class HODraggableImage : MonoBehaviour, ITooltipSource {
	
	void ITooltipSource.UpdateTooltip(TextTooltip tooltip) {
		// The title is shown only while the drag component is ready. RequestUpdateOnNextFrame
		// keeps the tooltip re-querying this method.
		if(GetComponent<DragObject>().IsReady) {
			tooltip.Text = Title;
			tooltip.RequestUpdateOnNextFrame = true;
		} else {
			tooltip.Text = string.Empty;
		}
	}

	void SetUnavailableState() {
		SetAvailable(false);
	}

	void SetReadyState() {
		SetAvailable(true);
	}

	void ChangeToReadyState() {
		SetAvailable(true);
	}

	void ChangeToCompletedState() {
		GetComponentInParent<HOImageIndicator>().Replace();
		FadeOut();
	}

	public void FadeOut() {
		// Dragging and input are switched off first, so the fading image can't be picked up again.
		// SetParent(null) keeps the fade alive after the parent indicator is replaced.
		GetComponent<DragObject>().enabled = false;
		this.SetRespondable(false);
		transform.SetParent(null);
		this.ChangeOpacityTo(0, 0.3f).SetFinalMessage(gameObject, "Destroy", this);
	}

	public GameLogic.Event GetEvent() {
		// CheckEvent runs before Event is read, so the watcher's event is up to date.
		GetComponent<EventWatcher>().CheckEvent();
		return GetComponent<EventWatcher>().Event;
	}

	private string _title;
	public string Title {
		get {
			// Resolved once and cached. An event-specific key wins, otherwise the parent
			// indicator's title is used.
			if (_title == null) {
				string eventSpecificTitleKey = string.Format(HOEventIndicator.TitleFormatStringKey, GetEvent().ID.ToUpper());
				if (GameStrings.Instance.HasString(eventSpecificTitleKey)) {
					_title = GameStrings.Instance.GetString(eventSpecificTitleKey);
				} else {
					_title = GetComponentInParent<HOEventIndicator>().Title;
				}
			}
			return _title;
		}
	}

	public void SetAvailable(bool isAvailable) {
		this.SetVisible(isAvailable);
		this.SetRespondable(isAvailable);
	}

	void Destroy() {
		Destroy(gameObject);
	}
}
