/*
 * Hints the drag starter only if its drag object is ready, but always sparkles every available
 * target.
 */
using GameLogic;

public class HintedDragObject : HintedController
{
	public override void PlayHintAnimation(HintCandidate candidate)
	{
		DragObjectStarter dragObject = candidate.Object.GetComponent<DragObjectStarter>();
		if(dragObject.DragObject.IsReady)
		{
			base.PlayHintAnimation(candidate);
		}

		foreach(DragObjectTarget target in dragObject.FindAvailableTargets())
		{
			HintAnimation.Play(target.gameObject);
		}
	}
}
