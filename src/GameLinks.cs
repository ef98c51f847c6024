/*
 * Singleton that loads keyed link addresses from a streaming-asset file when it is created and
 * opens them with Application.OpenURL; unknown keys are ignored.
 */
using UnityEngine;

public sealed class GameLinks : SimpleKeyValueDataFile
{
    private static readonly GameLinks instance = new GameLinks();

    public static GameLinks Instance
    {
        get
        {
            return instance;
        }
    }

    private GameLinks()
    {
        // The resourceName initializer runs before this constructor body, so the file name is
        // already set here.
        LoadFromStreamingAsset(resourceName, false);
    }

    private string resourceName = "Links.txt";

    public bool HasLink(string urlKey)
    {
        return HasString(urlKey);
    }

    public void OpenURL(string urlKey)
    {
        if (HasLink(urlKey))
        {
            Application.OpenURL(GetString(urlKey, null));
        }
    }
}
