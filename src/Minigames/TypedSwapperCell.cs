/*
 * Cell with a type and a group of linked cells. The group check passes only when this cell holds a
 * TypedSwapperItem and every group neighbour holds an item of that same type.
 */
using System;
using UnityEngine;

namespace Minigames
{
    public class TypedSwapperCell : SwapperCell
    {
        public int typeID;
        public TypedSwapperCell[] groupNeighbours;

        public TypedSwapperItem Item
        {
            get { return GetComponentInChildren<TypedSwapperItem>(); }
        }

        public bool AllGroupContainsSameTypeItems()
        {
            var itemInCell = Item;
            return (itemInCell != null) && AllGroupNeigboursContainsItemsOfType(itemInCell.typeID);
        }

        public bool AllGroupNeigboursContainsItemsOfType(int _typeID)
        {
            // An empty groupNeighbours array makes this true.
            return !Array.Exists(groupNeighbours, cell =>
            {
                var item = cell.Item;
                return (item == null) || (cell.Item.typeID != _typeID);
            });
        }

    }
}
