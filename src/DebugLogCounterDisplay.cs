/*
 * Logs each counter it receives with this object's name, passing the object as the log context.
 */
using UnityEngine;

public class DebugLogCounterDisplay : MonoBehaviour
{
    [SerializeField]
    string formatString="Counter on object {0} = {1}";

    void DisplayDigitalValue(int counter)
    {
        Debug.LogFormat(gameObject, formatString, name, counter);
    }
}
