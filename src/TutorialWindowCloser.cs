/*
 * On its click, marks the linked window as closed by target click, closes it, then removes itself
 * so it acts only once.
 */
using UnityEngine;

public class TutorialWindowCloser : MonoBehaviour
{
    [SerializeField] private TutorialWindow window;

    public TutorialWindow Window
    {
        get { return window; }
        set { window = value; }
    }

    private void OnClickBegin()
    {
        if (Window != null)
        {
            Window.IsClosedByTargetClick = true;
            Window.Close();
        }
        Destroy(this);
    }
}
