/*
 * Install button that formats its template with the resource number and passes the resulting asset
 * path to the platform helper to set it as the screensaver.
 */
using UnityEngine;

public class ExtraScreenSetScreensaverButton : ExtraScreenInstallResourceButton
{
    [SerializeField]
    private string streamingAssetPathTemplate;

    protected override void InstallResource(int resourceNumber)
    {
        string assetPath = string.Format(this.streamingAssetPathTemplate, resourceNumber);
        ExtraScreenPlatformHelpers.SetScreensaver(assetPath);
    }
}
