/*
 * Runs the animator only while the zoom is fully open, from OnZoomOpened until OnZoomClosing.
 */
using UnityEngine;

public class ZoomOpenedAnimatorEnabler : MonoBehaviour
{
    [SerializeField]
    private Animator animator;

    protected virtual void OnZoomOpening(Zoom zoom)
    {
        animator.enabled = false;
    }

    protected virtual void OnZoomOpened(Zoom zoom)
    {
        animator.enabled = true;
    }

    protected virtual void OnZoomClosing(Zoom zoom)
    {
        animator.enabled = false;
    }
}
