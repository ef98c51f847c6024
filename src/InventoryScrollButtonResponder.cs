/*
 * Scrolls the bar by a fixed number of tools; presses are ignored while any tool is still flying
 * in.
 */
using UnityEngine;

public class InventoryScrollButtonResponder : MonoBehaviour
{
    [SerializeField]
    private ChildrenOrganizer organizer;

    [SerializeField]
    private Inventory inventory;

    [SerializeField]
    private int toolPositionDelta;

    void OnPress()
    {
        if (inventory.GetFlyingTools().Count > 0)
            return;
        organizer.Shift(toolPositionDelta);
    }
}
