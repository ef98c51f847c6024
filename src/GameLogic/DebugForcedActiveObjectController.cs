/*
 * Makes a clickable object that is always available and, when clicked, calls Complete with true
 * without checking CanBeCompleted.
 */
using UnityEngine;

namespace GameLogic
{
    [RequireComponent(typeof(EventWatcher))]
    [RequireComponent(typeof(BoxCollider2D))]
    public class DebugForcedActiveObjectController : Controller
    {
        protected override bool ShouldBeAvailable()
        {
            return true;
        }

        void OnClickBegin()
        {
            EventWatcher.Event.Complete(true);
        }
    }
}
