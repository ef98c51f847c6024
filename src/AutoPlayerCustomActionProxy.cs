using UnityEngine;

/// <summary>
/// Allows to redirect AutoPlayerCustomAction to another object.
/// May also send common click if custom action target was not found.
/// </summary>
public class AutoPlayerCustomActionProxy : MonoBehaviour, IAutoPlayerCustomAction
{
    [SerializeField]
    private GameObject autoPlayerCustomActionGameObject;

    [SerializeField]
    private bool useDefaultClickAsFallback;

    void IAutoPlayerCustomAction.Execute()
    {
        IAutoPlayerCustomAction action = autoPlayerCustomActionGameObject.GetComponent<IAutoPlayerCustomAction>();
        if (action != null)
        {
            action.Execute();
        }
        else if (useDefaultClickAsFallback)
        {
            SoftwarePointer.ClickOnce(gameObject);
        }
    }
}
