/*
 * Enables the first counter renderers and disables the rest. For example, counter 3 enables
 * indices 0 to 2, and counter 0 or less hides them all.
 */
using UnityEngine;

public class SpriteSequenceCounterDisplay : MonoBehaviour
{
    [SerializeField]
    Renderer[] renderers;

    void DisplayDigitalValue(int counter)
    {
        for (int i = 0; i < renderers.Length; i++)
        {
            renderers[i].enabled = i < counter;
        }
    }
}
