/*
 * Runs a separate serialized action holder for each of the four zoom lifecycle messages, so each
 * stage can have its own scripted actions.
 */
using UnityEngine;

public class ZoomActionHolders : MonoBehaviour
{
    [SerializeField]
    private GameObject openingActions;

    [SerializeField]
    private GameObject openedActions;

    [SerializeField]
    private GameObject closingActions;

    [SerializeField]
    private GameObject closedActions;

    public void OnZoomOpening()
    {
        SingleAction.ExecuteHolder(openingActions);
    }

    public void OnZoomOpened()
    {
        SingleAction.ExecuteHolder(openedActions);
    }

    public void OnZoomClosing()
    {
        SingleAction.ExecuteHolder(closingActions);
    }

    public void OnZoomClosed()
    {
        SingleAction.ExecuteHolder(closedActions);
    }
}
