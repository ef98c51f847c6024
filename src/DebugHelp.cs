using UnityEngine;


/// <summary>
/// This component describes gui instructions that are not in the code
/// </summary>
public class DebugHelp : MonoBehaviour, IDebugHelpSource {
    [SerializeField]
    private string[] componentHelp;

    public string[] GetComponentHelp() {
        return componentHelp;
    }
}
