/*
 * Hints a target only while draggable images for it are available, and then sparkles each of those
 * images too.
 */
using UnityEngine;
using GameLogic;

public class HintedDraggableImageTarget : HintedObject
{
	/// <summary>
	/// GetHintCandidate fills this and playing reuses it, so the two must run in that order.
	/// </summary>
	private HODraggableImage[] myDraggableImages;
	public override HintCandidate GetHintCandidate()
	{
		myDraggableImages = GetComponent<HODraggableImageTarget>().FindAvailableDraggableImages();
		return (myDraggableImages.Length > 0) ? base.GetHintCandidate() : null;
	}
	
	public override void PlayHintAnimation(HintCandidate candidate)
	{
		base.PlayHintAnimation(candidate);
		foreach(HODraggableImage draggableImage in myDraggableImages)
		{
			HintAnimation.Play(draggableImage.gameObject);
		}
	}
}
