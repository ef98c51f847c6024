/*
 * Marks an object that a tutorial can point at; when flagged tutorial-only, it stays hidden and
 * unclickable except between the tutorial window's created and closed callbacks.
 */
using ObjectsExtensionMethods;
using UnityEngine;

public class TargetForTutorial : MonoBehaviour
{
    [SerializeField] private bool visibleOnlyOnTutorial;

    private void Awake()
    {
        if (visibleOnlyOnTutorial) SetAvailable(false);
    }

    public void OnTutorialWindowCreated(TutorialWindow window)
    {
        if (visibleOnlyOnTutorial) SetAvailable(true);
    }

    public void OnTutorialWindowClosed(TutorialWindow window)
    {
        if (visibleOnlyOnTutorial) SetAvailable(false);
    }

    private void SetAvailable(bool isAvailable)
    {
        this.SetVisible(isAvailable);
        this.SetRespondable(isAvailable);
    }
}
