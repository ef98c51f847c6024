using System;

/// <summary>
/// Component to switch Glint artifact behavior on/off.
/// </summary>
public class DifficultyModeGlintController : DifficultyModeController
{
    public override void UpdateDifficultyParameter(object sender, EventArgs e)
    {
        GetComponent<GlintManager>().IsActive = Game.Settings.DifficultyMode.IsGlintEnabled;
    }
}
