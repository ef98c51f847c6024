/*
 * Plays an Animator state picked by indexing a name array with the counter. The first message
 * after enabling plays the idle state for that value. Later messages play the change state, but
 * only when the counter differs from the last one.
 */
using UnityEngine;

public class AnimatorSequenceCounterDisplay : MonoBehaviour
{
    [SerializeField]
    Animator animator;

    [SerializeField]
    string[] changeToAnimations;

    [SerializeField]
    string[] idleAnimations;

    bool isInitialised;
    int lastCounter;

    void DisplayDigitalValue(int counter)
    {
        if (!isInitialised)
        {
            PlayAnimationForCounter(idleAnimations, counter);
            isInitialised = true;
            lastCounter = counter;
        }
        else if (lastCounter != counter)
        {
            PlayAnimationForCounter(changeToAnimations, counter);
            lastCounter = counter;
        }
    }

    void OnDisable()
    {
        // The next message after re-enabling plays an idle state again instead of a change state.
        isInitialised = false;
    }

    void PlayAnimationForCounter(string[] animations, int counter)
    {
        // Counters outside the array and empty names are skipped, so the arrays may be shorter
        // than the counter range.
        if (counter >= 0 && counter < animations.Length)
        {
            if (!string.IsNullOrEmpty(animations[counter]))
            {
                animator.Play(animations[counter]);
            }
        }
    }
}
