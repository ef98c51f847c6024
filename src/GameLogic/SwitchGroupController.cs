/*
 * When a member completes, every other completed member is rolled back and all members re-raise
 * StateChanged. A child of any member completing also makes the members re-raise. If
 * completedEventID is given and no member is completed at initialisation, that event is completed
 * as the default.
 */
namespace GameLogic
{
    public class SwitchGroupController : EventGroupController
    {
        private string completedEventID;

        public SwitchGroupController(string[] eventIDs, string completedEventID = null) : base(eventIDs) 
        {
            this.completedEventID = completedEventID;
        }

        public override void Initialize(EventManager eventManager)
        {
            base.Initialize(eventManager);

            foreach (var e in events)
            {
                foreach (var child in e.GetChildren())
                {
                    child.StateChanged += (sender, args) => {
                        var ch = sender as Event;
                        if (ch.IsCompleted)
                        {
                           ExecuteStateChangedOnEvents();
                        }
                    };
                }
            }

            if (completedEventID != null)
            {
                var groupIsCompleted = events.Exists(e => e.IsCompleted);
                if (!groupIsCompleted)
                {
                    var completedEvent = eventManager.GetEvent(completedEventID);
                    completedEvent.Complete(false);
                }
            }
        }

        protected override void OnEventUpdateState(Event paramEvent)
        {
            // Changes to a member that is not completed trigger nothing.
            if (paramEvent.IsCompleted)
            {
                foreach (var e in events)
                {
                    if (e != paramEvent && e.IsCompleted)
                    {
                        e.RollbackComplete();
                    }
                }

                ExecuteStateChangedOnEvents();
            }
        }

        public override bool IsEventDisabled(Event paramEvent)
        {
            // Other members are disabled only while a completed member cannot be rolled back; a
            // completion that can be rolled back does not disable them.
            return events.Exists(e => e != paramEvent && e.IsCompleted && !e.CanBeRollbacked());
        }
    }
}
