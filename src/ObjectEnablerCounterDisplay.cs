/*
 * Shows the game object whose array index equals the counter and hides the rest. Optional extra
 * objects show when the counter is below zero or past the end of the array.
 */
using UnityEngine;

public class ObjectEnablerCounterDisplay : MonoBehaviour
{
    [SerializeField]
    GameObject[] gameObjects;

    [SerializeField]
    GameObject ifCounterLess0;

    [SerializeField]
    GameObject ifCounterGreaterArraySize;

    void DisplayDigitalValue(int counter)
    {
        for (int i = 0; i < gameObjects.Length; i++)
        {
            // Example: with four objects, counter 2 activates only index 2. Counter 5 hides all
            // four and activates the past-the-end object.
            gameObjects[i].SetActive(i==counter);
        }
        if (ifCounterLess0 != null)
        {
            ifCounterLess0.SetActive(counter < 0);
        }
        if (ifCounterGreaterArraySize != null)
        {
            ifCounterGreaterArraySize.SetActive(counter >= gameObjects.Length);
        }
    }
}
