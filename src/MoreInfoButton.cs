/*
 * Opens the more-info dialog on press, but only while the component is enabled.
 */
using UnityEngine;

public class MoreInfoButton : MonoBehaviour
{
    void Start()
    {
    }

    void OnPress()
    {
        if (enabled)
        {
            MoreInfoDialog.Create();
        }
    }
}
