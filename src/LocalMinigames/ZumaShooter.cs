/*
 * Aims at the mouse pointer and fires pooled items as projectiles. Once fireRate seconds have
 * passed since the last shot, Update takes an item from the pool and parents it to the shooter as
 * the loaded projectile. OnClickBegin then releases it toward the pointer and clears the slot, so
 * the next item loads after the cooldown.
 */
using UnityEngine;

namespace LocalMinigames 
{
	public class ZumaShooter : MonoBehaviour
	{

		ZumaItemPool itemsPool;
		
		float shootStartTime;
		public float projectileSpeed = 5;
		public float fireRate = 0.5f;
		
		ZumaItem projectile;

		void Start()
		{
			shootStartTime = Time.time;
			itemsPool = GetComponentInParent<ZumaItemPool>();
		}

		void SpawnProjectile()
		{
			projectile = itemsPool.GetItem();
			projectile.transform.parent = transform;
			projectile.transform.position = transform.position;
			projectile.Init();
			projectile.ItemType = ZumaItem.ItemTypes.Projectile;
			projectile.targetPoint = projectile.transform.position;
		}

		void OnClickBegin()
		{
			if (shootStartTime + fireRate < Time.time && projectile != null)
			{
				shootStartTime = Time.time;
				projectile.transform.parent = transform.parent;
				// targetPoint is the unit aim direction scaled by 100; it is not added to the
				// shooter's position.
				projectile.targetPoint = (MousePointer.ConnectedMouse.WorldPosition - (Vector2) transform.position).normalized * 100;
				projectile = null;
			}
		}

		void Update()
		{
			RotateShooter();
			if(IsReadySpawnProjectile())
				SpawnProjectile();
		}

		bool IsReadySpawnProjectile()
		{
			if (shootStartTime + fireRate < Time.time && projectile == null)
			{
				return true;
			}
			return false;
		}
		
		void RotateShooter()
		{
			var targetDir = (Vector3)(MousePointer.ConnectedMouse.WorldPosition - (Vector2) transform.position);
			targetDir.Normalize();
			float angle = Mathf.Atan2(targetDir.y, targetDir.x) * Mathf.Rad2Deg;
			// Atan2 gives the angle from the +x axis, so subtracting 90 degrees turns the
			// shooter's local up axis toward the pointer.
			transform.rotation = Quaternion.Euler(0, 0, angle - 90);
		}
	}
}
