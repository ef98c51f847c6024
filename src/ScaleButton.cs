/*
 * A Button shown by the scale of its object: one local scale per state (Selected uses the pressed
 * scale). MapCurrentLinkScale gives the current map link a smaller idle scale.
 */
using UnityEngine;

public class ScaleButton : Button
{
    public Vector2 idleScale = new Vector2(1, 1);

    public Vector2 focusedScale = new Vector2(1.1f, 1.1f);

    public Vector2 pressedScale = new Vector2(0.95f, 0.95f);

    protected override void ApplyState()
    {
        base.ApplyState();
        if (State == ButtonState.Idle)
        {
            this.SetScale(idleScale);
        }
        else if (State == ButtonState.Focused)
        {
            this.SetScale(focusedScale);
        }
        else
        {
            this.SetScale(pressedScale);
        }
    }
}
