using System.Collections;
using UnityEngine;

using ObjectsExtensionMethods;

public class AutoPlayerObjectDragger : MonoBehaviour
{
    public bool DestroyOnEnd { get; set; }
    public GameObject TakeObject { get; set; }
    public DragObject DragObject { get; set; }
    private SoftwarePointer pointer;

    private void Awake()
    {
        DestroyOnEnd = true;
    }

    public void DropOn(GameObject dragTarget)
    {
		if (pointer == null) {
			StartCoroutine (IAutoPlayerCustomAction_Execute (dragTarget));
		}
    }

    private IEnumerator IAutoPlayerCustomAction_Execute(GameObject dragTarget)
    {
        if (pointer != null) {
            yield break;
        }
        pointer = new SoftwarePointer();
        InputDispatcher.Instance.AddPointer(pointer);

        pointer.SetOverObject(TakeObject ?? gameObject);
        yield return null;
        SoftwarePointer.Click(pointer);
        if (DragObject == null)
        {
            DragObject = GetComponent<DragObject>();
        }

        if (!DragObject.IsTaking)
        {
            RemovePointer();
            yield break;
        }

        DragObject.ReTake();
        yield return null;
        pointer.SetOverObject(dragTarget);
        yield return null;
        SoftwarePointer.Click(pointer);
        RemovePointer();
        if (DestroyOnEnd)
        {
            Destroy(this);
        }
        yield break;
    }

    void RemovePointer()
    {
        if (pointer != null)
        {
            InputDispatcher.Instance.RemovePointer(pointer);
            pointer = null;
        }
    }

    private void OnDestroy()
    {
        RemovePointer();
    }

}
