/*
 * Represents a one-way connection to a neighbouring container whose availability follows story
 * events. Each link owns a StateController holding ordered StateRecords. Initialize resolves the
 * records' event IDs through the EventManager, subscribes to each event's StateChanged and
 * computes the starting availability. Whenever that value actually changes, the link raises its
 * own StateChanged.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

namespace GameLogic
{
    public class Link
    {
        public event EventHandler StateChanged;

        public Link(Container neighbour)
        {
            Neighbour = neighbour;

            Controller = new StateController(this);
        }

        #region Methods

        public void Initialize(EventManager eventManager)
        {
            Controller.InitHandlers(eventManager);
        }

        protected virtual void OnStateChanged()
        {
            if (StateChanged != null)
                StateChanged(this, EventArgs.Empty);
        }

        #endregion

        #region Variables

        private bool isAvailable;

        #endregion

        #region Properties

        public Container Neighbour { get; private set; }

        public StateController Controller { get; private set; }

        public bool IsAvailable 
        {
            get { return isAvailable;} 
            private set
            {
                // Setting the same value again raises no event.
                if (isAvailable != value)
                {
                    isAvailable = value;
                    OnStateChanged();
                }
            } 
        }

        #endregion

        #region class StateController

        /// <summary>
        /// Maps one event to the availability the link takes once that event is completed.
        /// </summary>
        public class StateRecord
        {
            public StateRecord(string eventId, bool isLinkActive)
            {
                EventId = eventId;
                IsLinkActive = isLinkActive;
            }

            public string EventId { get; private set; }

            public Event Event { get; private set; }

            public bool IsLinkActive { get; private set; }

            public void FindEvent(EventManager eventManager)
            {
                // InitHandlers dereferences the result immediately, so EventId must name an event
                // known to the EventManager.
                Event = eventManager.GetEvent(EventId);
            }
        }


        public class StateController
        {
            private Link link;
            private List<StateRecord> stateRecords = new List<StateRecord>();

            public StateController(Link link)
            {
                this.link = link;

                
            }


            public void AddStateRecord(StateRecord stateRecord)
            {
                stateRecords.Add(stateRecord);
            }

            /// <summary>
            /// Call once after all records are added; records added later are neither resolved nor
            /// subscribed.
            /// </summary>
            public void InitHandlers(EventManager eventManager)
            {
                foreach (var record in stateRecords)
                {
                    record.FindEvent(eventManager);
                    record.Event.StateChanged += UpdateState;
                }

                UpdateState(null, null);
            }

            /// <summary>
            /// Records are read newest first. Example with records [A: true, B: false]: nothing
            /// completed gives false, the negation of A's flag; A completed gives true; B completed
            /// gives false whether or not A is.
            /// </summary>
            public void UpdateState(object sender, EventArgs e)
            {
                // if no state records defined, set availavble by default
                if (stateRecords.Count == 0)
                {
                    // A link with no records is always open.
                    link.IsAvailable = true;
                    return;
                }

                // go from the last element until find an event which is completed
                for (int i =stateRecords.Count  - 1; i >= 0; i--)
                {
                    if (stateRecords[i].Event.IsCompleted)
                    {
                        link.IsAvailable = stateRecords[i].IsLinkActive;
                        return;
                    }
                }

                // otherwise the first link is used, and set the 
                // opposite of IsLinkActive because no events are completed
                link.IsAvailable = !stateRecords[0].IsLinkActive;
            }
        }

        #endregion
    }
}
