/*
 * The zoom's frame: clicking the fade around it or pressing it closes the zoom it belongs to.
 */
using UnityEngine;

public class ZoomFrame : MonoBehaviour, IFadeClickListener
{
    [SerializeField]
    private bool closeOnFadeClick = true;

    public void OnFadeClick()
    {
        // Fade clicks close only when closing is enabled and the frame currently responds to
        // input; OnPress skips both checks.
        if (closeOnFadeClick && this.IsGlobalRespondable())
        {
            CloseZoom();
        }
    }

    public void OnPress()
    {
        CloseZoom();
    }

    private void CloseZoom()
    {
        var zoom = gameObject.GetComponentInParent<Zoom>();
        if (zoom != null)
        {
            zoom.Close();
        }
    }
}
