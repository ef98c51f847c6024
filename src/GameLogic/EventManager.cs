/*
 * A process-wide singleton registry of events keyed by ID, built eagerly when the class is first
 * used. Init rebuilds everything from scratch: it loads events and links them, lets custom
 * controllers add dependencies and build their index, sets each event's initial state, and then
 * initialises controllers and containers. The class also relays completion notifications through
 * EventCompleted and offers lookup and typed search.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace GameLogic
{
    public sealed class EventManager
    {
        EventManager()
        {
            Init();
        }

        private static readonly EventManager instance = new EventManager();

        public static EventManager Instance
        {
            get
            {
                return instance;
            }
        }

        public Dictionary<string, Event> events = new Dictionary<string, Event>();
        public ContainerManager Containers { get; private set; }
        public CustomEventControllerManager CustomControllers { get; private set; }

        public void Init()
        {
            // Init resets all prior state, including EventCompleted subscribers, so each call
            // starts over.
            events = new Dictionary<string, Event>();
            Event.ResetInitializedCounter();
            EventCompleted = null;
            Containers = new ContainerManager();
            CustomControllers = new CustomEventControllerManager();
            EventLoader.LoadTo(this);
            // Iterates over a snapshot of the values, which keeps the loop valid even if
            // AddRequiredEvents adds events.
            foreach (var e in events.Values.ToList())
                e.AddRequiredEvents();
            foreach (var e in events.Values)
                e.CacheLinks();
            CustomControllers.AddDependencies(this);
            // Dependencies are added before the index is built, so widened groups are indexed in
            // full; the Initialize call that follows finds the index already built.
            CustomControllers.CreateIndex(this);
            foreach (var e in events.Values)
                e.InitState();
            CustomControllers.Initialize(this);
            Containers.Initialize(this);
        }

        public Event AddEvent(Event e)
        {
            // Duplicate IDs are logged and rejected with null, and the first event keeps its slot.
            if (events.ContainsKey(e.ID))
            {
                Debug.LogErrorFormat("events already contains event with ID {0}", e);
                return null;
            }
            else
            {
                events.Add(e.ID, e);
                e.Manager = this;
                return e;
            }
        }

        public Event GetEvent(string id)
        {
            return events.ContainsKey(id) ? events[id] : null;
        }

        public event EventHandler EventCompleted;

        public void OnEventCompleted(EventCompletedEventArgs e)
        {
            if (EventCompleted != null)
                EventCompleted(this, e);
        }

        public class EventCompletedEventArgs : EventArgs
        {
            public Event Event { get; set; }
        }

        public Dictionary<string, Event>.ValueCollection GetAllEvents()
        {
            return events.Values;
        }

        public List<T> FindEvents<T>(Predicate<T> filter) where T: Event
        {
            var found = new List<T>();
            T ev = null;

            foreach (var e in events.Values)
            {
                // Events that are not of type T are dropped by the as-cast before the filter runs.
                ev = e as T;
                if (ev != null && filter(ev))
                {
                    found.Add(ev);
                }
            }

            return found;
        }

        public void Dump()
        {
            Debug.Log("****************************** EVENT DUMP ******************************");
            foreach (var e in events)
                e.Value.Dump();
        }
    }
}
