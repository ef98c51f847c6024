/*
 * Once any member is completed, every other member reports as disabled.
 */
namespace GameLogic
{
    public class SelectEventGroupController : EventGroupController
    {
        public SelectEventGroupController(string[] eventIDs) : base(eventIDs) { }

        public override bool IsEventDisabled(Event paramEvent)
        {
            return events.Exists(e => e != paramEvent && e.IsCompleted);
        }
    }
}
