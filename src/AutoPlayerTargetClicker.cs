using UnityEngine;

public class AutoPlayerTargetClicker : AutoPlayerAdditionalTarget {

    public override void Execute() {
        if (IsReady()) {
            SoftwarePointer.ClickOnce(gameObject);
            Debug.LogFormat("Autoplayer: clicked on {0}", gameObject.name);
        }
    }
}
