/*
 * Marks the spirits mirror as found on DoAction. When the flag is set, an event-list availability
 * controller's IsAvailable can also set found to true or false.
 */
using UnityEngine;

public class SpiritsMirrorFinder : GameLogic.SingleEventAction
{
    [SerializeField]
    private SpiritsMirror spiritsMirror;

    [SerializeField]
    private bool onEventGroupMessage;

    protected override void DoAction()
    {
        spiritsMirror.IsFound = true;
    }

    public void SetEventListBasedElementAvailable(EventListBasedAvailabilityController controller)
    {
        if (onEventGroupMessage)
        {
            spiritsMirror.IsFound = controller.IsAvailable;
        }
    }
}
