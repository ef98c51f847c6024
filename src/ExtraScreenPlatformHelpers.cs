/// <summary>
/// Forwards wallpaper and screensaver requests only to the Windows implementations and passes the
/// names through unchanged.
/// </summary>
public static class ExtraScreenPlatformHelpers
{
    public static void SetWallpaper(string streamingAssets1, string streamingAssets2)
    {
        WindowsDesktopWallpaper.SetWallpaper(streamingAssets1, streamingAssets2);
    }

    public static void SetScreensaver(string streamingAssetsName)
    {
        WindowsDesktopScreensaver.SetScreensaver(streamingAssetsName);
    }
}
