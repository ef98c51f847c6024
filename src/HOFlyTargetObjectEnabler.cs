/*
 * Enables a chosen object when a collected object's flight to this indicator ends, and can
 * optionally disable it when the flight starts.
 */
using UnityEngine;

public class HOFlyTargetObjectEnabler : HOEventIndicator {
	[SerializeField] GameObject objectToEnable;
	[SerializeField] bool disableOnObjectFlyStart;

	void OnObjectFlyStarted() {
		if(disableOnObjectFlyStart) {
			objectToEnable.SetActive(false);
		}
	}

	void OnObjectFlyFinished() {
		objectToEnable.SetActive(true);
	}
}
