/*
 * Enables the sibling RechargingControl when the element becomes available, and disables it when
 * the element becomes unavailable, which stops its Update and so pauses the fill.
 */
using UnityEngine;

public class HintController : MonoBehaviour {

	private void SetElementAvailable(bool setInstantly) {
		GetComponent<RechargingControl>().enabled = true;
	}

	private void SetElementUnavailable(bool setInstantly) {

		GetComponent<RechargingControl>().enabled = false;
	}
}
