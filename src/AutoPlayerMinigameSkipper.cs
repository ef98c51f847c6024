using ObjectsExtensionMethods;
using UnityEngine;

public class AutoPlayerMinigameSkipper : AutoPlayerTargetClicker
{
    public PanelElementAvailabilityController availabilityController;
    public RechargingControl rechargingControl;

    public override bool IsReady() {
        return availabilityController.IsElementAvailable && gameObject.activeInHierarchy
            && !Fade.Instance.IsOverObject(gameObject);
    }

    public override void Execute()
    {
        if (!IsReady()) {
            return;
        }
        if ((rechargingControl.IsRecharged)) {
            if ( gameObject.IsGlobalRespondable())
            {
                base.Execute();
            }
        } else {
            rechargingControl.Recharge();
        }
    }
}
