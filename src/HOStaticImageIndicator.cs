/*
 * Shows the image when collected, or only until collected when showOnCollect is false.
 */
using UnityEngine;

public class HOStaticImageIndicator : HOEventIndicator {
	[SerializeField] bool showOnCollect = true;
	
	void OnSetState() {
		if(showOnCollect) {
			this.SetVisible(EventWatcher.Event.IsCompleted);
		} else {
			this.SetVisible(!EventWatcher.Event.IsCompleted);
		}
	}
	
	void OnObjectFlyFinished() {
		this.SetVisible(showOnCollect);
	}
}
