/*
 * A trigger zone that destroys ZumaItems touching it: chain items and projectiles only when their
 * flag is set, inserting items always.
 */
using UnityEngine;

namespace LocalMinigames
{
	public class ZumaItemsDestroyer : MonoBehaviour
	{
		public bool DestroyItemsInChain;
		public bool DestroyProjectileItems;
		
		private void OnTriggerEnter2D(Collider2D collider)
		{
			DestroyItem(collider);
		}

		/// <summary>
		/// Stay repeats the check on every physics step while the two overlap, so an item whose
		/// type changes inside the zone is still caught.
		/// </summary>
		private void OnTriggerStay2D(Collider2D collider)
		{
			DestroyItem(collider);
		}

		void DestroyItem(Collider2D collider)
		{
			var item = collider.GetComponent<ZumaItem>();
			if (item != null)
			{
				if (item.ItemType == ZumaItem.ItemTypes.ItemInChain && DestroyItemsInChain)
				{
					item.DestroyItem();
				}
				if (item.ItemType == ZumaItem.ItemTypes.Projectile && DestroyProjectileItems)
				{
					item.DestroyItem();
				}
				if(item.ItemType == ZumaItem.ItemTypes.InsertingItem)
				{
					item.DestroyItem();
				}
			}
		}
	}
}
