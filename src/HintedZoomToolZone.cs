/*
 * Delays the zone's arrow hint until the inventory has slid up and stopped moving, using the same
 * frame waits as the tool target hint.
 */
using System.Collections;
using UnityEngine;

public class HintedZoomToolZone : HintedZoomZone
{
	public override void PlayHintAnimation(HintCandidate candidate)
	{
		StartCoroutine(PlayHintAnimationCoroutine(candidate));
	}

	private IEnumerator PlayHintAnimationCoroutine(HintCandidate candidate)
	{
		yield return null;
		Inventory.Instance.SlideUp();
		
		yield return null;
		while (Inventory.Instance.Organizer.IsMoving || Inventory.Instance.IsMoving)
		{
			yield return null;
		}

		base.PlayHintAnimation(candidate);
	}
}
