/*
 * Mouse version of the pointer device, exposed as one shared static instance. It reads
 * Input.mousePosition, sends cursor requests to the game cursor, and turns left and right button
 * changes into click begin and end messages on the object under the mouse.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class MousePointer : PointerDevice
{
    /// <summary>
    /// Created when the class first loads; the base constructor caches InputDispatcher.Instance at
    /// that moment.
    /// </summary>
    private static readonly MousePointer connectedMouse = new MousePointer();

    private bool leftMouseBttnPressed;
    private bool rightMouseBttnPressed;
    
    public MousePointer() : base()
    {
    }

    public static MousePointer ConnectedMouse
    {
        get
        {
            return connectedMouse;
        }
    }

    protected override Vector3 GetPointerScreenPosition()
    {
        return Input.mousePosition;
    }

    public override void SetFrameCursor(string name, int priority = 0)
    {
        Game.Cursor.SetFrameCursor(name, priority);
    }

    /// <summary>
    /// Fires begin once on press and end once on release. It runs only in frames where the mouse
    /// has a hit, so a release over empty space stays pending and its end message goes to the next
    /// object hit.
    /// </summary>
    public override void DispatchDeviceControlsEvents(HitInfo hitInfo)
    {
        var gameObject = hitInfo.GameObject;

        if (Input.GetMouseButton(0))
        {
            if (!this.leftMouseBttnPressed)
            {
                this.leftMouseBttnPressed = true;
                InputDispatcher.Instance.PropagateEvent(gameObject, hitInfo, "OnDescendantClickBegin", "OnClickBegin");
            }
        }
        else if (this.leftMouseBttnPressed)
        {
            this.leftMouseBttnPressed = false;
            InputDispatcher.Instance.PropagateEvent(gameObject, hitInfo, "OnDescendantClickEnd", "OnClickEnd");
        }

        if (Input.GetMouseButton(1))
        {
            if (!this.rightMouseBttnPressed)
            {
                this.rightMouseBttnPressed = true;
                InputDispatcher.Instance.PropagateEvent(gameObject, hitInfo, "OnDescendantRightClickBegin", "OnRightClickBegin");
            }
        }
        else if (this.rightMouseBttnPressed)
        {
            this.rightMouseBttnPressed = false;
            InputDispatcher.Instance.PropagateEvent(gameObject, hitInfo, "OnDescendantRightClickEnd", "OnRightClickEnd");
        }
    }
    /// <summary>
    /// Only the left button counts toward HasPressedPointers.
    /// </summary>
    public override bool IsPressed
    {
        get
        {
            return Input.GetMouseButton(0);
        }
    }
}
