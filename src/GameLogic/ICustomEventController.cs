/*
 * Contract for components that manage Events: they register dependencies, initialize, and report
 * whether each event is controlled or disabled.
 */

namespace GameLogic
{
    public interface ICustomEventController
    {
        void AddDependencies(EventManager eventManager);
        void Initialize(EventManager eventManager);
        bool IsEventControlled(Event e);
        bool IsEventDisabled(Event e);
    }
}
