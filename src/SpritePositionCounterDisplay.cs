/*
 * Copies the world position, world rotation and local scale of the anchor at the counter's index
 * onto changingObject.
 */
using UnityEngine;

public class SpritePositionCounterDisplay : MonoBehaviour
{
    [SerializeField]
    private Transform changingObject;

    [SerializeField]
    private Transform[] anchors;

    void DisplayDigitalValue(int counter)
    {
        // Counters past the end of the array leave the object where it is.
        if (counter < anchors.Length)
        {
            changingObject.transform.position = anchors[counter].position;
            changingObject.transform.rotation = anchors[counter].rotation;
            changingObject.transform.localScale = anchors[counter].localScale;
        }
    }
}
