/*
 * Serializable set of one difficulty mode's values, configured in GameSettings; Name identifies
 * predefined modes.
 */
using System;
using UnityEngine;

[Serializable]
public class DifficultyModeRecord
{
    public string Name;
    public bool IsTutorialEnabled;
    public bool IsGlintEnabled;
    public bool IsHOHighlightEnabled;
    public bool IsBlackBarEnabled;
    public bool IsHintEnabled;
    public int HintRechargeTime;
    public bool IsSkipEnabled;
    public int SkipRechargeTime;
}
