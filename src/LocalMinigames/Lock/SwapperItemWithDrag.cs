/*
 * A lock tile that is dragged rather than clicked. Pressing it makes it follow the pointer. When
 * focus reaches another tile while one is held, the two tiles trade cells, the board is saved and
 * this tile moves to its new cell. Moving or placing a tile always ends its drag and clears its
 * highlight, which comes back only when the board checks positions.
 */
using UnityEngine;
using ObjectsExtensionMethods;

namespace LocalMinigames.Lock
{
    public class SwapperItemWithDrag : Minigames.SwapperItem
    {
        private MouseStalker _mouseStalker;
        public MouseStalker mouseStalker
        {
            get
            {
                return _mouseStalker ?? (_mouseStalker = GetComponent<MouseStalker>());
            }
        }

        private HighlightCheckControl _highlightCheckControl;
        public HighlightCheckControl highlightCheckControl
        {
            get
            {
                return _highlightCheckControl ?? (_highlightCheckControl = GetComponentInChildren<HighlightCheckControl>());
            }
        }

        /// <summary>
        /// Added to the tile's sorting order while it is held and taken off again in
        /// ResetSelectedItem, so the two changes must stay paired.
        /// </summary>
        int additionalSortingOrder = 200;

        public override void Swap(Minigames.SwapperItem otherItem)
        {
            Minigames.SwapperCell cell = this.Cell;
            this.Cell = otherItem.Cell;
            otherItem.Cell = cell;
            Controller.Save();
            MoveToCellPosition();
        }

        public override void OnPress()
        {
            if (!IsSelected && !IsSelectable())
            {
                return;
            }
            Minigames.SwapperItem selectedItem = Controller.GetSelectedItem();
            // Starts a drag when nothing is held or the held tile is not next to this one: the
            // tile becomes selected, follows the pointer and has its collider switched off.
            if (selectedItem == null || !selectedItem.Cell.HasNeighbour(Cell))
            {
                Controller.ChangeSelectedItem(this);
                mouseStalker.enabled = true;
                GetComponentInChildren<Collider2D>().enabled = false;
                gameObject.AddToChildrenSortingOrder(additionalSortingOrder);
                return;
            }
            if (selectedItem == this)
            {
                Controller.ChangeSelectedItem(null);
                return;
            }
        }

        void OnFocusIn()
        {
            
            // Swap is called on this tile with the held tile as the other item, so this tile is
            // the one sent to its new cell.
            if (Controller.GetSelectedItem() != null)
            { 
                Swap(Controller.GetSelectedItem());
            }
        }

        void ResetSelectedItem()
        {
            // Only the selected tile carries the drag changes, so undoing them on any other tile
            // would push its sorting order below normal.
            if (IsSelected)
            {
                mouseStalker.enabled = false;
                GetComponentInChildren<Collider2D>().enabled = true;
                gameObject.AddToChildrenSortingOrder(-additionalSortingOrder);
            }
        }

        public override void MoveToCellPosition()
        {
            ResetSelectedItem();
            if(highlightCheckControl != null)
            {
                highlightCheckControl.SetColor(false);
            }
            base.MoveToCellPosition();
        }

        public override void SetToCellPosition()
        {
            ResetSelectedItem();
            if(highlightCheckControl != null)
            {
                highlightCheckControl.SetColor(false);
            }
            base.SetToCellPosition();
        }

        public override void OnItemStopped()
        {
            isMoving = false;
        }

        public void CheckPosition()
        {
            highlightCheckControl.SetColor(IsInCorrectCell());
        }
    }
}
