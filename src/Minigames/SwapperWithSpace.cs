/*
 * Swap variant in which the empty item always counts as selected, so pressing a neighbour of the
 * empty item swaps it with the space.
 */
using GameLogic;
using UnityEngine;

namespace Minigames
{
	[RequireComponent( typeof(LongActionController) )]
	public class SwapperWithSpace : Swapper
	{

		[SerializeField] SwapperItem emptyItem;

		public override SwapperItem GetSelectedItem()
		{
			return emptyItem;
		}

    }
}
