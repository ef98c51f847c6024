using UnityEngine;
using System;

/// <summary>
/// Component to switch Skip artifact behavior on/off.
/// </summary>
public class DifficultyModeSkipController : DifficultyModeHintSkipController
{
    public override void UpdateDifficultyParameter(object sender, EventArgs e)
    {
        SetupRechargingControl(Game.Settings.DifficultyMode.IsSkipEnabled, Game.Settings.DifficultyMode.SkipRechargeTime);
    }
}
