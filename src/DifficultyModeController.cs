/*
 * Base for components that mirror one difficulty value. Start applies the value once with null
 * arguments, then subscribes so each StateChanged reapplies it, and OnDestroy unsubscribes while
 * settings still exist.
 */
using System;
using UnityEngine;

/// <summary>
/// Base class for difficulty mode parameter controllers.
/// </summary>
public abstract class DifficultyModeController : MonoBehaviour
{
    void Start()
    {
        UpdateDifficultyParameter(null, null);
        Game.Settings.DifficultyMode.StateChanged += UpdateDifficultyParameter;
    }

    void OnDestroy()
    {
        if (Game.Settings != null)
        {
            Game.Settings.DifficultyMode.StateChanged -= UpdateDifficultyParameter;
        }
    }

    public abstract void UpdateDifficultyParameter(object sender, EventArgs e);
}
