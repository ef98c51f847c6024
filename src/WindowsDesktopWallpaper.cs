/*
 * Installs one of two bundled images as the Windows wallpaper. The pair overload picks the image
 * whose reference ratio (4:3 for the first, 8:5 for the second) is nearer the primary monitor's
 * ratio. The single overload loads it from StreamingAssets, saves it as a BMP in the extra-content
 * folder, writes the registry style values and then applies the file.
 */
using System.IO;
using Microsoft.Win32;
using UnityEngine;

public static class WindowsDesktopWallpaper
{
    const int SPI_SETDESKWALLPAPER = 20;
    const int SPIF_UPDATEINIFILE = 0x01;
    const int SPIF_SENDWININICHANGE = 0x02;

    const int SM_CXSCREEN = 0;
    const int SM_CYSCREEN = 1;

    /// <summary>
    /// The float cast avoids integer division: 4/3 would give 1, while this gives 1.333, and 8/5
    /// gives 1.6.
    /// </summary>
    const float aspectRatio1 = (float)4 / 3;
    const float aspectRatio2 = (float)8 / 5;

    [System.Runtime.InteropServices.DllImport("user32.dll", CharSet = System.Runtime.InteropServices.CharSet.Auto)]
    static extern int SystemParametersInfo(int uAction, int uParam, string lpvParam, int fuWinIni);

    [System.Runtime.InteropServices.DllImport("user32.dll", SetLastError = true)]
    public static extern int GetSystemMetrics(int smIndex);

    public static string GetWallpaperInstallFolder()
    {
        return DataStorage.Instance.GetExtraContentSavePath();
    }

    static float GetPrimaryMonitorAspectRatio()
    {
        return (float)GetSystemMetrics(SM_CXSCREEN) / GetSystemMetrics(SM_CYSCREEN);
    }

    static string SelectNearestAspectRatioWallpaper(string streamingAssetsName1, string streamingAssetsName2)
    {
        float systemAspectRatio = GetPrimaryMonitorAspectRatio();
        float difference1 = Mathf.Abs(systemAspectRatio - aspectRatio1);
        float difference2 = Mathf.Abs(systemAspectRatio - aspectRatio2);

        // Example: 1920x1080 gives 1.778, which is 0.444 from 4:3 and 0.178 from 8:5, so the
        // second name wins; 1024x768 gives 1.333 and the first wins. Equal distances, at about
        // 1.467, pick the second because the comparison is strict.
        return difference1 < difference2 ? streamingAssetsName1 : streamingAssetsName2;
    }

    public static void SetWallpaper(string streamingAssetsName)
    {
        // get texture from StreamingAssets
        Texture2D tex = ResourcesLoader.LoadStreamingTexture(streamingAssetsName);
        // extract image from texture and convert it to bmp (bmp is default format for thiw Windows API call)
        var image = ImageConverter.Texture2DToImage(tex);

        // because of .NET API limitation (saving SystemMemoryBitmap to file), iamge should be saved to the disk
        // wallpaper file name will be same as streamingAssetsName but extension will be changed to bmp
        string wallpaperFilePath = Path.Combine(GetWallpaperInstallFolder(), Path.GetFileName(streamingAssetsName));
        // For example, "Wallpapers/a.png" is saved as a.bmp directly in the install folder, so two
        // assets with the same base name overwrite each other.
        wallpaperFilePath = Path.ChangeExtension(wallpaperFilePath, "bmp");
        try
        {
            image.Save(wallpaperFilePath, System.Drawing.Imaging.ImageFormat.Bmp);
        }
        finally
        {
            image.Dispose();
            Object.Destroy(tex);
        }

        SetStretchedWallpaperMode();
        // The two flags write the change to the user profile and broadcast it to running windows.
        SystemParametersInfo(SPI_SETDESKWALLPAPER, 0, wallpaperFilePath, SPIF_UPDATEINIFILE | SPIF_SENDWININICHANGE);

        Debug.LogFormat("Installed wallpaper {0} in stretched mode", wallpaperFilePath);
    }

    public static void SetWallpaper(string streamingAssets1, string streamingAssets2)
    {
        SetWallpaper(SelectNearestAspectRatioWallpaper(streamingAssets1, streamingAssets2));
    }

    static void SetStretchedWallpaperMode()
    {
        RegistryKey key = Registry.CurrentUser.OpenSubKey(@"Control Panel\Desktop", true);
        key.SetValue(@"WallpaperStyle", 2.ToString());
        key.SetValue(@"TileWallpaper", 0.ToString());
        key.Close();
    }
}
