using UnityEngine;

[RequireComponent(typeof(GameLogic.EventWatcher))]
public class SpiritsMirrorInteractiveController : GameLogic.SingleEventAction
{
    public enum ControlMode { Enable, Disable };

    [SerializeField]
    private SpiritsMirrorInteractive spiritsMirrorInteractive;

    [SerializeField]
    private ControlMode mode;

    protected override void DoAction()
    {
        spiritsMirrorInteractive.IsActive = (mode == ControlMode.Enable);
    }
}
