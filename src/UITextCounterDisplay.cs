/*
 * Writes each received counter into a UI Text through formatString, where {0} stands for the
 * counter.
 */
using UnityEngine;
using UnityEngine.UI;

public class UITextCounterDisplay : MonoBehaviour
{
    [SerializeField]
    Text text;

    [SerializeField]
    string formatString="{0}";

    void DisplayDigitalValue(int counter)
    {
        text.text = string.Format(formatString, counter);
    }
}
