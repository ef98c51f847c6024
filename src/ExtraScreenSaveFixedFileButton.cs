/*
 * Install button that copies one fixed streaming asset into the extra-content folder under a fixed
 * name, whatever the resource number.
 */
using UnityEngine;
using System.IO;

public class ExtraScreenSaveFixedFileButton : ExtraScreenInstallResourceButton
{
    [SerializeField]
    private string streamingAssetPath;

    [SerializeField]
    private string saveFileName;

    protected override void InstallResource(int resourceNumber)
    {
        string saveFilePath = Path.Combine(DataStorage.Instance.GetExtraContentSavePath(), this.saveFileName);

        byte[] bytes = ResourcesLoader.LoadStreamingBinaryFile(this.streamingAssetPath);

        File.WriteAllBytes(saveFilePath, bytes);

        Debug.LogFormat("Exported extra content resource to {0}", saveFilePath);
    }

    /// <summary>
    /// Returning 0 means the page list is never read for this button.
    /// </summary>
    protected override int GetPageIndex()
    {
        return 0;
    }
}
