/*
 * Installs one of two bundled images as the macOS wallpaper through the MacHelpers plugin. It uses
 * the same 4:3 versus 8:5 nearest-ratio rule as the Windows code, with the ratio reported by the
 * plugin. The file is passed by its StreamingAssets path without conversion. In fullscreen the app
 * first leaves fullscreen and applies the wallpaper after a short delay.
 */
using System.Collections;
using System.IO;
using System.Runtime.InteropServices;
using UnityEngine;

public static class MacOSDesktopWallpaper
{
    const float aspectRatio1 = (float)4 / 3;
    const float aspectRatio2 = (float)8 / 5;

    /// <summary>
    /// Seconds to wait after leaving fullscreen before the wallpaper is applied.
    /// </summary>
    const float wallpaperSetDelay = 0.7f;

    [DllImport("MacHelpers")]
    static extern float GetSystemAspectRatio();

    [DllImport("MacHelpers")]
    static extern void SetDesktopWallpaper(string path);

    static string SelectNearestAspectRatioWallpaper(string streamingAssetsName1, string streamingAssetsName2)
    {
        float systemAspectRatio = GetSystemAspectRatio();
        float difference1 = Mathf.Abs(systemAspectRatio - aspectRatio1);
        float difference2 = Mathf.Abs(systemAspectRatio - aspectRatio2);

        return difference1 < difference2 ? streamingAssetsName1 : streamingAssetsName2;
    }

    public static void SetWallpaper(string streamingAssetsName)
    {
        var path = Path.Combine(Application.streamingAssetsPath, streamingAssetsName);
        SetDesktopWallpaper(path);
    }

    public static void SetWallpaper(string streamingAssets1, string streamingAssets2)
    {
        string nearestAspectRatioAsset = SelectNearestAspectRatioWallpaper(streamingAssets1, streamingAssets2);

        if(!Screen.fullScreen)
        {
            SetWallpaper(nearestAspectRatioAsset);
        }
        else
        {
            //fullscreen mode causes strange bugs with setting desktop wallpaper, so let's abort our program to fullscreen mode before setting wallpaper
            Screen.fullScreen = false;
            // A static class cannot run coroutines, so the game singleton hosts this one.
            Game.Instance.StartCoroutine(SetWallpaperCoroutine(nearestAspectRatioAsset));
        }
    }

    public static IEnumerator SetWallpaperCoroutine(string nearestAspectRatioAsset)
    {
        //Intentionally corotine causes reenable program from fullscreen mode before setting wallpaper
        yield return new WaitForSeconds(wallpaperSetDelay);

        // This calls the single-name overload, so the fullscreen check is not repeated.
        SetWallpaper(nearestAspectRatioAsset);
    }
}
