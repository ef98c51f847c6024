/*
 * Hints a zone that leads to a container holding hintable events. Its priority drops by the
 * distance to the nearest such container, and it is marked with an arrow.
 */
using GameLogic;

using UnityEngine;

public class HintedContainerZone : HintedObject
{	
	public override HintCandidate GetHintCandidate()
	{
		if(! IsAvailable())
		{
			return null;
		}
			
		ContainerZone containerZone = GetComponent<ContainerZone>();

		var result = ContainerFinder.FindNearestContainerWithHintableEvents(containerZone.Container, containerZone.Link);
		if(result != null)
		{
			// The distance is subtracted, so a priority of 10 at distance 2 yields 8.
			return new HintCandidate(GetHintAnchor(), GetPriority() - result.Distance, this, false);
		}

		return null;
	}

	public override void PlayHintAnimation(HintCandidate candidate)
	{
		Debug.LogFormat(candidate.Object, "SELECTED CONTAINER ZONE FOR HINT: {0} with priority {1}", candidate.Object.name, candidate.Priority);
		HintArrowAnimation.Play(candidate.Object);
	}
}
