/*
 * Replaces the fly with just playing a sound. No coroutine runs, so no OnFlyFinished message is
 * sent.
 */
using UnityEngine;

public class HOFlyAnimationSound : HOFlyAnimation 
{
    [SerializeField] AudioSourcePlayer audioSourcePlayer;

    public override void PlayFlyAnimation(Transform target)
    {
        audioSourcePlayer.Play();
    }
}
