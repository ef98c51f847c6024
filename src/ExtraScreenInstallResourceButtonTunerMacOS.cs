/*
 * On the macOS player or editor, Awake replaces the linked install button's confirmation key with
 * this one, so the macOS text is in place before any press; other platforms keep the button's own
 * key.
 */
using UnityEngine;

public class ExtraScreenInstallResourceButtonTunerMacOS : MonoBehaviour
{
    [SerializeField]
    private ExtraScreenInstallResourceButton extraScreenInstallResourceButton;

    [SerializeField]
    private string confirmMessageKey;

    private void Awake()
    {
        if (Application.platform == RuntimePlatform.OSXPlayer || Application.platform == RuntimePlatform.OSXEditor)
        {
            this.extraScreenInstallResourceButton.confirmMessageKey = this.confirmMessageKey;
        }
    }
}
