/*
 * Treats its events as pairs (0,1), (2,3) and so on, and allows at most one pair's second event at
 * a time. The result is recomputed on every member change, before the members re-raise
 * StateChanged.
 */
using UnityEngine;

namespace GameLogic
{
    public class FakeRoutesGroupController : EventGroupController
    {
        bool allAllowed;
        Event allowedEvent;

        public FakeRoutesGroupController(string[] eventIDs) : base(eventIDs) { }

        public override void Initialize(EventManager eventManager)
        {
            base.Initialize(eventManager);
            UpdateStatistics();
        }

        protected virtual void UpdateStatistics()
        {
            allowedEvent = null;
            allAllowed = false;
            // Once events[1] is completed, every event reports as disabled. Otherwise the first
            // pair whose first event is done and second is not sets the allowed event; for
            // example, with 0 and 2 done and 1 and 3 not, the allowed event is events[1]. If no
            // pair qualifies, all events are allowed.
            if (!events[1].IsCompleted)
            {
                for (int i = 0; i < events.Count; i += 2)
                {
                    if (events[i].IsCompleted && !events[i + 1].IsCompleted)
                    {
                        allowedEvent = events[i + 1];
                        return;
                    }
                }
                allAllowed = true;
            }
        }

        protected override void OnEventUpdateState(Event paramEvent)
        {
            UpdateStatistics();
            ExecuteStateChangedOnEvents();
        }

        public override bool IsEventDisabled(Event paramEvent)
        {
            if (allAllowed)
                return false;

            return paramEvent != allowedEvent;
        }
    }
}
