/*
 * Finds a route across the bridge by a breadth-first wave: every walkable start cell gets wave 1,
 * each round labels unvisited walkable neighbours with the next number, and the search ends when a
 * round holds a final cell. The route is then rebuilt backwards by stepping to the neighbour with
 * the lowest wave number until a start cell is reached. Wave numbers live on the cells and are
 * reset at the start of each search.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace Minigames
{
    public class BridgePathFinder : MonoBehaviour 
    {
        /// <summary>
        /// The current and next wave; PropagateWave swaps them so each round reuses the other list.
        /// </summary>
        private List<BridgeCell> prevStepCells = new List<BridgeCell>(20);
        private List<BridgeCell> newStepCells = new List<BridgeCell>(20);

        private List<BridgeCell> _cells;

        private List<BridgeCell> Cells
        {
            get
            {
                return _cells ?? (_cells = GetComponentsInChildren<BridgeCell>().ToList());
            }
        }

        public List<BridgeCell> FindPathOverBridge()
        {
            foreach (var cell in Cells)
            {
                cell.WaveID = 0;
            }

            prevStepCells = Cells.FindAll(cell => cell.isStartCell && cell.IsPartOfBridge());
            // The start cells are the first wave, so the backtrace can step back onto them.
            prevStepCells.ForEach(cell => cell.WaveID = 1);

            while (prevStepCells.Count > 0)
            {
                // Each call advances one round; the loop ends with null once a round adds no new
                // cells.
                var finalCell = PropagateWave();
                if (finalCell != null)
                {
                    return BacktracePath(finalCell);
                }
            }

            return null;
        }

        private BridgeCell PropagateWave()
        {
            newStepCells.Clear();

            foreach (var cell in prevStepCells)
            {
                // A final cell is detected when its own round is processed, not when it is first
                // labelled, so a start cell that is also final returns at once.
                if (cell.isFinalCell)
                {
                    return cell;
                }

                PropagateWaveToNeigbours(cell);
            }

            var cells = prevStepCells;

            prevStepCells = newStepCells;
            newStepCells = cells;

            return null;
        }

        private void PropagateWaveToNeigbours(BridgeCell cell)
        {
            var neigbours = new List<BridgeCell> {cell.upNeighbour, cell.downNeighbour, cell.leftNeighbour, cell.rightNeighbour};
            foreach (var neigbour in neigbours)
            {
                bool notPropagatedNeigbour = neigbour != null && neigbour.WaveID == 0;
                if (notPropagatedNeigbour && neigbour.IsPartOfBridge())
                {
                    neigbour.WaveID = cell.WaveID + 1;
                    newStepCells.Add(neigbour);
                }
            }
        }

        private BridgeCell FindMinNeighbourUnderWave(BridgeCell cell)
        {
            BridgeCell resultCell = null;

            // Ties keep the first cell in down, left, right, up order; the lowest neighbour is
            // always below the current wave because the cell was labelled from one, so the walk
            // reaches wave 1, a start cell.
            var neigbours = new List<BridgeCell> { cell.downNeighbour, cell.leftNeighbour, cell.rightNeighbour, cell.upNeighbour };
            foreach (var neigbour in neigbours)
            {
                var neigbourHasWave = neigbour != null && neigbour.WaveID != 0;
                // Only a cell under the wave leads back, else the backtrace can go to and fro forever.
                if (neigbourHasWave && (resultCell == null || neigbour.WaveID < resultCell.WaveID))
                {
                    resultCell = neigbour;
                }
            }

            return resultCell;
        }

        private List<BridgeCell> BacktracePath(BridgeCell cell)
        {
            var path = new List<BridgeCell>();
            path.Add(cell);
            while (!cell.isStartCell)
            {
                cell = FindMinNeighbourUnderWave(cell);
                path.Add(cell);
            }

            path.Reverse();
            return path;
        }
    }
}
