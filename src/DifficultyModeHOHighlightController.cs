/*
 * Shows or hides the highlight particles of every child ParticleSystem according to
 * IsHOHighlightEnabled.
 */
using UnityEngine;
using System;

/// <summary>
/// Component to switch on/off highlighting of the targets to be found.
/// </summary>
public class DifficultyModeHOHighlightController : DifficultyModeController
{
    public override void UpdateDifficultyParameter(object sender, EventArgs e)
    {
        ParticleSystem[] particleSystems = GetComponentsInChildren<ParticleSystem>();

        foreach (ParticleSystem particleSystem in particleSystems)
        {
            ParticleSystem.EmissionModule emissionModule = particleSystem.emission;

            emissionModule.enabled = Game.Settings.DifficultyMode.IsHOHighlightEnabled;
            if (!Game.Settings.DifficultyMode.IsHOHighlightEnabled)
            {
                // Disabling emission alone would leave live particles on screen; clearing removes
                // them at once.
                particleSystem.Clear();
            }
        }
    }
}
