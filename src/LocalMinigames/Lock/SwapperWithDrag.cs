/*
 * When the board itself gets focus or a click, the held tile returns to its own cell and the
 * selection is cleared, so a drag that ends off any tile is undone.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

namespace LocalMinigames.Lock
{
    public class SwapperWithDrag : Minigames.Swapper
    {
        void OnFocusIn()
        {
            ReturnSelectedItemToCell();
        }

        void OnClickBegin()
        {
            ReturnSelectedItemToCell();
        }

        private void ReturnSelectedItemToCell()
        {
            if (selectedItem)
            {
                selectedItem.MoveToCellPosition();
            }
            ChangeSelectedItem(null);
        }

		public IEnumerator CheckPositions(float seconds)
		{
			yield return new WaitForSeconds(seconds);
			// Every item must be a SwapperItemWithDrag, or the cast in this loop throws.
			foreach (SwapperItemWithDrag item in Items)
			{
				item.CheckPosition();
			}

			yield return null;
		}
    }
}
