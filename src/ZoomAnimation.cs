/*
 * Base class for opening and closing animations. It handles the zoom's OnZoomOpening and
 * OnZoomClosing messages by setting HasActionDelay, which makes the subclass coroutine responsible
 * for the follow-up broadcast. A disabled component ignores both messages, and the zoom then opens
 * and closes without delay.
 */
using System.Collections;
using UnityEngine;

public abstract class ZoomAnimation : MonoBehaviour
{
    public ZoomAnimationController Controller { get; set; }

    protected Vector2 openedPosition;
    protected float openedRotation;

    private void Start()
    {
    }

    public void OnZoomOpening(Zoom zoom)
    {
        if (!enabled)
        {
            return;
        }

        zoom.HasActionDelay = true;
        // Read before the subclass coroutine moves the zoom to its base pose; these become the
        // animation's targets.
        openedPosition = zoom.transform.position;
        openedRotation = zoom.transform.rotation.eulerAngles.z;
        PlayOpeningAnimation();
    }

    protected virtual void PlayOpeningAnimation()
    {
        StartCoroutine(PlayOpeningAnimationCoroutine());
    }

    protected abstract IEnumerator PlayOpeningAnimationCoroutine();

    private void OnZoomClosing(Zoom zoom)
    {
        if (!enabled)
        {
            return;
        }

        zoom.HasActionDelay = true;
        PlayClosingAnimation();
    }

    protected virtual void PlayClosingAnimation()
    {
        StartCoroutine(PlayClosingAnimationCoroutine());
    }

    protected abstract IEnumerator PlayClosingAnimationCoroutine();

    protected virtual void OnZoomOpened(Zoom zoom)
    {
    }

    protected virtual void OnZoomClosed(Zoom zoom)
    {
    }
}
