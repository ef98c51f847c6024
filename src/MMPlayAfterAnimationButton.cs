/*
 * A play button that a completed event can block. When the animator is in its idle state, it plays
 * a start animation and waits delay seconds with input blocked before starting the game. If the
 * animator is not idle, the game starts at once.
 */
using System.Collections;
using GameLogic;
using UnityEngine;

public class MMPlayAfterAnimationButton : MMPlayButton
{
    [SerializeField]
    private Animator animator;

    [SerializeField]
    private string idleAnimation;

    [SerializeField]
    private string triggerName;

    [SerializeField]
    private float delay;

    [SerializeField]
    private InputBlocker inputBlocker;

    [SerializeField]
    private string blockedEventID;

    [SerializeField]
    private string blockedMessageKey;

    protected override void OnPress()
    {
        if (!string.IsNullOrEmpty(blockedEventID))
        {
            GameLogic.Event questEvent = EventManager.Instance.GetEvent(blockedEventID);

            // A completed event blocks play: the configured message is shown and the game does not
            // start.
            if (questEvent.IsCompleted)
            {
                OKDialog.ShowMessage(blockedMessageKey);
                return;
            }
        }

        if (IsAnimationInIdleState())
        {
            PlayAnimation();
        }
        else
        {
            StartGame();
        }
    }

    bool IsAnimationInIdleState()
    {
        // An empty idleAnimation counts as idle, so the animation then always plays. Otherwise
        // only the state on layer 0 is checked.
        return string.IsNullOrEmpty(idleAnimation) || animator.GetCurrentAnimatorStateInfo(0).IsName(idleAnimation);
    }

    void PlayAnimation()
    {
        StartCoroutine(PlayAnimationCoroutine());
    }

    IEnumerator PlayAnimationCoroutine()
    {
        if (inputBlocker != null)
        {
            // The block lasts the whole delay, so no further presses arrive while the animation
            // runs.
            inputBlocker.AddBlock();
        }
        animator.SetBool(triggerName, true);
        yield return new WaitForSeconds(delay);
        if (inputBlocker != null)
        {
            inputBlocker.RemoveBlock();
        }
        StartGame();
    }

	void OnCheatSkipPressed()
	{
		if (!Fade.Instance.IsOverObject(GetComponent<Renderer>()) &&
			!PlayerDB.Instance.IsEmpty)
			OnPress();
	}
}
