/*
 * Plays a sound when an animator state with a matching proxy name is entered, and replays it every
 * loop period until that state exits. Entering the state starts playback and a timer coroutine.
 * Each time the timer fires, RestartSound replays the sound and rearms the timer while isLooped is
 * set; otherwise it clears isDisabled so a later enter can start again. Exiting the state clears
 * isLooped, so the current period runs to its end before the repeats stop.
 */
using System.Collections;
using UnityEngine;

public class AnimatorOnFocusLoopedSound : MonoBehaviour
{
	[SerializeField]
	private string proxyName;
	[SerializeField]
	private AudioSourcePlayer audioSourcePlayer;
	[SerializeField]
	private float loopTime;

	/// <summary>
	/// isDisabled blocks a second start while a timer chain is running, and it is cleared only when
	/// a timer fires after exit.
	/// </summary>
	private bool isLooped = true;
	private bool isDisabled;
	private int prevCircleCounter;

	private void OnAnimatorStateEnter(StateMachineEventsProxy stateMachineEventsProxy)
	{
		if (stateMachineEventsProxy.Name == proxyName && !isDisabled)
		{
			isLooped = true;
			isDisabled = true;
			audioSourcePlayer.Play();
			StartCoroutine(RestartSoundCoroutine());
		}
	}

	private void OnAnimatorStateUpdate(StateMachineEventsProxy stateMachineEventsProxy)
	{
		// The int cast truncates to the number of completed loops, e.g. a normalizedTime of 2.4
		// gives 2.
		var currentCircleCounter = (int)stateMachineEventsProxy.StateInfo.normalizedTime;
		if (stateMachineEventsProxy.Name == proxyName && prevCircleCounter != currentCircleCounter)
		{
			isLooped = true;
			prevCircleCounter = currentCircleCounter;
		}
	}

	private void OnAnimatorStateExit(StateMachineEventsProxy stateMachineEventsProxy)
	{
		if(stateMachineEventsProxy.Name == proxyName)
		{
			isLooped = false;
			StopCoroutine(RestartSoundCoroutine());
		}
	}

	private void RestartSound()
	{
		if(isLooped)
		{
			audioSourcePlayer.Stop();
			audioSourcePlayer.Play();
			StartCoroutine(RestartSoundCoroutine());
		}
		else
		{
			isDisabled = false;
		}
	}

	private IEnumerator RestartSoundCoroutine()
	{
		// A loopTime of 0 means the clip length is used instead, e.g. a 1.5 s clip restarts every
		// 1.5 s.
		float time = loopTime == 0 ? audioSourcePlayer.AudioSource.clip.length : loopTime;
		yield return new WaitForSeconds(time);
		RestartSound();
	}
}
