/*
 * When a tool-apply tutorial window is created, drops all tools, targets the inventory tool named
 * by the event, and keeps the inventory locked and slid up while the window is open.
 */
using GameLogic;
using ObjectsExtensionMethods;
using UnityEngine;

[RequireComponent(typeof(TutorialController))]
public class TutorialToolApply : MonoBehaviour
{
    private void OnTutorialWindowCreated(TutorialWindow window)
    {
        Inventory.Instance.DropAllTools();
        
        var opener = GetComponent<TutorialWindowOpener>();
        var toolName = ((ToolApplyEvent)GetComponent<EventWatcher>().Event).ToolName;
        var area = Inventory.Instance.FindTool(toolName).GetComponent<SpriteRenderer>();
        opener.TargetArea = area;
        opener.GetPointerParams(0).target = area.gameObject;

        TemporaryLockInventory(window);
    }

    private void TemporaryLockInventory(TutorialWindow window)
    {
        var lockButton = Inventory.Instance.GetComponentInChildren<InventoryLockButton>();
        var inventoryWasLocked = lockButton.IsLocked;
        lockButton.IsLocked = true;

        // The earlier lock state is captured and restored on close, so a lock the player set
        // survives the tutorial.
        window.WindowClosed += (sender, e) => lockButton.IsLocked = inventoryWasLocked;
        Inventory.Instance.SlideUp();
    }
}
