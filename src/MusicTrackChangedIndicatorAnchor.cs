/*
 * Links one music track to an indicator. At Start it shows the last frame if that track is already
 * playing, and each later music change to that track runs the actions in the linked holder.
 */
using UnityEngine;
using System;

public class MusicTrackChangedIndicatorAnchor : MonoBehaviour
{
    [SerializeField]
    private string musicTrack;

    [SerializeField]
    private GameObject musicChangedActionsHolder;

    private void Start()
    {
        MusicPlayer.Instance.MusicChanged += this.MusicTrackChanged;

        if (MusicPlayer.Instance.GetPlayingTrackName() == this.musicTrack)
        {
            SendMessage("ShowLastFrame");
        }
    }

    private void OnDestroy()
    {
        // Unsubscribing stops the music player's event from calling into this component after it
        // is destroyed.
        MusicPlayer.Instance.MusicChanged -= this.MusicTrackChanged;
    }

    private void MusicTrackChanged(object sender, EventArgs e)
    {
        if (MusicPlayer.Instance.GetPlayingTrackName() == this.musicTrack)
        {
            SingleAction.ExecuteHolder(this.musicChangedActionsHolder);
        }
    }
}
