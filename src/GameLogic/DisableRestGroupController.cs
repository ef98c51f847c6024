/*
 * Once the group's first event is completed, every other event in the group reports as disabled.
 */
namespace GameLogic
{
    public class DisableRestGroupController : EventGroupController
    {
        public DisableRestGroupController(string[] eventIDs) : base(eventIDs) { }

        public override bool IsEventDisabled(Event paramEvent)
        {
            var first = events[0];
            return paramEvent != first && first.IsCompleted;
        }
    }
}
