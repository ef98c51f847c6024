/*
 * Counts the configured events that pass CountEvents (completed ones here) and sends the count as
 * a DisplayDigitalValue message. It goes to this object's components, or also to its children when
 * broadcastMessage is set. Handlers are attached to every event's StateChanged on enable and
 * removed on disable, and each change triggers a recount. After a change the count is sent through
 * a coroutine that can wait delay seconds. The display and controller components here receive that
 * message.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using GameLogic;

public class EventsCounter : MonoBehaviour
{
    [SerializeField]
    string[] eventId;

    [SerializeField]
    bool broadcastMessage;

    [SerializeField]
    float delay;

    int counter = 0;

    [SerializeField]
    protected bool ignoreDelayOnEnable=true;

    /// <summary>
    /// Events that are currently subscribed. SubscribeForEvents unsubscribes first, so calling it
    /// again never attaches a second handler to the same event.
    /// </summary>
    protected List<GameLogic.Event> events = new List<GameLogic.Event>();

    protected void OnEnable()
    {
        SubscribeForEvents();
        // This path sends the first count immediately instead of through the delayed coroutine.
        if (ignoreDelayOnEnable)
        {
            counter = CountEvents();
            SendMessage(counter);
        }
        else
        {
            UpdateState(null, null);
        }
    }

    //added this so we can reset event IDs to already completed events 
    //and have them update accordingly
    public void SetEventIDList(string[] eventIDList)
    {
        // The old events must be released before the IDs are replaced, or their handlers would
        // stay attached.
        UnsubscribeFromEvents();
        eventId = eventIDList;
        // While disabled, only the IDs are stored, and OnEnable subscribes to them later.
        if (isActiveAndEnabled)
        {
            SubscribeForEvents();
            UpdateState(null, null);
        }
    }

    void OnDisable()
    {
        UnsubscribeFromEvents();
    }

    void SubscribeForEvents()
    {
        UnsubscribeFromEvents();
        foreach (var id in eventId)
        {
            events.Add(EventManager.Instance.GetEvent(id));
        }
        foreach (var e in events)
        {
            e.StateChanged += UpdateState;
        }
    }

    void UnsubscribeFromEvents()
    {
        foreach (var e in events)
        {
            e.StateChanged -= UpdateState;
        }
        events.Clear();
    }

    public void UpdateState(object sender, System.EventArgs e)
    {
        counter = CountEvents();
        // Each change starts its own coroutine, so with a delay several sends can be pending. Each
        // carries the count taken when its change happened.
        StartCoroutine(SendMessageCoroutine(counter));
    }

    IEnumerator SendMessageCoroutine(int counter)
    {
        if (delay > 0)
        {
            yield return new WaitForSeconds(delay);
        }
        SendMessage(counter);
    }

    void SendMessage(int counter)
    {
        if (broadcastMessage)
        {
            BroadcastMessage("DisplayDigitalValue", counter, SendMessageOptions.DontRequireReceiver);
        }
        else
        {
            SendMessage("DisplayDigitalValue", counter, SendMessageOptions.DontRequireReceiver);
        }
    }

    /// <summary>
    /// Subclasses override this to count by another condition.
    /// </summary>
    protected virtual int CountEvents()
    {
        int counter = 0;
        foreach (var e in events)
        {
            if (e.IsCompleted)
                counter++;
        }
        return counter;
    }
}
