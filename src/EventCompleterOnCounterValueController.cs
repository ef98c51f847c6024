/*
 * When a received counter reaches counterValue, completes the event watched by the sibling
 * EventWatcher. It does so only if that event exists and reports CanBeCompleted, so repeated high
 * counts are harmless once it is completed.
 */
using UnityEngine;
using GameLogic;

public class EventCompleterOnCounterValueController : MonoBehaviour
{
    [SerializeField]
    int counterValue=10;

    void DisplayDigitalValue(int counter)
    {
        if (counter < counterValue)
            return;
        var e = GetComponent<EventWatcher>().Event;
        if (e != null && e.CanBeCompleted)
        {
            e.Complete(false);
        }
    }
}
