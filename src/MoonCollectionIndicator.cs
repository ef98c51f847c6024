/*
 * Fly target for moon collection objects: it shows the no-moon indicator after a level loads, then
 * swaps to the moon indicator and spawns an animation when an object lands.
 */
using UnityEngine;
using ObjectsExtensionMethods;

public class MoonCollectionIndicator : HOIndicator
{
	[SerializeField]
	private GameObject moonIndicator;

	[SerializeField]
	private GameObject noMoonIndicator;

	[SerializeField]
	private GameObject animationPrefab;

	public override bool IsTargetForObject(HOObject hoObject)
	{
		return hoObject is MoonCollectionObject;
	}

	private void OnLevelWasLoaded()
	{
		SetIndicatorActive(false);
	}

	void OnObjectFlyFinished()
	{
		SetIndicatorActive(true);
		PlayAnimation();
	}

	public void SetIndicatorActive( bool isVisible )
	{
		moonIndicator.SetActive( isVisible );
		noMoonIndicator.SetActive( !isVisible );
	}

	void PlayAnimation()
	{
		var go = Instantiate(animationPrefab);
		// Passing false keeps the prefab's local position, rotation and scale under this object.
		go.transform.SetParent( transform, false );
	}
}
