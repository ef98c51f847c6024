/*
 * A disable-rest group widened to whole branches. Before indexing, every event under the second
 * and later IDs, found by walking GetChildren recursively, joins the group. The first ID stays at
 * index 0, so the base class still uses it as the trigger.
 */
using System.Collections.Generic;

namespace GameLogic
{
    public class DisableBranchGroupController : DisableRestGroupController
    {
        HashSet<Event> additionalEvents;

        public DisableBranchGroupController(string[] eventIDs) : base(eventIDs) { }

        public override void AddDependencies(EventManager eventManager)
        {
            AddDescendentsToDisable(eventManager);
        }

        private void FindChildrenEvents(Event _event)
        {
            additionalEvents.Add(_event);
            foreach (var child in _event.GetChildren())
            {
                FindChildrenEvents(child);
            }
        }

        private void AddDescendentsToDisable(EventManager eventManager)
        {
            additionalEvents = new HashSet<Event>();
            // Starts at 1 to skip the trigger event.
            for (int i = 1; i < eventIDs.Length; ++i)
            {
                FindChildrenEvents(eventManager.GetEvent(eventIDs[i]));
            }

            List<string> events = new List<string>();
            events.Add(eventIDs[0]);
            foreach (var e in additionalEvents)
            {
                events.Add(e.ID);
            }

            eventIDs = events.ToArray();
        }
    }
}
