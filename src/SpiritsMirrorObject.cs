/*
 * Clickable mirror object in the scene: a click completes its EventWatcher event if the event
 * allows it. ChangeToCompletedState sets the click animator bool, SetCompletedState hides the
 * object, and focus in and out toggle the focus bool.
 */
using GameLogic;
using UnityEngine;

public class SpiritsMirrorObject : MonoBehaviour
{
    [SerializeField]
    private Animator animator;

    [SerializeField]
    private string onClickTriggerName = "OnClick";

    [SerializeField]
    private string isFocusedBoolName = "IsFocused";

    private void OnClickBegin()
    {
        var eventWatcher = GetComponent<EventWatcher>();
        if (eventWatcher.Event.CanBeCompleted)
        {
            eventWatcher.Event.Complete(false);
        }
    }

    private void ChangeToCompletedState()
    {
        animator.SetBool(onClickTriggerName, true);
    }

    private void SetCompletedState()
    {
        gameObject.SetActive(false);
    }

    public void OnFocusIn()
    {
        animator.SetBool(isFocusedBoolName, true);
    }

    public void OnFocusOut()
    {
        animator.SetBool(isFocusedBoolName, false);
    }
}
