/*
 * Skip button that responds to input only while the parent RechargingControl is charged. A press
 * while charged spends the charge and broadcasts OnSkipButtonPressed through the current
 * playfield. The cheat path sends the same message without touching the charge, and only while the
 * panel is in the "Minigame" mode.
 */
using UnityEngine;

using ObjectsExtensionMethods;

public class SkipButton : MonoBehaviour {

    void Start()
    {
        this.SetRespondable(GetComponentInParent<RechargingControl>().IsRecharged);
    }

    void OnRecharged()
    {
        this.SetRespondable(true);
    }

    void OnDischarge()
    {
        this.SetRespondable(false);
    }

    private void BroadcastSkipMessage()
    {
        if (Playfield.Current != null)
        {
            Playfield.Current.BroadcastMessage("OnSkipButtonPressed", this, SendMessageOptions.DontRequireReceiver);
        }
    }

    void OnPress()
    {
        var rechargingControl = GetComponentInParent<RechargingControl>();
        if(rechargingControl.IsRecharged)
        {
            // Discharging first broadcasts OnDischarge, which makes this button unresponsive
            // before the skip message goes out.
            rechargingControl.Discharge();
            BroadcastSkipMessage();
        }
    }

    void OnCheatSkipPressed() {
        if (Panel.Instance.CurrentMode.Name == "Minigame")
            BroadcastSkipMessage();
    }
}
