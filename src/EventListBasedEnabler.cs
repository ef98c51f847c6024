using GameLogic;
using UnityEngine;

/// <summary>
/// This class is used to enable/disable element basing EventListBasedAvailabilityController.IsAvailable
/// property. Do not enable/disable your element directly, use this class to do this 
/// </summary>
public class EventListBasedEnabler : MonoBehaviour
{
    [SerializeField]
    private GameObject objectToEnable;

    public bool IsObjectEnabled
    {
        get
        {
            return objectToEnable.activeSelf;
        }
        set
        {
            objectToEnable.SetActive(value);
        }
    }

    public void SetEventListBasedElementAvailable(EventListBasedAvailabilityController controller)
    {
        IsObjectEnabled = controller.IsAvailable;
    }
}
