/*
 * Once a received counter reaches counterValue, either plays the Animator state named by
 * parameterName or sets that bool parameter to true, as mode selects.
 */
using UnityEngine;

public class PlayAnimationOnCounterValueContoller : MonoBehaviour
{
    [SerializeField]
    ControlMode mode;

    [SerializeField]
    Animator animator;

    [SerializeField]
    string parameterName;

    [SerializeField]
    int counterValue=10;

    void DisplayDigitalValue(int counter)
    {
        // Lower counters do nothing; nothing here undoes the animation or sets the bool back to
        // false.
        if (counter < counterValue)
            return;
        switch (mode)
        {
            case ControlMode.PlayAnimation:
                // In this mode parameterName is used as a state name.
                animator.Play(parameterName);
                break;
            case ControlMode.SetBool:
                animator.SetBool(parameterName,true);
                break;
        }
        
    }

    public enum ControlMode
    {
        PlayAnimation,
        SetBool,
    }
}
