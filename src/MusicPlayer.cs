/*
 * The game's music (one in the Game scene, kept across scenes). It plays the tracks it is given,
 * found by name among its clips, through its AudioSource. Play starts a track now; SetPlaylist
 * gives the tracks to go on with: they start at once when asked to or when nothing plays, and
 * otherwise after the current track. When a track ends the next one of the playlist starts; with
 * an empty playlist the music stops. Stop stops it until the next Play or playlist.
 * MusicChanged is raised whenever the playing track changes or the music stops.
 */
using System;
using UnityEngine;

[RequireComponent(typeof(AudioSource))]
public class MusicPlayer : MonoBehaviour
{
    private static MusicPlayer _instance;

    public static MusicPlayer Instance
    {
        get { return _instance ?? (_instance = GameObject.FindObjectOfType<MusicPlayer>()); }
    }

    [SerializeField]
    private AudioClip[] tracks = new AudioClip[0];

    private Playlist playlist = new Playlist(new string[0]);

    private string playingTrackName;

    public event EventHandler MusicChanged;

    public AudioSource CurrentAudioSource
    {
        get { return GetComponent<AudioSource>(); }
    }

    public bool IsPlaying
    {
        get { return playingTrackName != null; }
    }

    public string GetPlayingTrackName()
    {
        return playingTrackName;
    }

    public void Play(string trackName)
    {
        AudioClip clip = Array.Find(tracks, x => x.name == trackName);
        if (clip == null)
        {
            Debug.LogErrorFormat("Music track {0} not found.", trackName);
            return;
        }

        CurrentAudioSource.clip = clip;
        CurrentAudioSource.Play();
        playingTrackName = trackName;
        OnMusicChanged();
    }

    public void Stop()
    {
        CurrentAudioSource.Stop();
        playingTrackName = null;
        OnMusicChanged();
    }

    public void SetPlaylist(Playlist playlist, bool changeTrackImmediate)
    {
        this.playlist = playlist;
        if (changeTrackImmediate || !IsPlaying)
        {
            PlayNextTrack();
        }
    }

    private void PlayNextTrack()
    {
        if (!playlist.IsEmpty)
        {
            Play(playlist.GetNextTrack());
        }
        else if (IsPlaying)
        {
            Stop();
        }
    }

    private void Update()
    {
        if (IsPlaying && !CurrentAudioSource.isPlaying)
        {
            PlayNextTrack();
        }
    }

    private void OnMusicChanged()
    {
        if (MusicChanged != null)
        {
            MusicChanged(this, EventArgs.Empty);
        }
    }
}
