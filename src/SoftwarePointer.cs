/*
 * Pointer whose screen position is set in code, used to simulate clicks without the mouse.
 * ClickOnce registers a temporary pointer, places it over an object, builds a hit for exactly that
 * object and sends focus-in, click-begin, click-end and focus-out. It then unregisters the
 * pointer. Click does the same for whatever a given pointer hits right now.
 */
using ObjectsExtensionMethods;
using UnityEngine;

public class SoftwarePointer : PointerDevice
{
    private Vector3 pointerScreenPosition;
    
    protected override Vector3 GetPointerScreenPosition()
    {
        return this.pointerScreenPosition;
    }
    
    /// <summary>
    /// World positions go through the main camera; screen coordinates are stored as given.
    /// </summary>
    public void SetPosition(Vector3 position, bool useScreenCoodinates = false)
    {
        if (useScreenCoodinates)
        {
            this.pointerScreenPosition = position;
        }
        else
        {
            this.pointerScreenPosition = Camera.main.WorldToScreenPoint(position);
        }
    }
    
    public void SetOverObject(GameObject gameObject)
    {
        this.SetPosition(gameObject.transform.position);
    }
    
    /// <summary>
    /// Unlike FindHitInfo, it ignores sorting and opacity and returns the hit on the target itself
    /// if it has a SpriteRenderer and is respondable. Objects drawn on top don't matter; otherwise
    /// it returns null.
    /// </summary>
    public HitInfo CreateDirectHitInfo(GameObject gameObject)
    {
        if (Camera.main == null)
        {
            return null;
        }
        
        var hits = Physics2D.GetRayIntersectionAll(
            Camera.main.ScreenPointToRay(Camera.main.WorldToScreenPoint(gameObject.transform.position)));

        foreach (var hit in hits)
        {
            HitInfo hitInfo = new HitInfo(hit);
            hitInfo.Pointer = this;
            
            if (hitInfo.GameObject == gameObject && hitInfo.HasRenderer() && gameObject.IsGlobalRespondable())
            {
                return hitInfo;
            }
        }

        return null;
    }
    
    public static void ClickOnce(GameObject objectToClick)
    {
        var virtualPointer = new SoftwarePointer();
        
        // All of this runs inside one call, so the dispatcher's Update never polls this pointer
        // before RemovePointer deactivates it.
        InputDispatcher.Instance.AddPointer(virtualPointer);
        virtualPointer.SetOverObject(objectToClick);
        
        HitInfo hitInfo = virtualPointer.CreateDirectHitInfo(objectToClick);
        // hitInfo may be null here; PropagateEvent then sends an empty HitInfo.
        DispatchClickMessages(objectToClick, hitInfo);
        
        InputDispatcher.Instance.RemovePointer(virtualPointer);
    }
    
    public static void Click(IPointer pointer)
    {
        HitInfo hitInfo = pointer.FindHitInfo();
        if (hitInfo != null)
        {
            DispatchClickMessages(hitInfo.GameObject, hitInfo);
        }
    }
    
    public static void DispatchClickMessages(GameObject objectToClick, HitInfo hitInfo = null)
    {
        // Respondability is checked once, so all four messages are sent or none are, in focus-in,
        // click-begin, click-end, focus-out order.
        if (!objectToClick.IsGlobalRespondable())
        {
            return;
        }
        
        InputDispatcher.Instance.PropagateEvent(objectToClick, hitInfo, "OnDescendantFocusIn", "OnFocusIn");
        InputDispatcher.Instance.PropagateEvent(objectToClick, hitInfo, "OnDescendantClickBegin", "OnClickBegin");
        InputDispatcher.Instance.PropagateEvent(objectToClick, hitInfo, "OnDescendantClickEnd", "OnClickEnd");
        InputDispatcher.Instance.PropagateEvent(objectToClick, hitInfo, "OnDescendantFocusOut", "OnFocusOut");
    }
}
