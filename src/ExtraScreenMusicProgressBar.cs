/*
 * Scales its object horizontally by how far the current music clip has played, updated every
 * frame, and shows zero width when nothing is playing.
 */
using UnityEngine;
using ObjectsExtensionMethods;

public class ExtraScreenMusicProgressBar : MonoBehaviour
{
    [SerializeField]
    private float baseScale = 1f;

    private void Update()
    {
        this.gameObject.SetScale(new Vector2(this.baseScale * this.GetAudioSourcePosition(), 1f));
    }

    private float GetAudioSourcePosition()
    {
        var audioSource = MusicPlayer.Instance.CurrentAudioSource;
        if (audioSource == null || !audioSource.isPlaying)
        {
            return 0f;
        }

        var audioClip = audioSource.clip;
        // Samples divided by frequency gives seconds, and dividing by the clip length gives a
        // fraction: 441000 samples at 44100 Hz is 10 s, which is 0.25 of a 40 s clip.
        return (float)audioSource.timeSamples / (float)audioClip.frequency / audioClip.length;
    }
}
