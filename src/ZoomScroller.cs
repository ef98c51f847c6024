/*
 * Scrolls the zoom's root object between the local positions of several transforms. It starts at
 * index 0 and can scroll only between OnZoomOpened and OnZoomClosing. Every change in the active
 * flag, a new target or the end of a scroll is broadcast as OnZoomScrollerStateChanged, so areas
 * and hinted objects can update.
 */
using UnityEngine;

public class ZoomScroller : MonoBehaviour
{
    private Transform movingObject;

    [SerializeField]
    private float scrollSpeed = 1f;

    [SerializeField]
    private Transform[] positions;

    private bool _isActive;

    public bool IsScrolling
    {
        get;
        protected set;
    }

    public bool IsInPosition(int positionIndex)
    {
        // Exact vector equality, which holds after an immediate jump or once the tween ends
        // exactly on the target.
        return positions[positionIndex].localPosition == movingObject.localPosition;
    }

    public bool IsActive
    {
        get { return _isActive; }
        set
        {
            _isActive = value;
            BroadcastMessage("OnZoomScrollerStateChanged", this);
        }
    }

    private void OnZoomOpened()
    {
        IsActive = true;
    }

    private void OnZoomClosing()
    {
        IsActive = false;
    }

    private void Start()
    {
        // Depends on a Zoom above this object that has RootZoomObject assigned.
        movingObject = GetComponentInParent<Zoom>().RootZoomObject.transform;
        ScrollToPosition(0, immediate: true);
    }

    public void ScrollToPosition(int positionIndex, bool immediate = false)
    {
        var position = positions[positionIndex].localPosition;

        if (immediate)
        {
            movingObject.localPosition = position;
        }
        else
        {
            // Speed is in units per second; for example, a distance of 3 at a speed of 1.5 takes 2
            // s.
            var scrollTime = Vector2.Distance(movingObject.localPosition, position) / scrollSpeed;
            movingObject
                .MoveTo(position.x, position.y, scrollTime)
                .SetFinalMessage(gameObject, "OnScrollComplete");

            IsScrolling = true;
        }

        BroadcastMessage("OnZoomScrollerStateChanged", this);
    }

    private void OnScrollComplete()
    {
        IsScrolling = false;
        BroadcastMessage("OnZoomScrollerStateChanged", this);
    }
}
