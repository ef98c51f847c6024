/*
 * Movable piece of a swap puzzle whose cell is its transform parent. A press selects the item,
 * deselects it, or swaps it with the selected item when their cells are neighbours. A swap
 * exchanges parents, saves through the parent Swapper, and sends move messages that a component on
 * this object must handle and answer through OnItemStopped. While it is moving, an item is neither
 * selectable nor in place.
 */
using UnityEngine;

namespace Minigames
{
    public class SwapperItem : MonoBehaviour, ISelectable
    {
        public int ID;
        public bool freezeInPlace;
        public bool alwaysSelectable;
        
        protected bool isMoving;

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
                // The highlighter is looked up on every set, not cached.
                Highlighter selectHighlighter = GetComponentInChildren<Highlighter>();
                if (selectHighlighter != null)
                {
                    selectHighlighter.IsActive = _isSelected;
                }
            }
        }

        private Swapper _controller;
        public Swapper Controller
        {
            get
            {
                return _controller ?? (_controller = GetComponentInParent<Swapper>());
            }
        }

        private void Start()
        {
            IsSelected = false;
        }
        
        public bool IsSelectable()
        {
            // Moving items and inactive puzzles block selection, and a frozen item cannot be
            // selected once it is correct.
            if (isMoving || !Controller.IsActive) { return false; }
            if (freezeInPlace && IsInPlace)
            {
                return false;
            }
            
            SwapperItem selectedItem = Controller.GetSelectedItem(); 
            // When something is selected, only items in neighbouring cells qualify, unless
            // alwaysSelectable is set.
            return selectedItem == null ? true : (selectedItem.Cell.HasNeighbour(Cell) || alwaysSelectable);
        }
        
        
        public SwapperCell Cell
        {
            get
            {
                return transform.parent.GetComponent<SwapperCell>();
            }
            set
            {
                transform.parent = value.transform;
            }
        }

        public bool IsInPlace
        {
            get
            {
                return !isMoving && IsInCorrectCell();
            }
        }

        public virtual bool IsInCorrectCell()
        {
            return ID == Cell.ID;
        }

        public virtual void OnPress()
        {
            if (!IsSelected && !IsSelectable())
            {
                return;
            }

            SwapperItem selectedItem = Controller.GetSelectedItem(); 
            if (selectedItem == this)
            {
                Controller.ChangeSelectedItem(null);
            }
            else if (selectedItem == null || !selectedItem.Cell.HasNeighbour(Cell))
            {
                // A press on a non-neighbour moves the selection here instead of swapping; an item
                // let through by alwaysSelectable from a distant cell also ends up here.
                Controller.ChangeSelectedItem(this);
            }
            else
            {
                Swap(selectedItem);
            }
        }

        public virtual void Swap(SwapperItem otherItem)
        {
            // The selection is cleared first, and the save runs after parents are exchanged, so
            // the stored layout already reflects the swap before either move finishes.
            Controller.ChangeSelectedItem(null);

            var tempCell = Cell;
            Cell = otherItem.Cell;
            otherItem.Cell = tempCell;

            Controller.Save();

            MoveToCellPosition();
            otherItem.MoveToCellPosition();
        }

        public virtual void SetToCellPosition()
        {
            // With RequireReceiver, Unity logs an error if no component on this object handles the
            // message.
            SendMessage("OnItemSetPosition", this, SendMessageOptions.RequireReceiver);
        }

        public virtual void MoveToCellPosition()
        {
            // isMoving stays true until OnItemStopped, which keeps IsInPlace false during the
            // animation.
            isMoving = true;
            IsSelected = false;
            SendMessage("OnItemMove", this, SendMessageOptions.RequireReceiver);
        }

        public virtual void OnItemStopped()
        {
            isMoving = false;
            Controller.OnChangeFinished();
        }
    }
}
