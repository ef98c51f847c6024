/*
 * On DoAction, enables or disables the DragObject on the spirits mirror dragger according to the
 * serialized mode.
 */
using UnityEngine;

[RequireComponent(typeof(GameLogic.EventWatcher))]
public class SpiritsMirrorDraggerController : GameLogic.SingleEventAction
{
	public enum ControlMode {Enable, Disable};

	[SerializeField]
	private ControlMode mode;

	protected override void DoAction()
	{
        SpiritsMirror.Instance.Dragger.GetComponent<DragObject>().enabled = (mode == ControlMode.Enable);
	}
}
