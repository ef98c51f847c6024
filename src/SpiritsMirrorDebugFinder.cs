/*
 * Debug helper: pressing the serialized key toggles whether the spirits mirror counts as found and
 * logs the new value.
 */
using UnityEngine;

public class SpiritsMirrorDebugFinder : MonoBehaviour
{
    [SerializeField]
    private KeyCode findMirrorKeyCode;

    void Update()
    {
        if (Input.GetKeyDown(findMirrorKeyCode))
        {
            FindMirror();
        }
    }

    private void FindMirror()
    {
        SpiritsMirror.Instance.IsFound = !SpiritsMirror.Instance.IsFound;
        Debug.LogFormat("Spirits mirror feature status on panel set to {0}", SpiritsMirror.Instance.IsFound);
    }
}
