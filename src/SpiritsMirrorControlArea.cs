/*
 * Click area for the spirits mirror. A click takes the mirror when it can be taken and drops it
 * while dragging; otherwise, once found, it shows a black-bar message. It is hintable only when
 * the mirror can be taken, and for the auto player it simulates a click with a software pointer.
 */
using UnityEngine;
using System.Collections;

public class SpiritsMirrorControlArea : MonoBehaviour, IAutoPlayerCustomAction, IHintable
{
    [SerializeField]
    private string textKey;

    void IAutoPlayerCustomAction.Execute()
    {
        StartCoroutine(IAutoPlayerCustomAction_Execute());
    }

    public bool IsHintable()
    {
        return SpiritsMirror.Instance.CanBeTaken();
    }

    IEnumerator IAutoPlayerCustomAction_Execute()
    {
        SoftwarePointer pointer = new SoftwarePointer();
        InputDispatcher.Instance.AddPointer(pointer);

        pointer.SetOverObject(gameObject);
        yield return null;

        SoftwarePointer.Click(pointer);

        // The pointer is removed only after dragging stops; if the click started no drag, it is
        // removed on that same frame.
        while (SpiritsMirror.Instance.IsDragging)
        {
           yield return null;
        }

        InputDispatcher.Instance.RemovePointer(pointer);
    }

    private void OnClickBegin(HitInfo hitInfo)
    {
        if (SpiritsMirror.Instance.CanBeTaken())
        {
            SpiritsMirror.Instance.Take(hitInfo);
        }
        else if (SpiritsMirror.Instance.IsDragging)
        {
            SpiritsMirror.Instance.Drop();
        }
        else if (SpiritsMirror.Instance.IsFound)
        {
            BlackBar.Show(textKey, false);
        }
    }
}
