/*
 * Keeps an element invisible while its zoom animates open, fades it in once the zoom is open, and
 * hides it immediately when closing begins.
 */
using UnityEngine;

public class ZoomElementVisibleOnOpened : MonoBehaviour
{
    [SerializeField]
    private float showTime = 0.3f;

    public void OnZoomOpening()
    {
        this.SetOpacity(0);
    }

    public void OnZoomOpened()
    {
        this.ChangeOpacityTo(1, showTime);
    }

    public void OnZoomClosing()
    {
        this.ChangeOpacityTo(0, 0);
    }
}
