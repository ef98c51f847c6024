/*
 * Makes a drop zone that completes its event when an object from a matching starter is dropped on
 * it. If showOnlyIfDragging is set, it re-evaluates its state every frame and stays hidden and
 * unresponsive until that object is being taken or dragged. It signals this through
 * HiddenUntilDragging, which the starter's target search reads.
 */
using UnityEngine;
using ObjectsExtensionMethods;

namespace GameLogic
{
    [RequireComponent(typeof(EventWatcher))]
    public class DragObjectTarget : Controller, ICustomCursorQueryResponder
    {
        [SerializeField]
        private bool disableDragObjectOnComplete;

        [SerializeField]
        private DragObject showOnlyIfDragging;

        public bool HiddenUntilDragging { get; protected set; }

        private void OnDropObject(DragObject dragObject)
        {
            var objInfo = dragObject.GetComponent<DragObjectInfo>();

            // Without DragObjectInfo the source event is null, so it cannot match the target's
            // event.
            Event sourceEvent = objInfo != null ? objInfo.DragObjectStarter.EventWatcher.Event : null;
            Event targetEvent = EventWatcher.Event;

            // The comparison is by Event instance, so starter and target must watch the same event
            // object.
            if (targetEvent != sourceEvent ||!targetEvent.CanBeCompleted)
            {
                return;
            }

            if (disableDragObjectOnComplete)
            {
                dragObject.enabled = false;
            }

            targetEvent.Complete(false);
        }

        void Update()
        {
            // Reset every frame and set again below only while the target is forced hidden.
            HiddenUntilDragging = false;

            if (showOnlyIfDragging != null)
            {
                if (EventWatcher.Event != null)
                {
                    // Restores IsAvailable from the event each frame, before the hide check below
                    // overrides it.
                    OnChangeState();
                }

                if (IsAvailable && !showOnlyIfDragging.IsDragging && !showOnlyIfDragging.IsTaking)
                {
                    this.SetRespondable(false);
                    this.SetVisible(false);
                    HiddenUntilDragging = true;
                }
            }
        }

        public CustomCursorQueryResponse GetCursorInformation()
        {
            return new CustomCursorQueryResponse("CursorGlass", 10);
        }
    }
}
