/*
 * While events[0] is completed and events[1] is not, every other member reports as disabled, and
 * the first two stay enabled.
 */
namespace GameLogic
{
    public class TemporaryGroupBlockerController : EventGroupController
    {
        public TemporaryGroupBlockerController(string[] eventIDs) : base(eventIDs) { }

        public override bool IsEventDisabled(Event paramEvent)
        {
            if (events[0].IsCompleted && !events[1].IsCompleted && paramEvent != events[0] && paramEvent != events[1])
            {
                return true;
            }
            return false;
        }
    }
}
