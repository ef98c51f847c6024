/*
 * A draggable bridge piece that moves one cell at a time. A pointer press selects it and records
 * where it was grabbed; each frame, while still held and not sliding, the drag offset is tested
 * against the parent cell's four neighbours, and a free fit starts a 0.3 s slide. Landing moves
 * the chip's cell registration to the target, and releasing the pointer tells the Bridge, which
 * saves.
 */
using UnityEngine;
using ObjectsExtensionMethods;

namespace Minigames
{
    public class BridgeChip : MonoBehaviour 
    {
        public int ID;

        public int width = 1;
        public int height = 1;
    
        public BridgeCell parentCell;
        public SpriteRenderer highlight;

        public bool isPartOfPath;

        public AudioSourcePlayer movingSound;

        private IPointer currentPointer;
        private Bridge _controller;

        /// <summary>
        /// Offset from the parent cell centre to the grab point, so grabbing off-centre does not
        /// count as a drag.
        /// </summary>
        private Vector2 clickDelta = Vector2.zero;

        private bool isFocused;

        private bool isMoving;
        private Vector3 moveStartPosition;
        private BridgeCell targetCell;
        private float movingTime;
        private float moveTime = 0.3f;

        public Bridge Controller
        {
            get
            {
                return _controller ?? (_controller = GetComponentInParent<Bridge>());
            }
        }

        private void OnClickBegin(HitInfo hitInfo)
        {
            if (!Controller.IsActive) return;

            if (enabled && hitInfo != null)
            {
                currentPointer = hitInfo.Pointer;
                Controller.SelectedChip = this;

                clickDelta = currentPointer.WorldPosition - (Vector2)parentCell.transform.position;

                UpdateHighlightState();
            }
        }

        private void OnDescendantClickBegin(HitInfo hitInfo)
        {
            OnClickBegin(hitInfo);
        }

        private void OnDescendantFocusIn(HitInfo hitInfo)
        {
            isFocused = true;
            UpdateHighlightState();
        }

        private void OnDescendantFocusOut(HitInfo hitInfo)
        {
            isFocused = false;
            UpdateHighlightState();
        }

        public void UpdateHighlightState()
        {
            if (!Controller.IsActive)
            {
                highlight.SetOpacity(0);
                return;
            }

            // Lit when hovered while nothing is selected, or when this is the selected chip;
            // hovering never lights a second chip during a drag.
            if ((isFocused && !Controller.HasSelectedChip) || Controller.SelectedChip == this)
            {
                highlight.SetOpacity(1);
            }
            else
            {
                highlight.SetOpacity(0);
            }
        }

        public void SetToCellPosition()
        {
            transform.position = parentCell.transform.position;
            ChangeParent(parentCell);

            UpdateHighlightState();
        }

        /// <summary>
        /// Release is checked only between slides, so letting go mid-slide ends the drag once the
        /// chip lands.
        /// </summary>
        void Update()
        {
            if (!isMoving)
            {
                if (currentPointer != null && !currentPointer.IsPressed)
                {
                    currentPointer = null;
                    Controller.OnChipDragStopped();
                    return;
                }

                if (currentPointer == null) return;

                var directionCell = GetDirectionCell();
                if (directionCell != null && directionCell.AvailableForChip(this))
                {
                    MoveTo(directionCell);
                }
            }
            else
            {
                // Lerp clamps its fraction at 1, so the chip rests on the target until movingTime
                // passes moveTime and Stop runs; parentCell stays the old cell during the slide.
                movingTime += Time.deltaTime;

                transform.position = Vector2.Lerp(moveStartPosition, targetCell.transform.position, movingTime / moveTime);
                if (movingTime > moveTime)
                {
                    Stop();
                }
            }
        }

        private void MoveTo(BridgeCell directionCell)
        {
            moveStartPosition = transform.position;
            targetCell = directionCell;

            movingTime = 0.0f;

            isMoving = true;
            Controller.MovingChip = this;

            if (movingSound != null)
            {
                movingSound.Play();
            }
        }

        private void Stop()
        {
            isMoving = false;
            Controller.MovingChip = null;

            // Once parentCell is the target, the next frame measures the drag from the new cell,
            // so one drag can move the chip several cells.
            ChangeParent(targetCell);

            // update highlights
            Controller.UpdateChipsHighlightState();
        }

        /// <summary>
        /// Removal must come before placement: a 2×1 chip moving right from cells A,B to B,C first
        /// clears A and B, then sets B and C; the reverse order would leave B empty.
        /// </summary>
        private void ChangeParent(BridgeCell cell)
        {
            if (parentCell != null)
            {
                parentCell.RemoveChip(this);
            }

            parentCell = cell;

            if (parentCell != null)
            {
                parentCell.SetChip(this);
            }
        }

        /// <summary>
        /// A neighbour qualifies when the drag points within 20 degrees of it and reaches past its
        /// centre. Example: with cells 1 apart, a drag of (1.1, 0.1) is about 5 degrees off and has
        /// squared length 1.22 &gt; 1, so the right neighbour qualifies.
        /// </summary>
        private bool IsNeigbourInDirection(BridgeCell cell, Vector2 directionVector)
        {
            if (cell == null)
            {
                return false;
            }

            var vectorToCell = cell.transform.position - parentCell.transform.position;
            var angle = Vector3.Angle(directionVector, vectorToCell);

            return angle < 20.0f && directionVector.sqrMagnitude > vectorToCell.sqrMagnitude;
        }

        /// <summary>
        /// Neighbours are tried up, down, left, right, and the first match wins.
        /// </summary>
        private BridgeCell GetDirectionCell()
        {
            Vector2 directionVector = currentPointer.WorldPosition - (Vector2)parentCell.transform.position - clickDelta;

            if (IsNeigbourInDirection(parentCell.upNeighbour, directionVector))
            {
                return parentCell.upNeighbour;
            }

            if (IsNeigbourInDirection(parentCell.downNeighbour, directionVector))
            {
                return parentCell.downNeighbour;
            }

            if (IsNeigbourInDirection(parentCell.leftNeighbour, directionVector))
            {
                return parentCell.leftNeighbour;
            }

            if (IsNeigbourInDirection(parentCell.rightNeighbour, directionVector))
            {
                return parentCell.rightNeighbour;
            }

            return null;
        }
    }
}
