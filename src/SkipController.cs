/*
 * On becoming available, discharges the sibling RechargingControl so it refills from 0; on
 * becoming unavailable, disables it, which pauses the fill.
 */
using UnityEngine;

public class SkipController : MonoBehaviour {

    private void SetElementAvailable(bool setInstantly)
    {
        GetComponent<RechargingControl>().Discharge();
        GetComponent<RechargingControl>().StartRecharging();
    }

    private void SetElementUnavailable(bool setInstantly)
    {
        GetComponent<RechargingControl>().enabled = false;
    }

}
