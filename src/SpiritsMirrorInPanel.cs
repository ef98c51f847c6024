/*
 * Panel icon of the spirits mirror: IsActive shows or hides its GameObject, and SetEventIDList
 * passes the same IDs to every attached EventsCounter.
 */
using UnityEngine;

public class SpiritsMirrorInPanel : MonoBehaviour
{
    [SerializeField]
    private EventsCounter[] eventsCounters;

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

    public void SetEventIDList(string[] eventIDList)
    {
        foreach (var item in eventsCounters)
        {
            item.SetEventIDList(eventIDList);
        }
    }
}
