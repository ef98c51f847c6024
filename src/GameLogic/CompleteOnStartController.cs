/*
 * Completes the watched event automatically once the scene starts, either immediately or after a
 * delay in seconds, provided the event can still be completed at that point.
 */
using UnityEngine;

namespace GameLogic
{
    [RequireComponent(typeof(EventWatcher))]
    public class CompleteOnStartController : Controller
    {
        [SerializeField]
        float delay;
        // Use this for initialization
        protected override void Start()
        {
            base.Start();

            // A delay of exactly 0 completes within Start; any other value schedules CompleteEvent
            // by name through Invoke.
            if (delay == 0f)
                CompleteEvent();
            else
                Invoke("CompleteEvent", delay);
        }

        protected override void AddRequiredComponents()
        {
            // none
        }

        private void CompleteEvent()
        {
            if (EventWatcher.Event.CanBeCompleted)
                EventWatcher.Event.Complete(false);
        }
    }

}
