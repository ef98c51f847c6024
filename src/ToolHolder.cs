/*
 * Holds one tool in the bar and keeps the saved tool list current: setting Tool or removing the
 * holder calls Inventory.SaveToolList, so Inventory must be set first.
 */
using UnityEngine;

public class ToolHolder : MonoBehaviour
{
    Tool _tool;

    public Tool Tool {
        get { return _tool; }
        set {
            _tool = value;
            Inventory.SaveToolList();
        }
    }

    public Inventory Inventory { get; set; }

    public bool IsRemoving { get; private set; }

    ChildrenOrganizer _organizer;
    public ChildrenOrganizer Organizer {
        get {
            return _organizer ?? (_organizer = GetComponentInParent<ChildrenOrganizer>());
        }
    }

    public void Remove()
    {
        // Set before Destroy, which is deferred, so the save that follows leaves this holder out.
        IsRemoving = true;
        Destroy(gameObject);
        Inventory.SaveToolList();
    }

    public void OnToolAttached()
    {
        bool activity = gameObject.activeSelf;
        gameObject.SetActive(true); //чтобы корректно работало BroadcastMessage
        BroadcastMessage("OnToolAttachToHolder", Tool, SendMessageOptions.DontRequireReceiver);
        // Puts back the earlier active state, so a holder that was hidden stays hidden.
        gameObject.SetActive(activity);
    }

    public bool IsFullyVisibleInWindow()
    {
        return Organizer.IsChildFullyVisibleInWindow(transform.localPosition);
    }
}
