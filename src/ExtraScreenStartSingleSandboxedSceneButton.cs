/*
 * Button that starts a sandboxed scene directly. If no unblocker event is set or that event is
 * completed, it sends sceneIndex to the holder's ExecuteHolderElement receivers; otherwise it
 * shows the blocked message.
 */
using UnityEngine;

public class ExtraScreenStartSingleSandboxedSceneButton : MonoBehaviour
{
    [SerializeField]
    private string unblockerEventID;

    [SerializeField]
    private string blockedMessageStringKey;

    [SerializeField]
    private GameObject extraScreenStartSandboxedSceneHolder;

    [SerializeField]
    private int sceneIndex = 1;

    private void OnPress()
    {
        if (string.IsNullOrEmpty(this.unblockerEventID) || GameLogic.EventManager.Instance.GetEvent(this.unblockerEventID).IsCompleted)
        {
            // Only holder elements whose required ID equals sceneIndex act on this.
            this.extraScreenStartSandboxedSceneHolder.SendMessage("ExecuteHolderElement", this.sceneIndex);
        }
        else
        {
            OKDialog.ShowMessage(this.blockedMessageStringKey);
        }
    }
}
