/*
 * Plays, stops and reports the AudioSource on its object, for components that only need to start
 * a sound.
 */
using UnityEngine;

[RequireComponent(typeof(AudioSource))]
public class AudioSourcePlayer : MonoBehaviour
{
    public AudioSource AudioSource
    {
        get { return GetComponent<AudioSource>(); }
    }

    public bool IsPlaying
    {
        get { return AudioSource.isPlaying; }
    }

    public void Play()
    {
        AudioSource.Play();
    }

    public void Stop()
    {
        AudioSource.Stop();
    }
}
