/*
 * One node of the quest graph. An event is Unavailable until its parents allow it (by default: all
 * parents completed), then Ready, then Completed. Completing persists the event in the current
 * player's data under GetSaveKey(ID) with its completion order (1, 2, 3...) and the game time of
 * completion, raises StateChanged, lets the children update their state, and only then tells the
 * EventManager, so the containers count the children's new states. InitState reads the saved state
 * back, initializing the parents first, so InitializedNumber follows the graph order.
 * Whether an event is disabled is decided by the custom controllers of its manager.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace GameLogic
{
    public class Event
    {
        public enum State
        {
            Unavailable,
            Ready,
            Completed
        }

        private static int initializedCounter;

        private List<string> parentNameList;
        private string containerId;
        protected List<Event> parents = new List<Event>();
        private List<Event> children = new List<Event>();

        public Event(string id, List<string> parentNameList, string containerId)
        {
            ID = id;
            this.parentNameList = parentNameList ?? new List<string>();
            this.containerId = containerId;
            IsVisibleToHint = true;
        }

        #region properties

        public string ID { get; private set; }

        public EventManager Manager { get; set; }

        public State CurrentState { get; private set; }

        public int InitializedNumber { get; private set; }

        public bool IsVisibleToHint { get; set; }

        public bool IsRollbackable { get; set; }

        public bool IsUnavailable
        {
            get { return CurrentState == State.Unavailable; }
        }

        public bool IsReady
        {
            get { return CurrentState == State.Ready; }
        }

        public bool IsCompleted
        {
            get { return CurrentState == State.Completed; }
        }

        public bool CanBeCompleted
        {
            get { return IsReady && !IsDisabled(); }
        }

        #endregion

        public event EventHandler StateChanged;

        #region methods

        public static void ResetInitializedCounter()
        {
            initializedCounter = 0;
        }

        public static string GetSaveKey(string id)
        {
            return string.Format("EVENT.{0}", id);
        }

        /// <summary>
        /// The completion order saved for this event, 0 if it is not completed.
        /// </summary>
        public int GetSavedValue()
        {
            return PlayerDB.Data.GetValue<int>(GetSaveKey(ID), 0);
        }

        /// <summary>
        /// The game time in seconds between the completions of the other event and this one (an
        /// achievement compares it with a time limit); Complete saves it under GetSaveKey(ID) + ".TIME".
        /// </summary>
        public float GetTimeDistance(Event other)
        {
            return PlayerDB.Data.GetValue<float>(GetSaveKey(ID) + ".TIME", 0) - PlayerDB.Data.GetValue<float>(GetSaveKey(other.ID) + ".TIME", 0);
        }

        public bool IsDisabled()
        {
            return Manager.CustomControllers.IsEventDisabled(this);
        }

        public List<Event> GetChildren()
        {
            return children;
        }

        /// <summary>
        /// Resolves the parent names; called once all events are added to the manager, so each
        /// name must be an event of the manager.
        /// </summary>
        public virtual void AddRequiredEvents()
        {
            foreach (string name in parentNameList)
                parents.Add(Manager.GetEvent(name));
        }

        /// <summary>
        /// Registers the event as a child of its parents and as an event of its container.
        /// </summary>
        public void CacheLinks()
        {
            foreach (var parent in parents)
                parent.children.Add(this);

            Manager.Containers.GetContainer(containerId).AddEvent(this);
        }

        public virtual void InitState()
        {
            if (InitializedNumber != 0)
                return;

            foreach (var parent in parents)
                parent.InitState();

            InitializedNumber = ++initializedCounter;

            if (GetSavedValue() > 0)
                CurrentState = State.Completed;
            else
                CurrentState = ParentsAllowReadyState() ? State.Ready : State.Unavailable;
        }

        protected virtual bool ParentsAllowReadyState()
        {
            return parents.TrueForAll(p => p.IsCompleted);
        }

        protected virtual void UpdateState()
        {
            if (IsCompleted)
                return;

            State newState = ParentsAllowReadyState() ? State.Ready : State.Unavailable;
            if (newState != CurrentState)
            {
                CurrentState = newState;
                ExecuteStateChanged();
            }
        }

        /// <summary>
        /// Completes a ready and not disabled event; with force also an unavailable or disabled one.
        /// </summary>
        public void Complete(bool force = false)
        {
            if (IsCompleted || (!force && !CanBeCompleted))
                return;

            int order = Manager.GetAllEvents().Max(e => e.GetSavedValue()) + 1;
            PlayerDB.Data.SetValue<int>(GetSaveKey(ID), order);
            PlayerDB.Data.SetValue<float>(GetSaveKey(ID) + ".TIME", Time.time);
            CurrentState = State.Completed;

            ExecuteStateChanged();

            foreach (var child in children)
                child.UpdateState();

            Manager.OnEventCompleted(new EventManager.EventCompletedEventArgs { Event = this });
        }

        /// <summary>
        /// A rollbackable event can be uncompleted while none of its children is completed.
        /// </summary>
        public bool CanBeRollbacked()
        {
            return IsRollbackable && !children.Exists(c => c.IsCompleted);
        }

        public void RollbackComplete()
        {
            PlayerDB.Data.RemoveKey(GetSaveKey(ID));
            CurrentState = ParentsAllowReadyState() ? State.Ready : State.Unavailable;

            ExecuteStateChanged();

            foreach (var child in children)
                child.UpdateState();
        }

        public void ExecuteStateChanged()
        {
            if (StateChanged != null)
                StateChanged(this, EventArgs.Empty);
        }

        public void Dump()
        {
            Debug.LogFormat("{0} ({1}) in {2}: {3}, parents: {4}", ID, GetType().Name, containerId, CurrentState,
                string.Join(",", parents.Select(p => p.ID).ToArray()));
        }

        public override string ToString()
        {
            return ID;
        }

        #endregion
    }
}
