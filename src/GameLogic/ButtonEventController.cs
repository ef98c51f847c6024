/*
 * Makes a pressable button that completes its watched event when pressed. It adds no highlight or
 * hint components, and its availability changes only whether it responds, never its visibility.
 */
using UnityEngine;
using ObjectsExtensionMethods;

namespace GameLogic
{
    [RequireComponent(typeof(BoxCollider2D))]
    [RequireComponent(typeof(EventWatcher))]
    public class ButtonEventController : Controller
    {
        [SerializeField]
        private bool respondableIfUnavailable;

        // from Component
        protected override void AddRequiredComponents()
        {
           // none;
        }

        // from Component
        private void OnPress()
        {
            if (EventWatcher.Event.CanBeCompleted)
                EventWatcher.Event.Complete(false);
        }

        // from Controller
        public override bool IsAvailable { protected set
            {
                // Unlike the base setter, this leaves visibility alone.
                _isAvailable = value;
                this.SetRespondable(_isAvailable);
            }
        }
        
        // from Controller
        protected override void OnChangeState()
        {
            base.OnChangeState();

            // With respondableIfUnavailable set, an event in the unavailable state still leaves
            // the button pressable; pressing then completes nothing while CanBeCompleted is false.
            if (respondableIfUnavailable && EventWatcher.Event.IsUnavailable)
                IsAvailable = true;
        }
    }
}
