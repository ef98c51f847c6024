/*
 * Holds the registered ICustomEventController instances and answers, for each event, whether any
 * controller governs it or disables it. EventManager.Init calls AddDependencies, then CreateIndex,
 * then Initialize. The index maps an event ID to the controllers claiming that event, so later
 * queries are dictionary lookups.
 */
using System.Collections.Generic;

namespace GameLogic
{
    public class CustomEventControllerManager
    {
        List<ICustomEventController> controllers = new List<ICustomEventController>();
        Dictionary<string, List<ICustomEventController>> indexedControllers;

        public void Add(ICustomEventController controller)
        {
            controllers.Add(controller);
        }

        public void AddDependencies(EventManager eventManager) 
        {
            foreach (var controller in controllers)
            {
                controller.AddDependencies(eventManager);
            }
        }

        public void Initialize(EventManager eventManager)
        {
            foreach (var controller in controllers)
            {
                controller.Initialize(eventManager);
            }

            CreateIndex(eventManager);
        }

        public void CreateIndex(EventManager eventManager)
        {
            // The index is built once; later calls, including the one made by Initialize, return
            // early, so controllers added after indexing are not indexed.
            if (indexedControllers != null)
                return;

            indexedControllers = new Dictionary<string, List<ICustomEventController>>();

            foreach (var paramEvent in eventManager.GetAllEvents())
            {
                var foundControllers = controllers.FindAll(c => c.IsEventControlled(paramEvent));
                // Events that no controller claims get no entry, so IsEventControlled is false for
                // them.
                if (foundControllers.Count > 0)
                {
                    indexedControllers[paramEvent.ID] = foundControllers;
                }
            }
        }

        public virtual bool IsEventControlled(Event paramEvent)
        {
            return indexedControllers.ContainsKey(paramEvent.ID);
        }

        public virtual bool IsEventDisabled(Event paramEvent)
        {
            return indexedControllers.ContainsKey(paramEvent.ID)
                ? indexedControllers[paramEvent.ID].Exists(c => c.IsEventDisabled(paramEvent))
                : false;
        }
    }
}
