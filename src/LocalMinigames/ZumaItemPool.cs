/*
 * Reuses ZumaItem objects, treating an item as free when its GameObject is inactive. GetItem
 * returns the first free item, or instantiates itemPrefab at the pool's position when none is
 * free.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace LocalMinigames
{
	public class ZumaItemPool : MonoBehaviour
	{
		public GameObject itemPrefab;
		
		List<ZumaItem> itemsPool = new List<ZumaItem>();
		
		private void Awake()
		{
			InitItemsPool();
		}
		
		
		void InitItemsPool()
		{
			// Items already placed under the parent become the initial stock, and each one is
			// passed through DestroyItem first.
			itemsPool = transform.parent.GetComponentsInChildren<ZumaItem>().ToList();
			foreach (var item in itemsPool)
				item.DestroyItem();
		}

		public ZumaItem GetItem()
		{
			foreach (var item in itemsPool)
			{
				if (!item.gameObject.activeInHierarchy)
					return item;
			}
			
			var newItem = CreateNewItem();
			itemsPool.Add(newItem);
			return newItem;
		}

		ZumaItem CreateNewItem()
		{
			var item = (Instantiate(itemPrefab, transform.position, Quaternion.identity) as GameObject).GetComponent<ZumaItem>();
			return item;
		}
	}
}
