/*
 * Unity component that owns the difficulty settings, the main audio mixer and the system settings,
 * with the predefined difficulty modes configured in the Inspector. DifficultyMode and
 * SystemSettings are created on first access. For survey builds, Awake may overwrite the default
 * mode's recharge times.
 */
using System;
using UnityEngine;
using UnityEngine.Audio;
using UnityEngine.UI;

/// <summary>
/// Component for holding game settings values and controlling them.
/// </summary>
public class GameSettings : MonoBehaviour
{
    DifficultyMode _difficultyMode;

    [SerializeField]
    AudioMixer mainAudioMixer;

    SystemSettings _systemSettings;


    [SerializeField]
    public DifficultyModeRecord[] DifficultyModes;

    [SerializeField]
    bool changeSurveyDefaultTimes = true;

    [SerializeField]
    int surveyDefaultHintTime = 10;

    [SerializeField]
    int surveyDefaultSkipTime = 10;

    public DifficultyMode DifficultyMode
    {
        get
        {
            // Created on first access, and creation immediately loads from the current player's
            // data.
            return _difficultyMode ?? (_difficultyMode = new DifficultyMode(this));
        }
    }


    public AudioMixer MainAudioMixer
    {
        get
        {
            return mainAudioMixer;
        }
    }

    public SystemSettings SystemSettings
    {
        get
        {
            return _systemSettings ?? (_systemSettings = new SystemSettings());
        }
    }

    void Start()
    {
        if (_systemSettings == null)
        {
            _systemSettings = new SystemSettings();
        }
    }

    public void OnCurrentPlayerLoaded()
    {
        // Skipped if the mode was never created, because lazy creation already loads from
        // whichever player is current.
        if (_difficultyMode != null)
        {
            _difficultyMode.Load();
        }
    }


    void Awake()
    {
        if (changeSurveyDefaultTimes && BuildSettings.Instance.IsSurveyBuild && HasDefinedDifficultyModes())
        {
            // Edits record 0 in place, so the survey times become the values that ResetToDefaults
            // applies.
            GetDefaultDifficultyMode().HintRechargeTime = surveyDefaultHintTime;
            GetDefaultDifficultyMode().SkipRechargeTime = surveyDefaultSkipTime;
        }
    }


    public bool HasDefinedDifficultyModes()
    {
        return DifficultyModes.Length > 0;
    }


    /// <summary>
    /// Gets the default difficulty mode.
    /// </summary>
    /// <returns>The default difficulty mode.</returns>
    public DifficultyModeRecord GetDefaultDifficultyMode()
    {
        // Throws IndexOutOfRangeException on an empty array, so callers check
        // HasDefinedDifficultyModes first.
        return DifficultyModes[0];
    }


    public DifficultyModeRecord FindDifficultyMode(string name)
    {
        // Returns null when no record has exactly this name; the match is case-sensitive.
        return Array.Find(DifficultyModes, mode => mode.Name == name);
    }
}
