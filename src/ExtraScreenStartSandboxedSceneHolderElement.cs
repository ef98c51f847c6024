/*
 * Holder element that, when the received index equals its required ID, loads its level in the
 * sandbox and passes along the listed completed events.
 */
using UnityEngine;

public class ExtraScreenStartSandboxedSceneHolderElement : MonoBehaviour
{
    [SerializeField]
    private int requiredPageID;

    [SerializeField]
    private string levelName;

    [SerializeField]
    private string[] completedEvents;

    private void ExecuteHolderElement(int pageIndex)
    {
        if (this.requiredPageID == pageIndex)
        {
            Sandbox.Instance.LoadScene(this.levelName, this.completedEvents);
        }
    }
}
