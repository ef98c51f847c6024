/*
 * Shows on a tool whether its zone's target container still has completable events, by toggling an
 * active and an inactive indicator, and shows itself only while the tool is in the inventory.
 */
using UnityEngine;
using GameLogic;
using ObjectsExtensionMethods;

public class ZoomToolIndicator : MonoBehaviour 
{
    [SerializeField]
    private ContainerZone containerZone;

    [SerializeField]
    private GameObject activeIndicator;

    [SerializeField]
    private GameObject inactiveIndicator;

    [SerializeField]
    private Tool tool;

    private bool activeIndicatorVisible;

    private void Start()
    {
        var hasCompletableEvents = containerZone.TargetContainer.HasCompletableEvents;
        activeIndicator.SetVisible(hasCompletableEvents);
        inactiveIndicator.SetVisible(!hasCompletableEvents);
    }

    private void Update()
    {
        var hasCompletableEvents = containerZone.TargetContainer.HasCompletableEvents;
        // The indicators change only when the flag differs from the last value recorded here.
        if (activeIndicatorVisible != hasCompletableEvents)
        {
            activeIndicatorVisible = hasCompletableEvents;
            activeIndicator.SetVisible(activeIndicatorVisible);
            inactiveIndicator.SetVisible(!activeIndicatorVisible);
        }
        
        this.SetVisible(tool.IsInInventory);
    }

    private void OnToolAttachToHolder()
    {
        // Passing false keeps the local position, rotation and scale, so the indicator keeps its
        // offset under the holder.
        transform.SetParent(tool.Holder.transform, false);
    }
}
