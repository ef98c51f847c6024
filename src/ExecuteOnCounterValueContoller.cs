/*
 * On each received counter, executes the holder on playersObject if the counter's relation to
 * counterValue matches one of the enabled comparisons.
 */
using UnityEngine;

public class ExecuteOnCounterValueContoller : MonoBehaviour
{
    [SerializeField]
    GameObject playersObject;

    [SerializeField]
    int counterValue;

    [SerializeField]
    bool executeIfLess=true;

    [SerializeField]
    bool executeIfEqual=true;

    [SerializeField]
    bool executeIfMore=true;

    void DisplayDigitalValue(int counter)
    {
        // Example: counterValue 3 with executeIfLess off ignores 2 and runs on 3 and 4. With the
        // three default flags on, every counter runs it.
        if ((executeIfLess && counter < counterValue) || (executeIfEqual && counter == counterValue) || (executeIfMore && counter > counterValue))
        {            
            SingleAction.ExecuteHolder(playersObject);
        }
    }
}
