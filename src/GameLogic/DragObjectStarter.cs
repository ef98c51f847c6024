/*
 * Acts as the pick-up point of a drag-and-drop puzzle. A click hands its DragObject to the player
 * and tags it with this starter, so a DragObjectTarget can check that the drop belongs to the same
 * event. Targets are found by matching event IDs. The auto player uses the first available target,
 * and glint is suppressed while the drag object is not ready.
 */
using UnityEngine;
using System;
using System.Linq;
using GameLogic;


namespace GameLogic
{
    [RequireComponent(typeof(EventWatcher))]
    public class DragObjectStarter : Controller, IAutoPlayerCustomAction, IGlintRequestFilter
    {
        [SerializeField]
        private DragObject dragObject;

        void IAutoPlayerCustomAction.Execute()
        {
            // Does nothing unless both the drag object and the event are ready.
            if (!dragObject.IsReady || !EventWatcher.Event.CanBeCompleted)
            {
                return;
            }

            DragObjectTarget[] availableTargets = FindAvailableTargets();
            if (availableTargets.Length > 0)
            {
                AutoPlayerObjectDragger dragger = gameObject.GetComponent<AutoPlayerObjectDragger>();
                if (dragger == null)
                {
                    dragger = gameObject.AddComponent<AutoPlayerObjectDragger>();
                }
                dragger.DragObject = dragObject;
                dragger.DropOn(availableTargets[0].gameObject);
            }
        }

        bool IGlintRequestFilter.IsGlintDisabled()
        {
            // Glint stays off while the drag object cannot be taken.
            return !dragObject.IsReady;
        }

        public DragObject DragObject
        {
            get
            {
                return dragObject;
            }
        }

        void OnClickBegin(HitInfo hitInfo)
        {
            if (!enabled || !dragObject.IsReady)
            {
                return;
            }

            var dragObjectInfo = dragObject.GetComponent<DragObjectInfo>();
            if (dragObjectInfo == null)
            {
                dragObjectInfo = dragObject.gameObject.AddComponent<DragObjectInfo>();
            }

            // Overwritten on every pick-up, so the tag always points to the latest starter.
            dragObjectInfo.DragObjectStarter = this;
            
            dragObject.Take(hitInfo);
        }

        protected override void AddHintedObject()
        {
            if (GetComponent<HintedObject>() == null)
            {
                gameObject.AddComponent<HintedDragObject>()
                    .SetPriority(HintPriority.ActiveObject);
            }
        }

        public DragObjectTarget[] FindTargets()
        {
            // Scans every DragObjectTarget in the scene on each call.
            return Array.FindAll(FindObjectsOfType<DragObjectTarget>(), t =>
                t.EventWatcher.EventID == this.EventWatcher.EventID);
        }

        public DragObjectTarget[] FindAvailableTargets()
        {
            // && binds tighter than ||, so a target qualifies if HintedObject reports it
            // available, or if it is only hidden until dragging, is active, and Fade does not
            // report being over it.
            return Array.FindAll(FindTargets(),
                t => HintedObject.IsGameObjectAvailable(t.gameObject)
                     || t.HiddenUntilDragging && t.gameObject.activeInHierarchy && !Fade.Instance.IsOverObject(t.gameObject));
        }
    }
}
