/*
 * Base controller for swap puzzles. It gathers the SwapperCell and SwapperItem children, tracks a
 * single selected item, and counts the puzzle as solved when every item is in place. The layout is
 * saved in PlayerDB as a flat array of item ID and cell ID pairs. Load writes the starting value
 * when no save exists and then snaps items to their saved cells; reset rewrites the starting value
 * and animates the items back.
 */
using System.Collections.Generic;
using System.Linq;
using GameLogic;
using UnityEngine;

namespace Minigames
{
 
	[RequireComponent( typeof(LongActionController) )]
    public class Swapper : Minigame
    {
        List<SwapperCell> _cells;
        /// <summary>
        /// Children are collected on first access and cached, so cells or items added later are not
        /// seen.
        /// </summary>
        private List<SwapperCell> Cells
        {
            get
            {
                return _cells ?? (_cells = GetComponentsInChildren<SwapperCell>().ToList());
            }
        }
        
        List<SwapperItem> _items;
        protected List<SwapperItem> Items
        {
            get
            {
                return _items ?? (_items = GetComponentsInChildren<SwapperItem>().ToList());
            }
        }
        
        protected SwapperItem selectedItem;

        public virtual SwapperItem GetSelectedItem()
        {
            return selectedItem;
        }

        public void ChangeSelectedItem(SwapperItem item)
        {
            // The previous item is unhighlighted before the new one is highlighted; passing null
            // just clears the selection.
            if (selectedItem != null)
            {
                var itemToUnselect = selectedItem;
                selectedItem = null;
                itemToUnselect.IsSelected = false;
            }
            selectedItem = item;
            if (selectedItem != null)
            {
                selectedItem.IsSelected = true;
            }
        }


		public override bool IsCorrect()
		{
			return !Items.Exists (item => !item.IsInPlace);
		}

        protected override void OnSetActive()
        {
            base.OnSetActive();
            // Deactivation drops any selection so that no item stays highlighted.
            if (!IsActive)
            {
                ChangeSelectedItem(null);
            }
        }

        public override void Save()
		{
			// Example: item 3 in cell 5 and item 1 in cell 1 are saved as [3,5,1,1].
			List<int> saveValue = new List<int>();
			foreach (var item in Items)
			{
				saveValue.Add(item.ID);
				saveValue.Add(item.Cell.ID);
			}

			PlayerDB.Data.SetValue( saveKey, saveValue.ToArray() );
		}

		public override void Load()
		{
			if (!PlayerDB.Data.HasKey(saveKey))
			{
				PlayerDB.Data.SetValue( saveKey, startingSaveValue );
			}

			RestoreItemsToSavedPosition( true );
		}

		private void RestoreItemsToSavedPosition( bool setImmediately )
		{
			int[] saveValue = PlayerDB.Data.GetIntArrayValue( saveKey );
			if (saveValue == null || saveValue.Count() == 0)
				return;
			
			var data = new Dictionary<int, int>();
			// Pairs are read two at a time; a duplicate item ID makes Dictionary.Add throw, and an
			// item missing from the save makes the lookup below throw.
			for (int i = 0; i < saveValue.Length; i += 2)
			{
				data.Add( saveValue[i], saveValue[i + 1] );
			}
			
			foreach (var item in Items)
			{
				var cellID = data[item.ID];
				item.Cell = Cells.Find(cell => cell.ID == cellID);

				if (setImmediately)
				{
					item.SetToCellPosition();
				}
				else
				{
					item.MoveToCellPosition();
				}
			}
		}

		public override void PlaySkipAnimation()
        {
            foreach (var item in Items)
            {
                var currentItem = item;
                // Skip sends each item to the cell whose ID equals its own, which is the solved
                // layout under the base IsInCorrectCell rule.
                currentItem.Cell = Cells.Find(cell => cell.ID == currentItem.ID);
                currentItem.MoveToCellPosition();
            }
        }

		public override void PlayResetAnimation()
		{
			PlayerDB.Data.SetValue( saveKey, startingSaveValue );
			RestoreItemsToSavedPosition( false );
		}
    }
}
