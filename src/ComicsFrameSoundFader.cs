/*
 * When a frame hides while this object's AudioSource is still playing, fades the sound to silence
 * over fadeTime instead of cutting it off.
 */
using UnityEngine;
using ObjectsExtensionMethods;

public class ComicsFrameSoundFader : MonoBehaviour
{
    [SerializeField] float fadeTime = 0.3f;
    [SerializeField] bool hideObject = true;

    public void OnComicsFrameHide(ComicsFrame frame)
    {
        AudioSource soundSource = GetComponent<AudioSource>();
        if (!soundSource.isPlaying) return;
        if (hideObject) this.SetVisible(false);
        soundSource.ChangeVolumeTo(0, fadeTime);
        // Unparenting while keeping the world position lets this object survive its former
        // parent's destruction until its own timed Destroy after fadeTime.
        transform.SetParent(null, true);
        Destroy(gameObject, fadeTime);
    }
}
