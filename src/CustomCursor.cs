/*
 * Requests a named cursor from the pointers over this object. Focus messages record the pointer
 * over the object itself and the pointer over any descendant. Each Update sends the cursor name to
 * both, using the tree priority for descendants so a parent can override its children. At Start,
 * the highest-priority response from sibling ICustomCursorQueryResponder components can replace
 * the name and priority.
 */
using UnityEngine;

public class CustomCursor : MonoBehaviour
{
    [SerializeField]
    string cursorName;
    [SerializeField]
    int cursorPriority = 0;

    IPointer focusPointer;
    IPointer treeFocusPointer;

    [SerializeField]
    bool overrideChildren = true;
    [SerializeField]
    int treeCursorPriority = 20;
    [SerializeField]
    bool requestCursor = true;

    public string CursorName
    {
        get
        {
            return cursorName;
        }
    }

    private CustomCursorQueryResponse FindCursorName()
    {
        int maxPriority = int.MinValue;
        CustomCursorQueryResponse maxResponse = null;
        var allCursorProviders = GetComponents<ICustomCursorQueryResponder>();
        foreach(var responder in allCursorProviders)
        {
            var response = responder.GetCursorInformation();
            // The strict comparison keeps the first of equal priorities. With no responders the
            // result is null, and the serialized values stay as they are.
            if(response.CursorPriority > maxPriority)
            {
                maxPriority = response.CursorPriority;
                maxResponse = response;
            }
        }
        return maxResponse;
    }

    void Start()
    {
        if (requestCursor)
        {
            RequestCursorInformation();
        }
    }

    void RequestCursorInformation() 
    {
        var response = FindCursorName();
        if (response != null)
        {
            this.cursorName = response.CursorName;
            this.cursorPriority = response.CursorPriority;
        }
    }

    void Update()
    {
        if(focusPointer != null)
        {
            focusPointer.SetFrameCursor(CursorName, cursorPriority);
        }
        if(treeFocusPointer != null && overrideChildren)
        {
            treeFocusPointer.SetFrameCursor(CursorName, treeCursorPriority);
        }
    }

    void OnFocusIn(HitInfo hitInfo)
    {
        focusPointer = hitInfo.Pointer;
    }

    void OnDescendantFocusIn(HitInfo hitInfo)
    {
        treeFocusPointer = hitInfo.Pointer;
    }

    void OnFocusOut()
    {
        focusPointer = null;
    }

    void OnDescendantFocusOut()
    {
        treeFocusPointer = null;
    }
}
