/*
 * Watches a list of GameLogic events by ID and broadcasts "EventGroupWatcherEventUpdated" to
 * components on its own GameObject. It broadcasts on start, when the list is replaced, and
 * whenever a watched event raises StateChanged, and each of these triggers is gated by its own
 * flag. Events are resolved lazily from EventManager and cached. Subscribe tracks whether handlers
 * are attached, so repeated calls never double-subscribe. With delayedMessage set, the broadcast
 * waits one frame.
 */
using GameLogic;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class EventGroupWatcher : MonoBehaviour
{
    [SerializeField]
    private string[] eventIds;

    [SerializeField]
    private bool notifyOnStart = true;

    [SerializeField]
    private bool notifyOnSetEvents = true;

    [SerializeField]
    private bool notifyOnStateChange = true;

    [SerializeField]
    private bool delayedMessage = true;

    List<GameLogic.Event> events;

    bool isSubscribed = false;

    public void SetEvents(string[] eventIds)
    {
        // Unsubscribe from the old list before replacing it, and clear the cache so GetEvents
        // resolves the new IDs; in another order the handlers would stay on the old events.
        Subscribe(false);
        this.eventIds = eventIds;
        events = null;
        Subscribe(true);
        if (notifyOnSetEvents)
        {
            NotifyNeigbors();
        }
    }

    void Start()
    {
        Subscribe(true);
        if (notifyOnStart)
        {
            NotifyNeigbors();
        }
    }

    void OnDestroy()
    {
        Subscribe(false);
    }

    public List<string> GetEventsID()
    {
        return new List<string>(eventIds);
    }

    public List<GameLogic.Event> GetEvents()
    {
        if (events == null)
        {
            events = new List<GameLogic.Event>();
            foreach (var id in eventIds)
            {
                var e = EventManager.Instance.GetEvent(id);
                if (e != null)
                    events.Add(e);
                else
                    Debug.LogErrorFormat(gameObject, "EventGroupWatcher can not find event {0}", id);
            }
        }

        return events;
    }

    private void Subscribe(bool subscribe)
    {
        if (subscribe == isSubscribed)
            return;

        foreach (var e in GetEvents())
        {
            if (subscribe)
                e.StateChanged += UpdateState;
            else
                e.StateChanged -= UpdateState;
        }
        isSubscribed = subscribe;
    }

    public void UpdateState(object sender, System.EventArgs e)
    {
        if (notifyOnStateChange)
        {
            NotifyNeigbors();
        }
    }

    public void NotifyNeigbors()
    {
        if (delayedMessage)
        {
            StartCoroutine(SendMessageCoroutine());
        }
        else
        {
            SendMessage();
        }
    }

    private IEnumerator SendMessageCoroutine()
    {
        yield return null;
        SendMessage();
    }

    private void SendMessage()
    {
        SendMessage("EventGroupWatcherEventUpdated", this, SendMessageOptions.DontRequireReceiver);
    }
}
