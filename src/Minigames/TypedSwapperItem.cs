/*
 * Item whose correctness depends on type rather than ID. It must sit in a TypedSwapperCell and,
 * unless the matching flag is cleared, match that cell's type. Unless its other flag is cleared,
 * it also needs the cell's whole group filled with its type.
 */
using UnityEngine;

namespace Minigames
{
    public class TypedSwapperItem : SwapperItem
    {
        public int typeID;
        public bool requreSameTypeCell = true;
        public bool requreFullCellGroup = true;


        public override bool IsInCorrectCell()
        {
            var cell = this.Cell as TypedSwapperCell;

            if (cell == null)
            {
                return false;
            }

            if (requreSameTypeCell && typeID != cell.typeID)
            {
                return false;
            }

            if (requreFullCellGroup && !cell.AllGroupContainsSameTypeItems())
            {
                return false;
            }
            return true;
        }
    }
}
