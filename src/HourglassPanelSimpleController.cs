/*
 * An event action that can set the hourglass panel's user-control flag and, independently, move
 * the panel in or out; each step runs only when its own toggle is set.
 */
using UnityEngine;
using GameLogic;

public class HourglassPanelSimpleController : SingleEventAction
{
	//
	// Fields
	//
	[SerializeField]
	private bool setIsContolledByUser;
	[SerializeField]
	private bool isContolledByUser;
	[SerializeField]
	private bool movePanel;
	[SerializeField]
	private bool outPosition;

	//
	// Methods
	//
	protected override void DoAction()
	{
		if( this.setIsContolledByUser )
			Hourglass.Instance.HourglassPanel.IsControlledByUser = this.isContolledByUser;

		if( this.movePanel )
		{
			if( this.outPosition )
				Hourglass.Instance.HourglassPanel.MoveOut();
			else
				Hourglass.Instance.HourglassPanel.MoveIn();
		}
	}
}
