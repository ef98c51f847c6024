/*
 * Turns the referenced SpiritsMirrorInteractive on or off according to mode, both on DoAction and
 * when SetCompletedState is received.
 */
using UnityEngine;

[RequireComponent(typeof(GameLogic.EventWatcher))]
public class SpiritsMirrorInteractiveController : GameLogic.SingleEventAction
{
    public enum ControlMode { Enable, Disable };

    [SerializeField]
    private SpiritsMirrorInteractive spiritsMirrorInteractive;

    [SerializeField]
    private ControlMode mode;

    private void SetCompletedState()
    {
        DoAction();
    }

    protected override void DoAction()
    {
        spiritsMirrorInteractive.IsActive = (mode == ControlMode.Enable);
    }
}
