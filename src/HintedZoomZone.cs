/*
 * Suppresses hints for this zone while it already has a zoom open.
 */
using GameLogic;

using UnityEngine;

public class HintedZoomZone : HintedContainerZone
{
	public override HintCandidate GetHintCandidate()
	{
		return (GetComponent<ZoomZone>().CurrentlyOpenedZoom != null) ?
            null :  base.GetHintCandidate();
	}
}
