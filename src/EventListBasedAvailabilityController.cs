using GameLogic;
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// EventListBasedAvailabilityController controls object enabling via 
/// event control records list. 
/// This class sends message "SetEventListBasedElementAvailable" to GameObjects with 
/// component EventListBasedEnabler. Controls of this elements should be 
/// accessed via "EventListBasedEnabler.IsObjectEnabled".
/// Scene matching of controller and EventListBasedEnabler 
/// is handled in EventListBasedEnabler side using EventListBasedAvailabilityController.IsAvailable 
/// property value.
/// </summary>
public class EventListBasedAvailabilityController : MonoBehaviour
{
    [Serializable]
    public class ControlRecord
    {
        public string eventID;
        public bool isAvailable;

        GameLogic.Event _event;

        public GameLogic.Event Event
        {
            get
            {
                return _event != null ? _event : _event = EventManager.Instance.GetEvent(eventID);
            }
        }

        public bool IsCompleted
        {
            get
            {
                return !String.IsNullOrEmpty(eventID) && this.Event.IsCompleted;
            }
        }
    }

    public bool IsAvailable
    {
        get;
        protected set;
    }

    [SerializeField]
    private ControlRecord[] controlRecords;
	
    private ControlRecord FindLastCompletedControlRecord()
    {
        return Array.FindLast(controlRecords, rec => rec.IsCompleted);
    }

    void Start()
    {
        InitEventGroupWatcher();
    }

    public void OnEnable()
    {
        UpdateState();
    }

    public void EventGroupWatcherEventUpdated()
    {
        UpdateState();
    }

    private void InitEventGroupWatcher()
    {
        var eventWatcher = gameObject.GetComponent<EventGroupWatcher>();
        if (eventWatcher != null)
        {
            var ids = new List<string>();
            foreach (var rec in controlRecords)
            {
                ids.Add(rec.eventID);
            }
            eventWatcher.SetEvents(ids.ToArray());
        }
    }

    public void UpdateState()
    {
        var completedSubEvent = FindLastCompletedControlRecord();
        IsAvailable = completedSubEvent == null ? false : completedSubEvent.isAvailable;
        SendMessage("SetEventListBasedElementAvailable", this, SendMessageOptions.DontRequireReceiver);
    }
}
