/*
 * Keeps the ordered list of chain items for the Zuma minigame, finds runs of matching neighbours,
 * destroys them and counts each cleared run toward a goal. Items are also linked through their
 * nextItem and prevItem fields, which the spawner sets, so the list and the links are separate
 * structures. IsCorrect reports whether the counter has reached requiredCounterValue, and Skip
 * forces it there. EnableZuma and DisableZuma switch the child spawner and shooter on or off.
 */
using System.Collections.Generic;
using GameLogic;
using UnityEngine;

namespace LocalMinigames
{
	public class ZumaController : MonoBehaviour
	{
		[SerializeField] private ActionCounter counter;
		[SerializeField] private int requiredCounterValue = 5;
		[SerializeField] private int countToMatch = 3;
		[SerializeField] private Animator anim;
		[SerializeField] private string animationParameter;

		List<ZumaItem> items = new List<ZumaItem>();

		List<ZumaItem> itemsToDestroy = new List<ZumaItem>();

		ZumaItemsSpawner _zumaItemsSpawner;
		/// <summary>
		/// Looked up in the children on first use and then cached; while nothing is found, each
		/// access searches again.
		/// </summary>
		private ZumaItemsSpawner zumaItemSpawner { get { return _zumaItemsSpawner ?? (_zumaItemsSpawner = GetComponentInChildren<ZumaItemsSpawner>()); } }

		ZumaShooter _zumaShooter;
		private ZumaShooter zumaShooter { get { return _zumaShooter ?? (_zumaShooter = GetComponentInChildren<ZumaShooter>()); } }

		public List<ZumaItem> Items { get { return items; } }

		public void InsertItemOverOther(ZumaItem insertItem, ZumaItem overItem)
		{
			// Places insertItem at overItem's index, which pushes overItem one slot later.
			items.Insert(items.IndexOf(overItem), insertItem);
		}

		public void RemoveItems(int index1, int index2)
		{
			// List.RemoveRange takes a start index and a count, so index2 is the number of items
			// removed.
			items.RemoveRange(index1, index2);
		}

		public void AddItem(ZumaItem item)
		{
			items.Add(item);
		}

		public void RemoveItem(ZumaItem item)
		{
			items.Remove(item);
		}


		/// <summary>
		/// Follows the links recursively in both directions and collects each consecutive neighbour
		/// that item.Equals accepts. For example, with countToMatch 3, an item with one equal
		/// neighbour on each side forms a run of 3, which is destroyed.
		/// </summary>
		public void CheckCombination(ZumaItem item)
		{
			itemsToDestroy.Clear();
			itemsToDestroy.Add(item);
			AddNextItemsToDestroy(item);
			AddPrevItemsToDestroy(item);
			if (itemsToDestroy.Count >= countToMatch)
			{
				foreach (var zumaItem in itemsToDestroy)
				{
					zumaItem.DestroyItem();
				}
				// The counter advances by 1 for each cleared run, whatever its length.
				counter.Add(1);
				if (anim != null)
					anim.SetTrigger(animationParameter);

			}
		}

		void AddNextItemsToDestroy(ZumaItem item)
		{
			if (item.nextItem != null && item.Equals(item.nextItem))
			{
				itemsToDestroy.Add(item.nextItem);
				AddNextItemsToDestroy(item.nextItem);
			}
		}

		void AddPrevItemsToDestroy(ZumaItem item)
		{
			if (item.prevItem != null && item.Equals(item.prevItem))
			{
				itemsToDestroy.Add(item.prevItem);
				AddPrevItemsToDestroy(item.prevItem);
			}
		}

		public bool IsCorrect()
		{
			if (counter.Counter < requiredCounterValue)
				return false;
			return true;
		}

		public void EnableZuma()
		{
			zumaItemSpawner.enabled = true;
			zumaShooter.enabled = true;
		}

		public void Skip()
		{
			// Adds the missing amount through Add, then also assigns Counter so that it ends at
			// exactly requiredCounterValue.
			counter.Add(requiredCounterValue - counter.Counter);
			counter.Counter = requiredCounterValue;
		}

		public void DisableZuma()
		{
			zumaItemSpawner.enabled = false;
			zumaShooter.enabled = false;
			foreach(var item in Items)
				item.Speed = 0;
		}
	}
}
