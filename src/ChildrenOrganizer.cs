/*
 * Lays its children out in a row, one itemsDelta apart, and shows a window of windowSize of them:
 * the child at ItemsOffset sits at the local origin. Changing the offset (Shift, ScrollToWindow)
 * slides the children to their new places and sends OnChildrenOrganizerItemOffsetChanged upwards;
 * a removed child's place is closed the same way.
 */
using UnityEngine;

public class ChildrenOrganizer : MonoBehaviour
{
    [SerializeField]
    private Vector2 itemsDelta = new Vector2(1, 0);

    [SerializeField]
    private int windowSize = 5;

    [SerializeField]
    private float moveSpeed = 5f;

    /// <summary>
    /// Index of the first child in the window.
    /// </summary>
    public int ItemsOffset { get; set; }

    public bool IsMoving
    {
        get
        {
            for (int i = 0; i < transform.childCount; i++)
            {
                if (transform.GetChild(i).localPosition != GetChildPosition(i))
                {
                    return true;
                }
            }
            return false;
        }
    }

    Vector3 GetChildPosition(int index)
    {
        return itemsDelta * (index - ItemsOffset);
    }

    /// <summary>
    /// Puts every child in its place at once.
    /// </summary>
    public void SetChildrenPositions()
    {
        for (int i = 0; i < transform.childCount; i++)
        {
            transform.GetChild(i).localPosition = GetChildPosition(i);
        }
    }

    /// <summary>
    /// Appends the child in its place at the end of the row.
    /// </summary>
    public void Add(Transform child)
    {
        child.SetParent(transform, false);
        child.localPosition = GetChildPosition(transform.childCount - 1);
    }

    public void Shift(int delta)
    {
        SetItemsOffset(ItemsOffset + delta);
    }

    /// <summary>
    /// Shifts the window the least needed to show the child with the given index.
    /// </summary>
    public void ScrollToWindow(int index)
    {
        if (index < ItemsOffset)
        {
            SetItemsOffset(index);
        }
        else if (index >= ItemsOffset + windowSize)
        {
            SetItemsOffset(index - windowSize + 1);
        }
    }

    /// <summary>
    /// Tells whether a child at this local position lies wholly inside the window.
    /// </summary>
    public bool IsChildFullyVisibleInWindow(Vector3 localPosition)
    {
        float place = Vector3.Dot(localPosition, itemsDelta) / Vector3.Dot(itemsDelta, itemsDelta);
        return place > -0.01f && place < windowSize - 1 + 0.01f;
    }

    void SetItemsOffset(int offset)
    {
        int maxOffset = transform.childCount > windowSize ? transform.childCount - windowSize : 0;
        offset = Mathf.Clamp(offset, 0, maxOffset);
        if (offset != ItemsOffset)
        {
            ItemsOffset = offset;
            SendMessageUpwards("OnChildrenOrganizerItemOffsetChanged", SendMessageOptions.DontRequireReceiver);
        }
    }

    void Update()
    {
        // Keeps the window inside the row when children are removed.
        SetItemsOffset(ItemsOffset);
        float step = moveSpeed * Time.deltaTime;
        for (int i = 0; i < transform.childCount; i++)
        {
            Transform child = transform.GetChild(i);
            Vector3 delta = GetChildPosition(i) - child.localPosition;
            child.localPosition = delta.magnitude <= step ? GetChildPosition(i) : child.localPosition + delta.normalized * step;
        }
    }
}
