/*
 * Animates while music plays and rests on a set frame when stopped, updated at Start and on each
 * music change.
 */
using UnityEngine;
using System;
using ObjectsExtensionMethods;

public class MusicTrackPlayingIndicator : MonoBehaviour
{
    [SerializeField]
    private int stoppedFrameIndex;

    private void Start()
    {
        MusicPlayer.Instance.MusicChanged += this.MusicTrackChanged;
        this.UpdateAnimationState();
    }

    private void OnDestroy()
    {
        MusicPlayer.Instance.MusicChanged -= this.MusicTrackChanged;
    }

    private void MusicTrackChanged(object sender, EventArgs e)
    {
        this.UpdateAnimationState();
    }

    protected virtual void UpdateAnimationState()
    {
        bool isPlaying = MusicPlayer.Instance.IsPlaying;

        // Disabling the animator alone would leave whatever frame was showing, so the stopped
        // frame is set explicitly.
        this.GetComponent<SpriteAnimator>().enabled = isPlaying;
        if (!isPlaying)
        {
            this.GetComponent<SpriteAnimator>().SetFrame(this.stoppedFrameIndex);
        }
    }

    /// <summary>
    /// True while a Mover on this object is enabled; the carousel ignores left and right presses
    /// during that time.
    /// </summary>
    public bool IsMoving
    {
        get 
        {
            Mover mover = this.GetComponent<Mover>();
            return mover != null && mover.enabled; 
        }
    }
}
