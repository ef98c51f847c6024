/*
 * Fades the indicator branch in when the parent RechargingControl reports recharged and out on
 * discharge. Its opacity snaps to 0 when recharging restarts, and on enable it is set from the
 * current charge state.
 */
using UnityEngine;

using ObjectsExtensionMethods;

public class RechangeIndicatorSprite : MonoBehaviour {

	[SerializeField]
	private float rechargeOpacityChangeTime;

	[SerializeField]
	private float dischargeOpacityChangeTime;

	void OnEnable() {
		this.SetBranchOpacity(GetComponentInParent<RechargingControl>().IsRecharged ? 1 : 0);
	}

	void OnRecharged() {
		this.ChangeOpacityTo(1, rechargeOpacityChangeTime);
	}

	void OnStartRecharging() {
		this.SetOpacity(0);
	}

	void OnDischarge() {
		this.ChangeOpacityTo(0, dischargeOpacityChangeTime);
	}
}
