/*
 * Item counted correct when it sits in a ValueSwapperCell and all groups under the Swapper sum
 * equally, so its state depends on the whole board. After each move it also runs the actions under
 * onMoveFinishedActionsHolder.
 */
using UnityEngine;

namespace Minigames
{
    public class ValueSwapperItem : SwapperItem
    {
        public int value;

        [SerializeField] private GameObject onMoveFinishedActionsHolder;

        public override bool IsInCorrectCell()
        {
            var cell = Cell as ValueSwapperCell;
            if (cell == null) {
                return false;
            }

            if (!cell.AreGroupsEqual())
            {
                return false;
            }
            return true;
        }

        public override void OnItemStopped()
        {
            base.OnItemStopped();
            SingleAction.ExecuteTreeHolder( onMoveFinishedActionsHolder );
        }
    }
}
