/*
 * Briefly shows off a panel element. It moves the element to a demonstration position, waits
 * demonstrationTime seconds, then sends it back to its available anchor; both steps run only while
 * the element is available.
 */
using System.Collections;
using ObjectsExtensionMethods;
using UnityEngine;

[RequireComponent(typeof(PanelElementAvailabilityController))]
[RequireComponent(typeof(PanelElementMover))]
public class PanelElementDemonstrator : MonoBehaviour
{
    [SerializeField] Transform demonstrationPosition;
    [SerializeField] float demonstrationTime = 1.0f;
    [SerializeField] float fullDistanceMoveTime = 0.4f;

    public void DemonstratePanelElement()
    {
        StartCoroutine(DemonstrateCoroutine());
    }

    IEnumerator DemonstrateCoroutine()
    {
        MoveForward();
        yield return new WaitForSeconds(demonstrationTime);
        Return();
    }

    private void MoveForward()
    {
        var availabilityHandler = GetComponent<PanelElementAvailabilityController>();
        var mover = GetComponent<PanelElementMover>();
        if (availabilityHandler.IsElementAvailable)
        {
            mover.SetCurrentTarget(demonstrationPosition);
            // The mover scales fullDistanceMoveTime by the distance left to travel.
            mover.StartMovingToCurrentTarget(fullDistanceMoveTime);
        }
    }

    private void Return()
    {
        var availabilityHandler = GetComponent<PanelElementAvailabilityController>();
        var mover = GetComponent<PanelElementMover>();
        // Skipped if this component was disabled during the wait or the element became
        // unavailable; the return uses the mover's animated available transition.
        if (enabled && availabilityHandler.IsElementAvailable)
        {
            mover.SetElementAvailable(setInstantly: false);
        }
    }
}
