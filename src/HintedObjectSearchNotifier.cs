/*
 * Answers hint requests by sending OnHintButtonPressed to components on this GameObject and
 * offering no hint candidate.
 */
using UnityEngine;
using GameLogic;

public class HintedObjectSearchNotifier : HintedObject
{
	public override HintCandidate GetHintCandidate()
	{
		SendMessage( "OnHintButtonPressed", this, SendMessageOptions.DontRequireReceiver );
		return null;
	}
}
