/*
 * A sliding-block bridge puzzle: child BridgeChip pieces are dragged between child BridgeCell
 * slots, and the puzzle counts as solved when BridgePathFinder finds a chain of path chips from a
 * start cell to a final cell. Chips report the end of a drag here, which clears the selection,
 * refreshes every highlight and saves the layout. Layouts are stored under saveKey as a flat int
 * array of chip ID and cell ID pairs; loading seeds the starting value when no save exists, and
 * skipping swaps in skipSaveValue behind a fade.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using GameLogic;
using ObjectsExtensionMethods;

namespace Minigames
{
    [RequireComponent(typeof(LongActionController))]
    public class Bridge : Minigame 
    {
        public string skipSaveValue;

        private List<BridgeCell> _cells;
        private List<BridgeChip> _chips;

        public float skipFadeOutTime = 0.2f;
        public float skipFadeWaitTime = 0.3f;
        public float skipFadeInTime = 0.2f;

        private List<BridgeCell> Cells
        {
            get
            {
                return _cells ?? (_cells = GetComponentsInChildren<BridgeCell>().ToList());
            }
        }

        private List<BridgeChip> Chips
        {
            get
            {
                return _chips ?? (_chips = GetComponentsInChildren<BridgeChip>().ToList());
            }
        }

        /// <summary>
        /// Set by a chip for the duration of its one-cell slide and cleared when it lands.
        /// </summary>
        public BridgeChip MovingChip
        {
            get;
            set;
        }

        /// <summary>
        /// The chip currently grabbed by a pointer; while set, hovering lights no other chip.
        /// </summary>
        public BridgeChip SelectedChip
        {
            get;
            set;
        }

        public bool HasMovingChip
        {
            get 
            {
                return MovingChip != null;
            }
        }

        public bool HasSelectedChip
        {
            get 
            {
                return SelectedChip != null;
            }
        }

        public void UpdateChipsHighlightState()
        {
            foreach (var chip in Chips)
            {
                chip.UpdateHighlightState();
            }
        }

        public void OnChipDragStopped()
        {
            SelectedChip = null;
            UpdateChipsHighlightState();

            Save();
            OnChangeFinished();
        }

        public override bool IsCorrect()
        {
            var path = GetComponent<BridgePathFinder>().FindPathOverBridge();
            return path != null;
        }

        protected override void OnSetActive()
        {
            UpdateChipsHighlightState();
        }
        
        /// <summary>
        /// Example: chip 3 in cell 12 and chip 5 in cell 7 save as [3, 12, 5, 7], in Chips order.
        /// </summary>
        public override void Save()
        {
            var savedData = new List<int>();
            foreach (var chip in Chips)
            {
                savedData.Add(chip.ID);
                savedData.Add(chip.parentCell.ID);
            }

            PlayerDB.Data.SetValue(saveKey, savedData.ToArray());
        }

        public override void Load()
        {
            if (!PlayerDB.Data.HasKey(saveKey))
            {
                PlayerDB.Data.SetValue(saveKey, startingSaveValue);
            }

            RestoreItemsToSavedPosition(true);
        }

        private void RestoreItemsToSavedPosition(bool setImmediately)
        {
            var savedData = PlayerDB.Data.GetIntArrayValue(saveKey, null);
            if (savedData == null || savedData.Count() == 0) return;

            var chipToCell = new Dictionary<int, int>();

            // The data must be pairs with each chip ID once; a duplicate ID makes Add throw and an
            // odd length runs past the array end.
            for (int i = 0; i < savedData.Length; i += 2)
            {
                chipToCell.Add(savedData[i], savedData[i + 1]);                
            }

            foreach (var chip in Chips)
            {
                var chipID = chip.ID;
                var cellID = chipToCell[chipID];

                // Each chip ID must be in the pairs and each cell ID must match a cell; assigning
                // parentCell first makes SetToCellPosition register the chip with its new cell.
                chip.parentCell = Cells.Find(cell => cell.ID == cellID);
                chip.SetToCellPosition();
            }
        }

        #region Skip

        public override void PlaySkipAnimation()
        {
            StartCoroutine(PlaySkipAnimationCoroutine());
        }

        protected virtual IEnumerator PlaySkipAnimationCoroutine()
        {
            // With the defaults the 0.3 s wait outlasts the 0.2 s fade-out, so the chips jump to
            // the skip layout while faded, then fade back in.
            this.ChangeOpacityTo(0.0f, skipFadeOutTime);

            yield return new WaitForSeconds(skipFadeWaitTime);

            PlayerDB.Data.SetValue(saveKey, skipSaveValue);
            RestoreItemsToSavedPosition(true);

            this.ChangeOpacityTo(1.0f, skipFadeInTime);
        }
        #endregion
    }
}
