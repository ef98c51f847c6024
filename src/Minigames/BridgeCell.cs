/*
 * One slot of the bridge grid, linked to its four neighbours by reference. A chip covers a width
 * by height block whose top-left cell is its parent cell: AvailableForChip checks that block,
 * SetChip and RemoveChip write or clear the chip reference on every cell in it, and WaveID is
 * scratch state for BridgePathFinder.
 */
using UnityEngine;

namespace Minigames
{
    public class BridgeCell : MonoBehaviour
    {
        public int ID;

        public BridgeCell upNeighbour;
        public BridgeCell downNeighbour;
        public BridgeCell leftNeighbour;
        public BridgeCell rightNeighbour;

        public bool isStartCell;
        public bool isFinalCell;

        public BridgeChip Chip
        {
            get;
            set;
        }

        public bool IsEmpty
        {
            get
            {
                return Chip == null;
            }
        }

        // Path finding
        public int WaveID
        {
            get;
            set;
        }

        /// <summary>
        /// Walks right across the chip's columns and down each column from this cell; a missing
        /// neighbour or a cell held by another chip rejects the spot. Cells the chip already covers
        /// count as free, so a 2×1 chip can step right by one into a cell it half occupies.
        /// </summary>
        public bool AvailableForChip(BridgeChip chip)
        {
            var currentChipCell = this;

            for (int i = 0; i < chip.width; i++)
            {
                if (currentChipCell == null 
                    || (!currentChipCell.IsEmpty && currentChipCell.Chip != chip))
                {
                    return false;
                }

                var currentChipColumnCell = currentChipCell;

                for (int j = 0; j < chip.height; j++)
                {
                    if (currentChipColumnCell == null
                        || (!currentChipColumnCell.IsEmpty && currentChipColumnCell.Chip != chip))
                    {
                        return false;
                    }

                    currentChipColumnCell = currentChipColumnCell.downNeighbour;
                }

                currentChipCell = currentChipCell.rightNeighbour;
            }

            return true;
        }

        /// <summary>
        /// Expects the whole block to exist, as AvailableForChip checks; a null neighbour inside it
        /// would throw.
        /// </summary>
        private void SetOrRemoveChip(BridgeChip chip, bool placeChip)
        {
            var currentChipCell = this;
            for (int i = 0; i < chip.width; i++)
            {
                var currentChipColumnCell = currentChipCell;
                for (int j = 0; j < chip.height; j++)
                {
                    currentChipColumnCell.Chip = placeChip ? chip : null;
                    currentChipColumnCell = currentChipColumnCell.downNeighbour;
                }

                currentChipCell.Chip = placeChip ? chip : null;
                currentChipCell = currentChipCell.rightNeighbour;
            }
        }

        public void SetChip(BridgeChip chip)
        {
            SetOrRemoveChip(chip, true);
        }

        public void RemoveChip(BridgeChip chip)
        {
            SetOrRemoveChip(chip, false);
        }

        /// <summary>
        /// The path finder treats only cells covered by a chip flagged isPartOfPath as walkable.
        /// </summary>
        public bool IsPartOfBridge()
        {
            return Chip != null && Chip.isPartOfPath;
        }
    }
}
