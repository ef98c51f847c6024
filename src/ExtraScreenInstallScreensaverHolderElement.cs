/*
 * Holder element that works out a resource path for the page index it receives. When its platform
 * is Windows, it sets that path as the desktop screensaver; for other platform values it works out
 * the path and does nothing more.
 */
using UnityEngine;

public class ExtraScreenInstallScreensaverHolderElement : MonoBehaviour
{
    public enum Platform
    {
        Windows,
        LegacyMacOS,
        MacOS,
    }

    [SerializeField]
    private Platform platform;

    [SerializeField]
    private string streamingAssetPathTemplate;

    [SerializeField]
    private bool useScreenSaverNames;

    [SerializeField]
    private string[] screenSaverNames;

    private string GetStreamingAssetPath(int pageIndex)
    {
        if (this.useScreenSaverNames)
        {
            // Names are counted from page 1: page index 1 takes screenSaverNames[0].
            return this.screenSaverNames[pageIndex - 1];
        }
        else
        {
            return string.Format(this.streamingAssetPathTemplate, pageIndex);
        }
    }

    private void ExecuteHolderElement(int pageIndex)
    {
        string path = this.GetStreamingAssetPath(pageIndex);

        if (this.platform == Platform.Windows)
        {
            WindowsDesktopScreensaver.SetScreensaver(path);
        }
    }
}
