/*
 * Event action that refreshes the hourglass from its control records and can then play its
 * fullscreen animation.
 */
using UnityEngine;
using GameLogic;

public class UpdateHourglassState : SingleEventAction
{
	//
	// Fields
	//
	[SerializeField]
	private bool playHourglassAnimation;

	//
	// Methods
	//
	protected override void DoAction()
	{
		Hourglass.Instance.UpdateState();
		if (this.playHourglassAnimation)
			Hourglass.Instance.PlayFullscreenAnimation();
	}
}
