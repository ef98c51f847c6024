/*
 * On the macOS player or editor, Awake replaces the linked save button's asset path template with
 * this one, so files are read from the macOS path; other platforms keep the button's own template.
 */
using UnityEngine;

public class ExtraScreenSaveFileButtonTunerMacOS : MonoBehaviour
{
    [SerializeField]
    private ExtraScreenSaveFileButton extraScreenSaveFileButton;

    [SerializeField]
    private string streamingAssetPathTemplate;

    private void Awake()
    {
        if (Application.platform == RuntimePlatform.OSXPlayer || Application.platform == RuntimePlatform.OSXEditor)
        {
            this.extraScreenSaveFileButton.streamingAssetPathTemplate = this.streamingAssetPathTemplate;
        }
    }
}
