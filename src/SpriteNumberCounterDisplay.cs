/*
 * Shows the sprite at the counter's index on the sibling SpriteRenderer, and clears the sprite for
 * counters past the end of the array.
 */
using UnityEngine;

public class SpriteNumberCounterDisplay : MonoBehaviour
{
    [SerializeField]
    private Sprite[] sprites;

    void DisplayDigitalValue(int counter)
    {
        GetComponent<SpriteRenderer>().sprite = counter < sprites.Length ? sprites[counter] : null;       
    }
}
