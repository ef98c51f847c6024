/*
 * Passes the full StreamingAssets path of a screensaver bundle to the native MacHelpers plugin,
 * which sets it as the system screensaver.
 */
using System.IO;
using System.Runtime.InteropServices;
using UnityEngine;

public static class MacOSDesktopScreensaver
{
    [DllImport("MacHelpers")]
    static extern void SetSystemScreensaver(string path);

    [DllImport("MacHelpers")]
    public static extern bool IsLegacyOS();

    public static void SetScreensaver(string streamingAssetsName)
    {
        var path = Path.Combine(Application.streamingAssetsPath, streamingAssetsName);
        SetSystemScreensaver(path);
    }
}
