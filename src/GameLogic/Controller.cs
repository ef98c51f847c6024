/*
 * Provides base behaviour for objects bound to one event through an EventWatcher. On Start it adds
 * highlighting, glint and hint components, unless a subclass overrides that step. OnChangeState
 * maps the event's state onto IsAvailable, which toggles both respondability and visibility.
 * Subclasses change the hint priority, the availability rule or the setter.
 */
using UnityEngine;
using ObjectsExtensionMethods;

namespace GameLogic
{
    [RequireComponent(typeof(EventWatcher))]
    public class Controller : MonoBehaviour
    {
        private EventWatcher _eventWatcher;

        #region properties

        public EventWatcher EventWatcher
        {
            // The component is fetched on first use and cached.
            get { return _eventWatcher ?? (_eventWatcher = GetComponent<EventWatcher>());}
        }

        #endregion

        #region Unity

        protected virtual void Start()
        {
            AddRequiredComponents();
        }
        #endregion

        #region methods

        protected virtual void AddRequiredComponents()
        {
            // Each component is added only if missing, so components already configured on the
            // object are kept.
            if (GetComponent<ZoneHightlighter>() == null)
            {
                gameObject.AddComponent<ZoneHightlighter>();
            }

            if (GetComponent<GlintedObject>() == null)
                gameObject.AddComponent<GlintedObject>();

            AddHintedObject();
        }

        /// <summary>
        /// The default hint priority is None; clickable subclasses override it with ActiveObject.
        /// </summary>
        protected virtual void AddHintedObject()
        {
            if (GetComponent<HintedObject>() == null)
            {
                gameObject.AddComponent<HintedController>()
                    .SetPriority(HintPriority.None);
            }
        }

        // This function specifies weather the object should be respondable. Normally the event's CanBeCompleted
        // attribute is taken to set the respondablility. However, for special cases the value of CanBeCompleted may be
        // true, but the object should not be active. This method has to be overwritten if this case should be handled.
        protected virtual bool ShouldBeAvailable()
        {
            return EventWatcher.Event.CanBeCompleted;
        }
        #endregion

        #region properties

        public virtual bool IsAvailable
        {
            get { return _isAvailable; }
            protected set
            {
                _isAvailable = value;
                this.SetRespondable(_isAvailable);
                this.SetVisible(_isAvailable);
            }
        }

        protected bool _isAvailable;

        #endregion

        #region callbacks

        protected virtual void OnChangeState()
        {
            CustomBBTController bbController = GetComponent<CustomBBTController>();
            
            // When a CustomBBTController is attached, it sets visibility and caption itself; this
            // controller then only forces the object off once the event is completed or disabled,
            // and otherwise leaves IsAvailable untouched.
            if (bbController != null)
            {
                bbController.UpdateAreaVisibilityAndBBT();

                // the bb controller handles visibility if attached
                if (EventWatcher.Event.IsCompleted || EventWatcher.Event.IsDisabled())
                    IsAvailable = false;
            }
            else
            {
                IsAvailable = ShouldBeAvailable();
            }  
        }

        protected virtual void OnSetState()
        {
            // Setting a state is handled the same way as a state change.
            OnChangeState();
        }
        #endregion
    }
}
