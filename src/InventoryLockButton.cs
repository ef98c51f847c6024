/*
 * Toggles and persists whether the inventory panel is locked open. One of the two buttons is shown
 * and clickable at a time. While the panel is locked, the timeout mover on a parent object is
 * disabled, so the panel does not slide away on its own.
 */
using ObjectsExtensionMethods;
using UnityEngine;

public class InventoryLockButton : MonoBehaviour
{
    [SerializeField]
    Button buttonLocked;

    [SerializeField]
    Button buttonUnlocked;

    [SerializeField]
    private string saveKey = "INVENTORY.LOCKED";

    [SerializeField]
    private bool isDefaultLocked = true;

    bool isLocked;

    // Use this for initialization
    void Start()
    {
        // The stored value, or isDefaultLocked if none is stored, is applied and written back.
        bool lockMode = PlayerDB.Data.GetValue<bool>(saveKey, isDefaultLocked);
        SetLockedMode(lockMode);
    }

    void OnPress(Button button)
    {
        // Pressing the button shown in locked mode unlocks; the other button locks.
        if (button == buttonLocked)
        {
            SetLockedMode(false);
        }
        else
        {
            SetLockedMode(true);
        }
    }

    public bool IsLocked
    {
        get { return isLocked; }
        set { SetLockedMode(value); }
    }

    void SetLockedMode(bool isLocked)
    {
        this.isLocked = isLocked;
        PlayerDB.Data.SetValue(saveKey, isLocked);
        buttonLocked.SetVisible(isLocked);
        buttonLocked.SetRespondable(isLocked);
        buttonUnlocked.SetVisible(!isLocked);
        buttonUnlocked.SetRespondable(!isLocked);
        GetComponentInParent<PanelElementTimoutMover>().enabled = !isLocked;
    }
}
