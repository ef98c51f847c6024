/*
 * Base of the components that do one action when the event of the EventWatcher beside them is
 * completed. The watcher sends ChangeToCompletedState only at the moment of completion, not when
 * an already completed event is restored (that is SetCompletedState), so the action runs once.
 */
using UnityEngine;

namespace GameLogic
{
    [RequireComponent(typeof(EventWatcher))]
    public abstract class SingleEventAction : MonoBehaviour
    {
        protected abstract void DoAction();

        void ChangeToCompletedState()
        {
            DoAction();
        }
    }
}
