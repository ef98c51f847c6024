/*
 * Holds the current difficulty values, stores them in the current player's data and tracks which
 * predefined mode, if any, they match. Every property setter goes through OnParameterChange, which
 * rescans GameSettings.DifficultyModes to recompute name and then raises StateChanged, so
 * listeners get one event per value set. Applying a predefined mode or loading saved data sets the
 * eight values one by one, so it fires eight events. Save and Load exchange the values as an
 * eight-integer array under one key. The constructor loads at once, so player data must be
 * reachable when it runs.
 */
using System;
using UnityEngine.Events;

/// <summary>
/// Difficulty mode game settings.
/// </summary>
public class DifficultyMode
{
    public event EventHandler StateChanged;

    GameSettings gameSettings;
    /// <summary>
    /// Name of the first predefined record whose values all match the current ones, or null when
    /// none does.
    /// </summary>
    string name;
    bool isTutorialEnabled;
    bool isGlintEnabled;
    bool isHOHighlightEnabled;
    bool isBlackBarEnabled;
    bool isHintEnabled;
    int hintRechargeTime;
    bool isSkipEnabled;
    int skipRechargeTime;

    /// <summary>
    /// Key of the int array in player data that Save writes and Load reads.
    /// </summary>
    private const string saveKey = "GAME.DIFFICULTY";

    /// <summary>
    /// Initializes a new instance of the <see cref="DifficultyMode"/> class.
    /// </summary>
    /// <param name="gameSettings">Game settings.</param>
    public DifficultyMode(GameSettings gameSettings)
    {
        this.gameSettings = gameSettings;
        // Falls back to ResetToDefaults when no saved entry exists yet. StateChanged has no
        // subscribers at this point because the instance has not been returned yet.
        Load();
    }

    /// <summary>
    /// Gets or sets name of the predefined difficulty mode or null for
    /// custom mode.
    /// </summary>
    /// <value>The name of predefined difficulty mode or null.</value>
    public string Name
    {
        get
        {
            return name;
        }
        set
        {
            name = value;
            if (HasPredefinedMode(name))
            {
                // Each setter recomputes name during SetPredefinedMode, so if two records hold
                // identical values, the earlier one in the array ends up as Name.
                SetPredefinedMode(name);
            }
            else
            {
                // An unknown name leaves every value unchanged and only clears Name.
                name = null;
            }
        }
    }

    public bool IsTutorialEnabled
    {
        get
        {
            return isTutorialEnabled;
        }
        set
        {
            isTutorialEnabled = value;
            OnParameterChange();
        }
    }

    public bool IsGlintEnabled
    {
        get
        {
            return isGlintEnabled;
        }
        set
        {
            isGlintEnabled = value;
            OnParameterChange();
        }
    }

    public bool IsHOHighlightEnabled
    {
        get
        {
            return isHOHighlightEnabled;
        }
        set
        {
            isHOHighlightEnabled = value;
            OnParameterChange();
        }
    }

    public bool IsBlackBarEnabled
    {
        get
        {
            return isBlackBarEnabled;
        }
        set
        {
            isBlackBarEnabled = value;
            OnParameterChange();
        }
    }

    public bool IsHintEnabled
    {
        get
        {
            return isHintEnabled;
        }
        set
        {
            isHintEnabled = value;
            OnParameterChange();
        }
    }

    public int HintRechargeTime
    {
        get
        {
            return hintRechargeTime;
        }
        set
        {
            hintRechargeTime = value;
            OnParameterChange();
        }
    }

    public bool IsSkipEnabled
    {
        get
        {
            return isSkipEnabled;
        }
        set
        {
            isSkipEnabled = value;
            OnParameterChange();
        }
    }

    public int SkipRechargeTime
    {
        get
        {
            return skipRechargeTime;
        }
        set
        {
            skipRechargeTime = value;
            OnParameterChange();
        }
    }


    /// <summary>
    /// Resets to the default predefined difficulty mode.
    /// </summary>
    public void ResetToDefaults()
    {
        if (gameSettings.HasDefinedDifficultyModes())
        {
            // The first record of GameSettings.DifficultyModes serves as the default.
            SetPredefinedMode(gameSettings.GetDefaultDifficultyMode());
        }
        else
        {
            // Built-in fallback when no modes are configured: every feature on and both recharge
            // times 10.
            IsTutorialEnabled = true;
            IsGlintEnabled = true;
            IsBlackBarEnabled = true;
            IsHOHighlightEnabled = true;
            IsHintEnabled = true;
            HintRechargeTime = 10;
            IsSkipEnabled = true;
            SkipRechargeTime = 10;
        }
    }


    void OnParameterChange()
    {
        // Name is recomputed before listeners run, so handlers that read Name see the value
        // matching the new state.
        CheckIfPredefinedMode();
        OnStateChanged();
    }

    protected virtual void OnStateChanged()
    {
        if (StateChanged != null)
        {
            StateChanged(this, EventArgs.Empty);
        }
    }


    void CheckIfPredefinedMode()
    {
        // Scans in array order and stops at the first record equal on all eight values; the
        // record's Name takes no part in the comparison.
        foreach (DifficultyModeRecord record in gameSettings.DifficultyModes)
        {
            if (IsEqualToModeRecord(record))
            {
                name = record.Name;
                return;
            }
        }

        name = null;
        return;
    }


    bool IsEqualToModeRecord(DifficultyModeRecord r)
    {
        return (IsTutorialEnabled == r.IsTutorialEnabled)
            && (IsGlintEnabled == r.IsGlintEnabled)
            && (IsHOHighlightEnabled == r.IsHOHighlightEnabled)
            && (IsBlackBarEnabled == r.IsBlackBarEnabled)
            && (IsHintEnabled == r.IsHintEnabled)
            && (HintRechargeTime == r.HintRechargeTime)
            && (IsSkipEnabled == r.IsSkipEnabled)
            && (SkipRechargeTime == r.SkipRechargeTime);
    }


    public bool HasPredefinedMode(string name)
    {
        return (gameSettings.FindDifficultyMode(name) != null);
    }

    public void SetPredefinedMode(string name)
    {
        SetPredefinedMode(gameSettings.FindDifficultyMode(name));
    }


    public void SetPredefinedMode(DifficultyModeRecord r)
    {
        // This assignment is provisional: each setter below calls CheckIfPredefinedMode, which
        // overwrites name. After the last setter, name equals r.Name unless an earlier record has
        // the same values.
        name = r.Name;

        IsTutorialEnabled = r.IsTutorialEnabled;
        IsGlintEnabled = r.IsGlintEnabled;
        IsHOHighlightEnabled = r.IsHOHighlightEnabled;
        IsBlackBarEnabled = r.IsBlackBarEnabled;
        IsHintEnabled = r.IsHintEnabled;
        HintRechargeTime = r.HintRechargeTime;
        IsSkipEnabled = r.IsSkipEnabled;
        SkipRechargeTime = r.SkipRechargeTime;
    }


    public DifficultyModeRecord GetCurrentModeRecord()
    {
        // Name is left unassigned, so the returned record carries no mode name even when its
        // values match a predefined one.
        return new DifficultyModeRecord
        {
            IsTutorialEnabled = IsTutorialEnabled,
            IsGlintEnabled = IsGlintEnabled,
            IsHOHighlightEnabled = IsHOHighlightEnabled,
            IsBlackBarEnabled = IsBlackBarEnabled,
            IsHintEnabled = IsHintEnabled,
            HintRechargeTime = HintRechargeTime,
            IsSkipEnabled = IsSkipEnabled,
            SkipRechargeTime = SkipRechargeTime
        };
    }


    public void Save()
    {
        // Store difficulty as list of integer numbers into player data.
        // NOTE: Order of the values is essential!
        System.Collections.Generic.List<int> list = new System.Collections.Generic.List<int>();
        // Layout by index: 0 tutorial, 1 glint, 2 highlight, 3 black bar, 4 hint, 5 hint time, 6
        // skip, 7 skip time. For example, everything on with times 10 and 20 gives
        // [1,1,1,1,1,10,1,20].
        list.Add(IsTutorialEnabled          ? 1 : 0);
        list.Add(IsGlintEnabled             ? 1 : 0);
        list.Add(IsHOHighlightEnabled       ? 1 : 0);
        list.Add(IsBlackBarEnabled          ? 1 : 0);
        list.Add(IsHintEnabled              ? 1 : 0);
        list.Add(HintRechargeTime);
        list.Add(IsSkipEnabled              ? 1 : 0);
        list.Add(SkipRechargeTime);

        PlayerDB.Data.SetValue(saveKey, list.ToArray());
    }


    public void Load()
    {
        if (!PlayerDB.Data.HasKey(saveKey))
        {
            ResetToDefaults();
            return;
        }

        int[] array = PlayerDB.Data.GetIntArrayValue(saveKey, null);
        // Only the exact value 1 reads as true, so another stored number such as 2 becomes false.
        // The indices must match the order Save writes.
        IsTutorialEnabled           = (array[0] == 1) ? true : false;
        IsGlintEnabled              = (array[1] == 1) ? true : false;
        IsHOHighlightEnabled        = (array[2] == 1) ? true : false;
        IsBlackBarEnabled           = (array[3] == 1) ? true : false;
        IsHintEnabled               = (array[4] == 1) ? true : false;
        HintRechargeTime            = array[5];
        IsSkipEnabled               = (array[6] == 1) ? true : false;
        SkipRechargeTime            = array[7];
    }
}
