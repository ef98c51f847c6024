/*
 * Static front end for tutorial progress kept in the player database: global skipped, started and
 * always-show-feature flags stored as booleans, plus per-event skip marks. Whether tutorials are
 * enabled comes from the current difficulty mode, not from saved data.
 */
using UnityEngine;

public class Tutorial : MonoBehaviour
{
    private const string skippedKey = "TUTORIAL.SKIPPED";
    private const string featureKey = "TUTORIAL.ALWAYSFEATURES";
    private const string startedKey = "TUTORIAL.STARTED";

    /// <summary>
    /// Template for the per-event key: event ID X is stored under TUTORIAL.EVENT.X with the value
    /// SKIPPED.
    /// </summary>
    private const string skippedEventKey = "TUTORIAL.EVENT.{0}";
    private const string skippedEventValue = "SKIPPED";

    public static bool IsEnabled
    {
        get { return Game.Settings.DifficultyMode.IsTutorialEnabled; }
    }

    public static bool ShowFeatureAlways
    {
        get { return PlayerDB.Data.GetValue(featureKey, false); }
        set { PlayerDB.Data.SetValue(featureKey, value); }
    }

    public static bool IsSkipped
    {
        get { return PlayerDB.Data.GetValue(skippedKey, false); }
    }
    public static void Skip()
    {
        PlayerDB.Data.SetValue(skippedKey, true);
    }

    public static bool IsStarted
    {
        get { return PlayerDB.Data.GetValue(startedKey, false); }
    }
    public static void Start()
    {
        PlayerDB.Data.SetValue(startedKey, true);
    }

    private static string GetSkippedSaveKey(string eventID)
    {
        return string.Format(skippedEventKey, eventID);
    }
    public static void SetEventSkipped(string eventID)
    {
        PlayerDB.Data.SetValue(GetSkippedSaveKey(eventID), skippedEventValue);
    }
    public static bool IsEventSkipped(string eventID)
    {
        // Any stored value other than SKIPPED counts as not skipped, and so does a missing key,
        // which yields the null default.
        return PlayerDB.Data.GetValue(GetSkippedSaveKey(eventID), (string)null) == skippedEventValue;
    }
}
