/*
 * Draggable form of the spirits mirror. IsActive also shows or hides its GameObject, and Take
 * activates it before passing the hit to DragObject. On OnReturnToHome it hands the mirror back to
 * the panel through SpiritsMirror.SetToPanel.
 */
using UnityEngine;

public class SpiritsMirrorDragger : MonoBehaviour
{
    private bool _isActive;

    public bool IsActive
    {
        get
        {
            return _isActive;

        }

        set
        {
            _isActive = value;
            gameObject.SetActive(_isActive);
        }
    }

    public void Take(HitInfo hitInfo)
    {
        IsActive = true;
        GetComponent<DragObject>().Take(hitInfo);
    }

    public void Drop()
    {
        GetComponent<DragObject>().Drop();
    }

    private void OnTake()
    {
        IsActive = true;
    }

    private void OnReturnToHome()
    {
        SpiritsMirror.Instance.SetToPanel();
    }

    public void SetEventIDList(string[] eventIDList)
    {
        GetComponent<EventsCounter>().SetEventIDList(eventIDList);
    }
}
