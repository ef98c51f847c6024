/*
 * Selectable item in a pairing minigame. Pressing it selects it through the parent SimpleMatch2
 * controller. Pressing a second item with the same event ID completes this item's event; a
 * mismatched second item reports a wrong pair and becomes the new selection. The selection state
 * is shown on a Highlighter found on the object or its children.
 */
using GameLogic;
using UnityEngine;

namespace Minigames
{
    public class SimpleMatch2Item : MonoBehaviour, ISelectable
    {
        private SimpleMatch2 _controller;
        private EventWatcher _eventWatcher;
        public SimpleMatch2 Controller
        {
            get { return _controller ?? (_controller = GetComponentInParent<SimpleMatch2>()); }
        }

        public EventWatcher EventWatcher
        {
            get { return _eventWatcher ?? (_eventWatcher = GetComponent<EventWatcher>()); }
        }

        private Highlighter _highlighter;
        /// <summary>
        /// Looks on this object first, then in its children; the result is cached only once it is
        /// non-null, so a missing highlighter is searched for again on every call.
        /// </summary>
        private Highlighter GetHighlighter()
        {
            if (_highlighter == null)
            {
                _highlighter = GetComponent<Highlighter>();
            }

            if (_highlighter == null)
            {
                _highlighter = GetComponentInChildren<Highlighter>();
            }
            return _highlighter;
        }

        private bool _isSelected;
        public bool IsSelected
        {
            get
            {
                return _isSelected;
            }
            set
            {
                _isSelected = value;
                if (GetHighlighter() != null)
                {
                    GetHighlighter().IsActive = _isSelected;
                }
            }
        }

        private void Start()
        {
            IsSelected = false;
        }

        public bool IsSelectable()
        {
			return EventWatcher.Event.IsReady;
        }

        public void OnPress()
        {
            // An already selected item can always be pressed, which deselects it; other items need
            // their event to be ready.
            if (!IsSelected && !IsSelectable())
            {
                return;
            }

            SimpleMatch2Item selectedItem = Controller.GetSelectedItem(); 
			if (selectedItem == this) {
				Controller.ChangeSelectedItem(null);
			} else if (selectedItem != null && selectedItem.EventWatcher.EventID == EventWatcher.EventID) {
				// Matching event IDs form a pair: the selection is cleared and this item's event
				// is completed with false.
				Controller.ChangeSelectedItem (null);
				EventWatcher.Event.Complete (false);
				IsSelected = false;
            } else {
                if (selectedItem != null)
                {
                    Controller.OnWrongPairSelected();
                }
				Controller.ChangeSelectedItem (this);
			}
        }

    }
}
