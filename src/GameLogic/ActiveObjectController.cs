/*
 * Makes a clickable object that completes its watched event on click, if the event can be
 * completed, and registers it as an active-object hint target.
 */
using UnityEngine;

namespace GameLogic
{
    [RequireComponent(typeof(BoxCollider2D))]
    [RequireComponent(typeof(EventWatcher))]
	public class ActiveObjectController : Controller
	{
        #region Callbacks

        protected override void AddHintedObject()
        {
            // Checks for any HintedObject but adds a HintedController, so an existing hint
            // component is kept.
            if (GetComponent<HintedObject>() == null)
            {
                gameObject.AddComponent<HintedController>()
                    .SetPriority(HintPriority.ActiveObject);
            }
        }


        // Button press event
        private void OnClickBegin()
        {
            if (EventWatcher.Event.CanBeCompleted)
                EventWatcher.Event.Complete(false);
        }
        #endregion
    }
}
