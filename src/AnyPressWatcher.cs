/*
 * Checks the input dispatcher each frame and, only when the any-pointer-pressed state flips, sends
 * OnAnyPointerPressChanged with the new value to this GameObject's components.
 */
using UnityEngine;

public class AnyPressWatcher : MonoBehaviour
{
    bool hasPressedPointers = false;

    void Update()
    {
        bool hasPressedPointersNow = InputDispatcher.Instance.HasPressedPointers;
        if (hasPressedPointers != hasPressedPointersNow)
        {
            hasPressedPointers = hasPressedPointersNow;
            SendMessage("OnAnyPointerPressChanged", hasPressedPointers, SendMessageOptions.DontRequireReceiver);
        }
    }
}
