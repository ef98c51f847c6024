/*
 * Swaps the current zoom for another by squashing it to minScale, closing it, opening the new zoom
 * and stretching that from minScale back to normalScale. For example, with swapTime 0.5 each half
 * takes 0.25 s.
 */
using System.Collections;
using UnityEngine;

public class ZoomChangeButton : ZoomZone
{
    [SerializeField]
    private Zoom currentZoom;

    [SerializeField]
    private float swapTime = 0.5f;

    [SerializeField]
    private Vector2 normalScale = new Vector2(1, 1);

    [SerializeField]
    private Vector2 minScale = new Vector2(0, 1);

    private bool isChanging;

    private ZoomAnimation originalAnimation;

    protected override void OnClickBegin()
    {
        if (!isChanging)
        {
            StartCoroutine(SwapZooms());
            // Blocks repeated clicks from starting overlapping swaps.
            isChanging = true;
        }
    }

    private IEnumerator SwapZooms()
    {
        originalAnimation = currentZoom.GetComponent<ZoomAnimation>();
        // Disabled so that Close gets no HasActionDelay and the old zoom is removed right away,
        // instead of playing its own close animation.
        originalAnimation.enabled = false;
        currentZoom.SetScale(normalScale);
        currentZoom.ScaleTo(minScale, swapTime / 2);
        Playfield.Current.InputBlocker.AddBlock(swapTime);
        yield return new WaitForSeconds(swapTime / 2);

        currentZoom.Close();
        OpenZoom();

        // The new zoom gets an animation tied to the same controller as the old one.
        originalAnimation.Controller.AddAnimation(zoom);

        // Disabled so the new zoom's OnZoomOpening runs without the Bezier animation, leaving only
        // the scale tween.
        zoom.GetComponent<ZoomAnimation>().enabled = false;
        zoom.SetScale(minScale);
        zoom.ScaleTo(normalScale, swapTime / 2);
        yield return new WaitForSeconds(swapTime / 2);
    }

    private void OnZoomOpened(Zoom zoom)
    {
        // Turns the animation back on once an OnZoomOpened message with a zoom reaches this
        // component.
        zoom.GetComponent<ZoomAnimation>().enabled = true;
    }
}
