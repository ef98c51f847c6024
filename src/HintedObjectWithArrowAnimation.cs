/*
 * Offers the same candidates as the base but shows the arrow animation where a cursor direction
 * allows.
 */
using UnityEngine;

public class HintedObjectWithArrowAnimation : HintedObject
{
    public override void PlayHintAnimation(HintCandidate candidate)
    {
        HintArrowAnimation.Play(candidate.Object);
    }
}
