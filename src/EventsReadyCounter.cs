/*
 * Works like EventsCounter, but the value sent is the number of events that report IsReady rather
 * than IsCompleted.
 */
using UnityEngine;

public class EventsReadyCounter : EventsCounter
{
    protected override int CountEvents()
    {
        int counter = 0;
        foreach (var e in events)
        {
            if (e.IsReady)
                counter++;
        }
        return counter;
    }
}
