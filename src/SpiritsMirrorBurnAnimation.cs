/*
 * On DoAction, points every child SpriteTransformationAnchor at the mirror dragger's transform.
 * For animationTime seconds it then blocks input and disables dragging.
 */
using System.Collections;
using System.Collections.Generic;

using GameLogic;

using UnityEngine;

[RequireComponent (typeof(EventWatcher) )]
public class SpiritsMirrorBurnAnimation : SingleEventAction 
{
	[SerializeField]
	float animationTime = 3f;

	protected override void DoAction()
	{
		var anchors = GetComponentsInChildren<SpriteTransformationAnchor>();
		foreach (var anchor in anchors)
		{
			anchor.changingObject = SpiritsMirror.Instance.Dragger.transform;
		}

		StartCoroutine(AnimationCoroutine());
	}

	IEnumerator AnimationCoroutine()
	{
		Playfield.Current.InputBlocker.AddBlock(animationTime);
		SpiritsMirror.Instance.Dragger.GetComponent<DragObject>().enabled = false;
		yield return new WaitForSeconds(animationTime);
		// This re-enables dragging even if a SpiritsMirrorDraggerController disabled it during the
		// wait.
		SpiritsMirror.Instance.Dragger.GetComponent<DragObject>().enabled = true;
	}
}
