/*
 * Every frame, counts the listed renderers whose enabled flag is set and writes the number into a
 * UI Text through formatString.
 */
using UnityEngine;
using UnityEngine.UI;

public class VisibleObjectsCounter : MonoBehaviour
{
    [SerializeField]
    Renderer[] renderers;

    [SerializeField]
    Text text;

    int counter;

    [SerializeField]
    string formatString = "{0}";

    int CountVisibleRenderers()
    {
        int counter = 0;
        foreach (var renderer in renderers)
        {
            // Only the renderer's enabled flag counts, not whether its object is active or on
            // camera.
            if (renderer.enabled)
                counter++;
        }
        return counter;
    }

    void Update()
    {
        counter = CountVisibleRenderers();
        text.text = string.Format(formatString,counter);
    }
}
