/*
 * An object the player carries with the pointer. A click takes it (or Take is called by a starter),
 * it moves to the pointer and then follows it on the DragObjects sorting layer. The next click on it
 * drops it on the object under the pointer, which gets OnDropObject(this); unless that object takes
 * it again (ReTake) or disables it, it flies back to its home position. Messages sent to its own
 * object: OnTake, OnRetake, OnDrop, OnStartReturning(this), OnReturnToHome(this); the object it is
 * carried over gets OnDragObjectOver.
 */
using UnityEngine;
using ObjectsExtensionMethods;

public class DragObject : MonoBehaviour
{
    enum State
    {
        Ready,
        Taking,
        Dragging,
        Returning,
    }

    const string dragSortingLayerName = "DragObjects";

    [SerializeField]
    private float takeTime = 0.15f;

    [SerializeField]
    private float returnTime = 0.3f;

    State state = State.Ready;
    IPointer pointer;
    float elapsedTime;
    Vector3 takeStartPosition;
    Vector3 returnStartPosition;
    Vector3 homePosition;
    string homeSortingLayerName;
    GameObject objectOver;

    /// <summary>
    /// At home and enabled, so it can be taken.
    /// </summary>
    public bool IsReady
    {
        get { return state == State.Ready && enabled; }
    }

    /// <summary>
    /// Taken and still on its way to the pointer.
    /// </summary>
    public bool IsTaking
    {
        get { return state == State.Taking; }
    }

    /// <summary>
    /// Following the pointer.
    /// </summary>
    public bool IsDragging
    {
        get { return state == State.Dragging; }
    }

    void OnClickBegin(HitInfo hitInfo)
    {
        if (!enabled)
        {
            return;
        }
        if (IsReady)
        {
            Take(hitInfo);
        }
        else if (IsDragging)
        {
            Drop();
        }
    }

    /// <summary>
    /// The collider may sit on a child that carries the sprite.
    /// </summary>
    void OnDescendantClickBegin(HitInfo hitInfo)
    {
        OnClickBegin(hitInfo);
    }

    public void Take(HitInfo hitInfo)
    {
        // A click sent without a pointer (SoftwarePointer.ClickOnce) is taken as the mouse.
        pointer = hitInfo.Pointer ?? MousePointer.ConnectedMouse;
        if (state == State.Ready)
        {
            homePosition = transform.localPosition;
            Renderer renderer = GetComponentInChildren<Renderer>();
            homeSortingLayerName = renderer != null ? renderer.sortingLayerName : null;
            gameObject.SetChildrenSortingLayerName(dragSortingLayerName);
        }
        takeStartPosition = transform.position;
        SetState(State.Taking);
        SendMessage("OnTake", SendMessageOptions.DontRequireReceiver);
    }

    /// <summary>
    /// Puts a taken or returning object straight back under the pointer.
    /// </summary>
    public void ReTake()
    {
        if (pointer == null)
        {
            return;
        }
        SetState(State.Dragging);
        transform.position = PointerPosition;
        SendMessage("OnRetake", SendMessageOptions.DontRequireReceiver);
    }

    public void Drop()
    {
        GameObject target = FindObjectUnderPointer();
        // Set before the target is told, so a ReTake from it is seen below.
        state = State.Returning;
        SendMessage("OnDrop", SendMessageOptions.DontRequireReceiver);
        if (target != null)
        {
            DropOn(target);
        }
        if (state == State.Returning && enabled)
        {
            ReturnToHome(false);
        }
    }

    public void ReturnToHome(bool immediately)
    {
        returnStartPosition = transform.localPosition;
        SetState(State.Returning);
        SendMessage("OnStartReturning", this, SendMessageOptions.DontRequireReceiver);
        if (immediately)
        {
            ArriveHome();
        }
    }

    protected virtual void DropOn(GameObject target)
    {
        target.SendMessage("OnDropObject", this, SendMessageOptions.DontRequireReceiver);
    }

    /// <summary>
    /// Called after every change of IsReady, IsTaking or IsDragging caused by taking or dropping.
    /// </summary>
    protected virtual void OnDragStateChanged()
    {
    }

    void SetState(State newState)
    {
        state = newState;
        elapsedTime = 0;
        OnDragStateChanged();
    }

    void ArriveHome()
    {
        transform.localPosition = homePosition;
        pointer = null;
        objectOver = null;
        gameObject.SetChildrenSortingLayerName(homeSortingLayerName);
        SetState(State.Ready);
        SendMessage("OnReturnToHome", this, SendMessageOptions.DontRequireReceiver);
    }

    Vector3 PointerPosition
    {
        get
        {
            Vector2 position = pointer.WorldPosition;
            return new Vector3(position.x, position.y, transform.position.z);
        }
    }

    /// <summary>
    /// The object itself is made unrespondable for the look-up, so the hit is what lies beneath it.
    /// </summary>
    GameObject FindObjectUnderPointer()
    {
        bool wasRespondable = gameObject.IsRespondable();
        gameObject.SetRespondable(false);
        HitInfo hitInfo = pointer.FindHitInfo();
        gameObject.SetRespondable(wasRespondable);
        return hitInfo != null ? hitInfo.GameObject : null;
    }

    // Runs after the other Updates, so tweens started on this object do not move it while carried.
    void LateUpdate()
    {
        if (state == State.Taking)
        {
            elapsedTime += Time.deltaTime;
            if (elapsedTime >= takeTime)
            {
                SetState(State.Dragging);
            }
            else
            {
                transform.position = takeStartPosition + (PointerPosition - takeStartPosition) * (elapsedTime / takeTime);
            }
        }

        if (state == State.Dragging)
        {
            transform.position = PointerPosition;
            GameObject over = FindObjectUnderPointer();
            if (over != objectOver)
            {
                objectOver = over;
                if (over != null)
                {
                    over.SendMessage("OnDragObjectOver", SendMessageOptions.DontRequireReceiver);
                }
            }
        }
        else if (state == State.Returning)
        {
            elapsedTime += Time.deltaTime;
            if (elapsedTime >= returnTime)
            {
                ArriveHome();
            }
            else
            {
                transform.localPosition = returnStartPosition + (homePosition - returnStartPosition) * (elapsedTime / returnTime);
            }
        }
    }
}
