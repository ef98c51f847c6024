/*
 * A region inside a scrolling zoom that scrolls to its own position when focused, dragged over or
 * clicked. The choice depends on ActionMode.
 */
using System.Collections;
using UnityEngine;

public class ZoomScrollerArea : MonoBehaviour
{
    public enum ActionMode
    {
        OnFocus,
        OnClick,
    }

    [SerializeField]
    private ZoomScroller zoomScroller;

    [SerializeField]
    private int positionIndex;

    [SerializeField]
    private ActionMode actionMode;

    private bool focusInAllowed = true;

    private void OnClickBegin()
    {
        if (actionMode == ActionMode.OnClick && zoomScroller.IsActive)
        {
            zoomScroller.ScrollToPosition(positionIndex);
        }
    }

    private void OnFocusIn()
    {
        if (focusInAllowed && actionMode == ActionMode.OnFocus && zoomScroller.IsActive)
        {
            zoomScroller.ScrollToPosition(positionIndex);
        }
    }

    private void OnDragObjectOver()
    {
        if (focusInAllowed && actionMode == ActionMode.OnFocus && zoomScroller.IsActive)
        {
            zoomScroller.ScrollToPosition(positionIndex);
        }
    }

    private void OnZoomScrollerStateChanged()
    {
        var isRespondableBefore = this.IsRespondable();
        // The area responds only while the scroller is active and not already showing this area's
        // position.
        var isRespondableAfter = zoomScroller.IsActive && !zoomScroller.IsInPosition(positionIndex);
        this.SetRespondable(isRespondableAfter);

        // Нужно предотвратить случайное срабатывание OnFocusIn вследствие скролла
        // Добавляем задержку на одно изменение стейта до включения респодабилити
        // Т.е. через два кадра реакция на OnFocusIn снова включится.
        if (!isRespondableBefore && isRespondableAfter)
        {
            // Only the switch from non-respondable to respondable starts the ignore period.
            StartCoroutine(IgnoreFocusIn());
        }
    }

    private IEnumerator IgnoreFocusIn()
    {
        focusInAllowed = false;
        yield return new WaitForEndOfFrame();
        yield return new WaitForEndOfFrame();
        focusInAllowed = true;
    }
}
