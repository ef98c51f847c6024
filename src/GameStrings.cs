/*
 * Singleton of the game's localized strings, read from the "Text/Strings" resource when first used.
 * An unknown key reads as the key itself.
 */
using UnityEngine;

public sealed class GameStrings
{
    private static readonly GameStrings instance = new GameStrings();

    public static GameStrings Instance
    {
        get { return instance; }
    }

    private const string resourceName = "Text/Strings";

    private readonly SimpleKeyValueDataFile strings = new SimpleKeyValueDataFile();

    private GameStrings()
    {
        strings.LoadFromResource(resourceName);
    }

    public bool HasString(string key)
    {
        return strings.HasString(key);
    }

    public string GetString(string key)
    {
        return strings.GetString(key);
    }

    public void DumpInfo()
    {
        Debug.LogFormat("Game strings: {0} strings loaded from {1}", strings.Count, resourceName);
    }
}
