/*
 * Base pointer that implements IPointer around an overridable screen position, which defaults to
 * the origin. It caches the dispatcher when constructed, converts positions to world space with
 * the last known main camera, and asks the dispatcher for hits. Each hit is tagged with this
 * pointer so ProcessHitsInfo can send button messages back. Subclasses override the position,
 * press state, cursor and button dispatch.
 */
using UnityEngine;

public class PointerDevice : IPointer
{
#region Fields
    
    private InputDispatcher inputDispatcher;
    private Camera lastMainCamera;
    
#endregion Fields

    protected PointerDevice()
    {
        this.inputDispatcher = InputDispatcher.Instance;
        this.IsActive = true;
    }
    
    protected virtual Vector3 GetPointerScreenPosition()
    {
        return Vector3.zero;
    }

#region IPointer impplementation
    
    public Vector2 Position
    {
        get
        {
            return (Vector2)this.GetPointerScreenPosition();
        }
    }
    
    public Vector2 WorldPosition
    {
        get
        {
            if (Camera.main != null)
            {
                // Keeps the last non-null main camera, so world positions still work in frames
                // without one. A main camera must have existed at least once before the first
                // call.
                this.lastMainCamera = Camera.main;
            }
            
            return (Vector2)(this.lastMainCamera.ScreenToWorldPoint(this.GetPointerScreenPosition()));
        }
    }
    
    public HitInfo FindHitInfo()
    {
        var hitInfo = this.inputDispatcher.FindHitInfo(this.GetPointerScreenPosition());

        if (hitInfo != null)
        {
            // Lets InputDispatcher call DispatchDeviceControlsEvents on the pointer that produced
            // this hit.
            hitInfo.Pointer = this;
        }
        
        return hitInfo;
    }

    public virtual bool IsPressed { get { return false; } }

    #region IPointer implementation

    public bool IsActive
    {
        get;
        set;
    }

    #endregion

    public virtual void SetFrameCursor(string name, int priority = 0)
    {
    }
#endregion

    public virtual void DispatchDeviceControlsEvents(HitInfo hitInfo)
    {}
}
