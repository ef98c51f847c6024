/*
 * Install button that copies a streaming asset into the extra-content folder (subclasses may
 * choose another folder). The asset is found by formatting the path template with the resource
 * number, and the file is named from the save template.
 */
using System.IO;
using UnityEngine;

public class ExtraScreenSaveFileButton : ExtraScreenInstallResourceButton
{
    [SerializeField]
    private bool localizeSaveFileTemplate;

    [SerializeField]
    // The public access to this is a drity hack of the previous one.
    public string streamingAssetPathTemplate = "ExtraScreen/ConceptArt/concept_art_{0:00}.jpg";

    [SerializeField]
    private string saveFileTemplate = "concept_art_{0:00}.jpg";

    [SerializeField]
    private bool useOriginalExtention;

    protected virtual string GetTargetDirectory()
    {
        return DataStorage.Instance.GetExtraContentSavePath();
    }

    /// <summary>
    /// In localized mode the template is formatted and the result is looked up as a string key; an
    /// empty template reuses the asset's file name; otherwise the formatted template is the name.
    /// With the defaults, resource 3 gives concept_art_03.jpg.
    /// </summary>
    private string GetSaveFileName(int resourceNumber)
    {
        string path = string.Format(this.streamingAssetPathTemplate, resourceNumber);

        if (localizeSaveFileTemplate)
        {
            return GameStrings.Instance.GetString(string.Format(this.saveFileTemplate, resourceNumber));
        }

        return string.IsNullOrEmpty(this.saveFileTemplate) ? Path.GetFileName(path) : string.Format(this.saveFileTemplate, resourceNumber);
    }

    protected override void InstallResource(int resourceNumber)
    {
        string path = string.Format(this.streamingAssetPathTemplate, resourceNumber);

        string saveFileName = this.GetSaveFileName(resourceNumber);
        // Keeps the chosen name but takes the asset's extension; for example, name.png with a .jpg
        // asset becomes name.jpg.
        if (this.useOriginalExtention)
        {
            saveFileName = Path.ChangeExtension(saveFileName, Path.GetExtension(path));
        }

        string saveFilePath = Path.Combine(this.GetTargetDirectory(), saveFileName);

        byte[] bytes = ResourcesLoader.LoadStreamingBinaryFile(path);

        // WriteAllBytes overwrites any existing file at this path.
        File.WriteAllBytes(saveFilePath, bytes);

        Debug.LogFormat("Exported extra content resource to {0}", saveFilePath);
    }
}
