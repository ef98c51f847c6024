/*
 * Track button: pressing it plays its track and marks it as selected in the carousel. At Start it
 * also marks itself selected if its track is already playing, so the carousel index matches the
 * music.
 */
using UnityEngine;

public class ExtraScreenMusicTrackButton : MonoBehaviour
{
    [SerializeField]
    private ExtraScreenMusicPlayer extraScreenMusicPlayer;

    [SerializeField]
    private string trackName;

    private void Start()
    {
        if (MusicPlayer.Instance.GetPlayingTrackName() == this.trackName)
        {
            this.extraScreenMusicPlayer.SelectButton(this);
        }
    }

    private void OnPress()
    {
        MusicPlayer.Instance.Play(this.trackName);
        this.extraScreenMusicPlayer.SelectButton(this);
    }
}
