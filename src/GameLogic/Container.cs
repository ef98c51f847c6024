/*
 * Models one scene area as a node with outgoing links to neighbouring containers and a set of
 * story events. After Initialize, it recomputes four summary flags from its events whenever any
 * event completes. It raises StateChanged only if one of those flags changed. Links carry their
 * own availability, which GetAvailableLinks filters on each call.
 */
using System.Collections.Generic;
using UnityEngine;
using System;

namespace GameLogic
{
    public class Container
    {
        /// <summary>
        /// This overload registers the container in the manager; the other overload leaves
        /// registration to the caller.
        /// </summary>
        public Container(ContainerManager manager, string id)
        {
            ID = id;
            manager.AddContainer(this);
        }
        
        public Container(string id)
        {
            ID = id;
        }

        #region Events

        public event EventHandler StateChanged;

        #endregion

        #region methods

        public void AddLink(Link link)
        {
            links.Add(link);
        }

        public Link GetLink(Container neighbour)
        {
            // Returns the first link to that neighbour, or null if none exists.
            return links.Find((link) => link.Neighbour == neighbour);
        }

        public List<Link> GetLinks(bool availableOnly = false)
        {
            // Without the filter, the internal list itself is returned, so a caller's changes
            // alter this container's links; the filtered form is a fresh list from FindAll.
            return availableOnly ? GetAvailableLinks() : links;
        }

        public List<Link> GetAvailableLinks() 
        {
            return links.FindAll(link => link.IsAvailable);
        }

        public void AddEvent(Event e)
        {
            // Duplicate adds are ignored, so each event counts once in the statistics.
            if (!events.Contains(e))
                events.Add(e);
        }

        /// <summary>
        /// Only events of type T that pass the filter are returned; events of other types are
        /// skipped, and no match gives an empty list.
        /// </summary>
        public List<T> FindEvents<T>(Predicate<T> filter) where T : Event
        {
            List<T> result = new List<T>();

            T myEvent = null;
            foreach (var e in events)
            {
                myEvent = e as T;
                if (myEvent != null && filter(myEvent))
                    result.Add(myEvent);
            }

            return result;
        }

        public virtual void Initialize(EventManager eventManager)
        {
            foreach (var link in links)
                link.Initialize(eventManager);

            // Any completed event in the game triggers a recount here, not only events of this
            // container.
            eventManager.EventCompleted += (sender, e) =>
            {
                UpdateEventsStatistics();
            };

            // Computes the initial flags right away, which also raises StateChanged if they differ
            // from the default false values.
            UpdateEventsStatistics();
        }

        public void UpdateEventsStatistics()
        {
            // Disabled events are ignored by both "all completed" flags, so a container with no
            // events reports AllEventsCompleted as true. Likewise, events A completed and B
            // disabled give AllEventsCompleted true.
            bool hasCompletables = false;
            bool hasHintables = false;
            bool allCompleted = true;
            bool allHintablesCompleted = true;

            foreach (var e in events)
            {
                if (e.CanBeCompleted)
                    hasCompletables = true;

                if (e.CanBeCompleted && e.IsVisibleToHint)
                    hasHintables = true;

                if (!e.IsCompleted && !e.IsDisabled())
                    allCompleted = false;

                if (!e.IsCompleted && !e.IsDisabled() && e.IsVisibleToHint)
                    allHintablesCompleted = false;
            }

            bool stateChanged = false;
            // The flags are compared before being overwritten, so listeners hear only about real
            // changes.
            if (HasCompletableEvents != hasCompletables
                || AllEventsCompleted != allCompleted
                || AllHintableEventsCompleted != allHintablesCompleted
                || HasHintableEvents != hasHintables)
                stateChanged = true;

            HasCompletableEvents = hasCompletables;
            AllEventsCompleted = allCompleted;
            HasHintableEvents = hasHintables;
            AllHintableEventsCompleted = allHintablesCompleted;
            
            if (stateChanged)
                OnStateChanged();
        }

        // Overwrite this in order to react on container state changes
        protected virtual void OnStateChanged()
        {
            if (StateChanged != null)
                StateChanged(this, EventArgs.Empty);
        }

        public virtual void OnVisualRepresentationLoaded()
        {
            // Does nothing by default
        }

        /**
         * Outputs container data to unity console
         */
        public virtual void Dump()
        {
            string linkText = string.Empty;
            foreach (Link link in links)
            {
                // Builds a comma-separated list of neighbour IDs, adding the separator only after
                // the first entry.
                linkText += (linkText != string.Empty ? "," : string.Empty) + link.Neighbour.ID;
            }
        
             string eventText = string.Empty;
             foreach (Event e in events)
             {
                 eventText += (eventText != string.Empty ? "," : string.Empty) + e.ID 
                             + ":" + e.CurrentState;
             }

            Debug.LogFormat("{0}/{1}: links: {2}, events: {3}", ID, SectionID, linkText, eventText);
        }
        #endregion

        #region properties

        public string SectionID { get; set; }

        public string ID { get; private set; }

        public bool HasCompletableEvents { get; private set; }

        public bool HasHintableEvents { get; private set; }

        public bool AllEventsCompleted { get; private set; }

        public bool AllHintableEventsCompleted { get; private set; }

        #endregion

        #region member variables

        private List<Link> links = new List<Link>();

        private List<Event> events = new List<Event>();

        #endregion

    }
}
