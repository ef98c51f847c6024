/*
 * Shows only one of the play and stop buttons, according to whether music is playing, and updates
 * them at Start and on every music change. Play presses the carousel's current button again; Stop
 * stops the music player.
 */
using UnityEngine;
using System;

public class MusicTrackPlayStopControl : MonoBehaviour
{
    [SerializeField]
    private ExtraScreenMusicPlayer player;

    [SerializeField]
    private Button playButton;

    [SerializeField]
    private Button stopButton;

    private void Start()
    {
        MusicPlayer.Instance.MusicChanged += this.MusicTrackChanged;
        this.UpdateButtonsState();
    }

    private void OnDestroy()
    {
        // Unsubscribing stops the event from calling into this component after it is destroyed.
        MusicPlayer.Instance.MusicChanged -= this.MusicTrackChanged;
    }

    private void MusicTrackChanged(object sender, EventArgs e)
    {
        this.UpdateButtonsState();
    }

    private void UpdateButtonsState()
    {
        bool isPlaying = MusicPlayer.Instance.IsPlaying;
        this.playButton.gameObject.SetActive(!isPlaying);
        this.stopButton.gameObject.SetActive(isPlaying);
    }

    public void OnPlayButtonPress()
    {
        this.player.Play();
    }

    public void OnStopButtonPress()
    {
        this.player.Stop();
    }
}
