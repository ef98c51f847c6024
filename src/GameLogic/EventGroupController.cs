/*
 * The base for controllers that manage a fixed group of events named by ID. Initialize resolves
 * the events, subscribes to each StateChanged and keeps them in ID order. A change to any member
 * makes every member re-raise StateChanged. The base class disables nothing.
 */
using System;
using System.Collections.Generic;

namespace GameLogic
{
    public class EventGroupController : ICustomEventController
    {
        protected string[] eventIDs;
        protected List<Event> events = new List<Event>();
        private bool disableUpdateState = false;

        public EventGroupController(string[] eventIDs)
        {
            this.eventIDs = eventIDs;
        }

        public virtual void AddDependencies(EventManager eventManager)
        { 
        }

        public virtual void Initialize(EventManager eventManager)
        {
            foreach (string id in eventIDs)
            {
                var paramEvent = eventManager.GetEvent(id);
                paramEvent.StateChanged += UpdateState;
                events.Add(paramEvent);
            }
        }

        protected virtual void UpdateState(object sender, EventArgs args)
        {
            if (!disableUpdateState)
            {
                OnEventUpdateState((Event)sender);
            }
        }

        protected virtual void OnEventUpdateState(Event paramEvent)
        {
            ExecuteStateChangedOnEvents();
        }

        protected void ExecuteStateChangedOnEvents()
        {
            // The flag suppresses the handler while members re-raise StateChanged; without it,
            // each re-raise would call back in and recurse.
            disableUpdateState = true;
            foreach (var e in events)
            {
                e.ExecuteStateChanged();
            }
            disableUpdateState = false;
        }

        public virtual bool IsEventControlled(Event paramEvent)
        {
            string paramID = paramEvent.ID;
            // Membership is decided by ID against eventIDs, not against the resolved events.
            return Array.Exists(eventIDs, id => id == paramID);
        }

        public virtual bool IsEventDisabled(Event e)
        {
            return false;
        }
    }
}
