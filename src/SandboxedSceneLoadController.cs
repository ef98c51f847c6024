using UnityEngine;

/// <summary>
/// Button controller which launches specified scene in sandbox mode with sample values.
/// </summary>
public class SandboxedSceneLoadController : MonoBehaviour
{
    [SerializeField]
    private string sandboxedSceneID;
    [SerializeField]
    private string[] completedEvents;

    public virtual void OnClickBegin()
    {
        Sandbox.Instance.LoadScene(sandboxedSceneID, completedEvents);
    }
}
