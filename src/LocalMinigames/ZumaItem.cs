/*
 * Moves one ball of a Zuma chain along the waypoints of the parent ZumaPath. Balls form a doubly
 * linked list through nextItem and prevItem, and each frame a chain ball stops when it is too
 * close to the ball ahead or too far from the one behind. A projectile that touches a chain ball
 * is spliced in after it as an inserting ball, which ignores spacing until it reaches a waypoint.
 * Destroying a ball unlinks it, deactivates it and removes it from the controller.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using System.Collections;

namespace LocalMinigames
{
	
	public class ZumaItem : MonoBehaviour
	{
		public enum ItemTypes
		{
			ItemInChain,
			Projectile,
			InsertingItem,
		}

		private float currentSpeed;
		private float speed;
		public float Speed
		{
			get { return speed; }
			// The setter recurses through nextItem, so the new speed reaches this ball and every
			// ball linked after it, but none before it.
			set { speed = value; if (nextItem != null) nextItem.Speed = speed; }
		}

		private ZumaController _zuma;

		public ZumaController zuma { get { return _zuma ?? (_zuma = GetComponentInParent<ZumaController>()); } }


		private ZumaPath zumaPath;

		public ZumaPath Path { get { return zumaPath ?? (zumaPath = GetComponentInParent<ZumaPath>()); } }

		public ZumaItem nextItem;
		public ZumaItem prevItem;

		public Sprite[] spritesCollection;

		private SpriteRenderer _renderer;
		public SpriteRenderer Renderer { get { return _renderer ?? (_renderer = GetComponent<SpriteRenderer>()); } }

		private ItemTypes itemType;
		public ItemTypes ItemType
		{
			get { return itemType; }
			set
			{
				itemType = value;
				// Picking a type also sets Speed, so the new speed spreads to all the following
				// balls as well.
				if (itemType == ItemTypes.ItemInChain)
					Speed = regularSpeed;
				if (itemType == ItemTypes.Projectile)
					Speed = projectileSpeed; 
				if(itemType == ItemTypes.InsertingItem)
					Speed = insertingSpeed;
			}
		}

		private int spriteIndex;

		public int SpriteIndex
		{
			get; private set;
		}

		public Vector3 targetPoint; //точка к которой будет стремиться пуля
		
		private int pointIndex;
		public int PointIndex
		{
			get { return pointIndex; }
			set
			{
				pointIndex = value;
				// An index at or past the waypoint count wraps to 0, and targetPoint is refreshed
				// on every set.
				if (pointIndex >= Path.waypoints.Count)
					pointIndex = 0;
				targetPoint = Path.waypoints[pointIndex];
			}

		}

		[SerializeField] private Animator destroyAnim;
		[SerializeField] private string animationParameter;
		
		public float maxDistanceToPoint = 0.005f;

		public float regularSpeed = 1;
		public float projectileSpeed = 5;
		public float insertingSpeed = 3;
		public float distanceForward = 0.3f; //расстояние между пулями
		public float distanceBackward = 0.31f; //расстояние между пулями

		public float delay = 0.5f;

		private void Start()
		{
			if (ItemType == ItemTypes.ItemInChain)
				PointIndex = 0;
		}

		private void Update()
		{
			currentSpeed = Speed;
			//Если есть впереди пулька, то останавливаем эту пульку
			if (nextItem != null)
			{
				// Inserting balls skip both spacing checks and keep moving at their own speed.
				if ((transform.position - nextItem.transform.position).magnitude < distanceForward && ItemType != ItemTypes.InsertingItem)
					currentSpeed = 0;
			}

			if (prevItem != null)
			{
				if ((transform.position - prevItem.transform.position).magnitude > distanceBackward && ItemType != ItemTypes.InsertingItem)
					currentSpeed = 0;
			}
			
			// The ball steps straight toward targetPoint by speed times frame time; with speed 1
			// and a 0.02 s frame the step is 0.02 units.
			var distanceCovered = currentSpeed * Time.deltaTime;
			transform.position = transform.position + (targetPoint - transform.position).normalized * distanceCovered;

			//Если пуля приблизитлась к точке
			if ((transform.position - Path.waypoints[PointIndex]).sqrMagnitude < maxDistanceToPoint)
			{
				// Arrival compares squared distance with maxDistanceToPoint, so 0.005 means within
				// about 0.071 units. An inserting ball becomes a chain ball here and advances to
				// the next waypoint in the same frame.
				if (ItemType == ItemTypes.InsertingItem)
					ItemType = ItemTypes.ItemInChain;
				if (ItemType == ItemTypes.ItemInChain)
					PointIndex++;
			}

		}

		public void Init()
		{
			PointIndex = 0;
			gameObject.SetActive(true);
			GetComponent<Collider2D>().enabled = true;
			SpriteIndex = Random.Range(0, spritesCollection.Length);
			Renderer.sprite = spritesCollection[SpriteIndex];
		}
		
		public void DestroyItem()
		{
			// The collider goes off first, so the ball takes part in no more trigger contacts
			// while its animation plays.
			GetComponent<Collider2D>().enabled = false;
			if (destroyAnim != null)
				destroyAnim.SetTrigger(animationParameter);

			if (delay == 0)
			{
				Destroy();
				return;
			}

			StartCoroutine(DestroyingCoroutine());
		}

		IEnumerator DestroyingCoroutine()
		{
			yield return new WaitForSeconds(delay);
			Destroy();
		}

		void Destroy()
		{
			gameObject.SetActive(false);
			// The type is reset before unlinking, so regular speed is also pushed to every ball
			// after this one.
			ItemType = ItemTypes.ItemInChain;
			transform.position = new Vector3(100, 100, 0);
			// The neighbours are joined to each other, or the chain end is cut, before this ball's
			// own links are cleared.
			if (prevItem != null)
			{
				if (nextItem != null)
				{
					nextItem.prevItem = prevItem;
					prevItem.nextItem = nextItem;
				}
				else
				{
					prevItem.nextItem = null;
				}
			}
			else if (nextItem != null)
			{
				nextItem.prevItem = null;
			}

			nextItem = null;
			prevItem = null;
			zuma.RemoveItem(this);
			
		}
		
		void OnTriggerEnter2D(Collider2D collider)
		{
			var otherZumaItem = collider.gameObject.GetComponent<ZumaItem>();
			if (otherZumaItem != null && ItemType == ItemTypes.Projectile && otherZumaItem.ItemType == ItemTypes.ItemInChain)
			{
				InsertItem(otherZumaItem);
			}
		}

		void InsertItem(ZumaItem otherZumaItem)
		{
			// Splices this projectile in right after the ball it hit. It then switches to
			// inserting speed and asks the controller to place it and check for a match.
			nextItem = otherZumaItem.nextItem;
			prevItem = otherZumaItem;
			PointIndex = GetPointIndexInsertingItem(otherZumaItem);
			if (otherZumaItem.nextItem != null)
				otherZumaItem.nextItem.prevItem = this;
			otherZumaItem.nextItem = this;
			ItemType = ItemTypes.InsertingItem;
			zuma.InsertItemOverOther(this, otherZumaItem);
			zuma.CheckCombination(this);
		}

		public bool Equals(ZumaItem other)
		{
			// Two balls match when they show the same sprite index.
			if (SpriteIndex == other.SpriteIndex)
				return true;
			return false;
		}

		int GetPointIndexInsertingItem(ZumaItem item)
		{
			var pointIndex = item.PointIndex;
			// The scan starts at the hit ball's target waypoint and skips every waypoint within
			// distanceBackward of that ball. For example, if waypoints 4 and 5 both lie within
			// 0.31 units, the method returns 6. A result equal to the waypoint count wraps to 0 in
			// PointIndex.
			while (pointIndex < Path.waypoints.Count && (item.transform.position - Path.waypoints[pointIndex]).magnitude < distanceBackward)
				pointIndex++;
			return pointIndex;
		}
	}
}
