/*
 * Install button that formats two asset path templates with the same resource number and passes
 * both paths to the platform helper to set the wallpaper.
 */
using UnityEngine;

public class ExtraScreenSetWallpaperButton : ExtraScreenInstallResourceButton
{
    [SerializeField]
    private string streamingAssetPath1Template;

    [SerializeField]
    private string streamingAssetPath2Template;

    protected override void InstallResource(int resourceNumber)
    {
        string assetPath1 = string.Format(this.streamingAssetPath1Template, resourceNumber);
        string assetPath2 = string.Format(this.streamingAssetPath2Template, resourceNumber);

        ExtraScreenPlatformHelpers.SetWallpaper(assetPath1, assetPath2);
    }
}
