/*
 * Binds a scene object to one event by ID and turns that event's state into SendMessage calls to
 * the object's own components. The first watcher to start initialises every uninitialised watcher
 * in the scene, sorted by their events' InitializedNumber, so initial-state messages go out in the
 * order the events were initialised. Initialize sends one message for the current state; after
 * that, on each StateChanged, UpdateState maps the previous-to-current transition to a message. A
 * missing event disables the watcher and marks the object red and unresponsive.
 */
using GameLogic;
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using ObjectsExtensionMethods;

namespace GameLogic
{
    public class EventWatcher : MonoBehaviour
    {
        [SerializeField]
        private string eventID;
        public string EventID { get { return eventID; } set { eventID = value; } }

        private Event _event;
        public Event Event { get { return _event ?? (_event = EventManager.Instance.GetEvent(eventID)); } }

        public bool IsInitialized { get; private set; }

        void Start()
        {
            // Watchers already initialised by an earlier watcher skip the scene search.
            if (!IsInitialized)
            {
                InitializeNewWatchersInOrder();
            }
        }

        private void InitializeNewWatchersInOrder()
        {
            // Running CheckEvent in the filter also disables watchers whose event is missing, so
            // the sort only sees valid events.
            var newWatchers = Array.FindAll(FindObjectsOfType<EventWatcher>(), w => !w.IsInitialized && w.CheckEvent()).ToList();
            newWatchers.Sort((a, b) => a.Event.InitializedNumber.CompareTo(b.Event.InitializedNumber));
            foreach(var nw in newWatchers)
            {
                nw.Initialize();
            }
        }

        public bool CheckEvent()
        {
            if (Event == null)
            {
                Debug.LogErrorFormat(gameObject, "GameLogic.EventWatcher for object {0} can not find event id \"{1}\". Disabled.", gameObject.name, eventID);
                this.SetColor(Color.red);
                this.SetRespondable(false);
                enabled = false;
                return false;
            }

            return true;
        }

        public void Initialize()
        {
            if (!CheckEvent())
                return;

            SetInitialState();
            Event.StateChanged += UpdateState;
            IsInitialized = true;
        }

        void OnDestroy()
        {
            if (Event != null)
                Event.StateChanged -= UpdateState;
        }

        void Send(string message)
        {
            SendMessage(message, this, SendMessageOptions.DontRequireReceiver);
        }
            
        private void SetInitialState()
        {
            switch (Event.CurrentState)
            {
                case Event.State.Unavailable:
                    Send("SetUnavailableState");
                    break;

                case Event.State.Ready:
                    Send("SetReadyState");
                    break;

                case Event.State.Completed:
                    Send("SetCompletedState");
                    break;
            }

            // lastState records the state just announced; UpdateState compares against it to
            // choose the transition.
            lastState = Event.CurrentState;
            Send("OnSetState");
        }

        Event.State lastState;
        public void UpdateState(object sender, EventArgs e)
        {
            if (lastState == Event.State.Unavailable && Event.CurrentState == Event.State.Ready)
            {
                Send("ChangeToReadyState");
            }
            else if (lastState == Event.State.Ready && Event.CurrentState == Event.State.Unavailable)
            {
                Send("ReturnToUnavailableState");
            }
            else if (lastState == Event.State.Ready && Event.CurrentState == Event.State.Completed)
            {
                Send("ChangeToCompletedState");
            }
            else if (lastState == Event.State.Unavailable && Event.CurrentState == Event.State.Completed)
            {
                // Skipping Ready is allowed but logged as a warning, and it still sends the
                // completed message.
                Debug.LogWarningFormat(gameObject, "EventWatcher {0} is sending ChangeToCompletedState state from {1} to {2}", Event, lastState, Event.CurrentState);
                Send("ChangeToCompletedState");
            }
            else if (lastState == Event.State.Completed && Event.CurrentState == Event.State.Ready)
            {
                Send("ReturnToReadyState");
            }
            else if (lastState != Event.CurrentState)
            {
                // Any other real change, such as Completed to Unavailable, has no message and is
                // logged as an error; an unchanged state sends only OnChangeState.
                Debug.LogErrorFormat(gameObject, "EventWatcher {0} can not change its state from {1} to {2}", Event, lastState, Event.CurrentState);
            }

            lastState = Event.CurrentState;
            // Sent after every notification, whatever the transition.
            Send("OnChangeState");
        }
    }
}
