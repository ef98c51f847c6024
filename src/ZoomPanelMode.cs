/*
 * Switches the panel's mode immediately when this object is enabled and again when it is disabled.
 * An empty or null mode name skips that switch.
 */
using UnityEngine;

public class ZoomPanelMode : MonoBehaviour
{
    [SerializeField]
    private string onEnablePanelMode = "Clean";

    [SerializeField]
    private string onDisablePanelMode = "Quest";

    private void OnEnable()
    {
        if (!string.IsNullOrEmpty(onEnablePanelMode))
        {
            Panel.Instance.SetMode(onEnablePanelMode, instantly: true);
        }
    }

    private void OnDisable()
    {
        if (!string.IsNullOrEmpty(onDisablePanelMode))
        {
            Panel.Instance.SetMode(onDisablePanelMode, instantly: true);
        }
    }
}
