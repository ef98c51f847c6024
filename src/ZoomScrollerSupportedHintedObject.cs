/*
 * Ties a hinted object to one scroller position. Glints are suppressed while that position is
 * off-screen, and a hint requested there is cancelled and replayed after scrolling to it.
 */
using System.Collections;
using UnityEngine;

public class ZoomScrollerSupportedHintedObject : MonoBehaviour, IGlintRequestFilter, IHintedObjectAdditionalFilter
{
    [SerializeField]
    private int positionIndex;

    private ZoomScroller _zoomScroller;

    bool IGlintRequestFilter.IsGlintDisabled()
    {
        // Short-circuits when there is no scroller, so objects without a scroller keep their
        // glints.
        return ZoomScroller != null && !IsVisibleInScrollableZoom();
    }

    public ZoomScroller ZoomScroller
        {
        get
        {
            if (_zoomScroller == null)
            {
                var zoom = GetComponentInParent<Zoom>();
                // The scroller is looked up among the children of the enclosing zoom. A failed
                // lookup leaves the cache null, so it runs again and logs again on each access.
                _zoomScroller = zoom == null ? null : zoom.GetComponentInChildren<ZoomScroller>();

                if (_zoomScroller == null)
                {
                        Debug.LogErrorFormat("ZoomScrollerSupportedHintedObject {0} can not find ZoomScroller.", name);
                    }
            }
            return _zoomScroller;
        }
    }

    public bool IsVisibleInScrollableZoom()
    {
        return ZoomScroller.IsInPosition(positionIndex);
    }

    public void OnBeforeHintAnimation(HintedObject hintedObject, HintCandidate candidate)
    {
        if (ZoomScroller != null && ZoomScroller.IsActive && !IsVisibleInScrollableZoom())
        {
            // The original hint is cancelled, and the coroutine below plays it once the position
            // is reached.
            candidate.Cancelled = true;
            StartCoroutine(ScrollAndPlayAnimation(candidate));
        }
    }

    private IEnumerator ScrollAndPlayAnimation(HintCandidate candidate)
    {
        ZoomScroller.ScrollToPosition(positionIndex);

        while (ZoomScroller.IsScrolling)
        {
            yield return null;
        }

        GetComponent<HintedObject>().PlayHintAnimation(candidate);

        // The position is already reached; the immediate call only rebroadcasts the scroller
        // state.
        ZoomScroller.ScrollToPosition(positionIndex, immediate:true);
        yield return new WaitForEndOfFrame();
    }
}
