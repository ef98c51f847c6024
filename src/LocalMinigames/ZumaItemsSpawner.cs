/*
 * Feeds new chain items into the Zuma chain at this transform's position. Update spawns an item
 * once spawnCheckRate has passed and the last spawned item is missing or inactive. A spawn also
 * happens whenever a chain item leaves this trigger, so a new item follows each one out. Each new
 * item is linked to the current tail of the controller's list and then appended.
 */
using UnityEngine;

namespace LocalMinigames 
{
	//Спавнит пульку в том месте, где расположен Transform
	public class ZumaItemsSpawner : MonoBehaviour
	{
		ZumaItemPool itemsPool;

		public float spawnCheckRate = 0.2f;
		float nextTime = 0;

		ZumaController _zuma;
		public ZumaController zuma { get { return _zuma ?? (_zuma = GetComponentInParent<ZumaController>()); } }
		
		ZumaItem lastItem;

		private void Start()
		{
			itemsPool = GetComponentInParent<ZumaItemPool>();
			nextTime = Time.time;
		}
		
		private void Update()
		{
			if (nextTime < Time.time)
			{
				if (lastItem == null || !lastItem.gameObject.activeInHierarchy)
				{
					nextTime = Time.time + spawnCheckRate;
					SpawnItem();
				}
			}
		}

		void SpawnItem()
		{
			var zumaItem = itemsPool.GetItem();
			zumaItem.transform.parent = transform.parent;
			zumaItem.transform.position = transform.position;
			zumaItem.Init();
			zumaItem.ItemType = ZumaItem.ItemTypes.ItemInChain;
            if (zuma.Items.Count > 0)
            {
                // The new item's nextItem is the old tail, and the old tail's prevItem is the new
                // item, which keeps the links in step with the list order.
                zumaItem.nextItem = zuma.Items[zuma.Items.Count - 1];
                zuma.Items[zuma.Items.Count - 1].prevItem = zumaItem;
            }
			zuma.AddItem(zumaItem);
			lastItem = zumaItem;
		}

		//тригер будет активироваться только если снаряд не включен в цепочку
		void OnTriggerEnter2D(Collider2D col)
		{
			var item = col.GetComponent<ZumaItem>();
			if (item != null && item.ItemType == ZumaItem.ItemTypes.Projectile)
			{
				item.DestroyItem();
			}
		}

		void OnTriggerExit2D(Collider2D col)
		{
			// Any exit pushes back the timed spawn, so Update does not add a second item right
			// after the exit-triggered one.
			nextTime = Time.time + spawnCheckRate;
			var zumaItem = col.GetComponent<ZumaItem>();
			if (zumaItem != null && zumaItem.ItemType == ZumaItem.ItemTypes.ItemInChain)
			{
				SpawnItem();
			}
		}
	}
}
