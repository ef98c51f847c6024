/*
 * A cell component that checks whether another cell is listed among its neighbours.
 */
using System;
using UnityEngine;

namespace Minigames
{
    public class SwapperCell : MonoBehaviour
    {
        public int ID;
        public SwapperCell[] neighbours;

        public bool HasNeighbour(SwapperCell cell)
        {
            // An empty neighbours array makes every cell count as a neighbour, this cell included.
            return neighbours.Length == 0 || Array.Exists(neighbours, c => c == cell);
        }
    }
}
