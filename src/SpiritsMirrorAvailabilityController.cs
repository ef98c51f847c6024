/*
 * On DoAction, switches the SpiritsMirrorInteractive on this object on or off according to the
 * serialized mode.
 */
using UnityEngine;

[RequireComponent(typeof(GameLogic.EventWatcher))]
public class SpiritsMirrorAvailabilityController : GameLogic.SingleEventAction
{
	public enum ControlMode {Enable, Disable};

	[SerializeField]
	private ControlMode mode;

	protected override void DoAction()
	{
        GetComponent<SpiritsMirrorInteractive>().IsActive = (mode == ControlMode.Enable);
	}
}
