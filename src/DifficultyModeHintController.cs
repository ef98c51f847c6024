using System;
using UnityEngine;

/// <summary>
/// Component to switch Hint artifact behavior on/off.
/// </summary>
public class DifficultyModeHintController : DifficultyModeHintSkipController
{
    public override void UpdateDifficultyParameter(object sender, EventArgs e)
    {
        SetupRechargingControl(Game.Settings.DifficultyMode.IsHintEnabled, Game.Settings.DifficultyMode.HintRechargeTime);
    }
}
