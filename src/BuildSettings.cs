/*
 * Holds the build's target (Internal, Beta, RC) and edition type (Survey, CE, CEDemo, SE, SEDemo)
 * in one shared instance. That instance reads both values from the "BuildSettings" key-value
 * resource when it is created. Load parses the "Target" and "Type" strings case-insensitively. On
 * an unknown value it logs an error and falls back to RC and CE. All the boolean properties derive
 * from those two values, and GetGameTypeString turns them into the name used for storage folders.
 */
using UnityEngine;

public sealed class BuildSettings
{
    private BuildSettings()
    {
        Load();
    }

    /// <summary>
    /// Built by the static initializer, so Load runs once, the first time the class is touched.
    /// Target and Type have private setters and only Load assigns them, so they do not change
    /// afterwards.
    /// </summary>
    private static readonly BuildSettings instance = new BuildSettings();
    public static BuildSettings Instance { get { return instance; } }

    public enum BuildTarget
    {
        Internal,
        Beta,
        RC
    }

    public enum BuildType
    {
        Survey,
        CE,
        CEDemo,
        SE,
        SEDemo
    }

    public BuildTarget Target { get; private set; }
    public BuildType Type { get; private set; }

    private string fileName = "BuildSettings";
    private SimpleKeyValueDataFile resourceFile = new SimpleKeyValueDataFile();

    public bool IsInternalBuild { get { return Target == BuildTarget.Internal; } }
    public bool IsBetaBuild { get { return Target == BuildTarget.Beta; } }
    public bool IsRCBuild { get { return Target == BuildTarget.RC; } }

    public bool IsCEBuild { get { return Type == BuildType.CE || Type == BuildType.CEDemo; } }
    public bool IsDemoBuild { get { return Type == BuildType.CEDemo || Type == BuildType.SEDemo; } }
    public bool IsSurveyBuild { get { return Type == BuildType.Survey; } }

    public bool IsSurveyOrCEBuild { get { return IsSurveyBuild || IsCEBuild; } }
    public bool IsSurveyOrDemoBuild { get { return IsDemoBuild || IsSurveyBuild; } }

    /// <summary>
    /// True only for Type CE. CEDemo passes IsCEBuild but is excluded as a demo, and Survey, SE and
    /// SEDemo all fail IsCEBuild.
    /// </summary>
    public bool IsExtraContentSaveAllowed { get { return IsCEBuild && !IsSurveyOrDemoBuild; } }

    void Load()
    {
        resourceFile.LoadFromResource(fileName, false);

        string targetString = resourceFile.GetString("Target", string.Empty);

        // Upper-casing makes "beta", "Beta" and "BETA" all match. An empty or unrecognised value
        // goes to the default branch.
        switch (targetString.ToUpper())
        {
            case "INTERNAL":
                Target = BuildTarget.Internal;
                break;
            case "BETA":
                Target = BuildTarget.Beta;
                break;
            case "RC":
                Target = BuildTarget.RC;
                break;
            default:
                Target = BuildTarget.RC;
                Debug.LogErrorFormat("Build target error: unknown build target {0}", targetString);
                break;
        }

        string typeString = resourceFile.GetString("Type", string.Empty);

        switch (typeString.ToUpper())
        {
            case "SURVEY":
                Type = BuildType.Survey;
                break;
            case "CE":
                Type = BuildType.CE;
                break;
            case "CEDEMO":
                Type = BuildType.CEDemo;
                break;
            case "SE":
                Type = BuildType.SE;
                break;
            case "SEDEMO":
                Type = BuildType.SEDemo;
                break;
            default:
                Type = BuildType.CE;
                Debug.LogErrorFormat("Build type error: unknown build type {0}", typeString);
                break;
        }
    }

    public string GetGameTypeString()
    {
        // Every target except RC gets the "Beta_" prefix, and demo types share their full
        // edition's name. For example, Internal with CEDemo gives "Beta_CE", and RC with SEDemo
        // gives "SE".
        string prefix = IsRCBuild ? string.Empty : "Beta_";

        if (IsSurveyBuild)
        {
            return prefix + "Survey";
        }
        else if (IsCEBuild)
        {
            return prefix + "CE";
        }

        return prefix + "SE";
    }
}
