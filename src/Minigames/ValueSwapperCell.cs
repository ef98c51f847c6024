/*
 * Cell that adds its item's value to the values in its group neighbours. It then checks that every
 * ValueSwapperCell under the parent Swapper gives the same group sum.
 */
using System;
using System.Linq;
using UnityEngine;

namespace Minigames
{
    public class ValueSwapperCell : SwapperCell
    {
        public ValueSwapperCell[] groupNeighbours;

        private Swapper _controller;
        public Swapper Controller
        {
            get
            {
                return _controller ?? (_controller = GetComponentInParent<Swapper>());
            }
        }

        public ValueSwapperItem Item
        {
            get { return GetComponentInChildren<ValueSwapperItem>(); }
        }

        public int GroupSum()
        {
            // Example: values 2, 3 and 4 across the cell and its two neighbours give 9.
            return Item.value + groupNeighbours.Select(x => x.Item.value).Sum();
        }

        public bool AreGroupsEqual()
        {
            var groupSum = GroupSum();
            var cells = this.Controller.GetComponentsInChildren<ValueSwapperCell>();
            return !Array.Exists(cells, c => c.GroupSum() != groupSum);
        }

    }
}
