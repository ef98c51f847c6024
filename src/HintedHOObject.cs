/*
 * Hints a hidden object only while it can be collected.
 */
using UnityEngine;

public class HintedHOObject : HintedObject
{
	public override HintCandidate GetHintCandidate()
	{
		if(! GetComponent<HOObject>().CanBeCollected())
		{
			return null;
		}
		
		return base.GetHintCandidate();		
	}
}
